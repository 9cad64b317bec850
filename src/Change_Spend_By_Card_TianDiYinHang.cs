/*
 * Card effect that sets the built card's extra spend and extra heresy from this turn's building
 * and plan counts, then builds it.
 */
using UnityEngine;

/// <summary>
/// 天地银行
/// </summary>
[CreateAssetMenu(fileName = "天地银行", menuName = "CardPlay/魂灵/天地银行")]
public class Change_Spend_By_Card_TianDiYinHang : CardPlay
{
    public CardBase card=null;
    public int SpendBase;
    public int HeresyBase;
    
    public override void RealPlay()
    {
        // The value is assigned, not added: 3 buildings with SpendBase 2 give 6.
        card.ExtraSpend = CounterHandler.Instance.buildingThisTurnCounter.Count * SpendBase;
        card.ExtraHeresy=CounterHandler.Instance.planThisTurnCounter.Count*HeresyBase;
        Skill.Build(card);
    }

}

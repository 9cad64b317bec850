/*
 * Removes the card from every place, then applies the spend, gold and heresy changes once for each
 * pass of the loop.
 */
using UnityEngine;

/// <summary>
/// 乾坤倒转
/// </summary>
[CreateAssetMenu(fileName = "乾坤倒转_Sorit_65", menuName = "CardPlay/乾坤倒转")]
public class Consume_Card_And_Change_Cost_DrawPile_QianKunDaoZhuan : CardPlay
{
    public CardBase card=null;
    public int Hersy;
    public int Spend;
    public int Gold;
    public override void RealPlay()
    {
        // The loop runs as many times as the returned number, so a return of zero changes nothing.
        for (int i=Skill.RemoveCardInAllPlace(card);i>0;i--)
        {
            Skill.ChangeSpend(Spend);
            Skill.ChangeGold(Gold);
            Skill.ChangeHeresy(Hersy);
        }
    }
}

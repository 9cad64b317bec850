/*
 * Lowers the card's extra heresy by 2 and extra spend by 1 for each hand card, then builds it. For
 * example, 4 cards give -8 and -4. The change adds to earlier values, so it builds up over
 * repeated plays.
 */
using UnityEngine;

/// <summary>
/// 掌上楼阁
/// </summary>
[CreateAssetMenu(fileName = "掌上楼阁", menuName = "CardPlay/龙/掌上楼阁")]
public class ZhangShangLouGe : CardPlay
{
    public CardBase card=null;

    public override void RealPlay()
    {
        int count=GameController.Instance.HandCards.Count;
        card.ExtraHeresy += -2 * count;
        card.ExtraSpend += -1 * count;
        Skill.Build(card);
    }
}

/*
 * Builds card's floors after zeroing its real Heresy and Spend through negative extras on card.
 */
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "灵能楼阁", menuName = "CardPlay/恶魔/灵能楼阁")]
public class LingNengLouGe : CardPlay
{
    public CardBase card;

    public override void RealPlay()
    {
        card.ExtraHeresy = -card.Heresy;
        card.ExtraSpend = -card.Spend;
        Skill.Build(card);
    }

}

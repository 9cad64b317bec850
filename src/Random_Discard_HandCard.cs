/*
 * Builds card's floors, then discards one random hand card as an effect discard, which can trigger
 * its BeDiscardPlay.
 */
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "契约小屋", menuName = "CardPlay/恶魔/契约小屋")]
public class Random_Discard_HandCard : CardPlay
{
    public CardBase card;

    public override void RealPlay()
    {
        Skill.Build(card);
        Skill.DiscardCardInChosenCards(GameController.Instance.HandCards.ToArray());
    }
}

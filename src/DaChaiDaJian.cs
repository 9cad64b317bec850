/*
 * Draws DrawCardsCount cards, discards each drawn Building card from hand while lowering Heresy by
 * 10, and discards one random hand card for each drawn card.
 */
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "大拆大建", menuName = "CardPlay/恶魔/大拆大建")]
public class DaChaiDaJian : CardPlay
{
    public int DrawCardsCount;


    public override void RealPlay()
    {
        CardBase[] cards = Skill.DarwCardWithCardReturn(DrawCardsCount, true);
        for (int i = cards.Length - 1; i >= 0; i--)
        {
            if (cards[i].CardType == CardType.Building)
            {
                // The hand slot is found by card_id, so the first hand card with that id is the
                // one discarded.
                Skill.DiscardHandCard(Skill.GetIndexInHandCards(cards[i]),false);
                Skill.ChangeHeresy(-10);
            }
            Skill.DiscardCardInChosenCards(GameController.Instance.HandCards.ToArray());
        }
    }

}

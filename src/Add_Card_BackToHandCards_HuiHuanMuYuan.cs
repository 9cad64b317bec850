/*
 * Builds card and subscribes IF_PlayHunPo to PlayCardId. When a card whose id matches
 * BuSanDeHunPo.card_id is played while card sits in the discard pile, the handler moves card back
 * to hand and unsubscribes itself.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "回环墓园", menuName = "CardPlay/魂灵/回环墓园")]
public class Add_Card_BackToHandCards_HuiHuanMuYuan : CardPlay
{
    public CardBase card;
    public CardBase BuSanDeHunPo;

    public override void RealPlay()
    {
        FunctionHandler.Instance.PlayCardId += IF_PlayHunPo;
        Skill.Build(card);
    }
    public void IF_PlayHunPo(int id)
    {
        if (id == BuSanDeHunPo.card_id)
        {
            if (GameController.Instance.DiscardPile.Contains(card))
            {
                int oldCount = GameController.Instance.DiscardPile.Count;
                GameController.Instance.DiscardPile.Remove(card);
                // The loop runs once for each element the Remove call took out of the pile,
                // measured by the drop in Count.
                for (int i = oldCount - GameController.Instance.DiscardPile.Count; i > 0; i--)
                {
                    Skill.PutCardIntoHandCards(card);
                }
                // Unsubscribing happens only after a successful return, so earlier non-matching
                // plays keep the handler attached.
                FunctionHandler.Instance.PlayCardId -= IF_PlayHunPo;
            }
        }
    }
}

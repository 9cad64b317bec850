/*
 * If card is in the discard pile, removes it; for each element removed, sets its ExtraHeresy, adds
 * spend to CurSpend, and returns it to hand.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "亚空间楼阁楼层效果", menuName = "CardPlay/地精/亚空间楼阁楼层效果")]
public class YaKongJianLouGe_Floor : CardPlay
{
    public CardBase card;
    public int heresy;
    public int spend;
    public override void RealPlay()
    {
        if(GameController.Instance.DiscardPile.Contains(card))
        {
            int oldCount = GameController.Instance.DiscardPile.Count;
            GameController.Instance.DiscardPile.Remove(card);
            // The loop count is the drop in pile size caused by the Remove call.
            for(int i = oldCount - GameController.Instance.DiscardPile.Count; i > 0; i--)
            {
                card.ExtraHeresy = heresy;
                GameController.Instance.CurSpend += spend;
                Skill.PutCardIntoHandCards(card);
            }
        }
    }
}

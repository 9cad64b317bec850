/*
 * Bumps the BuSanDeHunPo this-turn counter, then replays the newest card in CardHistoryEver that
 * is not consumed.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "BuSanDeHunPo", menuName = "CardPlay/BuSanDeHunPo")]
public class BuSanDeHunPo : CardPlay
{
    public override void RealPlay()
    {
        CounterHandler.Instance.dealThisTurnCounter_BuSanDeHunPo.AddOne();
        int index = PlayerState.Instance.CardHistoryEver.Count - 1;
        if (index < 0) return;
        CardBase card = PlayerState.Instance.CardHistoryEver[index--];
        // Walks backward from the newest entry; if every entry is consumed, the check below skips
        // playing.
        while (card.IsComsumed && index >= 0)
        {
            card = PlayerState.Instance.CardHistoryEver[index--];
        }
        if(!card.IsComsumed)
        {
            Skill.PlayCard(card);
        }
    }
}

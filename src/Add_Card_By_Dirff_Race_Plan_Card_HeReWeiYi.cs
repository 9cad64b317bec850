/*
 * Adds one copy of card to the discard pile per entry counted by diffRacesPlanAfterFloodCounter; a
 * zero count adds nothing.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "合而为一", menuName = "CardPlay/合而为一")]
public class Add_Card_By_Dirff_Race_Plan_Card_HeReWeiYi : CardPlay
{
    public CardBase card;

    public override void RealPlay()
    {
        for(int i = CounterHandler.Instance.diffRacesPlanAfterFloodCounter.Count; i > 0; i--)
        {
            Skill.PutCardIntoDiscardPile(card);
        }
    }
}

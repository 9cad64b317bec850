/*
 * Draws Draw_Count cards and passes exactly those cards to DiscardCardInChosenCards.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Draw_Card_Discard_Card", menuName = "CardPlay/Draw_Card_Discard_Card")]
public class Draw_Card_Discard_Card : CardPlay
{
    public int Draw_Count;

    public override void RealPlay()
    {
        Skill.DiscardCardInChosenCards(Skill.DarwCardWithCardReturn(Draw_Count,true));
    }
}

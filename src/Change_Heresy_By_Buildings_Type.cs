/*
 * Counts the distinct Building cards in CardHistoryEver and raises determination, not heresy, by
 * that number.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "混合建筑", menuName = "CardPlay/人类/混合建筑")]
public class Change_Heresy_By_Buildings_Type : CardPlay
{
    public override void RealPlay()
    {
        List<CardBase> buildings = new List<CardBase>();
        foreach (CardBase card in PlayerState.Instance.CardHistoryEver)
        {
            // Contains skips a card equal to one already listed, so repeated plays count once.
            if (card.CardType == CardType.Building && !buildings.Contains(card))
            {
                buildings.Add(card);
            }
        }
        Skill.ChangeDetermination(buildings.Count);
    }
}

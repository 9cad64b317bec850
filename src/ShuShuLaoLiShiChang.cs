/*
 * Puts one copy of card into hand per entry counted by dealThisTurnCounter; a zero count adds
 * none.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "鼠鼠劳力市场", menuName = "CardPlay/鼠人/鼠鼠劳力市场")]
public class ShuShuLaoLiShiChang : CardPlay
{
    public CardBase card;

    public override void RealPlay()
    {
        for (int i = CounterHandler.Instance.dealThisTurnCounter.Count; i > 0;i--)
        {
            Skill.PutCardIntoHandCards(card);
        }
    }
}

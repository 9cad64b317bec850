/*
 * Sets heresy to heresy and puts copies of card into hand, counted from the heresy held before.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "功德无量程式", menuName = "CardPlay/地精/功德无量程式")]
public class GongDeWuLiangChengShi : CardPlay
{
    public int heresy;

    public CardBase card;

    public override void RealPlay()
    {
        // Prior heresy 53 gives 23, and 23 % 10 = 3 copies; below 30 the remainder is negative and
        // no copies are added.
        int curHeresy = PlayerState.Instance.Heresy - 30;
        Skill.SetHeresy(heresy);
        for (int i = curHeresy % 10; i > 0; i--)
        {
            Skill.PutCardIntoHandCards(card);
        }
    }
}

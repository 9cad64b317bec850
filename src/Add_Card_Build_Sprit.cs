/*
 * Puts times copies of card into hand, then builds buildcard; a times of zero or less adds no
 * copies.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "焦木穴园", menuName = "CardPlay/魂灵/焦木穴园")]
public class Add_Card_Build_Sprit : CardPlay
{
    public CardBase card;
    public CardBase buildcard;
    public int times;
    public override void RealPlay()
    {
        for(int i = times; i > 0; i--)
        {
            Skill.PutCardIntoHandCards(card);
        }
        Skill.Build(buildcard);
    }
}

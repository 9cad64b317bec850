/*
 * Draws Draw_Count cards and sets each card's ExtraSpend to Spend, clamped so its total cost stays
 * at least 1.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Draw_Card_Change_Spend", menuName = "CardPlay/Draw_Card_Change_Spend")]
public class Draw_Card_Change_Spend : CardPlay
{
    public int Draw_Count;
    public int Spend;
    public override void RealPlay()
    {
        CardBase[] cards = Skill.DarwCardWithCardReturn(Draw_Count, true);
        for(int i = cards.Length - 1; i >= 0; i--)
        {
            cards[i].ExtraSpend = Spend;
            // A card of Spend 2 with this Spend -3 totals -1, so ExtraSpend becomes 1 - 2 = -1 and
            // the cost is 1.
            if(cards[i].ExtraSpend + cards[i].Spend < 1)
            {
                cards[i].ExtraSpend = 1 - cards[i].Spend;
            }
        }
    }
}

/*
 * Plays five random picks from cards, each with ExtraSpend set to cancel its Spend.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "金牙城寨", menuName = "CardPlay/鼠人/金牙城寨")]
public class JinYaChengZhai : CardPlay
{
    public CardBase[] cards;

    public override void RealPlay()
    {
        for (int i = 5; i > 0; i--)
        {
            // Picks can repeat.
            CardBase card = cards[Random.Range(0, cards.Length)];
            card.ExtraSpend = -card.Spend;
            card.Play();
        }
    }
}

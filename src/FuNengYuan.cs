/*
 * Picks num random hand cards and sets ExtraSpend on each so that its real cost becomes 1.
 */
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "¸½ÄÜÔ°", menuName = "CardPlay/¶ñÄ§/¸½ÄÜÔ°")]
public class FuNengYuan : CardPlay
{
    public int num=1;
    int lastindex = -1;

    public override void RealPlay()
    {

        for (int i = num; i > 0; i--)
        {
            int index = Random.Range(0, GameController.Instance.HandCards.Count);
            if (lastindex == index && GameController.Instance.HandCards.Count > 1)
            {
                i++;
                continue;
            }
            // Spend 4 gives ExtraSpend -3, so GetRealSpend returns 1. The same card can be picked
            // more than once.
            GameController.Instance.HandCards[index].ExtraSpend = 1 - GameController.Instance.HandCards[index].Spend;
        }
        
    }

}

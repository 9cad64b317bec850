/*
 * Sets ExtraSpend on up to changedCardNum cards picked at random from CardHistoryLastDraw.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "效率附魔_随机使抽到卡牌减少费用_Elem_82", menuName = "CardPlay/元素/效率附魔_随机使抽到卡牌减少费用_Elem_82")]
public class XiaoLvFuMo_Random_Decrease_Spend_In_Draw_Card : CardPlay
{
    private CardBase card;
    public int extraSpend;
    public int changedCardNum;
    int drawCount;

    public override void RealPlay()
    {
        for (int i = 0; i < changedCardNum; i++)
        {
            drawCount = PlayerState.Instance.CardHistoryLastDraw.Count;

            if (drawCount > 0)
            {
                int index = Random.Range(0, drawCount);
                card = PlayerState.Instance.CardHistoryLastDraw[index];
                card.ExtraSpend = extraSpend;
                // Removing each pick prevents repeats but also shrinks CardHistoryLastDraw for
                // later readers; with 3 cards drawn and changedCardNum 5, only 3 change.
                PlayerState.Instance.CardHistoryLastDraw.Remove(card);
            }
        }
    }
}

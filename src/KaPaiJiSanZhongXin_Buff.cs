/*
 * Adds each hand card to the discard pile, then draws as many cards as the hand held.
 */
using UnityEngine;


[CreateAssetMenu(fileName = "卡牌集散中心_Buff_Elem_87", menuName = "CardPlay/元素/卡牌集散中心_Buff_Elem_87")]
public class KaPaiJiSanZhongXin_Buff : CardPlay
{
    public override void RealPlay()
    {
        int cardNum = GameController.Instance.HandCards.Count;
        for (int i = 0; i < cardNum; i++)
        {
            // Cards are copied to the discard pile without leaving HandCards.
            Skill.PutCardIntoDiscardPile(GameController.Instance.HandCards[i]);
        }
        Skill.DarwCard(cardNum);
    }

}

/*
 * Puts card into hand, then grants gold scaled by the BuSanDeHunPo this-turn counter.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "化虚为实", menuName = "CardPlay/化虚为实")]
public class Add_Card_Add_Money_By_BuSanDeHunPo_HuaXuWeiShi : CardPlay
{
    public int GoldBase;
    public CardBase card;
    public override void RealPlay()
    {
        Skill.PutCardIntoHandCards(card);
        // A counter of 2 with GoldBase 3 gives (2+1)*3 = 9 gold.
        Skill.ChangeGold((CounterHandler.Instance.dealThisTurnCounter_BuSanDeHunPo.Count + 1) * GoldBase);
    }
}

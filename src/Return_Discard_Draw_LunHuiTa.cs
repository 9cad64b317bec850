using UnityEngine;

/// <summary>
/// 轮回塔
/// </summary>
[CreateAssetMenu(fileName = "轮回塔", menuName = "CardPlay/魂灵/轮回塔")]
public class Return_Discard_Draw_LunHuiTa :CardPlay
{
    public CardBase card=null;
    public override void RealPlay()
    {
        // The three moves run in this order, so a card moved in one step can be picked again by
        // the next.
        Skill.PutCardIntoDarwPile(GameController.Instance.HandCards[Random.Range(0, GameController.Instance.HandCards.Count)]);
        // Each pick reads the pile count at call time; a pile with zero cards gives index 0 into
        // an empty list.
        Skill.PutCardIntoDiscardPile(GameController.Instance.DrawPile[Random.Range(0, GameController.Instance.DrawPile.Count)]);
        Skill.PutCardIntoHandCards(GameController.Instance.DiscardPile[Random.Range(0, GameController.Instance.DiscardPile.Count)]);
        Skill.Build(card);
    }
}

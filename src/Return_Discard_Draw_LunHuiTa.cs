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
        // the next. Each picked card leaves where it was before it goes to its new place.
        CardBase picked = GameController.Instance.HandCards[Random.Range(0, GameController.Instance.HandCards.Count)];
        Skill.RemoveCardInAllPlace(picked);
        Skill.PutCardIntoDarwPile(picked);
        // Each pick reads the pile count at call time; a pile with zero cards gives index 0 into
        // an empty list.
        picked = GameController.Instance.DrawPile[Random.Range(0, GameController.Instance.DrawPile.Count)];
        Skill.RemoveCardInAllPlace(picked);
        Skill.PutCardIntoDiscardPile(picked);
        picked = GameController.Instance.DiscardPile[Random.Range(0, GameController.Instance.DiscardPile.Count)];
        Skill.RemoveCardInAllPlace(picked);
        Skill.PutCardIntoHandCards(picked);
        Skill.Build(card);
    }
}

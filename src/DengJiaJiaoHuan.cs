using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "等价交换", menuName = "CardPlay/恶魔/等价交换")]
public class DengJiaJiaoHuan : CardPlay
{
    public CardBase card;


    /// <summary>
    /// Three random hand discards, then one free play each from hand, draw pile and discard pile.
    /// An empty source is skipped.
    /// </summary>
    public override void RealPlay()
    {
        for (int i = 3; i > 0 && GameController.Instance.HandCards.Count > 0; i--)
        {
            Skill.DiscardCardInChosenCards(GameController.Instance.HandCards.ToArray());
        }
        if (GameController.Instance.HandCards.Count > 0) Skill.PlayCardInChosenCards(GameController.Instance.HandCards.ToArray());
        if (GameController.Instance.DrawPile.Count > 0) Skill.PlayCardInChosenCards(GameController.Instance.DrawPile.ToArray());
        if (GameController.Instance.DiscardPile.Count > 0) Skill.PlayCardInChosenCards(GameController.Instance.DiscardPile.ToArray());
    }

}

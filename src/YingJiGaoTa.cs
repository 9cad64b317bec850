using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "应急高塔", menuName = "CardPlay/恶魔/应急高塔")]
public class YingJiGaoTa : CardPlay
{
    public int Gold;
    public CardBase card;
    /// <summary>
    /// Takes a card with card's id out of the discard pile; with none there only the gold is given.
    /// </summary>
    public override void RealPlay()
    {
        Skill.ChangeGold(Gold);
        if (Skill.GetIndexInDiscardPile(card) == GameController.Instance.DiscardPile.Count) return;
        GameController.Instance.DiscardPile.RemoveAt(Skill.GetIndexInDiscardPile(card));
        Skill.PutCardIntoHandCards(card);
    }
}

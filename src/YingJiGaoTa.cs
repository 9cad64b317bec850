using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "应急高塔", menuName = "CardPlay/恶魔/应急高塔")]
public class YingJiGaoTa : CardPlay
{
    public int Gold;
    public CardBase card;
    /// <summary>
    /// card must be in the discard pile. Otherwise the index equals Count and RemoveAt throws.
    /// </summary>
    public override void RealPlay()
    {
        Skill.ChangeGold(Gold);
        GameController.Instance.DiscardPile.RemoveAt(Skill.GetIndexInDiscardPile(card));
        Skill.PutCardIntoHandCards(card);
    }
}

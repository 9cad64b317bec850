using UnityEngine;

[CreateAssetMenu(fileName = "以一换二弃置效果", menuName = "CardPlay/恶魔/以一换二弃置效果")]

public class YiYiHuanEr_Discard : CardPlay
{
    public int Gold;

    /// <summary>
    /// The discard comes before the gold, and the hand must not be empty.
    /// </summary>
    public override void RealPlay()
    {
        Skill.DiscardCardInChosenCards(GameController.Instance.HandCards.ToArray());
        Skill.ChangeGold(Gold);
    }

}

using UnityEngine;

[CreateAssetMenu(fileName = "以一换二弃置效果", menuName = "CardPlay/恶魔/以一换二弃置效果")]

public class YiYiHuanEr_Discard : CardPlay
{
    public int Gold;

    /// <summary>
    /// The discard comes before the gold; an empty hand discards nothing.
    /// </summary>
    public override void RealPlay()
    {
        if (GameController.Instance.HandCards.Count > 0) Skill.DiscardCardInChosenCards(GameController.Instance.HandCards.ToArray());
        Skill.ChangeGold(Gold);
    }

}

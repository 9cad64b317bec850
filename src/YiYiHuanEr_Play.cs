using UnityEngine;

[CreateAssetMenu(fileName = "以一换二打出效果", menuName = "CardPlay/恶魔/以一换二打出效果")]
public class YiYiHuanEr_Play : CardPlay
{
    /// <summary>
    /// Each pick uses the current hand, so the two discards hit different slots. It stops early when
    /// the hand runs out.
    /// </summary>
    public override void RealPlay()
    {
        for (int i = 2; i >0 && GameController.Instance.HandCards.Count > 0; i--)
        {
            Skill.DiscardCardInChosenCards(GameController.Instance.HandCards.ToArray());
        }
    }
}

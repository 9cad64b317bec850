/*
 * Grants gold first, then builds card.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "娜迦小屋_Naga_89", menuName = "CardPlay/娜迦/娜迦小屋_Naga_89")]
public class NaJiaXiaoWu : CardPlay
{
    public int gold;
    public CardBase card;
    public override void RealPlay()
    {
        Skill.ChangeGold(gold);
        Skill.Build(card);
    }
}

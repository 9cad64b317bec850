/*
 * Puts thisCard into hand, then draws count cards, so the draw comes after it.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "永恒小屋_Naga_99", menuName = "CardPlay/娜迦/永恒小屋_Naga_99")]
public class YongHengXiaoWu : CardPlay
{
    public CardBase thisCard;
    public int count;
    public override void RealPlay()
    {
        Skill.PutCardIntoHandCards(thisCard);
        Skill.DarwCard(count);
    }
}

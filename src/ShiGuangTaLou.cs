/*
 * Puts the card referenced by ShiGuangJingTi into hand and does nothing else.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "时光塔楼_Naga_93", menuName = "CardPlay/娜迦/时光塔楼_Naga_93")]
public class ShiGuangTaLou : CardPlay
{
    public CardBase ShiGuangJingTi;
    public override void RealPlay()
    {
        Skill.PutCardIntoHandCards(ShiGuangJingTi);
    }
}

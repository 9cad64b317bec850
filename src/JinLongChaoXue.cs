/*
 * Card effect that first creates the assigned buff and then builds the card, in that order.
 */
using UnityEngine;

/// <summary>
/// 金龙巢穴
/// </summary>
[CreateAssetMenu(fileName = "金龙巢穴_Drag_67", menuName = "CardPlay/龙/金龙巢穴_Drag_67")]
public class JinLongChaoXue : CardPlay
{
    public BuffBase buff;
    public CardBase card = null;


    public override void RealPlay()
    {
        Skill.CreateBuff(buff);
        Skill.Build(card);
    }
}

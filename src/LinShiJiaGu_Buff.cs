/*
 * Marks buff to apply on a card play, then creates it.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "临时加固", menuName = "CardPlay/鼠人/临时加固")]
public class LinShiJiaGu_Buff : CardPlay
{
    public BuffBase buff;

    public override void RealPlay()
    {
        buff.ApplyCondition.CardPlay = true;
        Skill.CreateBuff(buff);
    }
}

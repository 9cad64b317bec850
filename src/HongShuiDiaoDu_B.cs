/*
 * Raises flood by floodChangeAbs, lowers extraFloodChange by the same amount, then creates buff,
 * mirroring HongShuiDiaoDu_A.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "洪水调度B_Naga_92", menuName = "CardPlay/娜迦/洪水调度B_Naga_92")]
public class HongShuiDiaoDu_B : CardPlay
{
    public int floodChangeAbs;
    public BuffBase buff;
    public override void RealPlay()
    {
        Skill.ChangeFlood(floodChangeAbs);
        ExtraBounsController.Instance.extraFloodChange -= floodChangeAbs;
        Skill.CreateBuff(buff);
    }
}

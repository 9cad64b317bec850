/*
 * Lowers flood by floodChangeAbs, raises extraFloodChange by the same amount, then creates buff;
 * HongShuiDiaoDu_A_End subtracts its own floodChangeAbs back.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "洪水调度A_Naga_92", menuName = "CardPlay/娜迦/洪水调度A_Naga_92")]
public class HongShuiDiaoDu_A : CardPlay
{
    public BuffBase buff;
    public int floodChangeAbs;
    public override void RealPlay()
    {
        Skill.ChangeFlood(-floodChangeAbs);
        ExtraBounsController.Instance.extraFloodChange += floodChangeAbs;
        Skill.CreateBuff(buff);
    }
}

/*
 * Subtracts floodChangeAbs from extraFloodChange, undoing HongShuiDiaoDu_A's addition when both
 * hold the same value.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "洪水调度A_End_Naga_92", menuName = "CardPlay/娜迦/洪水调度A_End_Naga_92")]
public class HongShuiDiaoDu_A_End : CardPlay
{
    public int floodChangeAbs;
    public override void RealPlay()
    {
        ExtraBounsController.Instance.extraFloodChange -= floodChangeAbs;
    }
}

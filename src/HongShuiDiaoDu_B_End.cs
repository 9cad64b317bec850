/*
 * Adds floodChangeAbs back to extraFloodChange, undoing HongShuiDiaoDu_B's subtraction when both
 * hold the same value.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "洪水调度B_End_Naga_92", menuName = "CardPlay/娜迦/洪水调度B_End_Naga_92")]
public class HongShuiDiaoDu_B_End : CardPlay
{
    public int floodChangeAbs;
    public override void RealPlay()
    {
        ExtraBounsController.Instance.extraFloodChange += floodChangeAbs;
    }
}

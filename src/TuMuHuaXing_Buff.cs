/*
 * Raises the extra height that Skill.Build adds to the floor count of each later building.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "土木化形_Buff_Elem_86", menuName = "CardPlay/元素/土木化形_Buff_Elem_86")]
public class TuMuHuaXing_Buff : CardPlay
{
    public int extraHeight;

    public override void RealPlay()
    {
        ExtraBounsController.Instance.extraHeight += extraHeight;
    }
}

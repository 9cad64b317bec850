/*
 * Lowers ExtraBounsController's extraHeight by this asset's extraHeight; nothing else changes.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "土木化形_效果结束_Elem_86", menuName = "CardPlay/元素/土木化形_效果结束_Elem_86")]
public class TuMuHuaXing_End : CardPlay
{
    public int extraHeight;

    public override void RealPlay()
    {
        ExtraBounsController.Instance.extraHeight -= extraHeight;
    }
}

/*
 * Adds extraFloodChange to both extraFloodUp and extraFloodDown; this class never removes it.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "负向水坝_Naga_100", menuName = "CardPlay/娜迦/负向水坝_Naga_100")]
public class FuXiangShuiBa : CardPlay
{
    public int extraFloodChange;
    public override void RealPlay()
    {
        ExtraBounsController.Instance.extraFloodUp += extraFloodChange;
        ExtraBounsController.Instance.extraFloodDown += extraFloodChange;
    }
}

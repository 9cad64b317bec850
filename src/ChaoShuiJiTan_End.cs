/*
 * Turns the floodUpAfterChaoShuiJiTanCounter count into heresy, then clears the counter so it
 * starts again from empty.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "潮水祭坛_Naga_96_End", menuName = "CardPlay/娜迦/潮水祭坛_Naga_96_End")]
public class ChaoShuiJiTan_End : CardPlay
{
    public override void RealPlay()
    {
        Skill.ChangeHeresy(CounterHandler.Instance.floodUpAfterChaoShuiJiTanCounter.Count);
        CounterHandler.Instance.floodUpAfterChaoShuiJiTanCounter.Clear();
    }
}

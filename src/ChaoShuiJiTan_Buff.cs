/*
 * Grants goldPerHeight gold and adds one to the counter that ChaoShuiJiTan_End turns into heresy.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "潮水祭坛_BUff_Naga_96", menuName = "CardPlay/娜迦/潮水祭坛_BUff_Naga_96")]
public class ChaoShuiJiTan_Buff : CardPlay
{
    /// <summary>
    /// Static, so every instance shares this one value.
    /// </summary>
    public static int goldPerHeight = 2;
    public int heresyPerHeight;

    public override void RealPlay()
    {
        Skill.ChangeGold(goldPerHeight);
        CounterHandler.Instance.floodUpAfterChaoShuiJiTanCounter.AddOne();
    }
}

/*
 * Changes flood by floodUpHeight through ChangeFlood and has no other effect.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "唤水法阵_Naga_95", menuName = "CardPlay/娜迦/唤水法阵_Naga_95")]
public class HuanShuiFaZhen : CardPlay
{
    public int floodUpHeight;
    public override void RealPlay()
    {
        Skill.ChangeFlood(floodUpHeight);
    }
}

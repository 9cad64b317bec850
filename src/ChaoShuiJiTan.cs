/*
 * Creates buff when played; the rest of the effect lives in that buff.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "潮水祭坛_Naga_96", menuName = "CardPlay/娜迦/潮水祭坛_Naga_96")]
public class ChaoShuiJiTan : CardPlay
{
    public BuffBase buff;
    public override void RealPlay()
    {
        Skill.CreateBuff(buff);
    }
}

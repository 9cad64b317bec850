/*
 * Creates buff when played; the rest of the behavior sits in that buff.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "效率附魔_Elem_82", menuName = "CardPlay/元素/效率附魔_Elem_82")]
public class XiaoLvFuMo : CardPlay
{
    public BuffBase buff;

    public override void RealPlay()
    {
        Skill.CreateBuff(buff);
    }
}

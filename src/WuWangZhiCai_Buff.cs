/*
 * Adds gold to the player's gold each time it runs.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "无妄之财_Buff_Elem_85", menuName = "CardPlay/元素/无妄之财_Buff_Elem_85")]
public class WuWangZhiCai_Buff : CardPlay
{
    public int gold;

    public override void RealPlay()
    {
        Skill.ChangeGold(gold);
    }
}

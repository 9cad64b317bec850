/*
 * Adds gold to the player's gold when played and does nothing more.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "元素仓储_Elem_81", menuName = "CardPlay/元素/元素仓储_Elem_81")]
public class YuanSuCangChu : CardPlay
{
    public int gold;

    public override void RealPlay()
    {
        Skill.ChangeGold(gold);
    }
}

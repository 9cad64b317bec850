/*
 * Changes heresy by heresy, then adds gold equal to the current determination.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "银行建筑效果", menuName = "CardPlay/人类/银行建筑效果")]
public class Floor_GetGold_ByDet_Get_Heresy : CardPlay
{
    public int heresy;
    public override void RealPlay()
    {
        Skill.ChangeHeresy(heresy);
        Skill.ChangeGold(PlayerState.Instance.Determination);
    }
}

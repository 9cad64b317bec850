/*
 * Buff effect that gives goldPerDraw gold, rounded to the nearest integer, each time it runs.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "点石成金_Buff_Draw_Elem_83", menuName = "CardPlay/元素/点石成金_Buff_Draw_Elem_83")]
public class DianShiChengJin_Buff_Draw : CardPlay
{
    public float goldPerDraw;
    public override void RealPlay()
    {
        Skill.ChangeGold(Mathf.RoundToInt(goldPerDraw));
    }
}

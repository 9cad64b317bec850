/*
 * Buff effect: RealPlay takes goldPerHeresy gold and GoldByDraw grants goldPerDraw. Both amounts
 * round to whole gold, and gold stays at zero or above.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "点石成金_Buff_Heresy_Elem_83", menuName = "CardPlay/元素/点石成金_Buff_Heresy_Elem_83")]
public class DianShiChengJin_Buff_Heresy : CardPlay
{
    public float goldPerHeresy;
    public float goldPerDraw;
    public override void RealPlay()
    {
        Skill.ChangeGold(Mathf.RoundToInt(-goldPerHeresy));
    }

    public void GoldByDraw()
    {
        Skill.ChangeGold(Mathf.RoundToInt(goldPerDraw));
    }
}

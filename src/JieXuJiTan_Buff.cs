/*
 * Buff effect that changes Heresy by heresy, clamped to 0..100 by Skill.ChangeHeresy.
 */
using UnityEngine;


[CreateAssetMenu(fileName = "接续祭坛_Buff_Elem_80", menuName = "CardPlay/元素/接续祭坛_Buff_Elem_80")]
public class JieXuJiTan_Buff : CardPlay
{
    public int heresy;

    public override void RealPlay()
    {
        Skill.ChangeHeresy(heresy);
    }
}

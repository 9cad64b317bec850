/*
 * Raises heresy by Heresy while it is 70 or below, otherwise lowers it by Heresy.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "负反馈回路", menuName = "CardPlay/地精/负反馈回路")]
public class FuFanKuiHuiLu : CardPlay
{
    public int Heresy;

    public override void RealPlay()
    {
        int curHeresy = PlayerState.Instance.Heresy;
        // Exactly 70 still takes the raising branch.
        if (curHeresy <= 70)
        {
            Skill.ChangeHeresy(Heresy);
        }
        else
        {
            Skill.ChangeHeresy(-Heresy);
        }
    }
}

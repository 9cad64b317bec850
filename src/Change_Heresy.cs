/*
 * Changes heresy by count; a negative count lowers it.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Change_Heresy", menuName = "CardPlay/Change_Heresy")]
public class Change_Heresy : CardPlay
{
    public int count;
    public override void RealPlay()
    {
        Skill.ChangeHeresy(count);
    }
}

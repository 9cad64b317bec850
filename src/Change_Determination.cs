/*
 * Changes determination by count; a negative count lowers it.
 */
using UnityEngine;


[CreateAssetMenu(fileName = "<color=#00000000>空<color>决心", menuName = "CardPlay/人类/决心")]
public class Change_Determination : CardPlay
{
    public int count;
    public override void RealPlay()
    {
        Skill.ChangeDetermination(count);
    }
}

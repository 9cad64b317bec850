/*
 * Adds count to the player's gold through ChangeGold.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "获得金币", menuName = "CardPlay/获得金币")]
public class Get_Gold : CardPlay
{
    public int count;

    public override void RealPlay()
    {
        Skill.ChangeGold(count);
    }
}

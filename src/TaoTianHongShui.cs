/*
 * Pays goldPerFloodChange per unit of curFloor - curFlood - 1 when that gap is not negative.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "滔天洪水_Naga_98", menuName = "CardPlay/娜迦/滔天洪水_Naga_98")]
public class TaoTianHongShui : CardPlay
{
    public int goldPerFloodChange;
    public override void RealPlay()
    {
        int curFlood = TowerController.Instance.curFlood;
        int curFloor = TowerController.Instance.curFloor;
        // curFloor 10 and curFlood 6 give a gap of 3; a negative gap pays nothing.
        if (curFloor - curFlood - 1 >= 0)
        {
            Skill.ChangeGold((curFloor - curFlood - 1) * goldPerFloodChange);
        }
    }
}

/*
 * Changes Heresy by HeresyPerHeight for each floor above the flood; floor 10, flood 6 and 2 per
 * floor raise Heresy by 8.
 */
using UnityEngine;



[CreateAssetMenu(fileName = "祈愿高塔_Buff_Elem_88", menuName = "CardPlay/元素/祈愿高塔_Buff_Elem_88")]

public class QiYuanGaoTa_Buff : CardPlay
{
    int heightAboveFlood;
    public int HeresyPerHeight;

    public override void RealPlay()
    {
       heightAboveFlood = TowerController.Instance.curFloor - TowerController.Instance.curFlood;
        Skill.ChangeHeresy(heightAboveFlood* HeresyPerHeight);
    }
}

/*
 * Collects tower floors marked DestroyAfterRounds and adds count to the countdown of one picked at
 * random.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "随机建筑学", menuName = "CardPlay/鼠人/随机建筑学")]
public class SuiJiJianZhuXue : CardPlay
{
    public int count;

    public override void RealPlay()
    {
        List<FloorBase> floors = new List<FloorBase>();
        foreach(TowerController.TowerFloor towerFloor in TowerController.Instance.FloorList)
        {
            if (towerFloor.floor.DestroyAfterRounds)
            {
                floors.Add(towerFloor.floor);
            }
        }
        // With no such floors nothing happens; otherwise Random.Range(0, n) picks an index from 0
        // to n-1.
        if (floors.Count > 0)
        {
            floors[Random.Range(0, floors.Count)].DestroyAfterRoundsCount += count;
        }
    }
}

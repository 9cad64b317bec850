/*
 * Adds count to the destroy countdown of the last played card's building when that building has
 * DestroyAfterRounds set.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "临时加固Buff", menuName = "CardPlay/鼠人/临时加固Buff")]
public class LinShiJiaGu : CardPlay
{
    public int count;

    public override void RealPlay()
    {
        // A null FloorBuilding makes the comparison false, so nothing changes.
        if (PlayerState.Instance.CardHistoryEver[PlayerState.Instance.CardHistoryEver.Count - 1].FloorBuilding?.DestroyAfterRounds == true)
        {
            PlayerState.Instance.CardHistoryEver[PlayerState.Instance.CardHistoryEver.Count - 1].FloorBuilding.DestroyAfterRoundsCount += count;
        }
    }
}

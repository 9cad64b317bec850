/*
 * Increments the LingJi counter, then changes heresy by (Count + 1) * HeresyBase.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Change_Heresy_By_Counter_LingJi", menuName = "CardPlay/Change_Heresy_By_Counter_LingJi")]
public class Change_Heresy_By_Counter_LingJi : CardPlay
{
    public int HeresyBase;

    public override void RealPlay()
    {
        CounterHandler.Instance.dealAfterFloodCounter_LingJi.AddOne();
        // A Count of 3 after the increment with HeresyBase 2 gives (3+1)*2 = 8.
        Skill.ChangeHeresy((CounterHandler.Instance.dealAfterFloodCounter_LingJi.Count + 1) * HeresyBase);
    }
}

using Unity.VisualScripting;
using UnityEngine;

[CreateAssetMenu(fileName = "双响_Elem_84", menuName = "CardPlay/元素/双响_Elem_84")]
public class ShuangXiang : CardPlay
{
    public int buffTriggerTimes;
    public override void RealPlay()
    {
        // Re-fires every EndRound listener buffTriggerTimes times; with none subscribed it does
        // nothing.
        for (int i = 0; i < buffTriggerTimes; i++)
        {
            FunctionHandler.Instance.EndRound?.Invoke();
        }


    }
    void GetEndTurnBuffs()
    {

    }
}

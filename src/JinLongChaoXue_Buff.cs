/*
 * Buff effect that grants gold when the most recent entry in the all-time card history has a spend
 * of 6 or more.
 */
using UnityEngine;

/// <summary>
/// 金龙巢穴Buff
/// </summary>
[CreateAssetMenu(fileName = "金龙巢穴_Buff_Drag_67", menuName = "CardPlay/龙/金龙巢穴_Buff_Drag_67")]
public class JinLongChaoXue_Buff: CardPlay
{
    public int gold;
    public override void RealPlay()
    {
        CheckCard();
    }

    public void CheckCard()
    {
        // The history must hold at least one card when this runs.
        if (PlayerState.Instance.CardHistoryEver[PlayerState.Instance.CardHistoryEver.Count - 1].Spend >= 6)//查一下
        {
            Skill.ChangeGold(gold);
        }
    }
}

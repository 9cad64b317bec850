/*
 * Increments the HuaLiLinMu counter, pays gold from its new Count, then builds card.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "华丽陵墓", menuName = "CardPlay/魂灵/华丽陵墓")]
public class Change_Gold_By_Counter_HuaLiLingMu : CardPlay
{
    public CardBase card;
    public int GoldBase;
    public override void RealPlay()
    {
        CounterHandler.Instance.dealAfterFloodCounter_HuaLiLinMu.AddOne();
        // Count is read after AddOne; if it ends at 1 with GoldBase 2, gold is (1+1)*2 = 4.
        Skill.ChangeGold((CounterHandler.Instance.dealAfterFloodCounter_HuaLiLinMu.Count + 1) * GoldBase);
        Skill.Build(card);
    }
}

/*
 * Spends all current spend on random flood shifts, zeroes spend, then applies finalFloodChange.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "大洪水仪式_Naga_97", menuName = "CardPlay/娜迦/大洪水仪式_Naga_97")]
public class DaHongShuiYiShi : CardPlay
{
    public int randomFloodChange;
    public int finalFloodChange;
    public int times;
    public override void RealPlay()
    {
        int curSpend = GameController.Instance.CurSpend;
        // CurSpend 3 with times 2 gives six steps, each moving flood by plus or minus
        // randomFloodChange at even odds.
        for (int i = 0; i < curSpend * times; i++)
        {
            Skill.ChangeFlood(Random.value < 0.5f ? - randomFloodChange : randomFloodChange);
        }
        // Uses the spend value read before the loop.
        Skill.ChangeSpend(-curSpend);
        Skill.ChangeFlood(finalFloodChange);
    }
}

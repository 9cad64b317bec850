/*
 * Changes spend by spend, then draws count cards, so the spend change comes before the draw.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "混乱时光屋楼层效果", menuName = "CardPlay/地精/混乱时光屋楼层效果")]
public class HunLuanShiGuangWu_Floor : CardPlay
{
    public int spend;

    public int count;

    public override void RealPlay()
    {
        Skill.ChangeSpend(spend);
        Skill.DarwCard(count);
    }
}

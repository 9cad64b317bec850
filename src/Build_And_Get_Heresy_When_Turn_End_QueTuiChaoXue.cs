/*
 * Only builds card; this class changes no heresy of its own.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "瘸腿巢穴", menuName = "CardPlay/鼠人/瘸腿巢穴")]
public class Build_And_Get_Heresy_When_Turn_End_QueTuiChaoXue : CardPlay
{
    public CardBase card;
    public override void RealPlay()
    {
        Skill.Build(card);
    }
}

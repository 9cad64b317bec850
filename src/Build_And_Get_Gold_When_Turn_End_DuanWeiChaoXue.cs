/*
 * Only builds card; this class grants no gold of its own.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "断尾巢穴", menuName = "CardPlay/鼠人/断尾巢穴")]
public class Build_And_Get_Gold_When_Turn_End_DuanWeiChaoXue : CardPlay
{
    public CardBase card;
    public override void RealPlay()
    {
        Skill.Build(card);
    }
}

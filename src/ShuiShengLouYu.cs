/*
 * Changes heresy by heresy when played, with no other effect.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "水生楼宇_Naga_90", menuName = "CardPlay/娜迦/水生楼宇_Naga_90")]
public class ShuiShengLouYu : CardPlay
{
    public int heresy;
    public override void RealPlay()
    {
        Skill.ChangeHeresy(heresy);
    }
}

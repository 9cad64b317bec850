/*
 * Adds goldPerHeight gold once per play; no height multiplies it here.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "水漫金山_Naga_91", menuName = "CardPlay/娜迦/水漫金山_Naga_91")]
public class ShuiManJinShan : CardPlay
{
    public int goldPerHeight;
    public override void RealPlay()
    {
        Skill.ChangeGold(goldPerHeight);
    }
}

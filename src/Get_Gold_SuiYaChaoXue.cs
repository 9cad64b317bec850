/*
 * Adds Gold to the player's gold and does nothing else.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "获得金币", menuName = "CardPlay/鼠人/获得金币")]
public class Get_Gold_SuiYaChaoXue : CardPlay
{
    public int Gold;
    public override void RealPlay()
    {
        Skill.ChangeGold(Gold);
    }
}

/*
 * Adds Gold to the player's gold first, then builds card.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "碎牙巢穴", menuName = "CardPlay/鼠人/碎牙巢穴")]
public class Build_And_Get_Gold_SuiYaChaoXue : CardPlay
{
    public CardBase card;
    public int Gold;
    public override void RealPlay()
    {
        Skill.ChangeGold(Gold);
        Skill.Build(card);
    }
}

/*
 * Draws count cards; count is passed to DarwCard unchanged.
 */
using UnityEngine;


[CreateAssetMenu(fileName = "Draw_Card", menuName = "CardPlay/Draw_Card")]
public class Draw_Card : CardPlay
{
    public int count;

    public override void RealPlay()
    {
        Skill.DarwCard(count);
    }
}

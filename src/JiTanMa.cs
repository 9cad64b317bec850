/*
 * Changes heresy by a random amount from -Maxheresy to Maxheresy minus 1, since the int max is
 * excluded, then builds the card.
 */
using UnityEngine;

/// <summary>
/// 祭炭马
/// </summary>
[CreateAssetMenu(fileName = "祭坛马", menuName = "CardPlay/巨魔/祭坛马")]
public class JiTanMa : CardPlay
{
    public CardBase card=null;
    public int Maxheresy;//异端上界
    public override void RealPlay()
    {
        Skill.ChangeHeresy(Random.Range(-Maxheresy, Maxheresy));
        Skill.Build(card);
    }

}

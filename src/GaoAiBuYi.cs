/*
 * Sets the card's height to a random whole number from 1 to num minus 1, since the int max is
 * excluded, then builds it.
 */
using UnityEngine;

/// <summary>
/// 高矮不一
/// </summary>
[CreateAssetMenu(fileName = "高矮不一", menuName = "CardPlay/巨魔/高矮不一")]
public class GaoAiBuYi : CardPlay
{
    public CardBase card=null;
    public int num;
    public override void RealPlay()
    {
        card.Height = Random.Range(1, num);
        Skill.Build(card);
    }
}

/*
 * Lowers flood by the count in floodUpThisTurnCounter_ZengJianYouDu; the counter is only read, not
 * cleared.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "增减有度_Buff_Naga_101", menuName = "CardPlay/娜迦/增减有度_BUff_Naga_101")]
public class ZengJianYouDu_Buff : CardPlay
{
    public override void RealPlay()
    {
        Skill.ChangeFlood(-CounterHandler.Instance.floodUpThisTurnCounter_ZengJianYouDu.Count);
    }
}

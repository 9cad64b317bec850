/*
 * Changes spend by spendRecover through ChangeSpend, with no other effect.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "时光晶体_Naga_94", menuName = "CardPlay/娜迦/时光晶体_Naga_94")]
public class ShiGuangJingTi : CardPlay
{
    public int spendRecover;
    public override void RealPlay()
    {
        Skill.ChangeSpend(spendRecover);
    }
}

/*
 * Configures Buff to apply on a heresy change of Heresy and to be removed after count card plays,
 * sets BuffPlay as its effect, then creates it.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "实用主义", menuName = "CardPlay/人类/实用主义")]
public class Change_Determination_When_Next_Cards_Change_Heresy : CardPlay
{
    public int count;
    public int Heresy;
    public BuffBase Buff ;
    public CardPlay BuffPlay;
    public override void RealPlay()
    {
        Buff.ApplyCondition.HeresyChange = true;
        Buff.ApplyCondition.NeedHeresyChange = Heresy;
        Buff.RemoveCondition.CardPlay = true;
        Buff.RemoveCondition.NeedCardPlay = count;
        Buff.BuffEffect = BuffPlay;
        Skill.CreateBuff(Buff);
    }
}

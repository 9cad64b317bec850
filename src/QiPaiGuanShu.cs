/*
 * Builds card's floors, then instantiates a copy of buff and initializes it through
 * Skill.CreateBuff.
 */
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "弃牌官署", menuName = "CardPlay/恶魔/弃牌官署")]
public class QiPaiGuanShu : CardPlay
{
    //Buff

    public BuffBase buff;
    public CardBase card;
    public override void RealPlay()
    {
        Skill.Build(card);
        Skill.CreateBuff(buff);
    }
}

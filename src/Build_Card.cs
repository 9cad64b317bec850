/*
 * A card effect asset whose play builds the floors of its assigned card through Skill.Build.
 */
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "建造建筑", menuName = "CardPlay/建造建筑")]
public class Build_Card : CardPlay
{
    public CardBase card;

    public override void RealPlay()
    {
        Skill.Build(card);
    }
}

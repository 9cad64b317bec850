using UnityEngine;

/// <summary>
/// 扭蛋塔
/// </summary>
[CreateAssetMenu(fileName = "扭蛋塔", menuName = "CardPlay/巨魔/扭蛋塔")]
public class NiuDanTa : CardPlay
{
    public CardBase card=null;
    public int chance;
    public override void RealPlay()
    {
        // The max is exclusive, so the odds are 1 in (chance-1); chance 2 always consumes the
        // card. Each play rolls anew on the shared card.
        card.IsComsumed = false;
        if (Random.Range(1, chance) == 1)
        {
            card.IsComsumed = true;
        }
        Skill.Build(card);
    }

}

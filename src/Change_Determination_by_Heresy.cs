/*
 * Builds card, then raises determination by count only while heresy is below the heresy threshold.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "尘封告解室", menuName = "CardPlay/人类/尘封告解室")]
public class Change_Determination_by_Heresy : CardPlay
{
    public int count;
    public int heresy;

    public CardBase card;

    public override void RealPlay()
    {
        Skill.Build(card);
        // Heresy equal to the threshold fails this test.
        if(PlayerState.Instance.Heresy < heresy)
        {
            Skill.ChangeDetermination(count);
        }
    }

}

/*
 * Rolls one of six outcomes: 10 gold, 2 extra spend, 15 heresy, two draws, playing card, or all
 * five together in that order.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "惊吓礼盒", menuName = "CardPlay/地精/惊吓礼盒")]
public class JingXiaLiHe : CardPlay
{
    public CardBase card;

    public override void RealPlay()
    {
        // The integer Random.Range excludes the max, so outcome is 0 to 5, each at one in six.
        int outcome = Random.Range(0, 6);
        if (outcome == 0)
        {
            Skill.ChangeGold(10);
        }
        else if (outcome == 1)
        {
            // This changes CurSpend on GameController directly instead of going through
            // Skill.ChangeSpend.
            GameController.Instance.CurSpend += 2;
        }
        else if (outcome == 2)
        {
            Skill.ChangeHeresy(15);
        }
        else if (outcome == 3)
        {
            Skill.DarwCard(2);
        }
        else if (outcome == 4)
        {
            Skill.PlayCard(card);
        }
        else if (outcome == 5)
        {
            Skill.ChangeGold(10);
            GameController.Instance.CurSpend += 2;
            Skill.ChangeHeresy(15);
            Skill.DarwCard(2);
            // In the combined outcome, card is played last, after the draw.
            Skill.PlayCard(card);
        }

    }
}

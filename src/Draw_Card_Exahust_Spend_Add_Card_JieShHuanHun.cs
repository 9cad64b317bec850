/*
 * Puts one copy of the card into the draw pile for each point of current spend, then sets current
 * spend to zero.
 */
using UnityEngine;

/// <summary>
/// 截尸还魂
/// </summary>
[CreateAssetMenu(fileName = "截尸还魂_sprit_64", menuName = "CardPlay/截尸还魂")]
public class Draw_Card_Exahust_Spend_Add_Card_JieShHuanHun : CardPlay
{
    public CardBase card=null;
    
    public override void RealPlay()
    {
        // Zero or negative spend adds no cards.
        for(int i = GameController.Instance.CurSpend; i>0; i--)
        {
            Skill.PutCardIntoDarwPile(card);
        }
        GameController.Instance.CurSpend = 0;
    }
}

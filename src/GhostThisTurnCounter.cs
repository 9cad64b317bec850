/// <summary>
/// 本回合鬼是否打出过
/// </summary>
public class GhostThisTurnCounter : CounterBase
{
   
    /// <summary>
    /// 检查是否是鬼，是的话就加一
    /// </summary>
    public void GhostCheck(CardBase card)
    {
        if (card.card_id == 56)//是鬼这张牌
        {
            AddOne();
        }
    }
}

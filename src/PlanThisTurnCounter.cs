/// <summary>
/// 规划本回合打出来几个了
/// </summary>
public class PlanThisTurnCounter : CounterBase
{
    /// <summary>
    /// 检查卡牌是否是规划，是的话就加
    /// </summary>
    /// <param name="card"></param>
    public void CheckCard(CardBase card)
    {
        if (card.CardType == CardType.Plan)
        {
            AddOne();
        }
    }
}

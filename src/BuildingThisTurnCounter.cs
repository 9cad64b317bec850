/// <summary>
/// 建筑本回合打出了几个
/// </summary>
public class BuildingThisTurnCounter : CounterBase
{

    /// <summary>
    /// 检查卡牌是否是建筑，是的话就加
    /// </summary>
    /// <param name="card"></param>
    public void CheckCard(CardBase card)
        {
            // Only cards of Building type add to the count.
            if (card.CardType == CardType.Building)
            {
                AddOne();
            }
        }
}

/// <summary>
/// 玩家这回合上涨了多少点洪水
/// </summary>
public class FloodUpThisTurnCounter : CounterBase
{
}

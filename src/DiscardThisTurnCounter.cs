/// <summary>
/// 本回合弃了多少牌
/// </summary>
public class DiscardThisTurnCounter:CounterBase
{

}

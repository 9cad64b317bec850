/// <summary>
/// 本回合打出了几张牌——异端部分
/// </summary>
public class DealThisTurnCounter:CounterBase
{
    //打牌的时候后边加，没了
}

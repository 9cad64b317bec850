/// <summary>
/// 一次洪水后打出了几种种族的规划
/// </summary>
public class DiffRacesPlanAfterFloodCounter : CounterBase
{
    /// <summary>
    /// The card's RaceType is cast to int and used as the index, so it must fall in 0–9.
    /// </summary>
    bool[] hasDealedThisRace=new bool[10];//0海洋，1魂灵，2魔法，3惊奇，4智族，5龙，6混沌，7巨魔，8亡灵，9神话
    /// <summary>
    /// 初始化计数器为0
    /// </summary>
    public void Init()
    {
        // Resets both the count and every flag. The flood event calls this after each flood.
        Clear();
        for (int i = 0; i < 10; i++)
        {
            hasDealedThisRace[i] = false;
        }
    }
    /// <summary>
    /// 打出了不同种族的规划时就加一
    /// </summary>
    /// <param name="card"></param>
    public void DiffRacePlanCheck(CardBase card)
    {
        if (card.CardType == CardType.Plan)
        {
            int raceType = (int)card.RaceType;
            // A second plan of a race already seen adds nothing, so Count equals the number of
            // distinct races.
            if (hasDealedThisRace[raceType])
            {
                return;
            }
            else
            {
                hasDealedThisRace[raceType] = true;
                AddOne();
            }
        }
    }
}

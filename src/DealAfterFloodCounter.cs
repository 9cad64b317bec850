/// <summary>
/// 洪水之后打出特定牌
/// </summary>
public class DealAfterFloodCounter : CounterBase
{
    /// <summary>
    /// Slots are indexed by card_id, so only ids below 60 fit; only 58 and 59 are counted.
    /// </summary>
    public int[] dealAfterFloodCounter=new int[60];

    /// <summary>
    /// 检查打的是不是特定牌，是的话就加1
    /// </summary>
    /// <param name="card"></param>
    public void DealAfterFloodCheck(CardBase card)
    {
        if (card.card_id == 58)
        {
            dealAfterFloodCounter[58]++;//山岭那张
            return;
        }
        if (card.card_id == 59)
        {
            dealAfterFloodCounter[59]++;//沃原拿张
            return;
        }
    }


    /// <summary>
    /// 将所有计数器初始化为0
    /// </summary>
    public void Init()
    {
        // Only the per-id slots are zeroed; the Count field is left unchanged.
        for (int i=0;i<60;i++)//直接赋值0
        {
            dealAfterFloodCounter[i] = 0;
        }
    }
}

using UnityEngine;

/// <summary>
/// 在评分的时候会清除，所以这玩意PlayCanv里调用，不可以放前边
/// </summary>
public class CounterBase
{
    /// <summary>
    /// Has no lower or upper limit; Add takes negative values as they come.
    /// </summary>
    public int Count;
    /// <summary>
    /// 给计数器加上一定数量
    /// </summary>
    /// <param name="count"></param>
    public void Add(int count)
    {
        this.Count += count;
    }
    /// <summary>
    /// 给计数器加一
    /// </summary>
    public void AddOne()
    {
        Add(1);
    }
    /// <summary>
    /// 清空计数器
    /// </summary>
    public void Clear()
    {
        Count = 0;
    }
}

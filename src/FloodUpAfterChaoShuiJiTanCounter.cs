/// <summary>
/// 潮水祭坛楼层上涨计数
/// </summary>
public class FloodUpAfterChaoShuiJiTanCounter : CounterBase
{
    //用到的时候在楼层和洪水一样壳子的地方加
}

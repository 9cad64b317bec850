/// <summary>
/// 十大种族建筑计数器
/// </summary>
public class RaceBuildingCounter : CounterBase
{
    /// <summary>
    /// Indexes 0–8 are filled by the id ranges below; index 9 is only ever reset.
    /// </summary>
    public int[] raceBuildingsCounter=new int[10];
    /// <summary>
    /// 灵祭计算方法，把种族计数器清0，然后按照楼层去倒推
    /// </summary>
    public int [] RaceBuildingCalculate()
    {
        // The counts are rebuilt from scratch on each call, so repeated calls do not accumulate.
        RaceBuildingInit();
        for (int i = 0; i < TowerController.Instance.FloorList.Count; i++)//循环从底层开始，直到最上边
        {
            int id = TowerController.Instance.FloorList[i].floor.card_id;//每层的ID
            // Ids map to races by range: 1–8 gives index 0, 9–18 gives 1, and so on up to 89–101
            // giving 8. For example, id 60 falls in 56–66 and counts toward index 5. Ids outside
            // 1–101 are skipped.
            if (0<id && id<=8)//判断是海洋
            {
                raceBuildingsCounter[0]++;
            }
            else if (8<id && id<=18)//判断是魂灵
            {
                raceBuildingsCounter[1]++;
            }
            else if (18 < id && id <= 30)//判断是魔法
            {
                raceBuildingsCounter[2]++;
            }
            else if (30 < id && id <= 42)//判断是惊奇
            {
                raceBuildingsCounter[3]++;
            }
            else if (42 < id && id <= 55)//判断是智族
            {
                raceBuildingsCounter[4]++;
            }
            else if (55 < id && id <= 66)//判断是龙族
            {
                raceBuildingsCounter[5]++;
            }
            else if (66 < id && id <= 79)//判断是混沌
            {
                raceBuildingsCounter[6]++;
            }
            else if (79 < id && id <= 88)//判断是巨魔
            {
                raceBuildingsCounter[7]++;
            }
            else if(88 < id && id <= 101)//判断是亡灵
            {
                raceBuildingsCounter[8]++;
            }
        }
        // Returns the internal array itself, so the caller sees later recounts, and writes made by
        // the caller show up here.
        return raceBuildingsCounter;

    }
    /// <summary>
    /// 初始化种族建筑计数器
    /// </summary>
    public void RaceBuildingInit()
    {
        for(int i=0;i<10; i++)
        {
            raceBuildingsCounter[i] = 0;
        }
    }
}

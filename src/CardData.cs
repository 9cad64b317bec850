using Bradador.Core;
using UnityEngine;

/// <summary>
/// Unity stores enums as their integer values, so reordering or inserting members changes existing
/// data.
/// </summary>
public enum Rarity
{
    Normal,//普通
    Rare,//稀有
    Epic,//史诗
    Legend,//传说
    Special,//特殊
}

public enum CardType
{
    Plan,//策略
    Building,//建筑
}

public enum RaceType
{
    Human,//人族
    Elf,//精灵
    Goblin,//地精
    Troll,//巨魔
    Rat,//鼠人
    Demon,//恶魔
    Sprite,//妖灵
    Dragon,//龙族
    Element,//类元素生物
    Naga,//纳迦
}

/// <summary>
/// Unity serializes these fields by name, so renaming one loses values already saved.
/// </summary>
[System.Serializable]
public struct Conditions
{
    /// <summary>
    /// The header is drawn above SpendCompare only.
    /// </summary>
    [Header("触发时机")]
    /// <summary>
    /// 支出条件
    /// </summary>
    public bool SpendCompare;
    public int SpendCompareValue;
    /// <summary>
    /// 异端
    /// </summary>
    public bool HeresyChange;
    public int CurHeresyChange;
    public int NeedHeresyChange;
    /// <summary>
    /// 洪水场景
    /// </summary>
    public bool FloodRound;
    /// <summary>
    /// 水位变化
    /// </summary>
    public bool FloodChange;
    public int FloodChangeDirection;
    public bool FloodUpOnce;
    /// <summary>
    /// 出牌
    /// </summary>
    public bool CardPlay;
    public int CurCardPlay;
    public int NeedCardPlay;
    public bool DrawCard;
    public bool DiscardCard;
    /// <summary>
    /// 摧毁地板
    /// </summary>
    public bool DestroyFloor;
    /// <summary>
    /// 在放置目标卡牌时
    /// </summary>
    public bool PlayTargetCard;
    public int TargetCardId;

    public bool EndRound;
}

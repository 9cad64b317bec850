/*
 * Singleton holding delegate fields that game code raises at set moments: DarwCard after each
 * draw, FloodRound at the start of a flood, EndRound when the play phase finishes. Other code
 * attaches handlers to them. Each field is null until something subscribes, which is why callers
 * use ?.Invoke.
 */
using UnityEngine;

/// <summary>
/// 功能控制者
/// </summary>
public class FunctionHandler : MonoBehaviour
{
    private static FunctionHandler instance;//实例


    /// <summary>
    /// 委托
    /// </summary>
    public delegate void VoidFunction();
    public delegate void IntFunction(int value);
    public delegate void FloatFunction(float value);
    public delegate void CardFunction(CardBase value);


    public VoidFunction PlayCard;//在出牌时调用（不包括因为既定效果自动出牌）
    public IntFunction PlayCardSpend;//打出卡牌的法力数
    public IntFunction PlayCardId;//打出卡牌的id
    public IntFunction ChangeHeresy;//改变异端


    public VoidFunction DarwCard;//在抽牌时调用
    public VoidFunction DiscardCard;//在弃牌时调用

    public VoidFunction FloodRound;//洪水回合
    public VoidFunction FloodUpOnce;//洪水上涨时
    public IntFunction ChangeFlood;//改变洪水时
    public VoidFunction EndRound;//回合结束时


    public VoidFunction DestroyFloor;//灭楼时


    /// <summary>
    /// 无参构造函数
    /// </summary>
    private FunctionHandler()
    {
    }

    /// <summary>
    /// 实例
    /// </summary>
    public static FunctionHandler Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// The first instance becomes the singleton at the scene root; later copies destroy themselves.
    /// </summary>
    void Awake()
    {
        if (!instance)
        {
            instance = this;
            transform.parent = null;
        }
        else
        {
            Destroy(gameObject);
        }
    }
}

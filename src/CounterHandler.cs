/*
 * Singleton that holds the shared counter objects other code reads and bumps. The play phase
 * clears the per-turn counters at its start, the flood event resets the after-flood counters, and
 * TurnEnd clears only the separate deal counter. Instance stays null until Awake has run.
 */
using UnityEngine;

/// <summary>
/// 计数器管理器
/// </summary>
public class CounterHandler : MonoBehaviour
{
    private static CounterHandler instance;


    public DealAfterFloodCounter dealAfterFloodCounter = new DealAfterFloodCounter();//计数器1     街市
    public BuildingThisTurnCounter buildingThisTurnCounter = new BuildingThisTurnCounter();//计数器2     建筑数计数器，判官
    public PlanThisTurnCounter planThisTurnCounter = new PlanThisTurnCounter();//计数器3               魂灵，规划计算
    public GhostThisTurnCounter ghostThisTurnCounter = new GhostThisTurnCounter();//计数器4            海洋，这一轮出鬼了吗？
    public DiffRacesPlanAfterFloodCounter diffRacesPlanAfterFloodCounter=new DiffRacesPlanAfterFloodCounter();//计数器5   规划
    public DealThisTurnCounter dealThisTurnCounter = new DealThisTurnCounter();//计数器6   异端计数器
    public DiscardThisTurnCounter discardThisTurnCounter = new DiscardThisTurnCounter();//计数器7  判官
    public RaceBuildingCounter raceBuildingCounter = new RaceBuildingCounter();//计数器8   种族建筑计数器


    /// <summary>
    /// These are separate instances of the same counter types, so each card effect's tally is kept
    /// apart from the shared counters above.
    /// </summary>
    public DealAfterFloodCounter dealAfterFloodCounter_LingJi = new DealAfterFloodCounter();//计数器新1：灵祭
    public DealThisTurnCounter dealThisTurnCounter_BuSanDeHunPo = new DealThisTurnCounter();//计数器新2：不散的魂魄
    public DealAfterFloodCounter dealAfterFloodCounter_HuaLiLinMu = new DealAfterFloodCounter();//计数器新3：花厘醉幻
    public FloodUpThisTurnCounter floodUpThisTurnCounter_ZengJianYouDu = new FloodUpThisTurnCounter();//计数器新4：增减有度
    public FloodUpAfterChaoShuiJiTanCounter floodUpAfterChaoShuiJiTanCounter = new FloodUpAfterChaoShuiJiTanCounter();//计数器新5：潮水祭坛



    /// <summary>
    /// 构造函数
    /// </summary>
    private CounterHandler()
    {
    }

    /// <summary>
    /// 返回实例
    /// </summary>
    public static CounterHandler Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// The first instance becomes the singleton and is moved to the scene root. Any later copy
    /// destroys its GameObject, so Instance keeps pointing at the first.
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
    /// <summary>
    /// Start runs after Awake. It zeroes the two extra after-flood arrays and the separate deal
    /// counter once at the beginning.
    /// </summary>
    private void Start()
    {
        dealAfterFloodCounter_LingJi.Init();
        dealAfterFloodCounter_HuaLiLinMu.Init();
        dealThisTurnCounter_BuSanDeHunPo.Clear();
    }
    /// <summary>
    /// 回合结束的动作
    /// </summary>
    public void TurnEnd()
    {
        // Only this separate deal counter is cleared here. The shared per-turn counters are
        // cleared when the next play phase starts.
        dealThisTurnCounter_BuSanDeHunPo.Clear();
    }
}

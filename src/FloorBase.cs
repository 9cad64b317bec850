using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 楼层基类，用来指示楼层
/// </summary>
[CreateAssetMenu(fileName = "Floor", menuName = "Floor/Floor")]
public class FloorBase:ScriptableObject
{
    public int card_id;//卡牌id
    public GameObject FloorModel;//楼层模型
    public bool DestroyAfterRounds;//一段时间后消失？
    public int DestroyAfterRoundsCount;//消失次数
    public bool NeverDestroy;//永恒楼层
    public CardPlay EndRound;//一回合结束发动的效果（不常用）

    public bool DrownFloor;//能不能被水淹
    public CardPlay DrownFloorPlay;//被淹没时的效果
    public bool DestroyFloor;//能不能被霉烂
    public CardPlay DestroyFloorPlay;//被霉烂时的效果

    /// <summary>
    /// Hidden in the inspector and set at runtime.
    /// </summary>
    [HideInInspector] public bool BeDestroyed;//被摧毁
    [HideInInspector] public FloorBase BaseFloor;//基本楼层
    [HideInInspector] public List<FloorBase> SonFloors;//次级楼层
    
}

/*
 * Singleton holding bonus values that other code adds on top of base amounts, such as the extra
 * draw at the start of play and the extra flood change in the flood event.
 */
using UnityEngine;

/// <summary>
/// 额外加成控制器，来控制所有型魂灵的数值
/// </summary>
public class ExtraBounsController : MonoBehaviour
{
    private static ExtraBounsController instance;//实例

    public int extraHeight;//额外高度
    public int extraDrawTurnStart;//额外回合抽牌
    public int extraFloodUp;//额外洪水上涨
    public int extraFloodDown;//额外洪水下降
    public int extraFloodChange;//额外洪水速度改变

    



    /// <summary>
    /// 无参构造函数
    /// </summary>
    private ExtraBounsController()
    {
    }

    /// <summary>
    /// 实例
    /// </summary>
    public static ExtraBounsController Instance
    {
        get
        {
            return instance;
        }
    }
    /// <summary>
    /// Keeps the first instance, moved to the scene root, and destroys later copies. Instance is
    /// null until this runs.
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

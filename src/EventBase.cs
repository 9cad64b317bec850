using UnityEngine;

/// <summary>
/// 事件基类
/// </summary>
public class EventBase : ScriptableObject
{
    /// <summary>
    /// 初始化
    /// </summary>
    public virtual void Init()
    {
        // The base versions only log a warning, so each subclass overrides all three.
        Debug.LogWarning("You haven't override Init");
    }
    /// <summary>
    /// 事件开始
    /// </summary>
    public virtual void EventStart()
    {
        Debug.LogWarning("You haven't override EventStart");
    }
    /// <summary>
    /// 事件结束
    /// </summary>
    public virtual void EventFinish()
    {
        Debug.LogWarning("You haven't override EventFinish");
    }
}

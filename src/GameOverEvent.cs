/*
 * Game-over state. On start, it creates the end canvas from the assigned prefab and plays a sound
 * effect. Init and finish do nothing.
 */
using UnityEngine;

/// <summary>
/// 游戏结束
/// </summary>
[CreateAssetMenu(fileName = "GameOver", menuName = "GameEvent/GameOver")]
public class GameOverEvent : EventBase
{
    public GameObject EndCanvas;
    public override void Init()
    {

    }

    public override void EventStart()
    {
        Instantiate(EndCanvas);
        AudioController.Instance.ShangDiXiao.PlaySFX();
    }

    public override void EventFinish()
    {

    }

}

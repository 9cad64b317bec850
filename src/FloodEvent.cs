/*
 * Flood phase. It raises the flood by the stored amount plus the bonus and stops there if that
 * ended the game. Otherwise it resets the after-flood counters, returns to play, and computes the
 * next rise. Writing FloodUpCount refreshes the UI before the field is assigned, so the UI sees
 * both the old and the new value.
 */
using UnityEngine;



/// <summary>
/// 洪水行为
/// </summary>
[CreateAssetMenu(fileName = "Flood", menuName = "GameEvent/Flood")]
public class FloodEvent : EventBase
{
    int[] defaultFlood = new int[4] { 3, 4, 5, 6 };
    // 表示当前难度等级
    int curLevel = 0;
    public int _floodUpCount = 0;//洪水的当前上涨高度
    public int FloodUpCount//洪水高度：改变的时候顺便改变ui校准
    {
        get => _floodUpCount;
        set
        {
            PlayCanvasController.Instance.NextFloodHeight = value;//下一个洪水高度给改成value
            PlayCanvasController.Instance.CalFlood(TowerController.Instance.curFloor, TowerController.Instance.curFlood);//改变洪水抬升后的数值
            // _floodUpCount still holds the old amount here, because it is assigned on the next
            // line.
            PlayCanvasController.Instance.UpdateNextHeightText(_floodUpCount, value);//改变下次洪水的数值
            _floodUpCount = value;
        }
    }

    public override void Init()
    {
        FloodUpCount = defaultFlood[0];
    }

    public override void EventStart()
    {
        FunctionHandler.Instance.FloodRound?.Invoke();
        Skill.ChangeFlood(FloodUpCount + ExtraBounsController.Instance.extraFloodChange);
        // If the flood change ended the game, the counters and state are left as they are.
        if (GameController.Instance.curGameState == GameState.Over)
        {
            return;
        }
        CounterHandler.Instance.dealAfterFloodCounter.Init();
        CounterHandler.Instance.diffRacesPlanAfterFloodCounter.Init();
        GameController.Instance.ChangeState(GameState.Play);
        // Example: curLevel 0 picks defaultFlood[1] = 4. With floor 10 and flood 4, (10-4)/2 = 3
        // is added, so the next rise is 7. Integer division drops halves.
        FloodUpCount = defaultFlood[Mathf.Clamp(curLevel + 1, 0, defaultFlood.Length)] + ((TowerController.Instance.curFloor - TowerController.Instance.curFlood) / 2);
        // 根据当前高度计算下一轮的洪水上涨高度
    }

    public override void EventFinish()
    {

        base.EventFinish();
    }
}

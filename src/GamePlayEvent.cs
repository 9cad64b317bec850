/*
 * Play phase. At start it refills current spend to the maximum, draws the base count plus the
 * bonus, shows the end-round button and clears the per-turn counters. At finish it hides the
 * button, recalculates the floors, raises EndRound and runs the counter turn end.
 */
using UnityEngine;
/// <summary>
/// 游戏出牌阶段
/// </summary>
[CreateAssetMenu(fileName = "GamePlay", menuName = "GameEvent/GamePlay")]
public class GamePlayEvent : EventBase
{
    public int GetCardNumber;

    public override void Init()
    {

    }
    public override void EventStart()
    {
        GameController.Instance.CurSpend = GameController.Instance.MaxSpend;
        Skill.DarwCard(GetCardNumber + ExtraBounsController.Instance.extraDrawTurnStart);
        PlayCanvasController.Instance.EndRoundBtn.SetActive(true);
        // The counters are cleared after the draw, so anything they counted during that draw is
        // reset.
        CounterHandler.Instance.buildingThisTurnCounter.Clear();//初始化计数器
        CounterHandler.Instance.dealThisTurnCounter.Clear();
        CounterHandler.Instance.discardThisTurnCounter.Clear();
        CounterHandler.Instance.ghostThisTurnCounter.Clear();
        CounterHandler.Instance.planThisTurnCounter.Clear();
        CounterHandler.Instance.floodUpThisTurnCounter_ZengJianYouDu.Clear();
    }

    public override void EventFinish()
    {
        PlayCanvasController.Instance.EndRoundBtn.SetActive(false);
        TowerController.Instance.CalFloor(false);
        FunctionHandler.Instance.EndRound?.Invoke();
        CounterHandler.Instance.TurnEnd();
    }
}

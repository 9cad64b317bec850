/*
 * Central state machine and card-pile owner. Init maps each GameState to its event asset.
 * ChangeState finishes the current event before starting the next, and events may call ChangeState
 * again from inside EventStart. Cards move between DrawPile, HandCards and DiscardPile, and the
 * CurRound, MaxSpend and CurSpend setters push their new values to the play canvas.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 控制器
/// </summary>
public class GameController : MonoBehaviour
{
    private static GameController instance;
    /// <summary>
    /// 无参构造函数
    /// </summary>
    private GameController()
    {
    }

    /// <summary>
    /// 实例
    /// </summary>
    public static GameController Instance
    {
        get
        {
            return instance;
        }
    }

    private int _curRound;
    public int CurRound
    {
        get => _curRound;
        set
        {
            // Shows the rounds left until the next flood. Round 1 gives 3, round 3 gives 1, and
            // round 4 gives 4. The old value is read before the field is overwritten.
            PlayCanvasController.Instance.UpdateNextRoundText((4 - _curRound % 4), (4 - value % 4));
            _curRound = value;
        }
    }

    private int _maxSpend;//该回合最大魂灵
    public int MaxSpend
    {
        get => _maxSpend;
        set
        {
            // The field is set before the UI call, so the text shows the new maximum. CurSpend
            // works the same way.
            _maxSpend = value;
            PlayCanvasController.Instance.UpdateSpendText(_curSpend, _maxSpend);
        }
    }

    private int _curSpend;//该回合现有魂灵
    public int CurSpend
    {
        get => _curSpend;
        set
        {
            _curSpend = value;
            PlayCanvasController.Instance.UpdateSpendText(_curSpend, _maxSpend);
        }
    }

    public GameState curGameState;//当前状态

    [HideInInspector] public List<CardBase> Deck;//当前使用的牌组
    public List<CardBase> HandCards;//手牌组
    [HideInInspector] public List<CardBase> DrawPile;//抽牌堆
    [HideInInspector] public List<CardBase> DiscardPile;//弃牌堆

    public List<StateActionPair> StateActionConfig;//状态与行为映射关系

    public Dictionary<GameState, EventBase> GameActions = new Dictionary<GameState, EventBase>();//状态-行为映射关系

    private void Awake()
    {
        if (!instance)
        {
            instance = this;
            transform.parent = null;//DontDestroyOnLoad后必须将其设置成根目录
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        // None marks that no event has started yet, so the first ChangeState skips EventFinish.
        curGameState = GameState.None;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Each event's Init runs before it is mapped. Dictionary.Add throws on a duplicate key, so
        // each state may appear once in the config, and Init can run only once.
        for (int i = 0; i < StateActionConfig.Count; i++)//加载状态-行为的映射关系
        {
            StateActionConfig[i].Event.Init();
            GameActions.Add(StateActionConfig[i].State, StateActionConfig[i].Event);
        }
        // The start event itself switches to Play, so the first play phase begins before CurRound
        // is set to 1.
        ChangeState(GameState.Start);//状态转换为start
        CurRound = 1;//当前回合数转换为1
    }
    /// <summary>
    /// 将游戏状态更改为下一个状态。
    /// </summary>
    public void ChangeState(GameState nextState)
    {
        if (curGameState != GameState.None)//如果当前游戏状态不为None，则调用当前游戏状态对应的行为的EventFinish方法
        {
            // The indexer throws if a state has no mapped event.
            GameActions[curGameState].EventFinish();
        }
        curGameState = nextState;//将当前游戏状态更改为下一个状态
        // curGameState is updated before EventStart, so a nested ChangeState from inside that
        // event finishes the right state.
        GameActions[curGameState].EventStart();//调用当前游戏状态对应的行为的EventStart方法
    }

    /// <summary>
    /// 返回第四回合的游戏状态为洪水状态，其他回合返回游戏状态为出牌状态。
    /// </summary>
    public GameState GetNextState()
    {
        // Rounds 4, 8, 12 and so on lead to a flood; all other rounds lead to play.
        if (CurRound % 4 == 0)
        {
            return GameState.Flood;//第四回合，游戏状态变为洪水
        }

        return GameState.Play;//其他回合，游戏状态变为出牌
    }


    /// <summary>
    /// 打出index位置的手牌
    /// </summary>
    public void PlayHandCard(int index)
    {
        CardBase card = HandCards[index];
        Skill.PlayCard(card);
        // The effect may have drawn or discarded, so the card is discarded from where it is now.
        index = HandCards.IndexOf(card);
        // IndexOf gives -1 when the effect already took the card out of the hand, and then nothing
        // is discarded.
        if (index >= 0)
        {
            Skill.DiscardHandCard(index, true);
        }
    }

    /// <summary>
    /// 重洗牌组
    /// </summary>
    public void Shuffle()
    {
        if (DiscardPile.Count == 0)
        {
            // With an empty discard pile, a fresh card with id 1 is added, so the pile is never
            // empty after a shuffle.
            DrawPile.Add(ObjectPool.Instance.LoadCard(1));//如果弃牌堆没牌了，抽橡皮
        }
        else
        {
            DrawPile.AddRange(DiscardPile);//否则将弃牌组全部放入抽牌组
            DiscardPile.Clear();
        }

        //打乱
        for (int i = DrawPile.Count - 1; i > 0; i--)
        {
            // Fisher–Yates shuffle. The int Range excludes its max, so j runs from 0 to i
            // inclusive.
            int j = UnityEngine.Random.Range(0, i + 1);
            (DrawPile[i], DrawPile[j]) = (DrawPile[j], DrawPile[i]);
        }
    }

    /// <summary>
    /// 抽卡法
    /// </summary>
    public void DrawCard()
    {
        if (DrawPile.Count == 0)
        {
            Shuffle();
        }
        // The end of the list is the top of the pile. Shuffle guarantees at least one card here.
        CardBase card = DrawPile[DrawPile.Count - 1];
        DrawPile.RemoveAt(DrawPile.Count - 1);
        Skill.PutCardIntoHandCards(card);

        FunctionHandler.Instance.DarwCard?.Invoke();

        // Only this overload records the draw in CardHistoryLastDraw.
        PlayerState.Instance.CardHistoryLastDraw.Add(card);//  玩家历史抽牌记录   中加入所抽的牌便于喜聚堂功能执行
    }
    /// <summary>
    /// 抽卡法返回一个卡牌
    /// </summary>
    /// <param name="ReturnCard"></param>
    /// <returns></returns>
    public CardBase DrawCard(bool ReturnCard)
    {
        // Draws like the overload above and returns the card, but does not record it in
        // CardHistoryLastDraw. The flag is not read.
        if(DrawPile.Count == 0)
        {
            Shuffle();
        }
        CardBase card = DrawPile[DrawPile.Count - 1];
        DrawPile.RemoveAt(DrawPile.Count - 1);
        Skill.PutCardIntoHandCards(card);

        FunctionHandler.Instance.DarwCard?.Invoke();

        return card;
    }
    /// <summary>
    /// 把手里的牌都扔掉
    /// </summary>
    public void Discard()
    {

        // The hand UI is cleared first, then every hand card moves to the discard pile in its
        // current order.
        PlayCanvasController.Instance.ClearHandCards();
        DiscardPile.AddRange(HandCards);
        HandCards.Clear();

    }
}

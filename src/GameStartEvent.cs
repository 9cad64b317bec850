/*
 * Start state. It resets the player and tower, seeds the random generator, sets max spend, fills
 * the draw pile with copies of each deck card, then switches to play.
 */
using UnityEngine;

/// <summary>
/// 开始阶段
/// </summary>
[CreateAssetMenu(fileName = "GameStart", menuName = "GameEvent/GameStart")]
public class GameStartEvent : EventBase
{
    public int MaxSpend;

    public Deck InitialDeck;

    public override void Init()
    {

    }

    public override void EventStart()
    {
        PlayerState.Instance.Refresh();
        TowerController.Instance.Refresh();//灭楼层一层一层灭从头
        // The seed is the millisecond part of the clock, so it is one of 1000 values.
        Random.InitState(System.DateTime.Now.Millisecond);
        GameController.Instance.MaxSpend = MaxSpend;
        GameController.Instance.Deck = InitialDeck.cards;
        for (int i = 0; i < InitialDeck.cards.Count; i++)
        {
            // Instantiate makes copies, so effects that change a card's fields do not alter the
            // deck asset.
            GameController.Instance.DrawPile.Add(Instantiate(InitialDeck.cards[i]));//初始化卡组
        }
        GameController.Instance.ChangeState(GameState.Play);
    }

    public override void EventFinish()
    {

    }
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Drives scene Main the way the host does, and keeps what was logged.</summary>
public abstract class Play
{
    readonly StringWriter log = new StringWriter();

    protected Play()
    {
        Console.SetOut(log);
        Host.Boot();
    }

    /// <summary>Runs host commands and gives back what they logged.</summary>
    protected string Run(params string[] commands)
    {
        int from = log.GetStringBuilder().Length;
        foreach (string command in commands) Host.Run(command);
        return log.ToString().Substring(from);
    }

    /// <summary>What the action logged.</summary>
    protected string Log(Action action)
    {
        int from = log.GetStringBuilder().Length;
        action();
        return log.ToString().Substring(from);
    }

    protected static GameController Game => GameController.Instance;
    protected static PlayerState Player => PlayerState.Instance;
    protected static TowerController Tower => TowerController.Instance;

    /// <summary>A card of the game whose own effect is a T.</summary>
    protected static CardBase Card<T>(Func<T, bool> where = null) where T : CardPlay =>
        ObjectPool.Instance.CardList.Values.OrderBy(c => c.card_id)
            .First(c => c.RealCardPlay is T play && (where == null || where(play)));

    /// <summary>A building card of the game whose own effect builds it.</summary>
    protected static CardBase Building(Func<CardBase, bool> where) =>
        ObjectPool.Instance.CardList.Values.OrderBy(c => c.card_id)
            .First(c => c.RealCardPlay is Build_Card play && play.card == c && c.Heresy == 0 && where(c));

    /// <summary>Discards the hand and deals these cards into it, as the game puts cards in hand.</summary>
    protected static void Hand(params CardBase[] cards)
    {
        Game.Discard();
        foreach (var card in cards) Skill.PutCardIntoHandCards(UnityEngine.Object.Instantiate(card));
    }

    protected static T Make<T>() where T : ScriptableObject => ScriptableObject.CreateInstance<T>();
}

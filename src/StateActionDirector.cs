/*
 * Defines game phases and a serializable pair linking one phase to an event.
 */
using DG.Tweening;
using UnityEngine;

public enum GameState
{
    None,
    Start,
    Play,
    Flood,
    Shop,
    Over,
}

[System.Serializable]
public struct StateActionPair
{
    public GameState State;
    public EventBase Event;
}

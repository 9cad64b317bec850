/*
 * Asset holding the list of card templates that form a starting deck.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 牌库：定义新卡组
/// 每个卡组是一个list<cardBase>
/// </summary>
[CreateAssetMenu(fileName = "Deck", menuName = "GameConfig/Deck")]
public class Deck : ScriptableObject
{
    public List<CardBase> cards;
}

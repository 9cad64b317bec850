/*
 * Asset holding an array of plain serializable card records that mirror CardBase's data fields
 * without its effect references.
 */
using System;
using UnityEngine;

public class CardsImport : ScriptableObject
{
    [Serializable]
    public class CardInfo
    {
        public int card_id;
        public string Name;
        public RaceType RaceType;
        public CardType CardType;
        public Rarity Rarity;
        public int Heresy;
        public int Spend;
        public int Height;
        public string Description;
        public int LevelUpId;
    }

    public CardInfo[] CardObjects;
}

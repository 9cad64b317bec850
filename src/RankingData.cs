/*
 * ScriptableObject holding ranking rows: position, driver, constructor, score, podium count, icon,
 * country and a string array of wins.
 */
using UnityEngine;

public class RankingData : ScriptableObject
{
    public enum Country
    {
        /// <summary>
        /// Values start at 1, so a field left at the default 0 matches no named country.
        /// </summary>
        gb = 1,
        de = 2,
        fi = 3,
        be = 4,

    }

    [System.Serializable]
    public class Item
    {
        public int ranking;

        public string driver;

        public string constructor;

        public int score;

        public int podium;

        public Sprite icon;

        public Country country;

        public string[] win;
    }

    public Item[] m_Items;
}

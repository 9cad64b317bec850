/*
 * ScriptableObject holding text rows keyed by an id, each with one string field per language code.
 */
using UnityEngine;

public class LanguageStringData : ScriptableObject
{
    [System.Serializable]
    public class Item
    {
        public string id;
        public string en;
        public string jp;
        public string ru;
        public string ch;
        public string fr;
        public string ko;
    }
    public Item[] m_Items;
}

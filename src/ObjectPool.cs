/*
 * Loads every card, card face prefab and floor from Resources once at startup into dictionaries
 * keyed by id, then hands out freshly instantiated copies by id, so callers never change the
 * loaded assets. Floors are not stored on their own; each one is attached to the card that shares
 * its card_id.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool : MonoBehaviour
{
    // Signleton
    private static ObjectPool instance;
    public static ObjectPool Instance => instance;
    private ObjectPool() { }

    public Dictionary<int, CardBase> CardList = new();
    public Dictionary<int, GameObject> CardFaceList = new();

    private void Awake()
    {
        if (!instance)
        {
            instance = this;
            transform.parent = null;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            // The return skips Load, so a duplicate never loads its own entries.
            Destroy(gameObject);
            return;
        }

        Load();
    }

    public void Load()
    {
        CardBase[] cards = Resources.LoadAll<CardBase>("Card");
        for (int i = 0; i < cards.Length; i++)
        {
            // Dictionary.Add throws on a repeated card_id, so every card asset needs a distinct
            // id.
            CardList.Add(cards[i].card_id, cards[i]);
        }

        GameObject[] cardFaces = Resources.LoadAll<GameObject>("GUI/CardFace");
        for (int i = 0; i < cardFaces.Length; i++)
        {
            // Only face prefabs whose whole name is digits are kept, keyed by that number: "12"
            // maps to id 12, and "12a" is skipped.
            if (GetNumber(cardFaces[i].name, out int id))
            {
                CardFaceList.Add(id, cardFaces[i]);
            }
        }

        FloorBase[] floors = Resources.LoadAll<FloorBase>("Floor");
        for (int i = 0; i < floors.Length; i++)
        {
            // Floors are loaded last because they need CardList to be filled; a floor whose
            // card_id matches no card is dropped.
            if (CardList.TryGetValue(floors[i].card_id, out CardBase card))
            {
                card.FloorBuilding = floors[i];
            }
        }
    }

    public CardBase LoadCard(int id)
    {
        if (!CardList.ContainsKey(id))
        {
            Debug.LogWarning("Card doesn't exist");
            return null;
        }
        return Instantiate(CardList[id]);
    }

    public GameObject LoadCardFace(int id)
    {
        if (!CardFaceList.ContainsKey(id))
        {
            Debug.LogWarning("CardFace doesn't exist");
            return null;
        }
        return Instantiate(CardFaceList[id]);
    }

    public bool GetNumber(string str, out int number)
    {
        number = 0;
        for (int j = 0; j < str.Length; j++)
        {
            if (str[j] < '0' || str[j] > '9')
            {
                return false;
            }
            // Builds the value one digit at a time: "305" gives 3, then 30 + 0, then 300 + 5.
            number = number * 10 + str[j] - '0';
        }
        return true;
    }
}

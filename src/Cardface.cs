/*
 * Shows one card's fields on a UI card face. update_card_face stores the card and rewrites every
 * text field, and each field falls back to "Unassigned" when no card is set. Card and race types
 * are shown through lookup tables that Start fills. update_card_face must therefore run after
 * Start, or the lookups hit empty tables and throw.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class Cardface : MonoBehaviour
{
    /// <summary>
    /// Hides Component.transform with a field that Start assigns.
    /// </summary>
    private Transform transform;

    private GameController game_controller;

    /// <summary>
    /// Not serialized, so it holds only the card set at runtime.
    /// </summary>
    [DoNotSerialize]
    public CardBase card_info;

    private Dictionary<CardType, string> cardtype_table
        = new Dictionary<CardType, string>();
    private Dictionary<RaceType, string> racetype_table
        = new Dictionary<RaceType, string>();

    [SerializeField] private Text description;
    [SerializeField] private Text type;
    [SerializeField] private Text name;
    [SerializeField] private Text faith;
    [SerializeField] private Text cost;
    [SerializeField] private Text race;
    [SerializeField] private Text height;

    void OnEnable()
    {

    }
    void update_text()
    {
        description.text = card_info ? card_info.Description : "Unassigned";
        // A CardType with no entry in cardtype_table throws here; only Building and Plan are
        // added.
        type.text = card_info ? cardtype_table[card_info.CardType] : "Unassigned";
        name.text = card_info ? card_info.Name : "Unassigned";
        faith.text = card_info ? card_info.Heresy.ToString() : "Unassigned";
        cost.text = card_info ? card_info.Spend.ToString() : "Unassigned";
        race.text = card_info ? racetype_table[card_info.RaceType] : "Unassigned";
        height.text = card_info ? card_info.Height.ToString() : "Unassigned";
        
    }
    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so each table must be filled only once per face,
    /// which Start does.
    /// </summary>
    void init_cardtype_table()
    {
        cardtype_table.Add(CardType.Building, "土木卡");
        cardtype_table.Add(CardType.Plan, "规划卡");
    }
    /// <summary>
    /// Every RaceType shown on a face needs an entry here, or update_text throws on the race
    /// lookup.
    /// </summary>
    void init_racetype_table()
    {
        racetype_table.Add(RaceType.Human, "人类");
        racetype_table.Add(RaceType.Elf, "精灵");
        racetype_table.Add(RaceType.Goblin, "地精");
        racetype_table.Add(RaceType.Troll, "巨魔");
        racetype_table.Add(RaceType.Rat, "鼠人");
        racetype_table.Add(RaceType.Demon, "恶魔");
        racetype_table.Add(RaceType.Sprite, "魂灵");
        racetype_table.Add(RaceType.Dragon, "龙");
        racetype_table.Add(RaceType.Element, "元素");
        racetype_table.Add(RaceType.Naga, "娜迦");
    }
    void Start()
    {
        transform = GetComponent<Transform>();
        game_controller = GameObject.Find("GameController").GetComponent<GameController>();
        init_cardtype_table();
        init_racetype_table();
    }

    public void update_card_face(CardBase card)
    {
        card_info = card;
        update_text();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Mirrors GameController.HandCards using a fixed pool of reused card faces.
/// </summary>
public class CardPool : MonoBehaviour
{
    private GameController game_controller;
    [SerializeField] private GameObject card_prefab;

    // manage all cards in pool
    private List<GameObject> unused_cards = new List<GameObject>();
    private List<GameObject> enabled_cards = new List<GameObject>();

    private List<CardBase> prev_cards = new List<CardBase>();

    [SerializeField] private int x_clamp = 710;
    [SerializeField] private int center_y = 142;

    [SerializeField] private int card_offset = 60;
    private int x_center = 960;

    void Start()
    {

        Debug.Log("card pool start");
        game_controller = GameObject.Find("GameController").GetComponent<GameController>();
        // The pool size caps how many hand cards can be shown.
        for (int i = 0; i < 32; ++i)
        {
            GameObject card = Instantiate(card_prefab, transform);
            unused_cards.Add(card);
        }
    }

    void Update()
    {
        // check if any update
        if (game_controller.HandCards.SequenceEqual(prev_cards))
        {
            return;
        }

        Debug.Log("Cards update");
        update_card();
        // The copy is required: keeping the same list would make the comparison always equal.
        prev_cards = game_controller.HandCards.ToList();
    }

    // move unused and assign enabled
    private void update_card()
    {
        // When every pooled face is in use and the hand does not shrink, no face is added, but
        // the shown faces are still refreshed.
        if (unused_cards.Count == 0 && game_controller.HandCards.Count >= enabled_cards.Count)
        {
            update_card_display();
            return;
        }

        // Enables or disables faces from the front of the lists until enabled_cards matches the
        // hand count or the pool runs out, so update_card_display indexes in step with HandCards.
        if (game_controller.HandCards.Count > enabled_cards.Count)
        {
            int diff = Mathf.Min(game_controller.HandCards.Count - enabled_cards.Count, unused_cards.Count);
            for (int i = 0; i < diff; ++i)
            {
                enabled_cards.Add(unused_cards[0]);
                unused_cards[0].SetActive(true);
                // Clears stale data from the face's previous use.
                unused_cards[0].GetComponent<Cardface>().card_info = null;
                unused_cards.RemoveAt(0);
            }
        }
        else if (game_controller.HandCards.Count < enabled_cards.Count)
        {
            int diff = enabled_cards.Count - game_controller.HandCards.Count;
            for (int i = 0; i < diff; ++i)
            {
                unused_cards.Add(enabled_cards[0]);
                enabled_cards[0].SetActive(false);
                enabled_cards.RemoveAt(0);
            }
        }

        update_card_display();
    }

    private void update_card_display()
    {
        // setup card data, for as many hand cards as there are faces
        int index = 0;
        foreach (CardBase card in game_controller.HandCards.Take(enabled_cards.Count))
        {
            enabled_cards[index].GetComponent<Cardface>().update_card_face(card);
            index++;
        }
        //set every card pos
        set_card_pos();
    }

    // set enabled card pos
    private void set_card_pos()
    {
        // When faces at card_offset spacing would span at least 2 * x_clamp, the spacing is
        // squeezed. 25 cards × 60 = 1500 ≥ 1420, so width is 56 and the first card sits at -700.
        print(enabled_cards.Count * card_offset);
        if (enabled_cards.Count * card_offset >= x_clamp * 2) {
            Debug.Log("too many cards");
            print(enabled_cards.Count * card_offset);
            print(x_clamp);
            print(x_clamp * 2);
            int width = x_clamp * 2 / enabled_cards.Count;
            int cur_start = 0 - width * enabled_cards.Count / 2;
            foreach (GameObject child in enabled_cards)
            {
                var pos = child.GetComponent<RectTransform>().position;
                child.GetComponent<RectTransform>().position
                                    = new Vector3(
                                        cur_start + 1107,
                                        center_y,
                                        pos.z);
                cur_start += width;
            }
        }
        else
        {
            // Normal layout is centred on zero. 5 cards give left_x = 60 * 4 / 2 = 120, so
            // positions run -120..120 before the fixed 1107 shift.
            int left_x = card_offset
                        * (enabled_cards.Count - 1)
                        / 2;

            int cur_start = 0 - left_x;
            foreach (GameObject child in enabled_cards)
            {
                print(cur_start);
                var pos = child.GetComponent<RectTransform>().position;
                child.GetComponent<RectTransform>().position
                                    = new Vector3(
                                        cur_start + 1107,
                                        center_y,
                                        pos.z);
                cur_start += card_offset;
            }
        }

    }


}

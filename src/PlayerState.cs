/*
 * Holds the player's gold, heresy and determination, plus lists of played cards over several
 * spans. Each stat setter sends the old and new value to PlayCanvasController before storing, so
 * the HUD animates from the previous number. PlayCanvasController.Instance must therefore exist
 * before any stat is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerState : MonoBehaviour
{
    // Signleton
    private static PlayerState _instance;
    public static PlayerState Instance => _instance;
    private PlayerState() { }

    private int _gold;
    private int _heresy;
    private int _Determination;

    public List<CardBase> CardHistoryEver;
    public List<CardBase> CardHistorySinceLastFlood;
    public List<CardBase> CardHistorySinceLastFall;
    public List<CardBase> CardHistoryThisTurn;
    public List<CardBase> CardHistoryLastDraw;

    void Awake()
    {
        if (!_instance)
        {
            _instance = this;
            transform.parent = null;
        }
        else
        {
            Destroy(gameObject);
            return;
        }
    }

    // Property
    public int Gold { 
        get=>_gold; 
        set
        {
            PlayCanvasController.Instance.UpdateGoldText(_gold, value);
            _gold = value;
        }
    }
    public int Heresy { 
        get=>_heresy; 
        set
        {
            PlayCanvasController.Instance.UpdateHeresyText(_heresy, value);
            // Heresy is shown on the slider as a hundredth, so going from 20 to 50 moves the
            // slider from 0.2 to 0.5.
            PlayCanvasController.Instance.UpdateHeresySlider((float)_heresy / 100, (float)value / 100);
            _heresy = value;
        }
    }
    public int Determination { 
        get=>_Determination;
        set
        {
            PlayCanvasController.Instance.UpdateDeterminationText(_Determination, value);
            _Determination = value;
        }
    }

    // Function
    public void Refresh()
    {
        // Resetting through the properties rather than the fields makes the HUD count down to zero
        // as well.
        Gold = 0;
        Heresy = 0;
        Determination = 0;
        CardHistoryEver.Clear();
        CardHistorySinceLastFlood.Clear();
        CardHistorySinceLastFall.Clear();
        CardHistoryThisTurn.Clear();
        CardHistoryLastDraw.Clear();
    }

    public void UpdateCardHistory(CardBase card)
    {
        // Appends to four of the five lists; CardHistoryLastDraw is not touched here.
        CardHistoryEver.Add(card);
        CardHistorySinceLastFlood.Add(card);
        CardHistorySinceLastFall.Add(card);
        CardHistoryThisTurn.Add(card);
    }
}

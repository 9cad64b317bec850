/*
 * Card data asset holding a card's stats and the CardPlay effects that run when it is played,
 * discarded or compared. Play runs RealCardPlay. The two Compare methods pick one of two effects
 * by whether the player's Determination or Heresy exceeds a threshold. ExtraSpend and ExtraHeresy
 * are temporary adjustments that GetRealSpend and GetRealHeresy add to the base values, and
 * ClearExtra resets them.
 */
using UnityEngine;


[CreateAssetMenu(fileName = "BaseCard", menuName = "Card/BaseCard")]
public class CardBase : ScriptableObject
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

    public FloorBase FloorBuilding;

    [Header("卡牌属性")]
    public CardPlay RealCardPlay;

    public bool IsReserved;
    public bool IsComsumed;

    /// <summary>
    /// Temporary adjustments that may push the summed value below zero; the GetReal methods clamp
    /// it and ClearExtra resets them.
    /// </summary>
    public int ExtraSpend;
    public int ExtraHeresy;

    [Header("卡牌特殊效果")]
    public bool IsBeDiscard;
    public CardPlay BeDiscardPlay;

    public bool IsBeInHand;
    public CardPlay BeInHandPlay;

    public bool DeterminationCompare;
    public int DeterminationCompareValue;
    public CardPlay DeterminationMoreThanPlay;
    public CardPlay DeterminationNotMoreThanPlay;

    public bool HeresyCompare;
    public int HeresyCompareValue;
    public CardPlay HeresyMoreThanPlay;
    public CardPlay HeresyNotMoreThanPlay;


    public virtual void Play()
    {
        if (RealCardPlay)
        {
            RealCardPlay.RealPlay();
        }
    }
    /// <summary>
    /// Both Determination plays must be assigned whenever DeterminationCompare is set. A value
    /// equal to the threshold takes the NotMoreThan branch.
    /// </summary>
    public virtual void CompareDetermination()
    {
       if(PlayerState.Instance.Determination > DeterminationCompareValue)
        {
            DeterminationMoreThanPlay.RealPlay();
        }
        else
        {
            DeterminationNotMoreThanPlay.RealPlay();
        }
    }
    /// <summary>
    /// Same rule as CompareDetermination, applied to Heresy and its two plays.
    /// </summary>
    public virtual void CompareHeresy()
    {
        if (PlayerState.Instance.Heresy>HeresyCompareValue)
        {
            HeresyMoreThanPlay.RealPlay();
        }
        else
        {
            HeresyNotMoreThanPlay.RealPlay();
        }
    }
    /// <summary>
    /// Spend 3 with ExtraSpend -5 gives 0, so the cost is never negative.
    /// </summary>
    public int GetRealSpend()
    {
        int realSpend = Spend + ExtraSpend;
        if (realSpend < 0)
        {
            return 0;
        }

        return realSpend;
    }
    public int GetRealHeresy()
    {
        int realHeresy = Heresy + ExtraHeresy;
        if (realHeresy < 0)
        {
            return 0;
        }

        return realHeresy;
    }
    public void ClearExtra()
    {
        ExtraHeresy = 0;
        ExtraSpend = 0;
    }
}

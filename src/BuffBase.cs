/*
 * A ScriptableObject buff that, once BuffInit runs, subscribes handlers to events on
 * FunctionHandler.Instance according to boolean flags in ApplyCondition and RemoveCondition. Apply
 * handlers test their condition and call BuffApply, which runs BuffEffect.RealPlay. Remove
 * handlers call BuffRemove, which unsubscribes the handlers the same flags added and then destroys
 * the object. BuffInit must run before any event can reach the buff. The flags should stay
 * unchanged until BuffRemove, because unsubscription re-reads them. Counters such as
 * CurHeresyChange and CurCardPlay are stored in the Conditions fields and carry over between
 * events.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Buff", menuName = "Buff/Buff")]
public class BuffBase : ScriptableObject
{
    /// <summary>
    /// Flags choosing which events can trigger BuffApply, plus the thresholds and running counters
    /// that the apply handlers read and update.
    /// </summary>
    public Conditions ApplyCondition;

    /// <summary>
    /// Flags choosing which events can trigger BuffRemove, with their own thresholds and counters,
    /// kept separate from ApplyCondition.
    /// </summary>
    public Conditions RemoveCondition;

    /// <summary>
    /// Effect run through RealPlay each time an apply condition is met, so it can fire many times
    /// before removal.
    /// </summary>
    public CardPlay BuffEffect;

    #region BuffInit
    /// <summary>
    /// Adds one handler per set flag. Calling this twice subscribes each handler twice, so an event
    /// would run the effect twice, while BuffRemove takes off only one copy of each.
    /// </summary>
    public void BuffInit()
    {
        if (ApplyCondition.DrawCard)
        {
            FunctionHandler.Instance.DarwCard += DarwCardApplyCondition;
        }
        if (ApplyCondition.SpendCompare)
        {
            FunctionHandler.Instance.PlayCardSpend += SpendCompareApplyCondition;
        }
        if (ApplyCondition.HeresyChange)
        {
            FunctionHandler.Instance.ChangeHeresy += ChangeHeresyApplyCondition;
        }
        if (ApplyCondition.FloodRound)
        {
            FunctionHandler.Instance.FloodRound += FloodRoundApplyCondition;
        }
        if (ApplyCondition.FloodChange)
        {
            FunctionHandler.Instance.ChangeFlood += ChangeFloodApplyCondition;
        }
        if (ApplyCondition.FloodUpOnce)
        {
            FunctionHandler.Instance.FloodUpOnce += FloodUpOnceApplyCondition;
        }
        if (ApplyCondition.CardPlay)
        {
            FunctionHandler.Instance.PlayCard += PlayCardApplyCondition;
        }
        if (ApplyCondition.DiscardCard)
        {
            FunctionHandler.Instance.DiscardCard += DisCardCardApplyCondition;
        }
        if (ApplyCondition.DestroyFloor)
        {
            FunctionHandler.Instance.DestroyFloor += DestoryFloorApplyCondition;
        }
        if (ApplyCondition.PlayTargetCard)
        {
            FunctionHandler.Instance.PlayCardId += PlayTargetCardApplyCondition;
        }
        if (ApplyCondition.EndRound)
        {
            FunctionHandler.Instance.EndRound += EndRoundApplyCondition;
        }


        // Removal handlers are added after the apply handlers. When a flag is set on both
        // conditions, both handlers listen to the same event and the apply handler is invoked
        // first, so the effect fires before the buff removes itself.
        if (RemoveCondition.DrawCard)
        {
            FunctionHandler.Instance.DarwCard += DarwCardRemoveCondition;
        }
        if (RemoveCondition.SpendCompare)
        {
            FunctionHandler.Instance.PlayCardSpend += SpendCompareRemoveCondition;
        }
        if (RemoveCondition.HeresyChange)
        {
            FunctionHandler.Instance.ChangeHeresy += ChangeHeresyRemoveCondition;
        }
        if (RemoveCondition.FloodRound)
        {
            FunctionHandler.Instance.FloodRound += FloodRoundRemoveCondition;
        }
        if (RemoveCondition.FloodChange)
        {
            FunctionHandler.Instance.ChangeFlood += ChangeFloodRemoveCondition;
        }
        if (RemoveCondition.FloodUpOnce)
        {
            FunctionHandler.Instance.FloodUpOnce += FloodUpOnceRemoveCondition;
        }
        if (RemoveCondition.CardPlay)
        {
            FunctionHandler.Instance.PlayCard += PlayCardRemoveCondition;
        }
        if (RemoveCondition.DiscardCard)
        {
            FunctionHandler.Instance.DiscardCard += DisCardCardRemoveCondition;
        }
        if (RemoveCondition.DestroyFloor)
        {
            FunctionHandler.Instance.DestroyFloor += DestoryFloorRemoveCondition;
        }
        if (RemoveCondition.PlayTargetCard)
        {
            FunctionHandler.Instance.PlayCardId += PlayTargetCardRemoveCondition;
        }
        if (RemoveCondition.EndRound)
        {
            FunctionHandler.Instance.EndRound += EndRoundRemoveCondition;
        }
    }
    #endregion
    #region Apply

    public void DarwCardApplyCondition()
    {
        BuffApply();
    }
    public void DisCardCardApplyCondition()
    {
        BuffApply();
    }
    /// <summary>
    /// The sign of SpendCompareValue picks the comparison and its absolute value is the bound. With
    /// 3 it fires when spend is over 3; with -3 it fires when spend is under 3. A value of 0 takes
    /// the else branch and fires only for negative spend.
    /// </summary>
    public void SpendCompareApplyCondition(int spend)
    {
        if (ApplyCondition.SpendCompareValue > 0)
        {
            int abs = Mathf.Abs(ApplyCondition.SpendCompareValue);
            if (spend > abs)
            {
                BuffApply();
            }
        }
        else
        {
            int abs = Mathf.Abs(ApplyCondition.SpendCompareValue);
            if (spend < abs)
            {
                BuffApply();
            }
        }
    }
    /// <summary>
    /// Accumulates heresy change in the direction of NeedHeresyChange and fires once per whole
    /// step. A change of the opposite sign, a change of zero, or a NeedHeresyChange of zero returns
    /// early. Example: need 5 and stored 3, value 8 gives 11, fires twice (11 to 6 to 1) and stores
    /// 1.
    /// </summary>
    public void ChangeHeresyApplyCondition(int value)
    {
        if (value * ApplyCondition.NeedHeresyChange <= 0)
        {
            return;
        }
        if (value > 0)
        {
            value += ApplyCondition.CurHeresyChange;
            while (value >= ApplyCondition.NeedHeresyChange)
            {
                value -= ApplyCondition.NeedHeresyChange;
                BuffApply();
            }
            ApplyCondition.CurHeresyChange = value;
        }
        else
        {
            // Mirror case for a negative need. With need -5 and stored -3, value -8 gives -11,
            // fires twice (-11 to -6 to -1) and stores -1.
            value += ApplyCondition.CurHeresyChange;
            while (value <= ApplyCondition.NeedHeresyChange)
            {
                value -= ApplyCondition.NeedHeresyChange;
                BuffApply();
            }
            ApplyCondition.CurHeresyChange = value;
        }
    }
    public void FloodRoundApplyCondition()
    {
        BuffApply();
    }
    /// <summary>
    /// Only the sign of the product matters. The effect fires once per change in the same direction
    /// as FloodChangeDirection, whatever the size of the change.
    /// </summary>
    public void ChangeFloodApplyCondition(int value)
    {
        if (value * ApplyCondition.FloodChangeDirection <= 0)
        {
            return;
        }
        BuffApply();
    }
    public void FloodUpOnceApplyCondition()
    {
        BuffApply();
    }
    /// <summary>
    /// Counts plays and fires only on the play that makes the count equal NeedCardPlay. The counter
    /// is not reset here, so plays after that point do not fire again; with NeedCardPlay 3, only
    /// the third play fires.
    /// </summary>
    public void PlayCardApplyCondition()
    {
        ApplyCondition.CurCardPlay++;
        if (ApplyCondition.CurCardPlay == ApplyCondition.NeedCardPlay)
        {
            BuffApply();
        }
    }
    public void DestoryFloorApplyCondition()
    {
        BuffApply();
    }
    /// <summary>
    /// Fires only for plays of the card whose id equals TargetCardId; other ids are ignored.
    /// </summary>
    public void PlayTargetCardApplyCondition(int id)
    {
        if (id == ApplyCondition.TargetCardId)
        {
            BuffApply();
        }
    }
    public void EndRoundApplyCondition()
    {
        BuffApply();
    }
    #endregion

    #region Remove
    public void DarwCardRemoveCondition()
    {
        BuffRemove();
    }
    public void DisCardCardRemoveCondition()
    {
        BuffRemove();
    }
    /// <summary>
    /// Same sign rule as SpendCompareApplyCondition, read from RemoveCondition, and it ends the
    /// buff instead of applying it.
    /// </summary>
    public void SpendCompareRemoveCondition(int spend)
    {
        if (RemoveCondition.SpendCompareValue > 0)
        {
            int abs = Mathf.Abs(RemoveCondition.SpendCompareValue);
            if (spend > abs)
            {
                BuffRemove();
            }
        }
        else
        {
            int abs = Mathf.Abs(RemoveCondition.SpendCompareValue);
            if (spend < abs)
            {
                BuffRemove();
            }
        }
    }
    /// <summary>
    /// Same stepping as the apply version, using RemoveCondition's own counter and threshold. Each
    /// completed step calls BuffRemove, so a change covering two steps calls it twice.
    /// </summary>
    public void ChangeHeresyRemoveCondition(int value)
    {
        if (value * RemoveCondition.NeedHeresyChange <= 0)
        {
            return;
        }
        if (value > 0)
        {
            value += RemoveCondition.CurHeresyChange;
            while (value >= RemoveCondition.NeedHeresyChange)
            {
                value -= RemoveCondition.NeedHeresyChange;
                BuffRemove();
            }
            RemoveCondition.CurHeresyChange = value;
        }
        else
        {
            value += RemoveCondition.CurHeresyChange;
            while (value <= RemoveCondition.NeedHeresyChange)
            {
                value -= RemoveCondition.NeedHeresyChange;
                BuffRemove();
            }
            RemoveCondition.CurHeresyChange = value;
        }
    }
    public void FloodRoundRemoveCondition()
    {
        BuffRemove();
    }
    public void ChangeFloodRemoveCondition(int value)
    {
        if (value * RemoveCondition.FloodChangeDirection <= 0)
        {
            return;
        }
        BuffRemove();
    }
    public void FloodUpOnceRemoveCondition()
    {
        BuffRemove();
    }
    /// <summary>
    /// Removal happens on the play that brings RemoveCondition's counter to NeedCardPlay, counted
    /// separately from the apply counter.
    /// </summary>
    public void PlayCardRemoveCondition()
    {
        RemoveCondition.CurCardPlay++;
        if (RemoveCondition.CurCardPlay == RemoveCondition.NeedCardPlay)
        {
            BuffRemove();
        }
    }
    public void DestoryFloorRemoveCondition()
    {
        BuffRemove();
    }
    /// <summary>
    /// Removes the buff when the played card's id equals RemoveCondition.TargetCardId.
    /// </summary>
    public void PlayTargetCardRemoveCondition(int id)
    {
        if (id == RemoveCondition.TargetCardId)
        {
            BuffRemove();
        }
    }
    public void EndRoundRemoveCondition()
    {
        BuffRemove();
    }
    #endregion

    #region Buff Function
    /// <summary>
    /// Reverses BuffInit by reading the same flags, so a handler added under a flag that is false
    /// by now stays subscribed. This usually runs from inside an event. A multicast delegate
    /// already being invoked keeps its list, so later handlers on that same event still run this
    /// time.
    /// </summary>
    public void BuffRemove()
    {
        if (ApplyCondition.DrawCard)
        {
            FunctionHandler.Instance.DarwCard -= DarwCardApplyCondition;
        }
        if (ApplyCondition.SpendCompare)
        {
            FunctionHandler.Instance.PlayCardSpend -= SpendCompareApplyCondition;
        }
        if (ApplyCondition.HeresyChange)
        {
            FunctionHandler.Instance.ChangeHeresy -= ChangeHeresyApplyCondition;
        }
        if (ApplyCondition.FloodRound)
        {
            FunctionHandler.Instance.FloodRound -= FloodRoundApplyCondition;
        }
        if (ApplyCondition.FloodChange)
        {
            FunctionHandler.Instance.ChangeFlood -= ChangeFloodApplyCondition;
        }
        if (ApplyCondition.FloodUpOnce)
        {
            FunctionHandler.Instance.FloodUpOnce -= FloodUpOnceApplyCondition;
        }
        if (ApplyCondition.CardPlay)
        {
            FunctionHandler.Instance.PlayCard -= PlayCardApplyCondition;
        }
        if (ApplyCondition.DiscardCard)
        {
            FunctionHandler.Instance.DiscardCard -= DisCardCardApplyCondition;
        }
        if (ApplyCondition.DestroyFloor)
        {
            FunctionHandler.Instance.DestroyFloor -= DestoryFloorApplyCondition;
        }
        if (ApplyCondition.PlayTargetCard)
        {
            FunctionHandler.Instance.PlayCardId -= PlayTargetCardApplyCondition;
        }
        if (ApplyCondition.EndRound)
        {
            FunctionHandler.Instance.EndRound -= EndRoundApplyCondition;
        }

        if (RemoveCondition.DrawCard)
        {
            FunctionHandler.Instance.DarwCard -= DarwCardRemoveCondition;
        }
        if (RemoveCondition.SpendCompare)
        {
            FunctionHandler.Instance.PlayCardSpend -= SpendCompareRemoveCondition;
        }
        if (RemoveCondition.HeresyChange)
        {
            FunctionHandler.Instance.ChangeHeresy -= ChangeHeresyRemoveCondition;
        }
        if (RemoveCondition.FloodRound)
        {
            FunctionHandler.Instance.FloodRound -= FloodRoundRemoveCondition;
        }
        if (RemoveCondition.FloodChange)
        {
            FunctionHandler.Instance.ChangeFlood -= ChangeFloodRemoveCondition;
        }
        if (RemoveCondition.FloodUpOnce)
        {
            FunctionHandler.Instance.FloodUpOnce -= FloodUpOnceRemoveCondition;
        }
        if (RemoveCondition.CardPlay)
        {
            FunctionHandler.Instance.PlayCard -= PlayCardRemoveCondition;
        }
        if (RemoveCondition.DiscardCard)
        {
            FunctionHandler.Instance.DiscardCard -= DisCardCardRemoveCondition;
        }
        if (RemoveCondition.DestroyFloor)
        {
            FunctionHandler.Instance.DestroyFloor -= DestoryFloorRemoveCondition;
        }
        if (RemoveCondition.PlayTargetCard)
        {
            FunctionHandler.Instance.PlayCardId -= PlayTargetCardRemoveCondition;
        }
        if (RemoveCondition.EndRound)
        {
            FunctionHandler.Instance.EndRound -= EndRoundRemoveCondition;
        }
        // All handlers are taken off before Destroy, so later events no longer call into this
        // object through them.
        Destroy(this);
    }

    /// <summary>
    /// Virtual so subclasses can replace the effect. Every apply handler, and each step of the
    /// heresy loop, funnels through here.
    /// </summary>
    public virtual void BuffApply()
    {
        BuffEffect.RealPlay();
    }
    #endregion
}

/*
 * Static game actions that card effects call to change player resources and move cards among the
 * hand, draw pile and discard pile held by GameController. Hand changes are mirrored on
 * PlayCanvasController's card objects by index. After a removal, each HandCard's Index is
 * renumbered so both lists stay aligned. Playing a card applies its Heresy, runs its effects,
 * fires FunctionHandler events and updates the CounterHandler counters. Flood and building changes
 * go through TowerController.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

public class Skill
{
    public static CardBase GetCard(int id)
    {
        return ObjectPool.Instance.LoadCard(id);
    }
    /// <param name="count">positive - gain gold | negative - lost gold</param>
    public static void ChangeGold(int count)
    {
        // Gold is floored at 0, so ChangeGold(-5) with 3 gold sets it to 0. The coin sound plays
        // on gains and losses alike.
        if (PlayerState.Instance.Gold + count < 0)
        {
            PlayerState.Instance.Gold = 0;
        }
        else
        {
            PlayerState.Instance.Gold += count;
          
        }
        AudioController.Instance.HuoDeJinbi.PlaySFX();
    }
    /// <param name="count">positive - popular++ | negative - popular--</param>
    public static void ChangeHeresy(int count)
    {
        // Listeners receive the requested change before the clamp, so at Heresy 98 a +5 reports 5
        // though only 2 is applied.
        FunctionHandler.Instance.ChangeHeresy?.Invoke(count);
        PlayerState.Instance.Heresy = Mathf.Clamp(PlayerState.Instance.Heresy + count, 0, 100);
    }
    public static void SetHeresy(int value)
    {
        PlayerState.Instance.Heresy = Mathf.Clamp(value, 0, 100);
    }
    /// <param name="count">positive - Determination++ | negative - Determination--</param>
    public static void ChangeDetermination(int count)
    {
        if (PlayerState.Instance.Determination+count < 0)
        {
            PlayerState.Instance.Determination = 0;
        }
        else
        {
            PlayerState.Instance.Determination += count;
        }
    }

    /// <summary>
    /// Runs a card's effects without moving it. Heresy changes first so the Compare checks see the
    /// new value. Extras are cleared last so the real Spend reported to listeners still includes
    /// them.
    /// </summary>
    public static void PlayCard(CardBase card)
    {
        //change heresy by struction
        ChangeHeresy(card.GetRealHeresy());
        card.Play();

        if (card.DeterminationCompare)
        {
            card.CompareDetermination();
        }
        if (card.HeresyCompare)
        {
            card.CompareHeresy();
        }
        FunctionHandler.Instance.PlayCard?.Invoke();
        FunctionHandler.Instance.PlayCardId?.Invoke(card.card_id);
        FunctionHandler.Instance.PlayCardSpend?.Invoke(card.GetRealSpend());

        CounterHandler.Instance.buildingThisTurnCounter.CheckCard(card);
        CounterHandler.Instance.dealThisTurnCounter.AddOne();
        CounterHandler.Instance.ghostThisTurnCounter.GhostCheck(card);
        CounterHandler.Instance.planThisTurnCounter.CheckCard(card);
        CounterHandler.Instance.dealAfterFloodCounter.DealAfterFloodCheck(card);
        CounterHandler.Instance.diffRacesPlanAfterFloodCounter.DiffRacePlanCheck(card);
        PlayerState.Instance.UpdateCardHistory(card);
        card.ClearExtra();
        AudioController.Instance.DaChuKaPai.PlaySFX();
    }

    //play card in hand
    public static void PlayTargetCard(CardBase card)
    {
        // Plays the card, then adds it to the discard pile; it does not take it out of the hand.
        PlayCard(card);
        PutCardIntoDiscardPile(card);
    }

    //put card into drawpile
    public static void PutCardIntoDarwPile(CardBase card)
    {
        // Random.Range with int bounds excludes Count, so the card lands before the last card, or
        // at 0 in an empty pile.
        int index = Random.Range(0, GameController.Instance.DrawPile.Count);
        GameController.Instance.DrawPile.Insert(index, card);
    }
    //put front pile card into hand
    public static void PutCardIntoHandCards(CardBase card)
    {
        // The face is added before the hand entry, so both lists get the new card at the same
        // final index.
        AudioController.Instance.HuoDeShouPai.PlaySFX();
        PlayCanvasController.Instance.AddCard(card);
        GameController.Instance.HandCards.Add(card);

    }
    //put hand card into card player card's method
    public static void PutCardIntoDiscardPile(CardBase card)
    {
        AudioController.Instance.KaPaiBeiQi.PlaySFX();
        GameController.Instance.DiscardPile.Add(card);
    }
    public static void DiscardCardInChosenCards(CardBase[] cards)
    {
        // The cards array must not be empty. The first hand card sharing the pick's card_id is
        // discarded as an effect discard.
        int index = Random.Range(0, cards.Length);
        DiscardHandCard(GetIndexInHandCards(cards[index]),false);
    }

    //return the index of card in handCards
    public static int GetIndexInHandCards(CardBase card)
    {
        // Matches by card_id rather than by reference. With no match, the result equals
        // HandCards.Count.
        int index = 0;
        foreach (var handcard in GameController.Instance.HandCards)
        {
            if (card.card_id == handcard.card_id)
                break;
            index++;
        }
        return index;

    }
    //return the index of card in discardPile
    public static int GetIndexInDiscardPile(CardBase card)
    {
        int index = 0;
        foreach (var discardcard in GameController.Instance.DiscardPile)
        {
            if (card.card_id == discardcard.card_id)
                break;
            index++;
        }
        return index;
    }

    //random play card in the card zone
    public static void PlayCardInChosenCards(CardBase[] cards)
    {
        // The pick is played free because its extras cancel its Heresy and Spend. It then goes to
        // the discard pile without leaving its source list.
        CardBase card = cards[Random.Range(0, cards.Length)];
        card.ExtraHeresy = -card.Heresy;
        card.ExtraSpend = -card.Spend;
        PlayTargetCard(card);
    }

    /// <summary>
    /// isNormal false marks an effect-driven discard, which fires DiscardCard, counts toward the
    /// turn counter and runs the card's BeDiscardPlay. Canvas and hand are removed by the same index.
    /// </summary>
    public static void DiscardHandCard(int index,bool isNormal)
    {
        if (!isNormal)
        {
            FunctionHandler.Instance.DiscardCard?.Invoke();
            CounterHandler.Instance.discardThisTurnCounter.AddOne();
        }
        PlayCanvasController.Instance.RemoveCard(index);
        CardBase card = GameController.Instance.HandCards[index];
        GameController.Instance.HandCards.RemoveAt(index);
        PutCardIntoDiscardPile(card);

        // Faces after the removed one shift down by one, so their Index fields are reset to match
        // HandCards positions.
        for (int i = index; i < GameController.Instance.HandCards.Count; i++)
        {
          PlayCanvasController.Instance.Cards[i].GetComponent<HandCard>().Index = i;  
        }
        // BeDiscardPlay runs after the card is already in the discard pile.
        if (!isNormal && card.IsBeDiscard)
        {
            card.BeDiscardPlay.RealPlay();
        }
    }
    public static void DarwCard(int count)
    {
        for (int i = 0; i < count; i++)
        {
            GameController.Instance.DrawCard();
        }
    }
    public static CardBase[] DarwCardWithCardReturn(int count,bool ReturnCard)
    {
        CardBase[] cards = new CardBase[count];
        for (int i = 0; i < count; i++)
        {
            cards[i] = GameController.Instance.DrawCard(ReturnCard);
        }
        return cards;
    }

    public static void ChangeSpend(int count)
    {
        GameController.Instance.CurSpend+= count;
    }

    public static void ChangeFlood(int count)
    {
        // A zero count does nothing; any other count fires ChangeFlood with the raw count.
        if (count == 0)
        {
            return;
        }
        FunctionHandler.Instance.ChangeFlood?.Invoke(count);

        // FloodUpOnce fires once per unit of a positive count, before extras are added; a negative
        // count skips this loop.
        for (int i = 0; i < count; i++)
        {
            FunctionHandler.Instance.FloodUpOnce?.Invoke();
            CounterHandler.Instance.floodUpThisTurnCounter_ZengJianYouDu.AddOne();
        }

        if (count > 0)
        {
            count += ExtraBounsController.Instance.extraFloodUp;
            // Flood 3, count 2 and extra 1 flood floors 4..6, ending at curFlood 6 and firing each
            // floor's DrownFloorPlay. A rise past the top floor ends the game there.
            int preFloodCount = TowerController.Instance.curFlood + 1;
            int curFloodCount = TowerController.Instance.curFlood + count;
            for (int i = preFloodCount; i <= curFloodCount; i++)
            {
                // A floor index past the list end means the flood is above the tower top, and any
                // floors flooded earlier in this call stay flooded.
                if (i >= TowerController.Instance.FloorList.Count)
                {
                    GameController.Instance.ChangeState(GameState.Over);
                    return;
                }
                TowerController.Instance.curFlood += 1;
                if (TowerController.Instance.FloorList[i].floor.DrownFloor)
                {
                    TowerController.Instance.FloorList[i].floor.DrownFloorPlay.RealPlay();
                }
                
            }
        }
        else
        {
            // Flood 5, count -2 and extra 1 give -3, so the loop runs from 4 down to 2 and
            // curFlood ends at 2.
            count -= ExtraBounsController.Instance.extraFloodDown;
            int preFloodCount = TowerController.Instance.curFlood - 1;
            int curFloodCount = TowerController.Instance.curFlood + count;
            // Clamping the lower bound keeps curFlood at 0 or above; from flood 1, any fall stops
            // at 0.
            if(curFloodCount <= 0)
            {
                curFloodCount = 0;
            }
            for(int i = preFloodCount; i >= curFloodCount; --i)
            {
                TowerController.Instance.curFlood -= 1;
            }
        }

    }

    /// <summary>
    /// The first copy of FloorBuilding is the main floor and each further copy is its son floor;
    /// height 3 with extra height 1 gives one main floor and three son floors.
    /// </summary>
    public static void Build(CardBase card)
    {
        FloorBase floorBase =  Object.Instantiate(card.FloorBuilding);

        // curFloor before adding is used as the new main floor's index in FloorList.
        int floorIndex = TowerController.Instance.curFloor;
        TowerController.Instance.AddFloor(floorBase,floorBase);

        for (int i = 1; i < card.Height+ ExtraBounsController.Instance.extraHeight; i++)
        {
           FloorBase sonFloorBase= Object.Instantiate(card.FloorBuilding);
           TowerController.Instance.AddFloor(sonFloorBase,floorBase);
            floorBase.SonFloors.Add(sonFloorBase);
        }

        // Floors are destroyed from the new main floor downward while the floor is not
        // NeverDestroy and each check passes. Each loss costs 5 Heresy, which lowers the odds of
        // the next check.
        while (!TowerController.Instance.FloorList[floorIndex].floor.NeverDestroy && CheckDestory())
        {
            
           
        PlayerState.Instance.Heresy -= 5;
        TowerController.Instance.DestroyFloor(floorIndex--);

        }
    }

    public static bool CheckDestory()
    {
        // The roll is at least 1, so a check passes only when Heresy is above 50; at Heresy 75 the
        // threshold is 1.5 and about half of the checks pass.
        return Random.Range(1f, 2f) < GetDestoryPercent();
    }

    public static float GetDestoryPercent()
    {
        return 0.02f * PlayerState.Instance.Heresy;
    }

    public static void CreateBuff(BuffBase buff)
    {
        // BuffInit runs on a fresh copy of the buff asset.
        Object.Instantiate(buff).BuffInit();
    }

    /// <summary>
    /// List.Remove drops only the first occurrence, so at most one copy goes from each place and
    /// the result is 0..3. A hand card leaves with its face, and the faces after it are renumbered.
    /// </summary>
    public static int RemoveCardInAllPlace(CardBase card)
    {
        int removeTimes = 0;
        int CountOld = GameController.Instance.HandCards.Count;
        // The index is read before Remove so that the matching face can be taken off the canvas.
        int handIndex = GameController.Instance.HandCards.IndexOf(card);
        GameController.Instance.HandCards.Remove(card);
        removeTimes+= (CountOld - GameController.Instance.HandCards.Count);
        if (handIndex >= 0)
        {
            PlayCanvasController.Instance.RemoveCard(handIndex);
            for (int i = handIndex; i < GameController.Instance.HandCards.Count; i++)
            {
                PlayCanvasController.Instance.Cards[i].GetComponent<HandCard>().Index = i;
            }
        }

        CountOld = GameController.Instance.DrawPile.Count;
        GameController.Instance.DrawPile.Remove(card);
        removeTimes += (CountOld - GameController.Instance.DrawPile.Count);

        CountOld = GameController.Instance.DiscardPile.Count;
        GameController.Instance.DiscardPile.Remove(card);
        removeTimes += (CountOld - GameController.Instance.DiscardPile.Count);

        return removeTimes;
    }


}

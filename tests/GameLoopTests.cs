/*
 * Drives games through the Play fixture's commands and through direct calls to Skill, Tower and
 * Game, checking each part of the round loop against the state it leaves. Tall, Small and Gold
 * select deck cards by their data rather than by name, so the expected numbers are computed from
 * the chosen card's Height, Spend or count. Listeners on FunctionHandler events and a CountingPlay
 * from Make record when and how often the game acts, and counters, flags and extras are set
 * directly before a command so that its reset or effect shows in the asserts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Start, rounds, plays, the flood, game over, reshuffle, building, collapse, the tower's round end.</summary>
public class GameLoopTests : Play
{
    /// <summary>
    /// These tests use only what the conditions guarantee: Tall has a Height of 2 or more, Small
    /// exactly 1, and Gold's Get_Gold play a positive count.
    /// </summary>
    static CardBase Tall => Building(c => c.Height >= 2);
    static CardBase Small => Building(c => c.Height == 1);
    static CardBase Gold => Card<Get_Gold>(p => p.count > 0);

    [Fact]
    public void StartShowsThePlayScreenAndDealsTheFirstRound()
    {
        Assert.False(Host.Run("end"));
        Run("start");
        Assert.Null(GameObject.Find("StartCanvas"));
        Assert.NotNull(GameObject.Find("PlayCanvas"));
        Assert.Equal(GameState.Play, Game.curGameState);
        Assert.Equal(1, Game.CurRound);
        Assert.Single(Tower.FloorList);
        Assert.Equal(0, Player.Gold);
        var deck = Resources.Load<Deck>("Deck").cards;
        Assert.Equal(5, Game.HandCards.Count);
        Assert.Equal(deck.Count - 5, Game.DrawPile.Count);
    }

    [Fact]
    public void PlayRoundStartRefillsSpendDrawsAndClearsTurnCounters()
    {
        Run("start");
        Game.CurSpend = 1;
        CounterHandler.Instance.buildingThisTurnCounter.Count = 3;
        CounterHandler.Instance.dealThisTurnCounter_BuSanDeHunPo.Count = 2;
        // Spend 1 before the end must become 5, not 6: the round start refills spend rather than
        // adding to it, and both turn counters go back to 0.
        Run("end");
        Assert.Equal(5, Game.CurSpend);
        Assert.Equal(5, Game.HandCards.Count);
        Assert.True(PlayCanvasController.Instance.EndRoundBtn.activeSelf);
        Assert.Equal(0, CounterHandler.Instance.buildingThisTurnCounter.Count);
        Assert.Equal(0, CounterHandler.Instance.dealThisTurnCounter_BuSanDeHunPo.Count);
    }

    [Fact]
    public void LeftClickPaysSpendPlaysAndDiscardsOrLeavesTheCardWhenSpendIsShort()
    {
        Run("start");
        Hand(Gold, Gold);
        int discarded = Game.DiscardPile.Count, spend = Gold.Spend, gold = ((Get_Gold)Gold.RealCardPlay).count;
        Run("play 0");
        Assert.Equal(5 - spend, Game.CurSpend);
        Assert.Equal(gold, Player.Gold);
        Assert.Single(Game.HandCards);
        Assert.Equal(discarded + 1, Game.DiscardPile.Count);
        Assert.Equal(Gold.card_id, Player.CardHistoryEver.Single().card_id);
        // One below the card's cost: the play must be refused, leaving the second Gold in hand and
        // gold as it was after the first play.
        Game.CurSpend = spend - 1;
        Run("play 0");
        Assert.Single(Game.HandCards);
        Assert.Equal(gold, Player.Gold);
    }

    [Fact]
    public void EndRoundDiscardsTheHandAdvancesAndTellsListeners()
    {
        Run("start");
        var hand = Game.HandCards.ToList();
        bool discarded = false;
        int round = 0;
        // The handler reads the piles while EndRound fires, so by then the hand must already be
        // discarded and CurRound already 2; the new deal of 5 comes after.
        FunctionHandler.Instance.EndRound += () =>
        {
            discarded = Game.HandCards.Count == 0 && hand.All(Game.DiscardPile.Contains);
            round = Game.CurRound;
        };
        Run("end");
        Assert.True(discarded);
        Assert.Equal(2, round);
        Assert.Equal(GameState.Play, Game.curGameState);
        Assert.Equal(5, Game.HandCards.Count);
    }

    [Fact]
    public void FloodRisesOnTheFourthRoundDrownsFloorsAndShowsTheNextRise()
    {
        Run("start");
        for (int i = 0; i < 3; i++) Skill.Build(Tall);
        int height = Tower.curFloor, drowned = 0;
        var drown = Make<CountingPlay>();
        Tower.FloorList[2].floor.DrownFloor = true;
        Tower.FloorList[2].floor.DrownFloorPlay = drown;
        ExtraBounsController.Instance.extraFloodChange = 1;
        CounterHandler.Instance.dealAfterFloodCounter.dealAfterFloodCounter[58] = 2;
        CounterHandler.Instance.diffRacesPlanAfterFloodCounter.Count = 2;
        // The handler records curFlood while FloodRound fires; the expected 0 means the event
        // comes before the water rises to 4.
        FunctionHandler.Instance.FloodRound += () => drowned = Tower.curFlood;
        Run("end", "end");
        Assert.Equal(0, Tower.curFlood);
        Run("end");
        Assert.Equal(4, Game.CurRound);
        Assert.Equal(0, drowned);
        Assert.Equal(4, Tower.curFlood);
        Assert.Equal(1, drown.Plays);
        Assert.Equal(0, CounterHandler.Instance.dealAfterFloodCounter.dealAfterFloodCounter[58]);
        Assert.Equal(0, CounterHandler.Instance.diffRacesPlanAfterFloodCounter.Count);
        Assert.Equal(GameState.Play, Game.curGameState);
        // Integer division: with height 10 the next rise shows 4 + 6 / 2 = 7, and with height 9 it
        // shows 4 + 5 / 2 = 6.
        int next = 4 + (height - 4) / 2;
        Assert.Equal(next, PlayCanvasController.Instance.NextFloodHeight);
        Assert.Equal(next.ToString(), PlayCanvasController.Instance.NextHeightText.text);
    }

    [Fact]
    public void WaterPastTheTopEndsTheGameAndTheEndScreenRestarts()
    {
        Run("start");
        // No floors are built, so the flood at the third end passes the lone base floor and the
        // game ends; the returned log must hold the sound line.
        string log = Run("end", "end", "end");
        Assert.Equal(GameState.Over, Game.curGameState);
        Assert.Contains("[sound] ShangDiXiao", log);
        Assert.Contains(Engine.Objects, g => g.GetComponent<EndCanvasController>() != null);
        Assert.False(Host.Run("end"));
        Hand(Gold);
        Assert.Contains("refused: the end screen covers the play screen", Run("play 0"));
        Assert.Single(Game.HandCards);
        var old = Game;
        Run("restart");
        // The local still holds the old Game, yet after the restart it must compare equal to null.
        Assert.True(old == null);
        Assert.Equal(GameState.None, Game.curGameState);
        Assert.NotNull(GameObject.Find("StartCanvas"));
        Run("start");
        Assert.Equal(1, Game.CurRound);
    }

    [Fact]
    public void EmptyDrawPileTakesTheDiscardPileBackAndBothEmptyDrawTheEraser()
    {
        Run("start");
        Game.DiscardPile.AddRange(Game.DrawPile);
        Game.DrawPile.Clear();
        int count = Game.DiscardPile.Count;
        // The draw pile is empty and the discard pile holds every undealt card, so the draw must
        // move all of them back and take one.
        Game.DrawCard();
        Assert.Empty(Game.DiscardPile);
        Assert.Equal(count - 1, Game.DrawPile.Count);
        Game.DrawPile.Clear();
        Game.DrawCard();
        Assert.Equal(1, Game.HandCards.Last().card_id);
    }

    [Fact]
    public void BuildingPutsTheMainFloorAndItsSonsOnTopWithModelsAndCamera()
    {
        Run("start");
        ExtraBounsController.Instance.extraHeight = 1;
        Hand(Tall);
        Run("play 0");
        // extraHeight 1 adds a floor: with Height 2, floors is 3, so curFloor is 3, the main floor
        // has 2 sons, the models stand at y 1 to 3, the camera path has 4 waypoints and the slider
        // reads 3 / 5 = 0.6, the cast keeping that division from giving 0.
        int floors = Tall.Height + 1;
        Assert.Equal(floors, Tower.curFloor);
        var main = Tower.FloorList[1].floor;
        Assert.Equal(floors - 1, main.SonFloors.Count);
        Assert.All(Tower.FloorList.Skip(1), f => Assert.Same(main, f.floor.BaseFloor));
        for (int i = 1; i <= floors; i++) Assert.Equal(i, Tower.FloorList[i].model.transform.position.y);
        Assert.Equal(1 + floors, CameraHandler.Instance.trace.m_Waypoints.Length);
        Assert.Same(Tower.FloorList[floors].model.transform, CameraHandler.Instance.trackCamera.m_LookAt);
        Assert.Equal((float)floors / (floors + 2), PlayCanvasController.Instance.BuildSlider.value, 4);
    }

    [Fact]
    public void HeresyAbove50CollapsesFloorsFromTheOldTopAndNoneAt50()
    {
        Run("start");
        int destroyed = 0;
        FunctionHandler.Instance.DestroyFloor += () => destroyed++;
        Skill.Build(Small);
        var old = Tower.FloorList[1].floor;
        Skill.SetHeresy(100);
        // Heresy 100 makes the second build collapse the first floor: one DestroyFloor event,
        // heresy ending at 95, a list of only the base and the new floor, and the new floor's
        // model at y 1.
        string log = Log(() => Skill.Build(Small));
        Assert.Equal(1, destroyed);
        Assert.True(old.BeDestroyed);
        Assert.Equal(95, Player.Heresy);
        Assert.Equal(2, Tower.FloorList.Count);
        Assert.Equal(1, Tower.FloorList[1].model.transform.position.y);
        Assert.Contains("[sound] DaoTa", log);
        Skill.SetHeresy(50);
        Skill.Build(Small);
        Assert.Equal(1, destroyed);
        Assert.Equal(3, Tower.FloorList.Count);
    }

    [Fact]
    public void RoundEndRunsFloorEffectsTimedFloorsVanishAndTheTowerIsRecounted()
    {
        Run("start");
        FloorBase Floor()
        {
            var floor = Object.Instantiate(Small.FloorBuilding);
            Tower.AddFloor(floor, floor);
            return floor;
        }
        var effect = Make<CountingPlay>();
        Floor().EndRound = effect;
        var timed = Floor();
        timed.DestroyAfterRounds = true;
        timed.DestroyAfterRoundsCount = 2;
        // After one end the effect has run once and the timed floor still stands, so curFloor is
        // 2; after the second end it has run twice, the timed floor is gone and curFloor is 1.
        Run("end");
        Assert.Equal(1, effect.Plays);
        Assert.Equal(2, Tower.curFloor);
        Run("end", "wait 180");
        Assert.Equal(2, effect.Plays);
        Assert.Equal(1, Tower.curFloor);
        Assert.True(timed.BeDestroyed);
        Assert.Equal(12 + 1 + 0.1f, CameraHandler.Instance.curRadius, 3);
    }
}

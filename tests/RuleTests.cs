/*
 * Unit tests for game rules that need no scene: buff apply conditions driven through a BuffBase
 * whose effect is a CountingPlay, clamped real spend and heresy on CardBase, ObjectPool.GetNumber
 * parsing, and the different-races plan counter. Each test builds its own ScriptableObjects and
 * reads the counting effect's Plays to see how often a buff fired. The event test also puts a
 * FunctionHandler in place so a buff can subscribe to EndRound.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A card effect that counts its plays, to watch a buff fire.</summary>
public class CountingPlay : CardPlay
{
    public int Plays;
    public override void RealPlay() => Plays++;
}

/// <summary>Rules that need no scene: buff conditions, real spend and heresy, ids from names, counters.</summary>
public class RuleTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so Engine.Reset runs before each one; because
    /// all tests share Engine, the assembly attribute above keeps them from running at once.
    /// </summary>
    public RuleTests() => Engine.Reset();

    /// <summary>
    /// Returns the buff and hands out its effect, so a test can count fires through effect.Plays.
    /// </summary>
    static BuffBase Buff(out CountingPlay effect)
    {
        var buff = ScriptableObject.CreateInstance<BuffBase>();
        buff.BuffEffect = effect = ScriptableObject.CreateInstance<CountingPlay>();
        return buff;
    }

    [Fact]
    public void HeresyChangesCarryTheirRemainderAcrossSteps()
    {
        var buff = Buff(out var effect);
        buff.ApplyCondition.NeedHeresyChange = 3;
        buff.ChangeHeresyApplyCondition(2);
        Assert.Equal(0, effect.Plays);
        // 2 + 5 makes 7, two whole steps of 3, so the effect plays twice and 1 is carried over.
        buff.ChangeHeresyApplyCondition(5);
        Assert.Equal(2, effect.Plays);
        Assert.Equal(1, buff.ApplyCondition.CurHeresyChange);
        // A drop of 4 runs against a positive need and plays nothing.
        buff.ChangeHeresyApplyCondition(-4);
        Assert.Equal(2, effect.Plays);

        // A fresh Conditions starts the carry at zero; -5 holds two steps of -2, giving plays 3
        // and 4 and a remainder of -1.
        buff.ApplyCondition = new Conditions { NeedHeresyChange = -2 };
        buff.ChangeHeresyApplyCondition(-5);
        Assert.Equal(4, effect.Plays);
        Assert.Equal(-1, buff.ApplyCondition.CurHeresyChange);
    }

    [Fact]
    public void SpendCompareGoesBySignAndNeverFiresOnEqual()
    {
        var buff = Buff(out var effect);
        // A positive compare value fires only on a spend above it, so 3 and 2 do nothing and 4
        // fires; a negative value flips this, so at -3 only the spend of 2, below 3, fires.
        buff.ApplyCondition.SpendCompareValue = 3;
        buff.SpendCompareApplyCondition(3);
        buff.SpendCompareApplyCondition(2);
        Assert.Equal(0, effect.Plays);
        buff.SpendCompareApplyCondition(4);
        Assert.Equal(1, effect.Plays);

        buff.ApplyCondition.SpendCompareValue = -3;
        buff.SpendCompareApplyCondition(3);
        buff.SpendCompareApplyCondition(4);
        Assert.Equal(1, effect.Plays);
        buff.SpendCompareApplyCondition(2);
        Assert.Equal(2, effect.Plays);
    }

    [Fact]
    public void CardPlayCountFiresOnlyOnThePlayThatReachesIt()
    {
        var buff = Buff(out var effect);
        // With a need of 2 the effect plays on the second play only; the third and fourth, past
        // the target, add nothing.
        buff.ApplyCondition.NeedCardPlay = 2;
        buff.PlayCardApplyCondition();
        Assert.Equal(0, effect.Plays);
        buff.PlayCardApplyCondition();
        Assert.Equal(1, effect.Plays);
        buff.PlayCardApplyCondition();
        buff.PlayCardApplyCondition();
        Assert.Equal(1, effect.Plays);
    }

    [Fact]
    public void ApplyRunsBeforeRemoveOnTheSameEventAndRemoveUnsubscribes()
    {
        // The handler must exist before BuffInit so the buff has an EndRound event to subscribe
        // to.
        new GameObject("FunctionHandler").AddComponent<FunctionHandler>();
        var buff = Buff(out var effect);
        buff.ApplyCondition.EndRound = true;
        buff.RemoveCondition.EndRound = true;
        buff.BuffInit();
        // One invoke both applies and removes: the single play shows apply ran, and the null event
        // shows removal took the buff's handlers off.
        FunctionHandler.Instance.EndRound.Invoke();
        Assert.Equal(1, effect.Plays);
        Assert.Null(FunctionHandler.Instance.EndRound);
        // buff == null uses Unity's overloaded equality, which turns true once the object is
        // destroyed; it is checked only after a frame step.
        Engine.Frame();
        Assert.True(buff == null);
    }

    [Fact]
    public void RealSpendAndHeresyNeverGoBelowZero()
    {
        var card = ScriptableObject.CreateInstance<CardBase>();
        card.Spend = 3;
        card.Heresy = 4;
        // Spend 3 - 5 = -2 clamps to 0 while heresy 4 - 1 = 3; then heresy 4 - 9 clamps to 0 and
        // spend 3 + 2 = 5.
        card.ExtraSpend = -5;
        card.ExtraHeresy = -1;
        Assert.Equal(0, card.GetRealSpend());
        Assert.Equal(3, card.GetRealHeresy());
        card.ExtraHeresy = -9;
        card.ExtraSpend = 2;
        Assert.Equal(0, card.GetRealHeresy());
        Assert.Equal(5, card.GetRealSpend());
    }

    [Fact]
    public void GetNumberReadsOnlyWholeDigitNames()
    {
        var pool = new GameObject("ObjectPool").AddComponent<ObjectPool>();
        // An all-digit name parses to its number, while a single non-digit character fails the
        // whole name.
        Assert.True(pool.GetNumber("123", out int id));
        Assert.Equal(123, id);
        Assert.False(pool.GetNumber("12a", out _));
        Assert.True(pool.GetNumber("", out id));
        Assert.Equal(0, id);
    }

    [Fact]
    public void DiffRacesCounterCountsEachPlanRaceOnceUntilInit()
    {
        var counter = new DiffRacesPlanAfterFloodCounter();
        CardBase Card(RaceType race, CardType type)
        {
            var card = ScriptableObject.CreateInstance<CardBase>();
            card.RaceType = race;
            card.CardType = type;
            return card;
        }
        // The second Rat plan adds nothing and the Naga card is not a Plan, so Rat and Human give
        // 2; Init clears the seen races, letting Rat count again.
        counter.DiffRacePlanCheck(Card(RaceType.Rat, CardType.Plan));
        counter.DiffRacePlanCheck(Card(RaceType.Rat, CardType.Plan));
        counter.DiffRacePlanCheck(Card(RaceType.Naga, CardType.Building));
        counter.DiffRacePlanCheck(Card(RaceType.Human, CardType.Plan));
        Assert.Equal(2, counter.Count);
        counter.Init();
        counter.DiffRacePlanCheck(Card(RaceType.Rat, CardType.Plan));
        Assert.Equal(1, counter.Count);
    }
}

/*
 * Plays named card assets through the Play fixture's text commands and checks the heresy,
 * determination, gold, spend, tower, flood, piles, play canvas and counters that each card family
 * is expected to change. A test starts a game, sets the hand, then sends "play N" and "end"; the
 * tests rely on every "play 0" taking whatever card is first at that moment, so the order of names
 * is the order of plays. Several tests chain scenarios in one game, so gold, pile sizes, CurSpend
 * and heresy carry from one block into the next and are saved again before each check.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The card families played from the hand; then the rules they rest on.</summary>
public class CardTests : Play
{
    static CardBase Named(string name) => Resources.Load<CardBase>("Card/" + name);

    void Deal(params string[] names)
    {
        Run("start");
        Hand(names.Select(Named).ToArray());
    }

    static void Tower4()
    {
        Skill.Build(Named("Build2"));
        Skill.Build(Named("Build2"));
    }

    [Fact]
    public void ResourceCardsChangeHeresyDeterminationSpendAndGold()
    {
        Deal("ChangeHeresy", "ChangeDetermination", "ShiGuangJingTi", "YuanSuCangChu");
        // Heresy is set after Deal, so the starting value plays no part in the expected 15; the
        // expected spend of 3 is what the four plays leave of the 5 that a started game holds.
        Skill.SetHeresy(20);
        Run("play 0", "play 0", "play 0", "play 0");
        Assert.Equal(15, Player.Heresy);
        Assert.Equal(2, Player.Determination);
        Assert.Equal(2, Player.Gold);
        Assert.Equal(3, Game.CurSpend);
        Assert.Empty(Game.HandCards);
    }

    [Fact]
    public void BuildingCardsBuildTheirFloorsWithTheirOwnEffects()
    {
        Deal("SuiYaChaoXue", "QueTuiChaoXue");
        Run("play 0", "play 0");
        Assert.Equal(2, Player.Gold);
        Assert.Equal(3, Player.Heresy);
        Assert.Equal(3, Tower.curFloor);
        // A started tower holds one entry, so index 1 is the first card's floor and index 2 the
        // second's; the floor is kept in a local so its DestroyAfterRoundsCount can still be read
        // after "end".
        var timed = Tower.FloorList[1].floor;
        Assert.Single(Tower.FloorList[2].floor.SonFloors);
        Run("end");
        Assert.Equal(5, Player.Heresy);
        Assert.Equal(2, timed.DestroyAfterRoundsCount);

        // 经济基础 stops at a collapse, and its next play builds again.
        Hand(Named("JingJiJiChu"), Named("JingJiJiChu"));
        // Spend and heresy are set directly: 6 spend pays both 经济基础 plays, and heresy 100 is above
        // the 50 past which building collapses floors, so the first play stops early; with heresy
        // 3 the second must add 3 floors to the height read between them.
        Game.CurSpend = 6;
        Skill.SetHeresy(100);
        Run("play 0");
        int height = Tower.curFloor;
        Skill.SetHeresy(3);
        Run("play 0");
        Assert.Equal(height + 3, Tower.curFloor);

        // 扭蛋塔 rolls anew on each play, so an earlier hit does not stay on the card.
        var niuDanTa = Named("NiuDanTa");
        niuDanTa.IsComsumed = true;
        Hand(Enumerable.Repeat(niuDanTa, 10).ToArray());
        Game.CurSpend = 10;
        Assert.Contains(false, Enumerable.Range(0, 10).Select(_ => { Run("play 0"); return niuDanTa.IsComsumed; }).ToList());
    }

    [Fact]
    public void HandAndPileCardsCopyDrawDiscardWithTheirEffectsAndReturn()
    {
        Deal("ShiGuangTaLou", "DrawCard");
        Run("play 0");
        Assert.Equal(new[] { 5, 94 }, Game.HandCards.Select(c => c.card_id));
        Run("play 0");
        Assert.Equal(3, Game.HandCards.Count);

        Hand(Named("YiYiHuanEr"), Named("YiYiHuanEr"));
        int discarded = Game.DiscardPile.Count;
        // One play empties both the hand and the canvas yet adds 2 to the discard pile: the played
        // copy and the other copy both end there, and discardThisTurnCounter counts 2.
        Run("play 0");
        Assert.Empty(Game.HandCards);
        Assert.Empty(PlayCanvasController.Instance.Cards);
        Assert.Equal(discarded + 2, Game.DiscardPile.Count);
        Assert.Equal(2, CounterHandler.Instance.discardThisTurnCounter.Count);
        int gold = Player.Gold;

        Hand(Named("YingJiGaoTa"));
        Skill.PutCardIntoDiscardPile(Named("Build1"));
        Run("play 0");
        Assert.Equal(gold + 1, Player.Gold);
        Assert.Equal(2, Game.HandCards.Single().card_id);

        // 化虚为实 adds the soul, 乾坤倒转 removes it from the hand with its face.
        Hand(Named("HuaXuWeiShi"));
        Run("play 0");
        Skill.PutCardIntoHandCards(Object.Instantiate(Named("Build1")));
        Skill.PutCardIntoHandCards(Object.Instantiate(Named("QianKunDaoZhuan")));
        // Index 2 is QianKunDaoZhuan, behind the card that 化虚为实 added and Build1; the next assert
        // compares hand ids and canvas faces in order, so a card that leaves the hand must leave
        // the canvas too.
        Run("play 2");
        Assert.Equal(Game.HandCards.Select(c => c.card_id), PlayCanvasController.Instance.Cards.Select(f => f.GetComponent<CardDetailShow>().card_id));
        Run("play 0");
        Assert.Empty(PlayCanvasController.Instance.Cards);

        // 轮回塔 moves a card from the hand, the draw pile and the discard pile: none is copied.
        Hand(Named("LunHuiTa"), Named("Build1"));
        int cards = Game.HandCards.Count + Game.DrawPile.Count + Game.DiscardPile.Count;
        Game.CurSpend = 5;
        Run("play 0");
        Assert.Equal(cards, Game.HandCards.Count + Game.DrawPile.Count + Game.DiscardPile.Count);
        Assert.Equal(Game.HandCards.Select(c => c.card_id), PlayCanvasController.Instance.Cards.Select(f => f.GetComponent<CardDetailShow>().card_id));

        // 不散的魂魄 replays the newest card that is not consumed, also when it is the oldest in the history.
        Player.CardHistoryEver.Clear();
        Hand(Named("GetGold"), Named("BuSanDeHunPo"));
        gold = Player.Gold;
        Run("play 0", "play 0");
        Assert.Equal(gold + 4, Player.Gold);
    }

    [Fact]
    public void FloodCardsRaiseTheWaterAndItsExtras()
    {
        Deal("HuanShuiFaZhen", "FuXiangShuiBa", "HuanShuiFaZhen");
        Tower4();
        // HuanShuiFaZhen plays first, with no extras set, and leaves the water at 1; FuXiangShuiBa
        // then sets both extras to 1, so the second HuanShuiFaZhen raises the water from 1 to 3.
        Run("play 0", "play 0");
        Assert.Equal(1, Tower.curFlood);
        Assert.Equal(1, ExtraBounsController.Instance.extraFloodUp);
        Assert.Equal(1, ExtraBounsController.Instance.extraFloodDown);
        Run("play 0");
        Assert.Equal(3, Tower.curFlood);
        Assert.Equal(2, CounterHandler.Instance.floodUpThisTurnCounter_ZengJianYouDu.Count);
    }

    [Fact]
    public void BuffCardsFireOnTheirEventUntilTheirRemoval()
    {
        Deal("JieXuJiTan");
        Tower4();
        Skill.SetHeresy(10);
        // The third "end" begins round 4, the flood round, when the water is expected at 3; heresy
        // is 6 after two ends and 4 after the third, and still 4 after a fourth end, so the buff
        // no longer fires.
        Run("play 0", "end", "end");
        Assert.Equal(6, Player.Heresy);
        Run("end");
        Assert.Equal(4, Player.Heresy);
        Assert.Equal(3, Tower.curFlood);
        Run("end");
        Assert.Equal(4, Player.Heresy);
    }

    [Fact]
    public void CounterCardsReadTheCountsOfThisTurnAndSinceTheFlood()
    {
        Deal("HuaLiLingMu", "HuaLiLingMu", "ShuShuLaoLiShiChang");
        Run("play 0");
        Assert.Equal(2, Player.Gold);
        Run("play 0", "play 0");
        Assert.Equal(5, Player.Gold);
        Assert.Equal(new[] { 14, 14 }, Game.HandCards.Select(c => c.card_id));
    }

    [Fact]
    public void DeterminationCompareTakesTheMoreBranchOnlyAboveItsValue()
    {
        Deal("HongShuiDiaoDu", "HongShuiDiaoDu");
        Tower4();
        Skill.ChangeDetermination(2);
        // With determination raised by 2 the card takes its other branch, leaving the water at 0
        // and extraFloodChange at 1; one more point of determination must switch it to the more
        // branch, raising the water to 1 and setting extraFloodChange to -1.
        Run("play 0");
        Assert.Equal(0, Tower.curFlood);
        Assert.Equal(1, ExtraBounsController.Instance.extraFloodChange);
        Skill.ChangeDetermination(1);
        Run("play 0");
        Assert.Equal(1, Tower.curFlood);
        Assert.Equal(-1, ExtraBounsController.Instance.extraFloodChange);
    }

    [Fact]
    public void HeresyCompareTakesTheMoreBranchOnlyAboveItsValue()
    {
        Deal("SuiYuWenDingQi", "SuiYuWenDingQi");
        Skill.SetHeresy(50);
        // At 50 heresy is not above the card's value, so the first play keeps heresy at 50 and
        // gives 1 gold; at 51 the more branch takes heresy down 10 to 41 and gold stays 1.
        Run("play 0");
        Assert.Equal(50, Player.Heresy);
        Assert.Equal(1, Player.Gold);
        Skill.SetHeresy(51);
        Run("play 0");
        Assert.Equal(41, Player.Heresy);
        Assert.Equal(1, Player.Gold);
    }

    [Fact]
    public void FloodExtrasDeepenRiseAndFallAndTheWaterStopsAt0()
    {
        Run("start");
        Tower4();
        int rises = 0;
        FunctionHandler.Instance.FloodUpOnce += () => rises++;
        ExtraBounsController.Instance.extraFloodUp = 1;
        ExtraBounsController.Instance.extraFloodDown = 1;
        // With both extras at 1, ChangeFlood(2) ends at 3 yet fires FloodUpOnce only twice;
        // ChangeFlood(-1) then falls 2, to 1, and -5 stops at 0 without firing a rise.
        Skill.ChangeFlood(2);
        Assert.Equal(3, Tower.curFlood);
        Assert.Equal(2, rises);
        Skill.ChangeFlood(-1);
        Assert.Equal(1, Tower.curFlood);
        Skill.ChangeFlood(-5);
        Assert.Equal(0, Tower.curFlood);
        Assert.Equal(2, rises);
    }

    [Fact]
    public void BuffAppliesOnHeresyStepsAndRemovesItselfAfterItsCardPlays()
    {
        Deal("ShiYongZhuYi", "SuiYaChaoXue", "ChangeHeresy", "SuiYaChaoXue");
        Run("play 0", "play 0");
        Assert.Equal(1, Player.Determination);
        Run("play 0", "play 0");
        Assert.Equal(1, Player.Determination);
        Assert.Equal(3, Player.Heresy);
    }

    [Fact]
    public void PlanRacesSinceTheFloodAreCountedOnceEach()
    {
        Deal("GetGold", "HuanShuiFaZhen", "GetGold", "HeErWeiYi");
        Tower4();
        Run("play 0", "play 0", "play 0", "play 0");
        Assert.Equal(2, Game.DiscardPile.Count(c => c == Named("GetGold")));
    }

    [Fact]
    public void UpgradeSwapsAnUpgradableHandCardForItsLevelUpAndStopsWithoutOne()
    {
        Deal("GuiShuTieZhen", "Build1", "ChangeHeresy");
        Run("play 0");
        Assert.Equal(new[] { 6, 104 }, Game.HandCards.Select(c => c.card_id).OrderBy(id => id));
        Assert.Equal(2, PlayCanvasController.Instance.Cards.Count);
        Run("play 1");
        Assert.Equal(2, Tower.curFloor);
        Hand(Named("GuiShuTieZhen"), Named("ChangeHeresy"));
        Run("play 0");
        Assert.Equal(6, Game.HandCards.Single().card_id);
    }
}

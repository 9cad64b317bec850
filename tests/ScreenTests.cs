/*
 * UI tests run through Play.Run on a started game: pile and detail views, hover and fan layout of
 * the hand, readouts that count toward new values, action sounds, and the flood and collapse rules
 * behind them. Views finds live objects carrying a component and Faces reads the card ids a view
 * shows, so assertions compare what is on screen with Game's piles and hand. Hand and Card set up
 * hands for the cases that need particular cards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Pile views, card detail, the hand's display, readouts and sounds; then the rules under the flood and collapse.</summary>
public class ScreenTests : Play
{
    /// <summary>
    /// The g &amp;&amp; check uses Unity's bool conversion, skipping objects already destroyed.
    /// </summary>
    static GameObject[] Views<T>() where T : Component => Engine.Objects.Where(g => g && g.GetComponent<T>() != null).ToArray();

    /// <summary>
    /// Lists card ids in child order; every child needs a CardDetailShow or the lookup throws.
    /// </summary>
    static int[] Faces(Transform content) =>
        Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<CardDetailShow>().card_id).ToArray();

    [Fact]
    public void PileButtonsOpenAViewWithAFacePerCardAndCloseRemovesIt()
    {
        Run("start", "play 0");
        foreach (var (button, pile) in new[] { ("draw", Game.DrawPile), ("discard", Game.DiscardPile), ("deck", Game.Deck) })
        {
            Run(button);
            // Single fails if an earlier view stayed open, so this also checks that close removed
            // the last one.
            var view = Views<PileCanvasController>().Single();
            Assert.Equal(pile.Select(c => c.card_id), Faces(view.GetComponent<PileCanvasController>().Content.transform));
            Run("close");
            Assert.Empty(Views<PileCanvasController>());
        }
    }

    [Fact]
    public void RightClickOpensAnEnlargedCopyThatOpensNoOtherAndCloses()
    {
        Run("start");
        // With nothing open, close is refused.
        Assert.False(Host.Run("close"));
        Run("right 0");
        var detail = Views<CardDetailCanvas>().Single().GetComponent<CardDetailCanvas>();
        var copy = detail.CardPos.transform.GetChild(0);
        Assert.Equal(Game.HandCards[0].card_id, copy.GetComponent<CardDetailShow>().card_id);
        // The copy's CardDetailShow is off, which is why right-clicking it opens nothing more;
        // showing the copy leaves the hand at five cards.
        Assert.False(copy.GetComponent<CardDetailShow>().enabled);
        Assert.Equal(0.4f, copy.localScale.x);
        Assert.Equal(5, Game.HandCards.Count);
        Run("close");
        Assert.Empty(Views<CardDetailCanvas>());
    }

    [Fact]
    public void HoverGrowsACardToTheFrontLeaveRestoresAndTheHandFansOut()
    {
        Run("start");
        var cards = PlayCanvasController.Instance.Cards;
        // Hovering raises scale 0.1 to 0.15 and moves the card to sibling index 4, last of five,
        // so it draws on top; leaving puts both back.
        Run("hover 1");
        Assert.Equal(0.15f, cards[1].transform.localScale.x, 3);
        Assert.Equal(4, cards[1].transform.GetSiblingIndex());
        Run("leave 1");
        Assert.Equal(0.1f, cards[1].transform.localScale.x, 3);
        Assert.Equal(1, cards[1].transform.GetSiblingIndex());
        // Positions rise left to right over more than 300 units; eulerAngles reports 0 to 360, so
        // the last card's z above 180 is a tilt opposite to the first card's.
        var x = cards.Select(c => c.GetComponent<RectTransform>().anchoredPosition.x).ToList();
        Assert.Equal(x.OrderBy(v => v), x);
        Assert.True(x[4] - x[0] > 300);
        Assert.True(cards[0].transform.eulerAngles.z > 0 && cards[4].transform.eulerAngles.z > 180);
        // names is a lazy query, so the check after the play below reads the faces afresh.
        var names = Engine.Objects.Where(g => g && g.activeInHierarchy && g.GetComponent<Cardface>() != null)
            .Select(g => g.transform.Find("Name").GetComponent<UnityEngine.UI.Text>().text).Where(t => t != "");
        Assert.Equal(Game.HandCards.Select(c => c.Name), names);

        // With every pooled face in use, a play still takes a face away and the others show the hand.
        Hand(Enumerable.Range(0, 32).Select(i => i % 2 == 0 ? Card<Get_Gold>() : Card<Change_Determination>()).ToArray());
        Run("wait 1", "play 0");
        Assert.Equal(Game.HandCards.Select(c => c.Name), names);

        // An elf card shows its race.
        var elf = Object.Instantiate(Card<Get_Gold>());
        elf.RaceType = RaceType.Elf;
        Hand(elf);
        Run("wait 1");
        // Single requires exactly one active face, the elf's.
        Assert.Equal("精灵", Engine.Objects.Single(g => g && g.activeInHierarchy && g.GetComponent<Cardface>() != null).transform.Find("Race").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void ReadoutsCountToTheirNewValuesAndSpendShowsCurrentOverMax()
    {
        Run("start");
        var canvas = PlayCanvasController.Instance;
        Skill.ChangeGold(8);
        Skill.ChangeHeresy(35);
        Skill.ChangeDetermination(6);
        // After 30 frames the gold text sits between 1 and 7, counting toward 8 rather than
        // jumping; after the extra 2 and a wait it reads 10.
        for (int i = 0; i < 30; i++) Engine.Frame();
        Assert.InRange(int.Parse(canvas.GoldText.text), 1, 7);
        Skill.ChangeGold(2);
        Run("wait 1");
        Assert.Equal("10", canvas.GoldText.text);
        Assert.Equal("35", canvas.HeresyText.text);
        // Heresy 35 sets the slider to 0.35.
        Assert.Equal(0.35f, canvas.HeresySlider.value, 4);
        Assert.Equal("6", canvas.DeterminationText.text);
        // Spend shows the current 2 over a maximum of 5.
        Game.CurSpend = 2;
        Assert.Equal("2/5", canvas.SpendText.text);
        Assert.Equal("3回合后", canvas.NextRoundText.text);
    }

    [Fact]
    public void EachActionPlaysItsSound()
    {
        Run("start");
        Hand(Card<Get_Gold>(p => p.count > 0));
        string log = Run("play 0");
        // Carriage returns are stripped so the three sounds can be matched as one block, in their
        // order.
        Assert.Contains("[sound] HuoDeJinbi\n[sound] DaChuKaPai\n[sound] KaPaiBeiQi", log.Replace("\r", ""));
        log = Run("end");
        Assert.Contains("[sound] HuoDeShouPai", log);
        Assert.Contains("[sound] JieShuHuiHe", log);
    }

    [Fact]
    public void EveryFourthRoundFloods()
    {
        Run("start");
        foreach (int round in new[] { 1, 2, 3, 5, 7 })
        {
            // Rounds 1, 2, 3, 5 and 7 lead to play; 8, a multiple of four, leads to the flood.
            Game.CurRound = round;
            Assert.Equal(GameState.Play, Game.GetNextState());
        }
        Game.CurRound = 8;
        Assert.Equal(GameState.Flood, Game.GetNextState());
    }

    [Fact]
    public void FloodBarsAreFractionsOfTheTallerOfTowerAndWaterPlusTwo()
    {
        Run("start");
        var canvas = PlayCanvasController.Instance;
        // For the second call, arguments 2 and 1 with a next flood of 3: flood is 1 + 3 = 4, the
        // taller of 2 and 4 plus two is 6, giving bars of 2/6, 4/6 and 1/6.
        canvas.NextFloodHeight = 3;
        canvas.CalFlood(10, 6);
        Run("wait 1");
        Assert.Equal(0.8f, canvas.BuildSlider.value, 4);
        Assert.Equal(0.7f, canvas.FloodSlider.value, 4);
        Assert.Equal(0.4f, canvas.DrownSlider.value, 4);
        canvas.CalFlood(2, 1);
        Run("wait 1");
        Assert.Equal(2 / 6f, canvas.BuildSlider.value, 4);
        Assert.Equal(4 / 6f, canvas.FloodSlider.value, 4);
        Assert.Equal(1 / 6f, canvas.DrownSlider.value, 4);
    }

    [Fact]
    public void CollapseOddsAreTwoPercentAHeresyPointAndNoneAt50()
    {
        Run("start");
        // Heresy 75 at 0.02 a point gives 1.5; at 50, 200 checks never collapse, while at 51 at
        // least one of 2000 does.
        Skill.SetHeresy(75);
        Assert.Equal(1.5f, Skill.GetDestoryPercent(), 4);
        Skill.SetHeresy(50);
        Assert.DoesNotContain(true, Enumerable.Range(0, 200).Select(_ => Skill.CheckDestory()));
        Skill.SetHeresy(51);
        Assert.Contains(true, Enumerable.Range(0, 2000).Select(_ => Skill.CheckDestory()));
    }
}

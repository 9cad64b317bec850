/*
 * Drives the game from a console. Main boots scene Main through Boot and prints Screen. It then
 * reads standard input line by line, echoing each line and passing it to Run. Run splits the line
 * into words and hands them to Command, which maps the first word onto a button click, a pointer
 * event on a hand card or a call to the input handler, and returns either a refusal text or null.
 * An accepted command is followed by sixty frames and a fresh screen dump, while a refused one
 * prints only its reason. Screen reads active objects in the engine's scene list and the game's
 * singletons, so Boot must run first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Cinemachine;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.UI;

/// <summary>
/// The start: does Unity's part for the game. It builds scene Main, reads one command a line, turns
/// it into the click, pointer event or input the player would give, runs one second of frames and
/// prints what the screen shows.
/// </summary>
public static class Host
{
    /// <summary>The commands that click the play screen, which the end screen's Mask covers.</summary>
    static readonly string[] PlayScreen = { "play", "right", "hover", "leave", "end", "draw", "discard", "deck" };

    public const string Commands = "start | play N | right N | hover N | leave N | end | draw | discard | deck | close | restart | drag X Y | scroll D | key W|A|S|D N | wait N | quit";

    public static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        Boot();
        Console.WriteLine(Screen());
        string line;
        // Input ends at the end of the stream or at a line that reads quit after trimming, so quit
        // never reaches Run even though Commands lists it.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // Blank lines are skipped with no echo and no frames.
            if (line.Trim() == "") continue;
            Console.WriteLine("> " + line.Trim());
            // The screen is printed again only for an accepted command, because a refusal has
            // already printed its reason.
            if (Run(line)) Console.WriteLine(Screen());
        }
    }

    /// <summary>A fresh engine with scene Main loaded and its first frame run.</summary>
    public static void Boot()
    {
        // Reset comes first so that a second Boot starts from empty scene objects, time, held
        // keys, tweens and loaded resources rather than on top of the last game.
        Engine.Reset();
        Engine.RegisterScene("Main", MainScene.Build);
        Engine.LoadScene("Main");
        // One frame runs the pending Start messages, so the first screen already shows what Start
        // set up.
        Engine.Frame();
    }

    /// <summary>Carries out one command and runs one second of frames; false when it is refused.</summary>
    public static bool Run(string line)
    {
        // Empty entries are dropped, so several spaces between words are harmless. A line of only
        // spaces gives no words, and w[0] in Command then throws IndexOutOfRangeException, which
        // becomes the bad-command refusal.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string refusal = Command(words);
        if (refusal != null)
        {
            Console.WriteLine("refused: " + refusal);
            return false;
        }
        // Sixty frames at the engine's default 1/60 second make one second of game time. That is
        // enough for tweens and waits shorter than a second to finish before the screen is read.
        Frames(60);
        return true;
    }

    static string Command(string[] w)
    {
        // Arguments are parsed with the invariant culture, so 0.5 reads the same on every machine.
        // A missing word throws IndexOutOfRangeException and a non-number throws FormatException,
        // and both are caught below.
        int N(int i) => int.Parse(w[i], CultureInfo.InvariantCulture);
        float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        try
        {
            // This check runs before the switch. While any active object carries
            // EndCanvasController, every play-screen command is refused, but start, close,
            // restart, drag, scroll, key and wait still run.
            if (Array.IndexOf(PlayScreen, w[0]) >= 0 && Live<EndCanvasController>().Any()) return "the end screen covers the play screen";
            switch (w[0])
            {
                case "start": return Click("StartCanvas", "Mask");
                // Left and right clicks both reach IPointerClickHandler and differ only in the
                // button field. Hover and leave also send a left-button event.
                case "play": return HandCard(N(1), (IPointerClickHandler h) => h.OnPointerClick(Mouse(PointerEventData.InputButton.Left)));
                case "right": return HandCard(N(1), (IPointerClickHandler h) => h.OnPointerClick(Mouse(PointerEventData.InputButton.Right)));
                case "hover": return HandCard(N(1), (IPointerEnterHandler h) => h.OnPointerEnter(Mouse(PointerEventData.InputButton.Left)));
                case "leave": return HandCard(N(1), (IPointerExitHandler h) => h.OnPointerExit(Mouse(PointerEventData.InputButton.Left)));
                case "end": return Click("PlayCanvas", "EndRoundBtn");
                case "draw": return Click("PlayCanvas", "DrawPileBtn");
                case "discard": return Click("PlayCanvas", "DiscardPileBtn");
                case "deck": return Click("PlayCanvas", "DeckBtn");
                case "close":
                    // Views lists open views in creation order, so close shuts the newest one.
                    var view = Views().LastOrDefault();
                    return view == null ? "no view is open" : Click(view, "Close");
                case "restart":
                    var end = Live<EndCanvasController>().FirstOrDefault();
                    return end == null ? "the end screen is not on screen" : Click(end.gameObject, "Mask");
                case "drag":
                    // The X Y pair goes into a callback context that is handed straight to the
                    // drag handler, with no input action in between. Scroll does the same with its
                    // one number.
                    InputHandler.Instance.DragHandler(new InputAction.CallbackContext(new Vector2(F(1), F(2))));
                    return null;
                case "scroll":
                    InputHandler.Instance.ScrollHandler(new InputAction.CallbackContext(F(1)));
                    return null;
                case "key":
                    // The key word is upper-cased and parsed as any KeyCode name, so w becomes
                    // KeyCode.W and names beyond W, A, S and D are also accepted. An unknown name
                    // throws ArgumentException and becomes a bad command.
                    var key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1].ToUpperInvariant());
                    Input.SetKey(key, true);
                    // The key stays held for N frames and is released before Run adds its sixty.
                    // For example, key W 30 runs 90 frames, 30 of them with W held down.
                    Frames(N(2));
                    Input.SetKey(key, false);
                    return null;
                case "wait":
                    // As with key, these N frames come on top of Run's sixty, so wait 30 runs 90
                    // frames.
                    Frames(N(1));
                    return null;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            // Only these three exception types become a refusal. Any other exception thrown inside
            // Command leaves Run and ends Main.
            return "bad command, use: " + Commands;
        }
        // This is reached only when the first word matches no case.
        return "unknown command, use: " + Commands;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    static PointerEventData Mouse(PointerEventData.InputButton button) => new PointerEventData { button = button };

    static string Click(string root, string child) => Click(GameObject.Find(root), child);

    static string Click(GameObject root, string child)
    {
        // A missing root, child or Button yields a null button, which Engine.Click refuses. The
        // message then names the root's path, or starts with a bare slash when the root itself is
        // missing.
        var button = root?.transform.Find(child)?.GetComponent<Button>();
        if (!Engine.Click(button)) return (root ? Path(root.transform) : "") + "/" + child + " is not on screen";
        return null;
    }

    static string HandCard<T>(int index, Action<T> call)
    {
        // Without a PlayCanvasController the hand counts as empty, so every index is refused.
        var hand = PlayCanvasController.Instance ? PlayCanvasController.Instance.Cards : new List<GameObject>();
        if (index < 0 || index >= hand.Count) return "no hand card " + index;
        // Engine.Pointer returns false both for an inactive card and for a card with no enabled
        // handler of type T, and both cases are reported as not on screen.
        return Engine.Pointer(hand[index], call) ? null : "hand card " + index + " is not on screen";
    }

    /// <summary>
    /// Only objects active in the hierarchy count, and each contributes at most its first component
    /// of type T.
    /// </summary>
    static IEnumerable<T> Live<T>() where T : Component =>
        Engine.Objects.Where(g => g && g.activeInHierarchy).Select(g => g.GetComponent<T>()).Where(c => c != null);

    /// <summary>The open pile and detail views, oldest first.</summary>
    static List<GameObject> Views() =>
        Engine.Objects.Where(g => g && g.activeInHierarchy && (g.GetComponent<PileCanvasController>() != null || g.GetComponent<CardDetailCanvas>() != null)).ToList();

    /// <summary>
    /// The path is built from the root down by recursion. For example, a Text named Number under
    /// PlayCanvas/Spend gives PlayCanvas/Spend/Number.
    /// </summary>
    static string Path(Transform t) => t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;

    /// <summary>
    /// Numbers show at most two decimals with trailing zeros dropped: 0.5 prints as 0.5, 2 as 2 and
    /// 1.256 as 1.26.
    /// </summary>
    static string Num(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);

    static string Card(GameObject face)
    {
        var detail = face.GetComponent<CardDetailShow>();
        // The face's own name is used instead when it has no CardDetailShow, when no ObjectPool
        // exists, or when its card_id is not in CardList.
        var card = detail != null && ObjectPool.Instance && ObjectPool.Instance.CardList.TryGetValue(detail.card_id, out var c) ? c : null;
        return card != null ? card.card_id + " " + card.Name : face.name;
    }

    /// <summary>What the screen shows: texts by the object holding them, sliders, the hand, open views, the tower and the camera.</summary>
    public static string Screen()
    {
        var s = new StringBuilder("== screen ==\n");
        // Texts are grouped by parent, so siblings such as FloodTimer's NextHeight and NextRound
        // share one line. Empty texts are left out, and newlines become spaces so that each group
        // stays on one line.
        foreach (var group in Live<Text>().Where(t => !string.IsNullOrEmpty(t.text)).GroupBy(t => t.transform.parent))
            s.Append(group.Key == null ? "" : Path(group.Key) + ": ")
             .AppendLine(string.Join(", ", group.Select(t => t.name + "=" + t.text.Replace("\n", " "))));
        foreach (var slider in Live<Slider>())
            s.AppendLine(Path(slider.transform) + " = " + Num(slider.value));
        var game = GameController.Instance;
        // The game block is shown only once the game has left GameState.None.
        if (game && game.curGameState != GameState.None)
        {
            s.AppendLine($"state {game.curGameState}, round {game.CurRound}, spend {game.CurSpend}/{game.MaxSpend}, draw pile {game.DrawPile.Count}, discard pile {game.DiscardPile.Count}");
            var cards = PlayCanvasController.Instance.Cards;
            // Face i is paired with HandCards[i]. When there are more faces than hand cards, the
            // extra faces show only their scale.
            s.AppendLine("hand: " + string.Join(" | ", cards.Select((c, i) => $"[{i}] {Card(c)} (" + (i < game.HandCards.Count
                ? $"spend {game.HandCards[i].GetRealSpend()}, heresy {game.HandCards[i].GetRealHeresy()}, " : "") + $"scale {Num(c.transform.localScale.x)})")));
        }
        foreach (var view in Views())
        {
            // A view's cards are the children of its PileCanvasController Content. When that is
            // missing, they are the children of CardDetailCanvas.CardPos.
            var content = view.GetComponent<PileCanvasController>()?.Content ?? view.GetComponent<CardDetailCanvas>().CardPos;
            s.AppendLine(view.name + ": " + string.Join(" | ", Enumerable.Range(0, content.transform.childCount).Select(i => Card(content.transform.GetChild(i).gameObject))));
        }
        foreach (var end in Live<EndCanvasController>()) s.AppendLine(end.name + " is shown");
        var tower = TowerController.Instance;
        if (tower)
            s.AppendLine($"tower: height {tower.curFloor}, water {tower.curFlood}: " + string.Join(", ", tower.FloorList.Select((f, i) =>
                $"[{i}] {f.floor.name}" + (f.model ? " at " + Num(f.model.transform.position.y) : ""))));
        var camera = CameraHandler.Instance;
        if (camera)
            s.AppendLine($"camera: offset {camera.trackCamera.GetCinemachineComponent<CinemachineTrackedDolly>().m_PathOffset}, radius {Num(camera.curRadius)}, pitch {Num(camera.curYAngle)}, waypoints {camera.trace.m_Waypoints.Length}");
        // Pieces are looked up by name, and any piece that GameObject.Find does not return is
        // skipped.
        s.AppendLine("pieces: " + string.Join(", ", MainScene.Pieces.Select(GameObject.Find).Where(g => g).Select(g => g.name + " " + g.transform.position)));
        return s.ToString();
    }
}

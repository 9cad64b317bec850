/*
 * Drives the in-game HUD. Awake locates the child widgets by path and wires the end-round and pile
 * buttons. Every frame, the card face objects in Cards are eased into a fan around the HandCards
 * anchor. Counters and flood sliders are animated with DOTween through the Update methods and
 * CalFlood, which PlayerState setters call with old and new values.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PlayCanvasController : MonoBehaviour
{
    private static PlayCanvasController instance;
    public static PlayCanvasController Instance => instance;
    private PlayCanvasController() { }

    /// <summary>
    /// Each of these references is overwritten in Awake by a lookup under this transform, so values
    /// set in the Inspector are replaced.
    /// </summary>
    public GameObject SettingBtn;
    public GameObject DeckBtn;
    public GameObject DrawPileBtn;
    public GameObject DiscardPileBtn;
    public GameObject EndRoundBtn;
    public GameObject HandCards;
    public GameObject CanvasMask;

    public Text DeterminationText;
    public Text GoldText;
    public Text NextHeightText;
    public Text NextRoundText;
    public Text SpendText;
    public Slider BuildSlider;
    public Slider FloodSlider;
    public Slider DrownSlider;
    public Slider HeresySlider;
    public Text HeresyText;
    /// <summary>
    /// Hand card face objects in display order; each one's HandCard.Index is set to its list
    /// position when it is added.
    /// </summary>
    public List<GameObject> Cards;

    /// <summary>
    /// Tilt in degrees of the outermost card once the hand spans a third of the screen width;
    /// smaller hands tilt proportionally less.
    /// </summary>
    public float MaxAngle;

    public int NextFloodHeight;

    Tweener DeterminationTextTweener;
    /// <summary>
    /// Each cur*Value field records the last value its tween reported, so a restarted tween can
    /// continue from what is on screen.
    /// </summary>
    private float curDeterminationTextValue;
    Tweener GoldTextTweener;
    private float curGoldTextValue;
    Tweener NextHeightTextTweener;
    private float curNextHeightTextValue;
    Tweener NextRoundTextTweener;
    private float curNextRoundTextValue;
    Tweener BuildSliderTweener;
    private float curBuildSliderValue;
    Tweener FloodSliderTweener;
    private float curFloodSliderValue;
    Tweener DrownSliderTweener;
    private float curDrownSliderValue;
    Tweener HeresySliderTweener;
    private float curHeresySliderValue;
    Tweener HeresyTextTweener;
    private float curHeresyTextValue;

    void Awake()
    {
        // Unlike InputHandler and ObjectPool, this singleton is only detached to the scene root
        // and is not kept across scene loads.
        if (!instance)
        {
            instance = this;
            transform.parent = null;
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        // These paths must match the canvas hierarchy exactly; Find returns null for a missing
        // child, and the following .gameObject or GetComponent call then throws.
        SettingBtn = transform.Find("SettingBtn").gameObject;
        DeckBtn = transform.Find("DeckBtn").gameObject;
        DrawPileBtn = transform.Find("DrawPileBtn").gameObject;
        DiscardPileBtn = transform.Find("DiscardPileBtn").gameObject;
        HandCards = transform.Find("HandCards").gameObject;
        EndRoundBtn = transform.Find("EndRoundBtn").gameObject;
        CanvasMask = transform.Find("Mask").gameObject;
        DeterminationText = transform.Find("Determination/Number").GetComponent<Text>();
        GoldText = transform.Find("Gold/Number").GetComponent<Text>();
        NextHeightText = transform.Find("FloodTimer/NextHeight").GetComponent<Text>();
        NextRoundText = transform.Find("FloodTimer/NextRound").GetComponent<Text>();
        SpendText = transform.Find("Spend/Number").GetComponent<Text>();
        BuildSlider = transform.Find("FloodHeight/BuildSlider").GetComponent<Slider>();
        FloodSlider = transform.Find("FloodHeight/FloodSlider").GetComponent<Slider>();
        DrownSlider = transform.Find("FloodHeight/DrownSlider").GetComponent<Slider>();
        HeresySlider = transform.Find("Heresy/HeresySlider").GetComponent<Slider>();
        HeresyText = transform.Find("Heresy/HeresyNumber").GetComponent<Text>();

        EndRoundBtn.GetComponent<Button>().onClick.AddListener(EndRound);
        // Each lambda passes a fixed pile name that OpenCardPile compares against its three known
        // strings.
        DrawPileBtn.GetComponent<Button>().onClick.AddListener(() => OpenCardPile("DrawPile"));
        DiscardPileBtn.GetComponent<Button>().onClick.AddListener(() => OpenCardPile("DiscardPile"));
        DeckBtn.GetComponent<Button>().onClick.AddListener(() => OpenCardPile("Deck"));

        CanvasMask.SetActive(false);
    }

    public void AddCard(CardBase card)
    {
        // card.card_id must have a face prefab in ObjectPool; for an unknown id, LoadCardFace logs
        // a warning and returns null.
        GameObject cardFace = ObjectPool.Instance.LoadCardFace(card.card_id);
        cardFace.transform.parent = HandCards.transform;
        // Index is taken before the Add, so it equals the card's position in Cards: the third card
        // added to an empty hand gets 2.
        cardFace.AddComponent<HandCard>().Index = Cards.Count;
        Cards.Add(cardFace);
    }

    public void AddCard(List<CardBase> cards)
    {
        for (int i = 0; i < cards.Count; i++)
        {
            AddCard(cards[i]);
        }
    }

    public void RemoveCard(int Index)
    {
        // The object leaves the list before Destroy runs, and Destroy only completes at the end of
        // the frame, so layout stops moving it at once.
        GameObject go = Cards[Index];
        Cards.RemoveAt(Index);
        Destroy(go);
    }

    public void ClearHandCards()
    {
        int count = Cards.Count;
        // Removes the head count times, using the count captured before the loop, because
        // Cards.Count shrinks on every pass.
        for (int i = 0; i < count; i++)
        {
            GameObject go = Cards[0];
            Cards.RemoveAt(0);
            Destroy(go);
        }
    }

    void Update()
    {
        // Layout runs every frame and eases cards toward their targets, so a newly added card
        // slides into place over several frames.
        UpdateHandCardsPosition();
    }



    void UpdateHandCardsPosition()
    {
        int count = Cards.Count;
        // With no cards there is nothing to place. With one card, the fan formulas below would
        // divide by count - 1 = 0, so that card is centred upright instead.
        if (count == 0)
        {
            return;
        }
        else if (count == 1)
        {
            Cards[0].GetComponent<RectTransform>().anchoredPosition =
                new Vector2(Mathf.Lerp(Cards[0].GetComponent<RectTransform>().anchoredPosition.x,
                HandCards.GetComponent<RectTransform>().anchoredPosition.x,
                0.05f),
                HandCards.GetComponent<RectTransform>().anchoredPosition.y);

            Cards[0].GetComponent<RectTransform>().eulerAngles = new Vector3(0, 0, 0);
            return;
        }

        // Example with Screen.width 1920 and MaxAngle 10: xLength is 640, and four cards give
        // xBase 400 and angle 6.25. xOffset is about 133.3 and angleOffset about 4.17, so the
        // cards sit 0, 133, 267 and 400 units right of posBase and tilt 6.25, 2.08, -2.08 and
        // -6.25 degrees. Seven or more cards hit the 640 cap and the full MaxAngle.
        float xLength = Screen.width / 3f;
        float xBase = Mathf.Clamp(count * 100, 0, xLength);
        float angle = MaxAngle * xBase / xLength;
        float xOffset = xBase / (count - 1);
        float angleOffset = angle * 2 / (count - 1);

        // posBase is the left end of the fan: the anchor shifted left by half the fan width, so
        // the fan is centred on the anchor.
        Vector2 posBase = HandCards.GetComponent<RectTransform>().anchoredPosition - new Vector2(xBase / 2, 0);

        for (int i = 0; i < count; i++)
        {
            RectTransform rect = Cards[i].GetComponent<RectTransform>();
            // Target y is posBase.y scaled by the cosine of the card's tilt converted to radians,
            // so a card with a larger tilt gets a y of smaller magnitude. Each coordinate moves 5%
            // of the remaining way per frame.
            rect.anchoredPosition = new Vector2(Mathf.Lerp(rect.anchoredPosition.x, posBase.x + i * xOffset, 0.05f),
                Mathf.Lerp(rect.anchoredPosition.y, posBase.y * Mathf.Cos((angle - angleOffset * i) * Mathf.PI / 180), 0.05f));
            // LerpAngle takes the shorter way round, so eulerAngles.z reading back as 354 rather
            // than -6 does not make the card spin.
            rect.eulerAngles = new Vector3(0, 0, Mathf.LerpAngle(rect.eulerAngles.z, angle - angleOffset * i, 0.05f));
        }
    }

    public void EndRound()
    {
        // Discard runs first, and CurRound is incremented before GetNextState is called; the sound
        // plays last.
        GameController.Instance.Discard();
        GameController.Instance.CurRound++;
        GameController.Instance.ChangeState(GameController.Instance.GetNextState());
        AudioController.Instance.JieShuHuiHe.PlaySFX();
    }

    public void OpenCardPile(string type)
    {
        // Each call creates a fresh PileCanvas from Resources; a type other than the three names
        // leaves that canvas instantiated without a Show call.
        GameObject pileCanvas = Instantiate(Resources.Load<GameObject>("GUI/PileCanvas"));
        if (type == "DrawPile")
        {
            pileCanvas.GetComponent<PileCanvasController>().Show(GameController.Instance.DrawPile);
        }
        else if (type == "DiscardPile")
        {
            pileCanvas.GetComponent<PileCanvasController>().Show(GameController.Instance.DiscardPile);
        }
        else if (type == "Deck")
        {
            pileCanvas.GetComponent<PileCanvasController>().Show(GameController.Instance.Deck);
        }
    }



    /// <summary>
    /// If an earlier count-up is still running it is killed and the new tween starts from the last
    /// shown value rather than startValue, so the number never jumps back. The same pattern repeats
    /// in every Update method below; each tween lasts one second.
    /// </summary>
    public void UpdateDeterminationText(int startValue, int endValue)
    {
        if (DeterminationTextTweener != null && DeterminationTextTweener.IsPlaying())
        {
            DeterminationTextTweener.Kill();
            DeterminationTextTweener = DOTween.To(
            (float curValue) =>
            {
                curDeterminationTextValue = curValue;
                DeterminationText.text = Mathf.Floor(curValue).ToString();
            }, curDeterminationTextValue, endValue, 1);
        }
        else
        {
            DeterminationTextTweener = DOTween.To(
                (float curValue) =>
            {
                curDeterminationTextValue = curValue;
                DeterminationText.text = Mathf.Floor(curValue).ToString();
            }, startValue, endValue, 1);
        }
    }

    /// <summary>
    /// Same restart rule as the determination counter; the label shows the floored tween value, so
    /// 12.7 reads as 12.
    /// </summary>
    public void UpdateGoldText(int startValue, int endValue)
    {
        if (GoldTextTweener != null && GoldTextTweener.IsPlaying())
        {
            GoldTextTweener.Kill();
            GoldTextTweener = DOTween.To(
            (float curValue) =>
            {
                curGoldTextValue = curValue;
                GoldText.text = Mathf.Floor(curValue).ToString();
            }, curGoldTextValue, endValue, 1);
        }
        else
        {
            GoldTextTweener = DOTween.To(
                (float curValue) =>
            {
                curGoldTextValue = curValue;
                GoldText.text = Mathf.Floor(curValue).ToString();
            }, startValue, endValue, 1);
        }
    }

    public void UpdateNextHeightText(int startValue, int endValue)
    {
        if (NextHeightTextTweener != null && NextHeightTextTweener.IsPlaying())
        {
            NextHeightTextTweener.Kill();
            NextHeightTextTweener = DOTween.To(
            (float curValue) =>
            {
                curNextHeightTextValue = curValue;
                NextHeightText.text = Mathf.Floor(curValue).ToString();
            }, curNextHeightTextValue, endValue, 1);
        }
        else
        {
            NextHeightTextTweener = DOTween.To(
                (float curValue) =>
            {
                curNextHeightTextValue = curValue;
                NextHeightText.text = Mathf.Floor(curValue).ToString();
            }, startValue, endValue, 1);
        }
    }

    /// <summary>
    /// Like the other counters, except that a fixed suffix is appended to the floored number on
    /// every step.
    /// </summary>
    public void UpdateNextRoundText(int startValue, int endValue)
    {
        if (NextRoundTextTweener != null && NextRoundTextTweener.IsPlaying())
        {
            NextRoundTextTweener.Kill();
            NextRoundTextTweener = DOTween.To(
            (float curValue) =>
            {
                curNextRoundTextValue = curValue;
                NextRoundText.text = Mathf.Floor(curValue).ToString() + "回合后";
            }, curNextRoundTextValue, endValue, 1);
        }
        else
        {
            NextRoundTextTweener = DOTween.To(
                (float curValue) =>
            {
                curNextRoundTextValue = curValue;
                NextRoundText.text = Mathf.Floor(curValue).ToString() + "回合后";
            }, startValue, endValue, 1);
        }
    }

    /// <summary>
    /// Set at once without a tween; for example, 3 and 5 show as 3/5.
    /// </summary>
    public void UpdateSpendText(int curSpend, int maxSpend)
    {
        SpendText.text = curSpend.ToString() + "/" + maxSpend.ToString();
    }

    /// <summary>
    /// Slider counterpart of the text counters: the raw float is assigned without flooring, and a
    /// restarted tween begins at curBuildSliderValue rather than startValue.
    /// </summary>
    public void UpdateBuildSlider(float startValue, float endValue)
    {
        if (BuildSliderTweener != null && BuildSliderTweener.IsPlaying())
        {
            BuildSliderTweener.Kill();
            BuildSliderTweener = DOTween.To(
            (float curValue) =>
            {
                curBuildSliderValue = curValue;
                BuildSlider.value = curValue;
            }, curBuildSliderValue, endValue, 1);
        }
        else
        {
            BuildSliderTweener = DOTween.To(
                (float curValue) =>
            {
                curBuildSliderValue = curValue;
                BuildSlider.value = curValue;
            }, startValue, endValue, 1);
        }
    }

    /// <summary>
    /// FloodSlider, DrownSlider and HeresySlider follow the same rule as BuildSlider. Each has its
    /// own tweener and last-value field, so all three can animate at once without killing one
    /// another.
    /// </summary>
    public void UpdateFloodSlider(float startValue, float endValue)
    {
        if (FloodSliderTweener != null && FloodSliderTweener.IsPlaying())
        {
            FloodSliderTweener.Kill();
            FloodSliderTweener = DOTween.To(
            (float curValue) =>
            {
                curFloodSliderValue = curValue;
                FloodSlider.value = curValue;
            }, curFloodSliderValue, endValue, 1);
        }
        else
        {
            FloodSliderTweener = DOTween.To(
                (float curValue) =>
            {
                curFloodSliderValue = curValue;
                FloodSlider.value = curValue;
            }, startValue, endValue, 1);
        }
    }

    public void UpdateDrownSlider(float startValue, float endValue)
    {
        if (DrownSliderTweener != null && DrownSliderTweener.IsPlaying())
        {
            DrownSliderTweener.Kill();
            DrownSliderTweener = DOTween.To(
            (float curValue) =>
            {
                curDrownSliderValue = curValue;
                DrownSlider.value = curValue;
            }, curDrownSliderValue, endValue, 1);
        }
        else
        {
            DrownSliderTweener = DOTween.To(
                (float curValue) =>
            {
                curDrownSliderValue = curValue;
                DrownSlider.value = curValue;
            }, startValue, endValue, 1);
        }
    }

    public void UpdateHeresySlider(float startValue, float endValue)
    {
        if (HeresySliderTweener != null && HeresySliderTweener.IsPlaying())
        {
            HeresySliderTweener.Kill();
            HeresySliderTweener = DOTween.To(
            (float curValue) =>
            {
                curHeresySliderValue = curValue;
                HeresySlider.value = curValue;
            }, curHeresySliderValue, endValue, 1);
        }
        else
        {
            HeresySliderTweener = DOTween.To(
                (float curValue) =>
            {
                curHeresySliderValue = curValue;
                HeresySlider.value = curValue;
            }, startValue, endValue, 1);
        }
    }

    /// <summary>
    /// Called together with UpdateHeresySlider when Heresy changes; separate tweeners let the
    /// number and the bar animate side by side.
    /// </summary>
    public void UpdateHeresyText(int startValue, int endValue)
    {
        if (HeresyTextTweener != null && HeresyTextTweener.IsPlaying())
        {
            HeresyTextTweener.Kill();
            HeresyTextTweener = DOTween.To(
            (float curValue) =>
            {
                curHeresyTextValue = curValue;
                HeresyText.text = Mathf.Floor(curValue).ToString();
            }, curHeresyTextValue, endValue, 1);
        }
        else
        {
            HeresyTextTweener = DOTween.To(
                (float curValue) =>
            {
                curHeresyTextValue = curValue;
                HeresyText.text = Mathf.Floor(curValue).ToString();
            }, startValue, endValue, 1);
        }
    }

    /// <summary>
    /// Converts three heights into slider values by dividing each by the larger of the build and
    /// flood heights plus a margin of 2, so for positive heights no bar reaches 1. Example:
    /// curFloor 10, curFlood 6 and NextFloodHeight 3 give a drown height of min(6, 4) = 4, a build
    /// of 10 - 6 + 4 = 8 and a flood of 4 + 3 = 7. Build is larger, so the divisor is 10 and the
    /// sliders head to 0.8, 0.7 and 0.4.
    /// </summary>
    public void CalFlood(int curFloor, int curFlood)
    {
        int division = 2;

        // The drown height is curFlood capped at 4, which makes curBuild equal curFloor minus only
        // the part of curFlood above 4.
        float curBuildHeight = Mathf.Min(curFlood, 4);
        float curBuild = curFloor - curFlood + curBuildHeight;
        float curFloodHeight = curBuildHeight + NextFloodHeight;

        if (curBuild > curFloodHeight)
        {
            // The current slider value is passed as the start, but a tween that is still running
            // continues from its recorded value instead.
            UpdateBuildSlider(BuildSlider.value, curBuild / (curBuild + division));
            UpdateFloodSlider(FloodSlider.value, curFloodHeight / (curBuild + division));
            UpdateDrownSlider(DrownSlider.value, curBuildHeight / (curBuild + division));
        }
        else
        {
            UpdateBuildSlider(BuildSlider.value, curBuild / (curFloodHeight + division));
            UpdateFloodSlider(FloodSlider.value, curFloodHeight / (curFloodHeight + division));
            UpdateDrownSlider(DrownSlider.value, curBuildHeight / (curFloodHeight + division));
        }
    }

    public void SetMask(bool enable)
    {
        // Shows or hides the Mask child found in Awake, which starts hidden.
        CanvasMask.SetActive(enable);
    }
}

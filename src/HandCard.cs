/*
 * Drives one card shown in the hand. Hovering enlarges it and draws it on top; leaving restores
 * its size and draw order. A left click plays it only if current spend covers its real cost. Index
 * must match the card's position in HandCards.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 手上的牌组的脚本
/// </summary>
public class HandCard : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler,IPointerClickHandler
{
    private RectTransform rect;//手牌的矩形框
    private Vector2 targetScale;//目标比例
    public int Index;//当前位置的牌是第几张牌
    private int oldIndex;//原来的序号
    private bool BeClicked = false;//是否被触发

    void Awake()
    {
        rect = GetComponent<RectTransform>();
        targetScale = Vector2.one * 0.1f;
    }
    void Update()
    {
        // Closes a quarter of the remaining gap each frame, so it eases toward the target at a
        // speed tied to frame rate.
        rect.localScale = new Vector2(Mathf.Lerp(rect.localScale.x, targetScale.x, 0.25f), Mathf.Lerp(rect.localScale.y, targetScale.y, 0.25f));
    }

    /// <summary>
    /// 点击触发
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        // Once a play has started, further clicks and hovers on this card are ignored.
        if (BeClicked) return;
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            Click();
        }
    }
    /// <summary>
    /// 停留触发
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (BeClicked) return;
        targetScale = new Vector2(0.15f, 0.15f);
        // Remembers the sibling slot so the exit handler can put the card back; being the last
        // sibling draws it above its neighbours.
        oldIndex = transform.GetSiblingIndex();
        transform.SetAsLastSibling();
    }
    /// <summary>
    /// 退回触发
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        targetScale = Vector2.one * 0.1f;
        transform.SetSiblingIndex(oldIndex);
    }
    /// <summary>
    /// 点击
    /// </summary>
    public void Click()
    {
        BeClicked = true;//防止奇怪的点击情况
        CardBase card = GameController.Instance.HandCards[Index];
        // Example: real cost 3 with current spend 2 fails and reopens clicking. The cost is paid
        // before the play, so the card's effect already sees the reduced spend.
        if (card.GetRealSpend() <= GameController.Instance.CurSpend)//如果有足够点数进行游戏
        {
            Skill.ChangeSpend(-card.GetRealSpend());//减去相应点数
            GameController.Instance.PlayHandCard(Index);
        }
        else
        {
            BeClicked = false;//开放点击
        }
    }
}

/*
 * Shows an enlarged copy of one card inside this canvas, and the close button destroys the whole
 * canvas. The copy is parented under the canvas, so closing removes it too.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 将卡牌放大
/// </summary>
public class CardDetailCanvas : MonoBehaviour
{
    public Button CloseBtn;
    public GameObject CardPos;
    void Awake()
    {
        CloseBtn = transform.Find("Close").GetComponent<Button>();
        CardPos = transform.Find("CardPos").gameObject;
        CloseBtn.onClick.AddListener(Close);
    }
    /// <summary>
    /// 通过复制来展示卡牌
    /// </summary>
    public void Show(int card_id)
    {
        GameObject card = ObjectPool.Instance.LoadCardFace(card_id);
        // Turns off the copy's right-click handler, so clicking the enlarged card does not open
        // yet another canvas.
        card.GetComponent<CardDetailShow>().enabled = false;
        card.transform.parent = CardPos.transform;
        card.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
        card.transform.localScale = Vector3.one * 0.4f;
    }
    /// <summary>
    /// 关闭
    /// </summary>
    public void Close()
    {
        Destroy(this.gameObject);
    }
}

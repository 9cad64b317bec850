/*
 * Lists cards in a scroll view. Show adds a card face under the viewport content for each given
 * card, in list order. Close destroys the canvas together with those faces.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 检查DiscardCanvas的卡组
/// </summary>
public class PileCanvasController : MonoBehaviour
{
    public GameObject Content;
    public Button CloseBtn;

    void Awake()
    {
        Content = transform.Find("CardView/Viewport/Content").gameObject;
        CloseBtn = transform.Find("Close").GetComponent<Button>();
        CloseBtn.onClick.AddListener(Close);
    }
    public void Show(List<CardBase> cards)
    {
        foreach (CardBase card in cards)
        {
            // Faces are loaded by id, so the listed cards themselves are not moved.
            GameObject go = ObjectPool.Instance.LoadCardFace(card.card_id).gameObject;
            go.transform.parent = Content.transform;
        }
    }


    public void Close()
    {
        Destroy(this.gameObject);
    }

}

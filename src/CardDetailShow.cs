/*
 * On a right click, creates a detail canvas from the GUI/CardDetailCanvas resource and asks it to
 * show the card whose id is stored in card_id.
 */
using UnityEngine;
using UnityEngine.EventSystems;
/// <summary>
/// 是否右键点击，目的是显示牌貌
/// </summary>
public class CardDetailShow : MonoBehaviour, IPointerClickHandler//是否右键点击，显示牌貌
{
    public int card_id;
    /// <summary>
    /// 右键点击
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Right)
        {
            GameObject go = Instantiate(Resources.Load<GameObject>("GUI/CardDetailCanvas"));
            go.GetComponent<CardDetailCanvas>().Show(card_id);
        }
    }
}

/*
 * Shows a given string in the assigned UI Text component.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIRankingWinSlot : MonoBehaviour
{
    public Text m_Text;
    public void Load(string text)
    {
        m_Text.text = text;
    }
}

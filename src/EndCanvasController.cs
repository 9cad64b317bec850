/*
 * Lets a click anywhere on the Mask child restart the game by reloading the currently active scene
 * by its name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// 出哪个结局
/// </summary>
public class EndCanvasController : MonoBehaviour
{
    public Button ClickBtn;
    private void Awake()
    {
        ClickBtn= transform.Find("Mask").GetComponent<Button>();
        //重开
        ClickBtn.onClick.AddListener(() =>
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        });
    }
}

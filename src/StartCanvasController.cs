/*
 * Hides the play canvas at load. On a click of its Mask child, it shows the play canvas,
 * initialises GameController and hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartCanvasController : MonoBehaviour
{
    public Button ClickBtn;
    public GameObject PlayCanvas;

    void Awake()
    {
        // GameObject.Find only returns active objects, so PlayCanvas must start active in the
        // scene.
        PlayCanvas = GameObject.Find("PlayCanvas");
        PlayCanvas.SetActive(false);

        ClickBtn = transform.Find("Mask").GetComponent<Button>();

        ClickBtn.onClick.AddListener(
            () =>
            {
                PlayCanvas.SetActive(true);
                GameController.Instance.Init();
                gameObject.SetActive(false);
            }
        );
    }

}

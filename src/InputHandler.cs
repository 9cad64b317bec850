/*
 * Receives scroll and drag input as Input System callback contexts. It keeps the latest value of
 * each in a public field and rebroadcasts it through the Scroll and Drag events. The one surviving
 * instance is reached through Instance and outlives scene loads.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class InputHandler : MonoBehaviour
{
    // Signleton
    private static InputHandler instance;
    public static InputHandler Instance => instance;
    private InputHandler() { }

    public float ScrollDelta;
    public Vector2 DragDelta;

    public delegate void DelegateScroll(float delta);
    public delegate void DelegateDrag(Vector2 delta);

    public event DelegateScroll Scroll;
    public event DelegateDrag Drag;

    void Awake()
    {
        // The first instance keeps itself and moves to the scene root, which DontDestroyOnLoad
        // requires; any later instance destroys its whole GameObject.
        if (!instance)
        {
            instance = this;
            transform.parent = null;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void LateUpdate()
    {
    }

    public void ScrollHandler(InputAction.CallbackContext callbackContext)
    {
        ScrollDelta = callbackContext.ReadValue<float>();
        Scroll?.Invoke(ScrollDelta);
    }

    public void DragHandler(InputAction.CallbackContext callbackContext)
    {
        DragDelta = callbackContext.ReadValue<Vector2>();
        Drag?.Invoke(DragDelta);
    }

    public struct boolInput
    {
        public bool down;
        public bool hold;
        public bool up;
    }
}

// Stand-in for Unity's UI and input packages: Text, Slider (0..1), Button with its onClick event,
// UnityEvent, the pointer-event interfaces with PointerEventData, and the input system's
// CallbackContext carrying one value. Nothing renders; the host reads and clicks them.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Slider : MonoBehaviour
    {
        float current;
        public float value
        {
            get => current;
            set => current = Mathf.Clamp(value, 0f, 1f);
        }
    }

    public class Button : MonoBehaviour
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent
    {
        [NonSerialized] readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke()
        {
            foreach (var call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public enum InputButton { Left, Right }
        public InputButton button;
    }

    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        public struct CallbackContext
        {
            readonly object current;
            /// <summary>The host makes one with the control's value, as the input system would.</summary>
            public CallbackContext(object value) { current = value; }
            public T ReadValue<T>() where T : struct => (T)current;
        }
    }
}

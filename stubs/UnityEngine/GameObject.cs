// Stand-in for Unity's GameObject, Transform and RectTransform: the hierarchy, Find by name and by
// path, sibling order, activation, and positions (a child's position is its parent's plus its local
// position; rotation and scale do not carry down). Written from the game's calls; not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, inScene, keptOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.Register(this);
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            Attach(new Transform());
            if (!asset) Engine.Register(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal void Attach(Component c)
        {
            c.gameObject = this;
            if (c is Transform t)
            {
                if (transform != null)
                {
                    t.CopyFrom(transform);
                    components[components.IndexOf(transform)] = t;
                }
                else components.Add(t);
                transform = t;
            }
            else components.Add(c);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Adding RectTransform replaces the Transform; other components wake at once when active.</summary>
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) && transform is RectTransform) return transform;
            var c = (Component)Serializer.Create(type);
            Attach(c);
            Engine.Wake(c);
            return c;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this);
        }

        /// <summary>The first active scene object with that name, in creation order.</summary>
        public static GameObject Find(string name) =>
            Engine.SceneObjects.FirstOrDefault(g => g && g.activeInHierarchy && g.name == name);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        Vector3 euler;

        internal void CopyFrom(Transform other)
        {
            parentTransform = other.parentTransform;
            if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(other)] = this;
            children.AddRange(other.children);
            foreach (var child in children) child.parentTransform = this;
            localPosition = other.localPosition;
            localScale = other.localScale;
            euler = other.euler;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                if (parentTransform == value) return;
                Vector3 world = position;
                bool wasActive = gameObject.activeInHierarchy;
                Transform old = parentTransform;
                old?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
                if (old != null) Engine.SendMessage(old.gameObject, "OnTransformChildrenChanged");
                if (value != null) Engine.SendMessage(value.gameObject, "OnTransformChildrenChanged");
                if (wasActive != gameObject.activeInHierarchy) Engine.ActivationChanged(gameObject);
            }
        }

        internal void Adopt(Transform child)
        {
            children.Add(child);
            child.parentTransform = this;
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Reported in 0..360, as Unity does, whatever was set.</summary>
        public Vector3 eulerAngles
        {
            get => new Vector3(Mathf.Repeat(euler.x, 360), Mathf.Repeat(euler.y, 360), Mathf.Repeat(euler.z, 360));
            set => euler = value;
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>A name or a path of names ("A/B") among the children.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        /// <summary>
        /// A root transform always reports index 0 here and SetSiblingIndex ignores it, unlike
        /// Unity, where root objects keep an order among the scene's roots that both calls read and
        /// change.
        /// </summary>
        public int GetSiblingIndex() => parentTransform == null ? 0 : parentTransform.children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            var list = parentTransform.children;
            list.Remove(this);
            list.Insert(Mathf.Clamp(index, 0, list.Count), this);
        }

        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
    }

    public sealed class RectTransform : Transform
    {
        /// <summary>The x and y of the local position.</summary>
        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }
}

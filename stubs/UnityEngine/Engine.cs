// Stand-in for the Unity player loop, which the console host drives: the scene's objects, their
// messages by name (Awake, OnEnable, Start before the first Update, Update, LateUpdate, OnDisable)
// while active, coroutines, Destroy at the end of the frame, scene loads through builders that the
// host registers, trigger enter/exit between colliders, and clicks and pointer events from the
// host. An exception thrown from a message or a click is logged and the game goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> SceneObjects = new List<GameObject>();
        /// <summary>The scene's objects in creation order, for the host to read.</summary>
        public static IReadOnlyList<GameObject> Objects => SceneObjects;
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static string pendingScene;
        internal static string ActiveScene = "";

        /// <summary>The host registers how a scene is built; loading it runs the builder.</summary>
        public static void RegisterScene(string name, Action builder) => sceneBuilders[name] = builder;

        /// <summary>Destroys every scene object not kept on load, builds the scene, then wakes the new objects in creation order.</summary>
        public static void LoadScene(string name)
        {
            foreach (var go in SceneObjects.Where(g => !g.keptOnLoad && g.transform.parent == null).ToList()) DestroyNow(go);
            ActiveScene = name;
            int first = SceneObjects.Count;
            building = true;
            try { sceneBuilders[name](); }
            finally { building = false; }
            foreach (var go in SceneObjects.Skip(first).ToList())
                foreach (var c in go.components.ToList()) Wake(c);
        }

        internal static void QueueSceneLoad(string name) => pendingScene = name;

        /// <summary>One frame: time, triggers, pending Starts, Updates, coroutines, tweens, LateUpdates, destroys and scene loads.</summary>
        public static void Frame(float deltaTime = 1f / 60)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            CheckTriggers();
            RunStarts();
            foreach (var mb in Behaviours()) Send(mb, "Update");
            StepCoroutines();
            DG.Tweening.DOTween.Step(deltaTime);
            foreach (var mb in Behaviours()) Send(mb, "LateUpdate");
            EndOfFrame();
        }

        /// <summary>Presses a button as a click would; an inactive or disabled one is not on screen and is refused.</summary>
        public static bool Click(Button button)
        {
            // No interactable check is made here, unlike Unity's Button, which ignores presses
            // while it is not interactable.
            if (!button || !button.enabled || !button.gameObject.activeInHierarchy) return false;
            Guard(() => button.onClick.Invoke());
            return true;
        }

        /// <summary>Delivers a pointer event to every enabled handler on an active object, as the event system does.</summary>
        public static bool Pointer<T>(GameObject target, Action<T> call)
        {
            if (!target || !target.activeInHierarchy) return false;
            var handlers = target.components.OfType<T>().Where(h => !(h is Behaviour b) || b.enabled).ToList();
            foreach (var h in handlers) Guard(() => call(h));
            return handlers.Count > 0;
        }

        /// <summary>Clears everything, kept objects and loaded assets included (between tests).</summary>
        public static void Reset()
        {
            foreach (var go in SceneObjects.Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
            SceneObjects.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            touching.Clear();
            pendingScene = null;
            Time.time = 0;
            Input.held.Clear();
            DG.Tweening.DOTween.KillAll();
            Resources.Clear();
        }

        internal static void Register(GameObject go)
        {
            go.inScene = true;
            SceneObjects.Add(go);
        }

        static IEnumerable<GameObject> Tree(GameObject go) =>
            new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        static List<MonoBehaviour> Behaviours() =>
            SceneObjects.Where(g => g && g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        internal static void Wake(Component c)
        {
            if (building || !(c is MonoBehaviour mb) || !c.gameObject.inScene || !c.gameObject.activeInHierarchy) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake", true);
            }
            if (mb && mb.enabled && !mb.onEnableSent && mb.gameObject.activeInHierarchy)
            {
                mb.onEnableSent = true;
                Send(mb, "OnEnable", true);
            }
        }

        internal static void ActivationChanged(GameObject root)
        {
            if (building) return;
            foreach (var go in Tree(root))
                foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (go.activeInHierarchy) Wake(mb);
                    else Disable(mb);
                }
        }

        internal static void RefreshEnabled(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || !mb.awoken) return;
            if (mb.enabled) Wake(mb);
            else Disable(mb);
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.onEnableSent) return;
            mb.onEnableSent = false;
            Send(mb, "OnDisable", true);
        }

        internal static void SendMessage(GameObject go, string message)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (mb.awoken && mb.enabled) Send(mb, message, true);
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var pending = Behaviours().Where(mb => mb.awoken && !mb.started && mb.enabled).ToList();
                if (pending.Count == 0) return;
                foreach (var mb in pending)
                {
                    if (!mb || mb.started) continue;
                    mb.started = true;
                    Send(mb, "Start", true);
                }
            }
        }

        /// <summary>Calls a message by name, private or inherited, while the object lives, is active and enabled.</summary>
        static void Send(MonoBehaviour mb, string message, bool lifecycle = false, params object[] args)
        {
            if (!mb || !mb.gameObject.activeInHierarchy || (!lifecycle && (!mb.enabled || !mb.started))) return;
            var method = FindMethod(mb.GetType(), message);
            if (method == null || method.GetParameters().Length != args.Length) return;
            Guard(() => method.Invoke(mb, args));
        }

        static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
            return methods[(type, name)] = found;
        }

        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.LogException(e);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            Advance(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            Guard(() =>
            {
                while (co.stack.Count > 0)
                {
                    var top = co.stack.Peek();
                    if (!top.MoveNext()) { co.stack.Pop(); continue; }
                    if (top.Current is IEnumerator inner) { co.stack.Push(inner); continue; }
                    co.resumeAt = top.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time;
                    return;
                }
                co.done = true;
            });
            if (co.stack.Count == 0) co.done = true;
        }

        static void StepCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) co.done = true;
                else if (Time.time >= co.resumeAt - 1e-5f) Advance(co);
            }
            coroutines.RemoveAll(co => co.done);
        }

        /// <summary>Each collider is a box of its transform's scale around its position.</summary>
        static void CheckTriggers()
        {
            var colliders = SceneObjects.Where(g => g && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            // Here any two enabled colliders whose boxes overlap raise trigger messages. Unity
            // sends them only when one collider is a trigger and one of the two objects has a
            // Rigidbody, and it tests each collider's own shape.
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Overlap(colliders[i].transform, colliders[j].transform)) now.Add((colliders[i], colliders[j]));
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToList()) Trigger(pair, "OnTriggerEnter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList()) Trigger(pair, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static bool Overlap(Transform a, Transform b)
        {
            Vector3 d = a.position - b.position, s = (a.localScale + b.localScale) * 0.5f;
            return Mathf.Abs(d.x) < s.x && Mathf.Abs(d.y) < s.y && Mathf.Abs(d.z) < s.z;
        }

        static void Trigger((Collider a, Collider b) pair, string message)
        {
            // Disabled behaviours and ones that have not started get no trigger message here,
            // whereas Unity also sends trigger events to disabled MonoBehaviours.
            foreach (var mb in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(mb, message, false, pair.b);
            if (!pair.b) return;
            foreach (var mb in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(mb, message, false, pair.a);
        }

        internal static void QueueDestroy(Object obj) => destroyQueue.Add(obj);

        static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                var batch = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (var obj in batch.Where(o => o)) DestroyNow(obj);
            }
            if (pendingScene == null) return;
            string scene = pendingScene;
            pendingScene = null;
            LoadScene(scene);
        }

        static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (var g in Tree(go).Reverse().ToList())
                {
                    foreach (var c in g.components.ToList()) DestroyNow(c);
                    g.destroyed = true;
                    SceneObjects.Remove(g);
                }
                var parent = go.transform.parent;
                if (parent != null)
                {
                    parent.children.Remove(go.transform);
                    SendMessage(parent.gameObject, "OnTransformChildrenChanged");
                }
                return;
            }
            // Only OnDisable reaches a destroyed behaviour here, whereas Unity also sends
            // OnDestroy to a behaviour that has awoken.
            if (obj is MonoBehaviour mb) Disable(mb);
            if (obj is Component c2 && !(obj is Transform)) c2.gameObject.components.Remove(c2);
            obj.destroyed = true;
        }

        internal static Object Instantiate(Object original, Transform parent)
        {
            if (original is ScriptableObject)
            {
                var copy = Serializer.Create(original.GetType());
                Serializer.CopyFields(original, copy, new Dictionary<Object, Object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var clone = CloneTree(source, map);
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
                Serializer.CopyFields(pair.Key, pair.Value, map);
            clone.name = source.name + "(Clone)";
            if (parent != null)
            {
                Vector3 local = clone.transform.localPosition;
                clone.transform.parent = parent;
                clone.transform.localPosition = local;
            }
            foreach (var go in Tree(clone).ToList())
                foreach (var c in go.components.ToList()) Wake(c);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { active = source.active };
            if (source.transform is RectTransform) go.Attach(new RectTransform());
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.eulerAngles = source.transform.eulerAngles;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)Serializer.Create(c.GetType());
                if (c is Behaviour b) ((Behaviour)copy).enabled = b.enabled;
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children)
            {
                var childCopy = CloneTree(child.gameObject, map);
                go.transform.Adopt(childCopy.transform);
            }
            return go;
        }
    }
}

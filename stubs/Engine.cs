// Stands in for the Unity engine: the scene graph (Object, GameObject, Component, Transform),
// the MonoBehaviour lifecycle and coroutines, run frame by frame by the Host below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static T Instantiate<T>(T original) where T : Object => Host.Clone(original, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Host.Clone(original, parent, null);
        /// <summary>
        /// The rotation argument is ignored in this stub, so the clone keeps the original's
        /// rotation. Unity applies the given rotation. The same holds for the overload below.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Host.Clone(original, null, position);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => Host.Clone(original, parent, position);

        public static void Destroy(Object o) { if (o) Host.destroyQueue.Add(o); }
        /// <summary>
        /// The delay is ignored in this stub: the object joins the same end-of-frame queue as a
        /// plain Destroy. Unity waits the given number of seconds before destroying it.
        /// </summary>
        public static void Destroy(Object o, float t) => Destroy(o);
        public static void DestroyImmediate(Object o) { if (o) Host.DestroyNow(o); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        internal bool activeSelfValue = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, components.Contains(typeof(RectTransform)))
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            transform = rect ? new RectTransform() : new Transform();
            transform.go = this;
            components.Add(transform);
            Host.objects.Add(this);
        }
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool CompareTag(string t) => tag == t;

        public void SetActive(bool value)
        {
            if (value == activeSelfValue) return;
            bool wasActive = activeInHierarchy;
            activeSelfValue = value;
            if (activeInHierarchy != wasActive) Host.ActiveChanged(this, activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) || type == typeof(Transform)) return transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            Host.Added(c);
            return c;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive);
            return list.ToArray();
        }
        static void Collect<T>(GameObject g, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !g.activeInHierarchy) return;
            list.AddRange(g.components.OfType<T>());
            foreach (var child in g.transform.children.ToList()) Collect(child.gameObject, list, includeInactive);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                var parts = name.Trim('/').Split('/');
                foreach (var root in Host.Live().Where(g => g.name == parts[0] && g.activeInHierarchy))
                {
                    var t = root.transform.Find(string.Join("/", parts.Skip(1)));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Host.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        /// <summary>
        /// A tag that has no object gives an empty array here, with no check that the tag is
        /// defined. Unity throws for a tag that is not defined in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started, enabledCalled;
        internal long order = Host.NextOrder();
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string t) => go.tag == t;
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        bool enabledValue = true;
        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (value == enabledValue) return;
                enabledValue = value;
                if (go.activeInHierarchy) Host.EnabledChanged(this, value);
            }
        }
        public bool isActiveAndEnabled => enabledValue && go.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            coroutines.Add(c);
            c.Step();
            return c;
        }
        public Coroutine StartCoroutine(string methodName)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
        public void StopCoroutine(IEnumerator routine) { foreach (var c in coroutines.Where(c => c.root == routine)) c.done = true; }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopCoroutine(string methodName) { foreach (var c in coroutines.Where(c => c.root.GetType().Name.Contains("<" + methodName + ">"))) c.done = true; }
        public void StopAllCoroutines() { foreach (var c in coroutines) c.done = true; }
        public static void print(object message) => Debug.Log(message);
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        float resumeAt;
        Coroutine waitingFor;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            stack.Push(routine);
        }

        internal bool Ready => !done && Time.time >= resumeAt && (waitingFor == null || waitingFor.done);

        // Runs the routine up to its next yield.
        internal void Step()
        {
            waitingFor = null;
            while (stack.Count > 0)
            {
                if (!owner || !owner.gameObject.activeInHierarchy) { done = true; return; }
                var top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: resumeAt = Time.time + w.seconds; return;
                    case Coroutine c: waitingFor = c; return;
                    case IEnumerator nested: stack.Push(nested); continue;
                    default: return;
                }
            }
            done = true;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentValue;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// Rotation is a plain field in this stub, with no link to localRotation or to the parent,
        /// and positions never use it. In Unity, rotation and localRotation stay in step through
        /// the hierarchy.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent { get => parentValue; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public bool IsChildOf(Transform p) => this == p || (parentValue != null && parentValue.IsChildOf(p));
        public Transform root => parentValue == null ? this : parentValue.root;
        public Vector3 position
        {
            // World position here is the parent's position plus localPosition. For example, a
            // parent at (1,0,0) with scale 2 and a child at local (1,0,0) gives (2,0,0). Unity
            // applies the parent's rotation and scale, which would give (3,0,0).
            get => parentValue == null ? localPosition : parentValue.position + localPosition;
            set => localPosition = parentValue == null ? value : value - parentValue.position;
        }
        public Vector3 lossyScale => parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale);

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            var world = position;
            bool wasActive = go.activeInHierarchy;
            parentValue?.children.Remove(this);
            parentValue = p;
            p?.children.Add(this);
            if (worldPositionStays) position = world;
            if (go.activeInHierarchy != wasActive) Host.ActiveChanged(go, !wasActive);
        }
        public int GetSiblingIndex() => parentValue == null ? 0 : parentValue.children.IndexOf(this);
        public void SetSiblingIndex(int index) { if (parentValue == null) return; parentValue.children.Remove(this); parentValue.children.Insert(Math.Min(index, parentValue.children.Count), this); }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 anchoredPosition;
        public Vector2 offsetMin, offsetMax;
        public Vector2 anchorMin, anchorMax, pivot = new Vector2(0.5f, 0.5f);
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
    }

    // The host's side of the stand-in: it loads the scene, runs frames and delivers the player's input.
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> prefabs = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Exception> errors = new List<Exception>();
        static long orderCounter;
        static Action sceneLoader;
        internal static bool reloadPending, loading;

        public static float DeltaTime = 1f / 30f;
        public static bool QuitRequested;
        public static Texture2D Cursor;
        public static GameObject Selected;
        public static readonly List<string> OpenedURLs = new List<string>();
        public static readonly List<GameObject> PointerOver = new List<GameObject>();
        public static int FrameCount { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static long NextOrder() => ++orderCounter;
        internal static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed);

        // Starts the program as a fresh process would: prefs read from disk, the scene built by the loader.
        public static void Boot(Action loader)
        {
            sceneLoader = loader;
            PlayerPrefs.Reload();
            Time.time = 0;
            QuitRequested = false;
            Cursor = null;
            OpenedURLs.Clear();
            Input.Reset();
            LoadScene();
        }

        internal static void LoadScene()
        {
            foreach (var g in objects.ToList()) g.destroyed = true;
            objects.Clear();
            prefabs.Clear();
            destroyQueue.Clear();
            PointerOver.Clear();
            reloadPending = false;
            // As in Unity, every object of the scene is deserialized before the first Awake.
            loading = true;
            try { Guard(sceneLoader); }
            finally { loading = false; }
            foreach (var g in objects.ToList()) foreach (var b in g.components.OfType<Behaviour>().ToList()) if (g.activeInHierarchy) Wake(b);
            ThrowErrors();
        }

        // Takes an object out of the scene to serve as a prefab: it is only seen through Instantiate and, as a loaded asset, FindObjectsOfTypeAll.
        public static GameObject MakePrefab(GameObject g)
        {
            foreach (var t in g.GetComponentsInChildren<Transform>(true)) { t.gameObject.isPrefab = true; objects.Remove(t.gameObject); prefabs.Add(t.gameObject); }
            return g;
        }

        // One frame: pending Starts, Update, coroutines, OnGUI, then destroys and a scene load at its end.
        public static void Frame()
        {
            Time.deltaTime = DeltaTime;
            Time.time += DeltaTime;
            FrameCount++;
            RunStarts();
            foreach (var c in Behaviours()) if (c.started) Call(c, "Update");
            // Coroutines step only for behaviours that are active and enabled, so setting enabled
            // to false pauses them here. In Unity, a coroutine keeps running after its
            // MonoBehaviour is disabled and stops only when the object is deactivated or
            // destroyed.
            foreach (var mb in Behaviours().OfType<MonoBehaviour>())
                foreach (var co in mb.coroutines.ToList()) if (co.Ready) Guard(co.Step);
            foreach (var mb in Behaviours().OfType<MonoBehaviour>()) mb.coroutines.RemoveAll(c => c.done);
            // OnGUI runs exactly once per frame here, after coroutines, with no event. Unity calls
            // OnGUI several times per frame, at least once for layout and once for repaint.
            foreach (var c in Behaviours()) if (c.started) Call(c, "OnGUI");
            Input.EndFrame();
            EndFrame();
            ThrowErrors();
        }

        public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }
        public static void RunSeconds(float seconds) { float end = Time.time + seconds; while (Time.time < end) Frame(); }

        // The player's gestures.
        public static void Click(Component c) => Click(c.gameObject);
        public static void Click(GameObject g)
        {
            var b = g.GetComponent<UI.Button>();
            if (!g.activeInHierarchy) throw new InvalidOperationException(g.name + " is not shown");
            Pointer(g, "OnPointerDown");
            if (b != null && b.enabled && b.interactable) Guard(b.onClick.Invoke);
            AfterGesture();
        }
        // Sends a mouse message (OnMouseDown, OnMouseOver, OnMouseExit) to the object's scripts.
        public static void Mouse(GameObject g, string message)
        {
            foreach (var c in g.components.OfType<Behaviour>().ToList()) if (c.isActiveAndEnabled) Call(c, message);
            AfterGesture();
        }
        // Delivers OnPointerEnter, OnPointerExit or OnPointerDown to the object's handlers.
        public static void Pointer(GameObject g, string handler)
        {
            var data = new EventSystems.PointerEventData(EventSystems.EventSystem.current) { position = Input.mousePosition };
            if (handler == "OnPointerEnter") PointerOver.Add(g);
            if (handler == "OnPointerExit") PointerOver.Remove(g);
            foreach (var c in g.components.OfType<Behaviour>().ToList())
            {
                if (!c.isActiveAndEnabled) continue;
                if (handler == "OnPointerEnter" && c is EventSystems.IPointerEnterHandler e) Guard(() => e.OnPointerEnter(data));
                if (handler == "OnPointerExit" && c is EventSystems.IPointerExitHandler x) Guard(() => x.OnPointerExit(data));
                if (handler == "OnPointerDown" && c is EventSystems.IPointerDownHandler d) Guard(() => d.OnPointerDown(data));
            }
            AfterGesture();
        }
        // The gesture's frame ends, and the next one runs: what it made starts there.
        static void AfterGesture()
        {
            EndFrame();
            ThrowErrors();
            Frame();
        }
        public static void PressKey(string key) => Input.keysDown.Add(key.ToLowerInvariant());
        public static void HoldButton(string name, bool held) { if (held) Input.buttonsHeld.Add(name); else Input.buttonsHeld.Remove(name); }

        static IEnumerable<Behaviour> Behaviours() =>
            Live().ToList().SelectMany(g => g.components.OfType<Behaviour>().ToList()).Where(c => !c.destroyed && c.isActiveAndEnabled).OrderBy(c => c.order).ToList();

        static void RunStarts()
        {
            List<Behaviour> pending;
            while ((pending = Behaviours().Where(c => !c.started).ToList()).Count > 0)
                foreach (var c in pending)
                {
                    if (c.started || !c.isActiveAndEnabled) continue;
                    c.started = true;
                    if (Call(c, "Start") is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
                }
        }

        static void EndFrame()
        {
            while (destroyQueue.Count > 0)
            {
                var list = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            if (reloadPending) LoadScene();
        }

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform) DestroyNow(child.gameObject);
                foreach (var c in g.components.ToList()) DestroyNow(c);
                g.transform.parent?.children.Remove(g.transform);
                g.destroyed = true;
                objects.Remove(g);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.enabledCalled && b.go.activeInHierarchy) Call(b, "OnDisable");
                if (c is Behaviour b2 && b2.awoken) Call(b2, "OnDestroy");
                c.destroyed = true;
                if (!(c is Transform)) c.go.components.Remove(c);
            }
            else o.destroyed = true;
        }

        internal static void Added(Component c)
        {
            if (c is Behaviour b && c.go.activeInHierarchy && !loading && !c.go.isPrefab) Wake(b);
        }

        static void Wake(Behaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabled && !b.enabledCalled && !b.destroyed) { b.enabledCalled = true; Call(b, "OnEnable"); }
        }

        internal static void ActiveChanged(GameObject g, bool active)
        {
            if (loading || g.isPrefab) return;
            foreach (var b in g.GetComponentsInChildren<Behaviour>(true).ToList())
            {
                if (active && b.go.activeInHierarchy) Wake(b);
                else if (!active && b.enabledCalled) { b.enabledCalled = false; Call(b, "OnDisable"); }
            }
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            if (enabled) Wake(b);
            else if (b.enabledCalled) { b.enabledCalled = false; Call(b, "OnDisable"); }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static object Call(Component c, string message)
        {
            var key = (c.GetType(), message);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = c.GetType(); t != null && m == null; t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = m;
            }
            if (m == null) return null;
            object result = null;
            Guard(() => result = m.Invoke(c, null));
            return result;
        }

        // As Unity does, an exception in one script is logged and the others go on; the host rethrows it
        // once the frame or the gesture is over.
        internal static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
                Console.Error.WriteLine(e);
                errors.Add(e);
            }
        }

        static void ThrowErrors()
        {
            if (errors.Count == 0) return;
            var list = errors.ToList();
            errors.Clear();
            if (list.Count == 1) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(list[0]).Throw();
            throw new AggregateException(list);
        }

        internal static void RequestQuit() => QuitRequested = true;
        internal static void RequestReload() => reloadPending = true;

        // Object.Instantiate: the whole hierarchy, components with their field values, references
        // inside the original repointed to their clones.
        internal static T Clone<T>(T original, Transform parent, Vector3? position) where T : Object
        {
            var sourceGo = original is Component oc ? oc.gameObject : original as GameObject;
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(sourceGo, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
            var copyTransform = copy.transform;
            // Of the RectTransform, only sizeDelta, anchoredPosition and the offsets are copied,
            // so the clone keeps default anchors and pivot. Unity's Instantiate copies every
            // RectTransform property.
            if (copyTransform is RectTransform rt && sourceGo.transform is RectTransform srt)
            { rt.sizeDelta = srt.sizeDelta; rt.anchoredPosition = srt.anchoredPosition; rt.offsetMin = srt.offsetMin; rt.offsetMax = srt.offsetMax; }
            copyTransform.SetParent(parent, false);
            if (position.HasValue) copyTransform.position = position.Value;
            WakeTree(copy);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(src.name + (map.Count == 0 ? "(Clone)" : ""), src.transform is RectTransform) { tag = src.tag };
            copy.activeSelfValue = src.activeSelf;
            // Local rotation is not copied, so a clone starts at the identity rotation. Unity
            // copies the rotation along with position and scale.
            copy.transform.localPosition = src.transform.localPosition;
            copy.transform.localScale = src.transform.localScale;
            map[src] = copy;
            map[src.transform] = copy.transform;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.go = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (var child in src.transform.children)
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every instance field except delegates and the coroutine list is copied,
                    // whether private or serializable or not. Unity's Instantiate copies only
                    // serialized fields and leaves the others at the values the new instance is
                    // constructed with.
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType) || f.Name == "coroutines") continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
                // Each UnityEvent becomes a fresh empty instance, so listeners set in the original
                // are dropped. Unity's Instantiate carries over an event's persistent listeners.
                case Events.UnityEventBase e: return Activator.CreateInstance(e.GetType());
                case string _: return v;
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(CopyValue(arr.GetValue(i), map), i);
                    return arr;
                case IList l when v.GetType().IsGenericType:
                    var list = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var item in l) list.Add(CopyValue(item, map));
                    return list;
                default: return v;
            }
        }

        static void WakeTree(GameObject g)
        {
            foreach (var c in g.components.OfType<Behaviour>().ToList())
                if (g.activeInHierarchy) Wake(c);
            foreach (var child in g.transform.children.ToList()) WakeTree(child.gameObject);
        }
    }
}

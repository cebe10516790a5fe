// Stand-in-only control of the Unity stand-in: runs frames, the MonoBehaviour life cycle, pointer/key/focus input.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        static readonly List<(Object obj, float at)> pending = new List<(Object, float)>();
        static readonly Dictionary<(System.Type, string), MethodInfo> hooks = new Dictionary<(System.Type, string), MethodInfo>();
        static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>(), frameKeys = new HashSet<KeyCode>();
        static float fixedAcc;
        static Vector2 lastPointer;
        internal static bool inFixed;
        internal static string sceneToLoad;

        public static List<string> Errors { get; } = new List<string>();
        public static bool QuitRequested { get; set; }

        // One frame: Time, Start of new components, FixedUpdate (+ Rigidbody), Update, tweens, LateUpdate,
        // deferred destroys, then a pending scene load.
        public static void Step(float seconds = 1f / 60f)
        {
            frameKeys = nextKeys;
            nextKeys = new HashSet<KeyCode>();
            Time.unscaledDeltaTime = seconds;
            Time.dt = seconds * Time.timeScale;
            Time.time += Time.dt;
            Time.realtimeSinceStartup += seconds;
            Time.frameCount++;
            RunStarts();
            fixedAcc += Time.dt;
            inFixed = true;
            // Fixed steps run until the accumulator is spent, with no limit per frame, unlike
            // Unity, which caps a frame's simulated time by Time.maximumDeltaTime.
            while (Time.fixedDeltaTime > 0 && fixedAcc >= Time.fixedDeltaTime)
            {
                fixedAcc -= Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                foreach (GameObject g in all.ToArray())
                    if (g.activeInHierarchy)
                        foreach (Rigidbody rb in g.comps.OfType<Rigidbody>()) rb.Step(Time.fixedDeltaTime);
            }
            inFixed = false;
            Broadcast("Update");
            DG.Tweening.DOTween.Update(Time.dt, seconds);
            Broadcast("LateUpdate");
            EndOfFrame();
            frameKeys.Clear();
        }

        public static void Reset()
        {
            sceneToLoad = null;
            foreach (GameObject g in all.Where(g => g.tr.mParent == null).ToArray()) DestroyNow(g);
            foreach (GameObject g in all.ToArray()) { g.destroyed = true; foreach (Component c in g.comps) c.destroyed = true; }
            all.Clear();
            pending.Clear();
            Resources.prefabs.Clear();
            DG.Tweening.DOTween.KillAll();
            Time.time = Time.dt = Time.unscaledDeltaTime = Time.realtimeSinceStartup = fixedAcc = 0;
            Time.frameCount = 0;
            Time.timeScale = 1;
            Time.fixedDeltaTime = 0.02f;
            nextKeys.Clear();
            frameKeys.Clear();
            lastPointer = Vector2.zero;
            QuitRequested = false;
            Errors.Clear();
        }

        // Active (or any, with includeInactive) object by name, breadth-first from the roots; "A/B" is a B
        // somewhere under an A. Never creates.
        public static GameObject Find(string pathOrName, bool includeInactive = false)
        {
            string[] segs = pathOrName.Trim('/').Split('/');
            foreach (GameObject a in Bfs(all.Where(g => g.tr.mParent == null), segs[0], includeInactive))
            {
                GameObject cur = a;
                for (int i = 1; i < segs.Length && cur != null; i++)
                    cur = Bfs(cur.tr.children.Select(c => c.go), segs[i], includeInactive).FirstOrDefault();
                if (cur != null) return cur;
            }
            return null;
        }

        static IEnumerable<GameObject> Bfs(IEnumerable<GameObject> start, string name, bool includeInactive)
        {
            var q = new Queue<GameObject>(start.Where(g => includeInactive || g.activeInHierarchy));
            while (q.Count > 0)
            {
                GameObject g = q.Dequeue();
                if (g.name == name) yield return g;
                foreach (Transform c in g.tr.children) if (includeInactive || c.go.activeInHierarchy) q.Enqueue(c.go);
            }
        }

        public static bool Press(GameObject go, Vector2 position = default)
        {
            lastPointer = position;
            return Deliver<IPointerDownHandler>(go, position, Vector2.zero, (h, d) => h.OnPointerDown(d));
        }

        public static bool Drag(GameObject go, Vector2 position = default)
        {
            // The delta is measured from the last Press, Drag or Release position rather than from
            // the previous frame as in Unity, and Click leaves that stored position alone.
            Vector2 delta = position - lastPointer;
            lastPointer = position;
            return Deliver<IDragHandler>(go, position, delta, (h, d) => h.OnDrag(d));
        }

        public static bool Release(GameObject go, Vector2 position = default)
        {
            lastPointer = position;
            return Deliver<IPointerUpHandler>(go, position, Vector2.zero, (h, d) => h.OnPointerUp(d));
        }

        public static bool Click(GameObject go, Vector2 position = default)
            => Deliver<IPointerClickHandler>(go, position, Vector2.zero, (h, d) => h.OnPointerClick(d));

        static bool Deliver<T>(GameObject go, Vector2 pos, Vector2 delta, System.Action<T, PointerEventData> send)
        {
            if (!go || !go.activeInHierarchy) return false;
            // A CanvasGroup on the object or a parent that does not block raycasts lets no pointer event through.
            for (Transform t = go.tr; t != null; t = t.mParent)
                foreach (CanvasGroup g in t.go.comps.OfType<CanvasGroup>())
                    if (!g.blocksRaycasts) return false;
            // Only handlers on go itself receive the event, whereas Unity's event system passes it
            // to the nearest object up the hierarchy that handles it.
            bool any = false;
            foreach (Component c in go.comps.ToArray())
            {
                if (!(c is T h) || c.destroyed || (c is Behaviour b && !b.enabled)) continue;
                any = true;
                Guard(() => send(h, new PointerEventData { position = pos, delta = delta }));
            }
            return any;
        }

        // GetKeyUp(key) answers true during the next frame.
        public static void SendKeyUp(KeyCode key) => nextKeys.Add(key);
        internal static bool KeyUp(KeyCode key) => frameKeys.Contains(key);

        public static void SetFocus(bool focus) => Broadcast("OnApplicationFocus", focus);

        internal static void Guard(System.Action a)
        {
            try { a(); }
            catch (System.Exception e) { Report(e); }
        }

        internal static void Report(System.Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string line = "[Exception] " + e.GetType().Name + ": " + e.Message;
            string stack = string.Join("\n", (e.StackTrace ?? "").Split('\n')
                .Where(s => !s.Contains(" System.Reflection.") && !s.Contains("InvokeStub_")).Take(3).Select(s => s.TrimEnd()));
            System.Console.WriteLine(line);
            if (stack.Length > 0) System.Console.WriteLine(stack);
            Errors.Add(stack.Length > 0 ? line + "\n" + stack : line);
        }

        // The most-derived declaration of a life-cycle method (any visibility) on the behaviour's classes.
        static MethodInfo Hook(System.Type type, string name)
        {
            if (hooks.TryGetValue((type, name), out MethodInfo m)) return m;
            System.Type[] args = name == "OnApplicationFocus" ? new[] { typeof(bool) } : System.Type.EmptyTypes;
            const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (System.Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, f, null, args, null);
            return hooks[(type, name)] = m;
        }

        static void Call(MonoBehaviour b, string name, object arg = null)
        {
            MethodInfo m = Hook(b.GetType(), name);
            if (m == null) return;
            try { m.Invoke(b, arg == null ? null : new[] { arg }); }
            catch (System.Exception e) { Report(e); }
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            all.ToArray().SelectMany(g => g.comps.OfType<MonoBehaviour>().ToArray());

        static void Broadcast(string name, object arg = null)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.isOn && (b.started || arg != null) && !b.destroyed && b.go.activeInHierarchy) Call(b, name, arg);
        }

        static void RunStarts()
        {
            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour b in Behaviours())
                    if (b.isOn && !b.started && !b.destroyed) { b.started = again = true; Call(b, "Start"); }
            }
        }

        // Brings a behaviour's Awake/OnEnable/OnDisable up to date with its object's state.
        internal static void Sync(MonoBehaviour b)
        {
            if (b.destroyed || b.go == null) return;
            if (b.go.activeInHierarchy && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
            bool on = !b.destroyed && b.go.activeInHierarchy && b.enabled;
            if (on && !b.isOn) { b.isOn = true; Call(b, "OnEnable"); }
            else if (!on && b.isOn) { b.isOn = false; Call(b, "OnDisable"); }
        }

        internal static void SyncTree(GameObject go)
        {
            foreach (GameObject g in go.Subtree().ToArray())
                foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToArray()) Sync(b);
        }

        internal static void QueueDestroy(Object o, float t) => pending.Add((o, Time.time + t));

        static void EndOfFrame()
        {
            for (int i = 0; i < pending.Count;)
            {
                if (pending[i].at > Time.time + 1e-6f) { i++; continue; }
                Object o = pending[i].obj;
                pending.RemoveAt(i);
                DestroyNow(o);
                i = 0;
            }
            if (sceneToLoad != null)
            {
                string name = sceneToLoad;
                sceneToLoad = null;
                // Only root objects without keep are removed. The new scene is then a single empty
                // root named after it, carrying the first non-abstract MonoBehaviour class of that
                // name if one exists, whereas Unity would build the scene's saved objects.
                foreach (GameObject g in all.Where(g => g.tr.mParent == null && !g.keep).ToArray()) DestroyNow(g);
                var root = new GameObject(name) { blank = true };
                System.Type type = SceneType(name);
                if (type != null) root.AddComponent(type);
            }
        }

        static readonly Dictionary<string, System.Type> sceneTypes = new Dictionary<string, System.Type>();

        static System.Type SceneType(string name)
        {
            if (sceneTypes.TryGetValue(name, out System.Type found)) return found;
            foreach (Assembly asm in System.AppDomain.CurrentDomain.GetAssemblies())
            {
                System.Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (System.Type t in types)
                    if (t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract) return sceneTypes[name] = t;
            }
            return null;
        }

        internal static void DestroyNow(Object o)
        {
            if (!Object.Alive(o)) return;
            if (o is GameObject go)
            {
                GameObject[] tree = go.Subtree().ToArray();
                foreach (GameObject g in tree)
                    foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToArray())
                        if (b.isOn) { b.isOn = false; Call(b, "OnDisable"); }
                foreach (GameObject g in tree)
                    foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToArray())
                        if (b.awoken && !b.destroyed) Call(b, "OnDestroy");
                go.tr.mParent?.children.Remove(go.tr);
                go.tr.mParent = null;
                foreach (GameObject g in tree)
                {
                    g.destroyed = true;
                    foreach (Component c in g.comps) c.destroyed = true;
                    all.Remove(g);
                }
            }
            else if (o is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour b)
                {
                    if (b.isOn) { b.isOn = false; Call(b, "OnDisable"); }
                    if (b.awoken) Call(b, "OnDestroy");
                }
                c.destroyed = true;
                c.go?.comps.Remove(c);
            }
            else if (!(o is Component)) o.destroyed = true;
        }
    }
}

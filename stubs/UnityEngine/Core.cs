// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, RectTransform).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string mName = "";
        internal bool destroyed;

        public virtual string name { get => mName; set => mName = value; }

        internal static bool Alive(Object o) => (object)o != null && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (Alive(obj)) Engine.QueueDestroy(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            // Called on a child, this keeps the child's whole root tree; Unity only warns and
            // keeps nothing unless the object is a root.
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (Alive(go)) go.Root.keep = true;
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            if (!Alive(original)) return null;
            GameObject clone = original.Clone(parent);
            clone.name = original.name + "(Clone)";
            Engine.SyncTree(clone);
            return clone;
        }

        internal Object Copy() => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal RectTransform tr;
        internal bool blank, keep, asset;
        bool mActive = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            // Every object gets a RectTransform here, so casting transform to RectTransform always
            // succeeds; in Unity only UI objects have one.
            tr = new RectTransform { go = this };
            comps.Add(tr);
            if (!asset) Engine.all.Add(this);
        }

        public Transform transform => tr;
        public int layer { get; set; }
        public bool activeSelf => mActive;
        public bool activeInHierarchy => mActive && !asset && !destroyed && (tr.mParent == null || tr.mParent.go.activeInHierarchy);
        internal GameObject Root => tr.mParent == null ? this : tr.mParent.go.Root;

        public void SetActive(bool value)
        {
            if (mActive == value) return;
            mActive = value;
            Engine.SyncTree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        internal Component AddComponent(System.Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return tr;
            var c = (Component)System.Activator.CreateInstance(type, true);
            c.go = this;
            comps.Add(c);
            if (c is MonoBehaviour b) Engine.Sync(b);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in comps) if (c is T t && !c.destroyed) return t;
            System.Type ty = typeof(T);
            // On a blank object a missing component is created and returned, where Unity's
            // GetComponent gives null.
            if (blank && typeof(Component).IsAssignableFrom(ty) && !ty.IsAbstract && !ty.IsInterface)
                return (T)(object)AddComponent(ty);
            return default;
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            Collect(list, true);
            return list.ToArray();
        }

        void Collect<T>(List<T> list, bool top)
        {
            if (!top && !mActive) return;
            foreach (Component c in comps) if (c is T t && !c.destroyed) list.Add(t);
            foreach (Transform ch in tr.children.ToArray()) ch.go.Collect(list, false);
        }

        public static GameObject Find(string name) => Engine.Find(name);

        // A new blank child, for by-name lookups on a blank object.
        internal GameObject BlankChild(string childName)
        {
            var g = new GameObject(childName) { blank = true };
            g.tr.SetParent(tr, false);
            return g;
        }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (Transform ch in tr.children.ToArray())
                foreach (GameObject g in ch.go.Subtree()) yield return g;
        }

        internal GameObject Clone(Transform parent)
        {
            var g = new GameObject(name) { blank = blank, layer = layer, mActive = mActive };
            g.tr.CopyFrom(tr);
            foreach (Component c in comps)
            {
                if (c is Transform || c.destroyed) continue;
                // MemberwiseClone copies every field shallowly, so references into the original
                // tree stay on the original; Unity copies only serialized fields and redirects
                // such references to the clone's own objects.
                var n = (Component)c.Copy();
                n.go = g;
                if (n is MonoBehaviour b) b.ResetState();
                g.comps.Add(n);
            }
            if (parent != null) g.tr.SetParent(parent, false, false);
            foreach (Transform ch in tr.children.ToArray()) ch.go.Clone(g.tr);
            return g;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.tr;
        public override string name { get => go?.name; set { if (go != null) go.name = value; } }
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        bool mEnabled = true;
        public bool enabled
        {
            get => mEnabled;
            set { if (mEnabled == value) return; mEnabled = value; if (this is MonoBehaviour b) Engine.Sync(b); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, isOn, started;
        internal void ResetState() { awoken = isOn = started = destroyed = false; }
    }

    public class Transform : Component
    {
        internal Transform mParent;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 mForward = Vector3.forward;

        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 forward { get => mForward; set => mForward = value.normalized; }
        public Vector3 position
        {
            // Parent rotation and scale are ignored: world position is just the sum of local
            // positions up the chain, unlike Unity.
            get => mParent == null ? localPosition : mParent.position + localPosition;
            set => localPosition = mParent == null ? value : value - mParent.position;
        }

        public Transform parent { get => mParent; set => SetParent(value, false); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p, bool worldPositionStays = true) => SetParent(p, worldPositionStays, true);
        internal void SetParent(Transform p, bool worldPositionStays, bool sync)
        {
            if (p == mParent) return;
            for (Transform t = p; t != null; t = t.mParent) if (t == this) return;
            Vector3 world = position;
            mParent?.children.Remove(this);
            mParent = p;
            p?.children.Add(this);
            if (worldPositionStays) position = world;
            if (sync) Engine.SyncTree(go);
        }

        public void SetAsLastSibling()
        {
            if (mParent != null) { mParent.children.Remove(this); mParent.children.Add(this); }
            else { Engine.all.Remove(go); Engine.all.Add(go); }
        }

        internal void CopyFrom(Transform t)
        {
            localPosition = t.localPosition; localEulerAngles = t.localEulerAngles; localScale = t.localScale; mForward = t.mForward;
            if (t is RectTransform a && this is RectTransform b) b.sizeDelta = a.sizeDelta;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            // anchoredPosition here is localPosition itself and rect assumes a centred pivot;
            // Unity measures anchoredPosition from the anchors and places rect by the pivot.
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
        public Vector2 sizeDelta { get; set; }
        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
    }
}

// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with Awake, Start and OnDisable at the times Unity sends them, and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string _name = "";
        public virtual string name { get => _name; set => _name = value; }

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object other ? this == other : o is null && IsNull(this);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        /// <summary>Copies an object with its children and components; references inside the copy
        /// to the original's own objects and components point to the copy's.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original is Component c ? c.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneInto(null, map, true);
            foreach (var pair in map)
                if (pair.Value is Component comp && !(comp is Transform)) Remap(comp, map);
            copy.name = source.name + "(Clone)";
            Engine.AwakeTree(copy);
            return (T)map[original];
        }

        static void Remap(Component comp, Dictionary<Object, Object> map)
        {
            for (Type t = comp.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(comp);
                    if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(comp, n);
                    else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
                        f.SetValue(comp, copy);
                    }
                }
        }

        public static void Destroy(Object obj)
        {
            // Destroys at once and sends no OnDisable or OnDestroy, unlike Unity, which waits
            // until the end of the frame and sends both.
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
        }

        public static void DestroyObject(Object obj) => Destroy(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : (GameObject)target;
            // Marks the root of any object given, where Unity applies this only to root objects
            // and warns for others.
            go.transform.root.gameObject.keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var go in Engine.objects)
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is T t) return t;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool keep;
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfFlag;
        public bool activeInHierarchy => activeSelfFlag && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            // Only Awake is sent; this stub never sends OnEnable, which Unity sends here and on
            // activation or enabling.
            if (activeInHierarchy && c is MonoBehaviour mb) Engine.Awake(mb);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t) return t;
            return default;
        }

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            var before = Tree().Where(g => g.activeInHierarchy).ToList();
            activeSelfFlag = value;
            if (value) Engine.AwakeTree(this);
            else
                foreach (var g in before)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                    {
                        mb.routines.Clear();
                        if (mb.enabled) Engine.Send(mb, "OnDisable");
                    }
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (var child in transform.children.ToList())
                foreach (var g in child.gameObject.Tree()) yield return g;
        }

        internal GameObject CloneInto(Transform parent, Dictionary<Object, Object> map, bool root)
        {
            var copy = new GameObject(name) { tag = tag, activeSelfFlag = activeSelfFlag };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            foreach (var c in components)
            {
                if (c is Transform) continue;
                var clone = (Component)MemberwiseCloneOf(c);
                if (clone is MonoBehaviour mb) mb.ResetEngineState();
                copy.Attach(clone);
                map[c] = clone;
            }
            foreach (var child in transform.children.ToList())
                child.gameObject.CloneInto(copy.transform, map, false);
            return copy;
        }

        static readonly MethodInfo cloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        static object MemberwiseCloneOf(object o) => cloneMethod.Invoke(o, null);

        internal void DestroyTree()
        {
            foreach (var g in Tree().ToList())
            {
                g.destroyed = true;
                foreach (var c in g.components)
                {
                    c.destroyed = true;
                    if (c is MonoBehaviour mb) mb.routines.Clear();
                }
                Engine.objects.Remove(g);
            }
            transform.SetParent(null);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// An undefined tag just gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        /// <summary>Calls the named method, public or private, with 0 or 1 argument, on every script
        /// of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var mb in components.OfType<MonoBehaviour>().ToList())
                Engine.Send(mb, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;
        public bool enabled
        {
            get => enabledFlag;
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                // Turning a script back on sends nothing here, where Unity sends OnEnable.
                if (!value && this is MonoBehaviour mb && gameObject.activeInHierarchy) Engine.Send(mb, "OnDisable");
            }
        }
    }

    public class Coroutine { }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<Routine> routines = new List<Routine>();
        internal bool awoken, started;

        internal void ResetEngineState()
        {
            routines = new List<Routine>();
            awoken = started = false;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var r = new Routine(this, routine);
            routines.Add(r);
            r.Step();
            return new Coroutine();
        }

        public static void print(object message) => Debug.Log(message);
    }

    internal sealed class Routine
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator body;
        float resumeAt = float.NegativeInfinity;
        int resumeFrame;

        public Routine(MonoBehaviour owner, IEnumerator body) { this.owner = owner; this.body = body; }

        public bool Ready => Time.frameCount >= resumeFrame && Time.time >= resumeAt;

        public void Step()
        {
            bool more;
            try { more = body.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more) { owner.routines.Remove(this); return; }
            resumeFrame = Time.frameCount + 1;
            resumeAt = body.Current is WaitForSeconds w ? Time.time + w.seconds : float.NegativeInfinity;
        }
    }

    public class Transform : Component
    {
        Vector3 local;
        Quaternion localRot = Quaternion.identity;
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get => parentT; set => SetParent(value); }
        public Transform root => parentT is null ? this : parentT.root;

        /// <summary>Sets the parent; the local position stays as it is.</summary>
        public void SetParent(Transform p)
        {
            // Unlike Unity, whose SetParent keeps the world position by default.
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
        }

        public Vector3 localPosition { get => local; set => local = value; }
        public Vector3 position
        {
            // Adds only the parent's position, ignoring its rotation and scale, which Unity
            // applies.
            get => parentT is null ? local : parentT.position + local;
            set => local = parentT is null ? value : value - parentT.position;
        }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value.x, value.y, value.z); }
        public Quaternion rotation
        {
            get => parentT is null ? localRot : Quaternion.Euler(parentT.rotation.eulerAngles + localRot.eulerAngles);
            set => localRot = parentT is null ? value : Quaternion.Euler(value.eulerAngles - parentT.rotation.eulerAngles);
        }
        public Vector3 up => rotation * Vector3.up;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }
}

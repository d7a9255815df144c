// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour and MonoBehaviour,
// with the object registry, component messages called by name, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        private string _name = "";
        internal bool destroyed;
        internal bool destroyPending;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && IsNull(this)); }
        public override int GetHashCode() { return base.GetHashCode(); }
        private static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (t > 0f) { FrameDriver.ScheduleDestroy(obj, t); return; }
            obj.destroyPending = true;
            FrameDriver.pendingDestroy.Add(obj);
        }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyNow(); }
        /// <summary>
        /// The allowDestroyingAssets argument is ignored in this stub, so the object is destroyed
        /// whether it is true or false; Unity instead refuses to destroy an asset when the flag is
        /// false and logs an error.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // In this stub a child object or its component makes its topmost ancestor survive
            // scene loads; Unity applies DontDestroyOnLoad only to root GameObjects (or components
            // on them) and just warns for any other object.
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in GameObject.registry.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) found.Add(go);
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return Instantiate(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Clone(original, parent, worldPositionStays, null, null);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Clone(original, null, true, position, rotation);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, true, position, rotation);
        }
        public static Object Instantiate(Object original) { return Clone(original, null, true, null, null); }
        public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, false, null, null); }
        public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) { return Clone(original, parent, worldPositionStays, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, null, true, position, rotation); }

        private static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                // A non-GameObject original is copied with MemberwiseClone in this stub, so every
                // field, serialized or not, is shared shallowly with the source; Unity copies such
                // objects through serialization instead.
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = GameObject.CloneTree(srcGo, map);
            foreach (var pair in map.ToArray())
                if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            clone.name = srcGo.name + "(Clone)";
            Transform t = clone.transform;
            if (parent != null) t.SetParent(parent, worldStays);
            if (pos.HasValue) { t.position = pos.Value; t.rotation = rot.Value; }
            clone.Activate();
            return original is GameObject ? clone : (Object)map[original];
        }

        private static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is Behaviour b) ((Behaviour)dst).enabledField = b.enabledField;
            // This stub copies every instance field declared below the engine base classes,
            // private and non-serialized ones included; Unity copies only serialized fields on
            // Instantiate, leaving the others at their defaults. Only arrays and List<> values get
            // fresh copies through Remap, and any other reference that is not part of the cloned
            // tree stays shared with the source.
            for (Type type = src.GetType(); type != null && type != typeof(Object); type = type.BaseType)
            {
                if (type == typeof(MonoBehaviour) || type == typeof(Behaviour) || type == typeof(Component) || type == typeof(Transform)) break;
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // A readonly reference field that the new component's constructor already
                    // filled keeps its own value, so such an object is not replaced by the
                    // source's.
                    if (f.IsInitOnly && f.FieldType.IsValueType == false && f.GetValue(dst) != null) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Array arr && !arr.GetType().GetElementType().IsValueType)
            {
                Array copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object o in list) copy.Add(Remap(o, map));
                return copy;
            }
            return value;
        }
    }

    public sealed partial class GameObject : Object
    {
        internal static readonly List<GameObject> registry = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool _activeSelf = true;
        internal bool dontDestroyOnLoad;
        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when a tag is set that is not defined
        /// in the project's tag list.
        /// </summary>
        public string tag = "Untagged";
        /// <summary>
        /// No range check is made on the layer in this stub; Unity logs an error for a layer
        /// outside 0 to 31.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
            Activate();
        }
        private GameObject(string name, bool activate)
        {
            this.name = name;
            registry.Add(this);
            components.Add(new Transform { gameObject = this });
            if (activate) Activate();
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !_activeSelf) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            bool was = activeInHierarchy;
            if (!value) foreach (Behaviour b in SubtreeBehaviours()) if (b.IsLive) b.Disable();
            _activeSelf = value;
            if (value && !was && activeInHierarchy) Activate();
            if (!value) FrameDriver.StopCoroutinesOf(this);
        }

        // Awake and OnEnable for every component of the subtree that is now live.
        internal void Activate()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in SubtreeComponents().ToArray())
            {
                if (c.destroyed || !c.gameObject.activeInHierarchy) continue;
                c.Awaken();
                if (c is Behaviour b && b.enabled && !b.isLive) b.Enable();
            }
        }

        internal IEnumerable<Component> SubtreeComponents()
        {
            foreach (Component c in components.ToArray()) yield return c;
            foreach (Transform child in transform.children.ToArray())
                foreach (Component c in child.gameObject.SubtreeComponents()) yield return c;
        }
        private IEnumerable<Behaviour> SubtreeBehaviours() { return SubtreeComponents().OfType<Behaviour>(); }

        internal static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, false) { tag = src.tag, layer = src.layer, _activeSelf = src._activeSelf };
            map[src] = go;
            Transform st = src.transform;
            Component newTransform = go.components[0];
            if (st.GetType() != typeof(Transform))
            {
                newTransform = (Component)Activator.CreateInstance(st.GetType(), true);
                newTransform.gameObject = go;
                go.components[0] = newTransform;
            }
            ((Transform)newTransform).CopyLocal(st);
            map[st] = newTransform;
            foreach (Component c in src.components.Skip(1))
            {
                if (c.destroyed) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = go;
                go.components.Add(nc);
                map[c] = nc;
            }
            foreach (Transform child in st.children)
                CloneTree(child.gameObject, map).transform.SetParent((Transform)newTransform, false);
            return go;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c;
            if (typeof(Transform).IsAssignableFrom(type))
            {
                Transform old = transform;
                if (old.GetType() == type) return old;
                c = (Component)Activator.CreateInstance(type, true);
                c.gameObject = this;
                ((Transform)c).TakeOver(old);
                components[0] = c;
                return c;
            }
            c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            // Only the first two types of a RequireComponent attribute are added here; Unity's
            // attribute takes a third type as well and adds it too. The required components go
            // into the list before the new one, so they are found first and are awoken first.
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            components.Add(c);
            if (activeInHierarchy)
            {
                c.Awaken();
                if (c is Behaviour b && b.enabled && !b.destroyed) b.Enable();
            }
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (!c.destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type, false).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            Collect(this, type, includeInactive, list);
            return list.ToArray();
        }
        private static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            list.AddRange(go.GetComponents(type));
            foreach (Transform child in go.transform.children) Collect(child.gameObject, type, includeInactive, list);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                // No active check is made on the objects walked here, so a component on an
                // inactive parent can be returned; Unity's GetComponentInParent without
                // includeInactive skips inactive GameObjects.
                if (c != null && !(c is Object o && o == null)) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (Component c in components.ToArray())
            {
                if (c is Behaviour b && !b.isLive && c.gameObject.activeInHierarchy == false) continue;
                any |= Messages.Send(c, methodName, value);
            }
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in registry)
                {
                    if (go.destroyed || go.transform.parent != null || go.name != rootName) continue;
                    Transform t = slash < 0 ? go.transform : go.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in registry)
                if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return registry.Where(go => !go.destroyed && go.activeInHierarchy && go.tag == tag).ToArray();
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
            bool live = activeInHierarchy;
            foreach (Component c in components.ToArray()) if (!c.destroyed) c.DestroyComponent(live);
            transform.SetParentRaw(null);
            destroyed = true;
            registry.Remove(this);
            FrameDriver.StopCoroutinesOf(this);
        }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public partial class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        internal bool awoken;

        internal void Awaken()
        {
            if (awoken) return;
            awoken = true;
            if (this is Behaviour) Messages.Call(this, "Awake");
        }

        internal virtual void DestroyComponent(bool live)
        {
            if (this is Behaviour b && b.isLive) b.Disable();
            if (awoken) Messages.Call(this, "OnDestroy");
            destroyed = true;
            if (this is MonoBehaviour mb) FrameDriver.ForgetBehaviour(mb);
        }
        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Transform) { gameObject.DestroyNow(); return; }
            DestroyComponent(gameObject.activeInHierarchy);
            gameObject.components.Remove(this);
        }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
    }

    public partial class Behaviour : Component
    {
        internal bool enabledField = true;
        internal bool isLive;
        internal bool IsLive { get { return isLive; } }

        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                if (destroyed || !gameObject.activeInHierarchy) return;
                if (value) { Awaken(); Enable(); } else if (isLive) Disable();
            }
        }
        public bool isActiveAndEnabled { get { return !destroyed && enabledField && gameObject.activeInHierarchy; } }

        internal void Enable()
        {
            isLive = true;
            if (this is MonoBehaviour mb) FrameDriver.Track(mb);
            Messages.Call(this, "OnEnable");
        }
        internal void Disable()
        {
            isLive = false;
            Messages.Call(this, "OnDisable");
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return FrameDriver.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            // When no method matches the name and argument count, m is null and Invoke throws
            // NullReferenceException in this stub; Unity logs that the coroutine couldn't be
            // started instead.
            MethodInfo m = Messages.Find(GetType(), methodName, value != null ? 1 : 0);
            var routine = (IEnumerator)m.Invoke(this, value != null ? new[] { value } : null);
            return FrameDriver.StartCoroutine(this, routine);
        }
        public void StopCoroutine(Coroutine routine) { FrameDriver.StopCoroutine(routine); }

        public void Invoke(string methodName, float time) { FrameDriver.AddInvoke(this, methodName, time); }
        public void CancelInvoke() { FrameDriver.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { FrameDriver.CancelInvoke(this, methodName); }
    }

    // Finds and calls engine messages by name, private ones included, the most derived first.
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int argc)
        {
            var key = (type, name, argc);
            if (cache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argc);
                if (found != null) break;
            }
            cache[key] = found;
            return found;
        }

        internal static bool Call(Component c, string name)
        {
            MethodInfo m = Find(c.GetType(), name, 0);
            if (m == null) return false;
            Invoke(c, m, null);
            return true;
        }

        internal static bool Send(Component c, string name, object value)
        {
            MethodInfo m = Find(c.GetType(), name, 1);
            if (m != null) { Invoke(c, m, new[] { value }); return true; }
            m = Find(c.GetType(), name, 0);
            if (m != null) { Invoke(c, m, null); return true; }
            return false;
        }

        internal static void Invoke(Component c, MethodInfo m, object[] args)
        {
            object result;
            try { result = m.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return;
            }
            if (result is IEnumerator routine && c is MonoBehaviour mb) FrameDriver.StartCoroutine(mb, routine);
        }
    }
}

namespace UnityEngine
{
    // An asset class holding data (StringHolder derives from it).
    public partial class ScriptableObject : Object { }
}

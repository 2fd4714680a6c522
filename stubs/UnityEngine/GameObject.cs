// Stand-in for the Unity engine (UnityEngine.dll): GameObject with its components, and the Component,
// Behaviour and MonoBehaviour bases. Messages (Awake, Start, Update, ...) are found by name and sent by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        /// <summary>
        /// Each object keeps its components in one list whose first entry is its Transform or
        /// RectTransform, and the transform tree decides activeInHierarchy and the child searches.
        /// Adding a MonoBehaviour, destroying a component and cloning a hierarchy call into
        /// EngineLoop, which sends the messages. A clone first copies the tree, pairing each
        /// original with its copy, and only then copies fields, so references inside the hierarchy
        /// point at the copies.
        /// </summary>
        internal readonly List<Component> m_Components = new List<Component>();
        Transform m_Transform;
        bool m_Active = true;
        /// <summary>A prefab held by an asset bundle: never active in the scene, only copied by Instantiate.</summary>
        internal bool m_IsAsset;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            EngineLoop.Register(this);
            foreach (Type t in components)
                if (t != typeof(RectTransform) && t != typeof(Transform)) AddComponent(t);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get { return m_Active; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.parent)
                    if (!t.gameObject.m_Active || t.gameObject.m_IsAsset) return false;
                return !m_Destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            bool before = activeInHierarchy;
            m_Active = value;
            // Only activation is reported here, and it wakes only behaviours never awoken: going
            // inactive sends no OnDisable, and reactivating sends no new OnEnable, whereas Unity
            // sends both to the enabled behaviours of the object and its children.
            if (!before && activeInHierarchy) EngineLoop.Activated(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform))
            {
                if (m_Transform is RectTransform) return m_Transform;
                RectTransform rt = new RectTransform();
                m_Transform.MoveTo(rt);
                m_Components[m_Components.IndexOf(m_Transform)] = rt;
                m_Transform = rt;
                rt.m_GameObject = this;
                return rt;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) EngineLoop.Added(mb);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>() { object c = GetComponent(typeof(T)); return c == null ? default(T) : (T)c; }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_Components)
                if (c is T) list.Add((T)(object)c);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(m_Transform, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            foreach (Component c in t.gameObject.m_Components)
                if (c is T) list.Add((T)(object)c);
            foreach (Transform child in t.m_Children)
                Collect(child, includeInactive, list);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        /// <summary>Calls the method of that name on every MonoBehaviour of this object that has one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no behaviour handles does nothing here; Unity's default
            // RequireReceiver option logs an error instead.
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed) EngineLoop.Send(mb, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            // Only the object's own name is compared; Unity's GameObject.Find treats a name
            // containing '/' as a path through the hierarchy.
            foreach (GameObject go in EngineLoop.AllGameObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal override void OnDestroyInternal()
        {
            if (m_Destroyed) return;
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.gameObject.OnDestroyInternal();
            foreach (Component c in m_Components.ToArray())
                if (!(c is Transform)) c.OnDestroyInternal();
            if (m_Transform.parent != null) m_Transform.parent.m_Children.Remove(m_Transform);
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
            EngineLoop.Unregister(this);
        }

        internal override Object CloneInternal()
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(map);
            foreach (KeyValuePair<Object, Object> kv in map)
                if (kv.Key is Component && !(kv.Key is Transform)) Component.CopyFields(kv.Key, kv.Value, map);
            foreach (MonoBehaviour mb in copy.GetComponentsInChildren<MonoBehaviour>(true))
                EngineLoop.Added(mb);
            return copy;
        }

        /// <summary>Copies the hierarchy; map pairs each original object and component with its copy.</summary>
        GameObject CloneTree(Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(name);
            copy.m_Active = m_Active;
            copy.tag = tag;
            copy.layer = layer;
            if (m_Transform is RectTransform) copy.AddComponent(typeof(RectTransform));
            m_Transform.CopyTo(copy.m_Transform);
            map[this] = copy;
            map[m_Transform] = copy.m_Transform;
            foreach (Component c in m_Components)
            {
                if (c is Transform) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.m_GameObject = copy;
                copy.m_Components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in m_Transform.m_Children)
            {
                GameObject cg = child.gameObject.CloneTree(map);
                cg.m_Transform.m_Parent = copy.m_Transform;
                copy.m_Transform.m_Children.Add(cg.m_Transform);
            }
            return copy;
        }
    }

    public partial class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject == null ? null : m_GameObject.transform; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public void SendMessage(string methodName, object value = null) { m_GameObject.SendMessage(methodName, value); }

        internal override void OnDestroyInternal()
        {
            if (m_Destroyed) return;
            m_Destroyed = true;
            if (this is MonoBehaviour) EngineLoop.Removed((MonoBehaviour)this);
            if (m_GameObject != null) m_GameObject.m_Components.Remove(this);
        }

        internal override Object CloneInternal()
        {
            GameObject go = (GameObject)m_GameObject.CloneInternal();
            return go.GetComponent(GetType());
        }

        /// <summary>Copies the serialized state of one component into another of the same type: public and SerializeField
        /// fields, not delegates (the stand-in's own engine types serialize their fields, as the engine does its state).</summary>
        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || typeof(Delegate).IsAssignableFrom(f.FieldType)
                        || !f.IsPublic && !f.IsDefined(typeof(SerializeField)) && t.Assembly != typeof(Component).Assembly) continue;
                    f.SetValue(to, Copied(f.GetValue(from), map));
                }
        }

        /// <summary>A serialized value as the copy gets it: an object of the copied hierarchy is its copy; lists, arrays
        /// and other class values are new ones.</summary>
        static object Copied(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object, mapped;
            if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out mapped) ? mapped : o;
            if (v == null || v is string || v.GetType().IsValueType) return v;
            object copy = v is Array ? ((Array)v).Clone() : Activator.CreateInstance(v.GetType(), true);
            IList list = copy as IList;
            if (list == null) CopyFields(v, copy, map);
            else if (v is Array) for (int i = 0; i < list.Count; i++) list[i] = Copied(list[i], map);
            else foreach (object x in (IList)v) list.Add(Copied(x, map));
            return copy;
        }
    }

    public partial class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                // The message is sent even when the GameObject is inactive; Unity sends OnEnable
                // and OnDisable only while the object is active in the hierarchy.
                if (mb != null && !m_Destroyed) EngineLoop.Send(mb, value ? "OnEnable" : "OnDisable", null);
            }
        }

        public bool isActiveAndEnabled { get { return m_Enabled && !m_Destroyed && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public partial class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool m_Awoken;
        [NonSerialized] internal bool m_Started;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }
        public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutine(routine); }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutine(this, routine); }
        public void StopAllCoroutines() { EngineLoop.StopAllCoroutines(this); }

        /// <summary>Calls the named method after the given seconds of game time.</summary>
        public void Invoke(string methodName, float time) { EngineLoop.Invoke(this, methodName, time); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }
        public void CancelInvoke() { EngineLoop.CancelInvoke(this, null); }
        public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }
}

// Stand-in for the Unity engine (UnityEngine.dll): the object model. An Object compares equal to null once
// destroyed, and converts to false then, as the engine's objects do.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        static int s_NextId = 1;
        readonly int m_InstanceId = s_NextId++;
        internal bool m_Destroyed;

        string m_Name;

        /// <summary>A component's name is its GameObject's name.</summary>
        public string name
        {
            get { Component c = this as Component; return !ReferenceEquals(c, null) && !ReferenceEquals(c.m_GameObject, null) ? c.m_GameObject.name : m_Name; }
            set { Component c = this as Component; if (!ReferenceEquals(c, null) && !ReferenceEquals(c.m_GameObject, null)) c.m_GameObject.name = value; else m_Name = value; }
        }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceId; }

        static bool IsDead(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static implicit operator bool(Object exists) { return !IsDead(exists); }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsDead(a), bn = IsDead(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null) return false;
            return this == o;
        }

        public override int GetHashCode() { return m_InstanceId; }

        public override string ToString() { return (name ?? string.Empty) + " (" + GetType().FullName + ")"; }

        /// <summary>Destruction happens at once: OnDestroy runs and the object compares equal to null.</summary>
        public static void Destroy(Object obj)
        {
            // Unity delays the actual destruction until after the current Update loop. Here
            // OnDestroyInternal runs and the object reads as null before Destroy returns.
            if (IsDead(obj)) return;
            obj.OnDestroyInternal();
        }

        public static void Destroy(Object obj, float t)
        {
            if (t <= 0f) { Destroy(obj); return; }
            EngineLoop.After(t, () => Destroy(obj));
        }

        public static void DestroyImmediate(Object obj) { Destroy(obj); }

        /// <summary>
        /// The body is empty here. Unity marks the object to survive the next scene load.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal virtual void OnDestroyInternal() { m_Destroyed = true; }

        /// <summary>A copy of the object; a GameObject is copied with its components and children.</summary>
        internal virtual Object CloneInternal()
        {
            Object o = (Object)MemberwiseClone();
            typeof(Object).GetField("m_InstanceId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(o, s_NextId++);
            return o;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (IsDead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            T o = (T)original.CloneInternal();
            o.name = original.name + "(Clone)";
            return o;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object { return Instantiate(original, parent, false); }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            T o = Instantiate(original);
            GameObject go = o as GameObject ?? (o is Component ? ((Component)(Object)o).gameObject : null);
            if (go != null) go.transform.SetParent(parent, worldPositionStays);
            return o;
        }

        public static Object Instantiate(Object original) { return Instantiate<Object>(original); }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in EngineLoop.AllGameObjects())
            {
                T c = go.GetComponent(typeof(T)) as T;
                if (c != null) return c;
            }
            return null;
        }
    }

    public enum HideFlags { None = 0, HideAndDontSave = 61, DontSave = 52 }

    public partial class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
        public static ScriptableObject CreateInstance(Type t) { return (ScriptableObject)Activator.CreateInstance(t); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type t) { }
    }
}

namespace UnityEngine.Scripting
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class PreserveAttribute : Attribute { }
}

namespace UnityEngine.Internal
{
    /// <summary>Marks a parameter's default value, as the engine's API does.</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class DefaultValueAttribute : Attribute
    {
        public DefaultValueAttribute(string value) { }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The engine's scene list. The stand-in has one scene and nothing to load.</summary>
    public static class SceneManager
    {
        public static int sceneCount { get { return 1; } }
    }
}

namespace UnityEngine.Profiling
{
    /// <summary>The engine's profiler, reduced to the managed heap figure.</summary>
    public static class Profiler
    {
        public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
    }
}

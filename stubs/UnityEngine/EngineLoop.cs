// Stand-in for the Unity engine (UnityEngine.dll): the player loop. The host (player/ or a test) calls
// EngineLoop.Frame() once a frame; it sends Start, Update, LateUpdate and OnGUI to the live MonoBehaviours, resumes
// coroutines and runs due Invoke calls. Application messages (pause, focus, quit) are sent by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Holds the scene in static lists: every GameObject, every MonoBehaviour, the running
    /// coroutines and the pending timed calls, plus a cache of message methods found by reflection.
    /// Frame walks copies of these lists in a fixed order, so objects added or destroyed by a
    /// message show up or drop out only in later passes. A coroutine runs as a stack of nested
    /// enumerators and waits on its yielded value until IsReady or the end-of-frame pass lets it go
    /// on.
    /// </summary>
    public static class EngineLoop
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<Timed> s_Timed = new List<Timed>();
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();

        /// <summary>Runs once a frame after LateUpdate, before end-of-frame coroutines (tweens and other per-frame work).</summary>
        public static event Action LateFrame;

        /// <summary>Runs once a frame after OnGUI: the stand-in's place for camera rendering messages.</summary>
        public static event Action Render;

        class Timed
        {
            public float due;
            public MonoBehaviour owner;
            public string method;
            public Action action;
        }

        internal static void Register(GameObject go) { s_Objects.Add(go); }
        internal static void Unregister(GameObject go) { s_Objects.Remove(go); }
        internal static GameObject[] AllGameObjects() { return s_Objects.ToArray(); }
        internal static MonoBehaviour[] AllBehaviours() { return s_Behaviours.ToArray(); }

        internal static void Added(MonoBehaviour mb)
        {
            s_Behaviours.Add(mb);
            if (mb.gameObject.activeInHierarchy) Wake(mb);
        }

        internal static void Removed(MonoBehaviour mb)
        {
            s_Behaviours.Remove(mb);
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (c.owner == mb) c.done = true;
            s_Timed.RemoveAll(t => t.owner == mb);
            if (mb.m_Awoken)
            {
                if (mb.enabled) Send(mb, "OnDisable", null);
                Send(mb, "OnDestroy", null);
            }
        }

        /// <summary>A GameObject became active in the hierarchy: its behaviours and its children's wake.</summary>
        internal static void Activated(GameObject go)
        {
            foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(false))
                if (!mb.m_Awoken) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            mb.m_Awoken = true;
            Send(mb, "Awake", null);
            if (mb.enabled && !mb.m_Destroyed) Send(mb, "OnEnable", null);
        }

        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo m;
            if (s_Methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
            s_Methods[key] = m;
            return m;
        }

        /// <summary>Calls the message method on the behaviour if it has one; an exception is logged, as the engine does.</summary>
        internal static void Send(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null) return;
            try
            {
                m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        /// <summary>Sends a message with an argument to every live behaviour (OnApplicationPause(bool), OnApplicationFocus(bool), OnApplicationQuit()).</summary>
        public static void SendToAll(string message, object arg = null)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed && mb.m_Awoken) Send(mb, message, arg);
        }

        /// <summary>The host's quit: OnApplicationQuit to every behaviour, then every object is destroyed (OnDestroy).</summary>
        public static void Quit()
        {
            SendToAll("OnApplicationQuit");
            foreach (GameObject go in s_Objects.ToArray())
                if (go.transform.parent == null) Object.Destroy(go);
        }

        /// <summary>Forgets every object, behaviour and coroutine, and restarts time: a fresh scene for the next run.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (go.transform.parent == null) Object.Destroy(go);
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Timed.Clear();
            Time.Reset();
            Application.s_QuitRequested = false;
        }

        /// <summary>Runs one frame of game time (deltaTime seconds; the default is a 30 fps frame).</summary>
        public static void Frame(float deltaTime = 1f / 30f)
        {
            Time.Advance(deltaTime);

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Started && mb.m_Awoken && mb.isActiveAndEnabled)
                {
                    mb.m_Started = true;
                    Send(mb, "Start", null);
                }
            }
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && mb.isActiveAndEnabled) Send(mb, "Update", null);

            Step(c => c.wait == null || IsReady(c.wait));

            foreach (Timed t in s_Timed.ToArray())
            {
                if (t.due > Time.time) continue;
                s_Timed.Remove(t);
                if (t.action != null) t.action();
                else if (!t.owner.m_Destroyed) Send(t.owner, t.method, null);
            }

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && mb.isActiveAndEnabled) Send(mb, "LateUpdate", null);
            if (LateFrame != null) LateFrame();

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && mb.isActiveAndEnabled) Send(mb, "OnGUI", null);
            if (Render != null) Render();

            Step(c => c.wait is WaitForEndOfFrame);
        }

        static bool IsReady(object wait)
        {
            if (wait is WaitForEndOfFrame) return false;
            WaitForSeconds ws = wait as WaitForSeconds;
            if (ws != null) return Time.time >= ws.m_Until;
            AsyncOperation op = wait as AsyncOperation;
            if (op != null) return op.isDone;
            Coroutine co = wait as Coroutine;
            if (co != null) return co.done;
            return true;
        }

        static void Step(Predicate<Coroutine> ready)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.done) { s_Coroutines.Remove(c); continue; }
                if (c.owner != null && (c.owner.m_Destroyed || !c.owner.gameObject.activeInHierarchy)) { c.done = true; s_Coroutines.Remove(c); continue; }
                if (!c.started || !ready(c)) continue;
                Advance(c);
                if (c.done) s_Coroutines.Remove(c);
            }
        }

        /// <summary>Runs the coroutine up to its next wait. A nested IEnumerator runs inside it at once.</summary>
        static void Advance(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.done = true;
                    return;
                }
                if (c.done) return;
                if (!more) { c.stack.Pop(); c.wait = null; continue; }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { c.stack.Push(nested); continue; }
                WaitForSeconds ws = y as WaitForSeconds;
                if (ws != null) ws.m_Until = Time.time + ws.m_Seconds;
                c.wait = y;
                return;
            }
            c.done = true;
        }

        /// <summary>
        /// Unity refuses with an error to start a coroutine on an inactive GameObject; here it
        /// starts anyway and runs up to its first wait, and Step ends it on the next pass.
        /// </summary>
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            c.stack.Push(routine);
            s_Coroutines.Add(c);
            c.started = true;
            Advance(c);
            return c;
        }

        internal static void StopCoroutine(Coroutine c) { if (c != null) c.done = true; }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine c in s_Coroutines)
                if (c.owner == owner && c.routine == routine) c.done = true;
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine c in s_Coroutines)
                if (c.owner == owner) c.done = true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time)
        {
            s_Timed.Add(new Timed { due = Time.time + time, owner = owner, method = method });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Timed.RemoveAll(t => t.owner == owner && (method == null || t.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Timed.Exists(t => t.owner == owner && t.method == method);
        }

        internal static void After(float time, Action action)
        {
            s_Timed.Add(new Timed { due = Time.time + time, action = action });
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal bool started;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        internal float m_Until;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public partial class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
        /// <summary>
        /// Progress jumps straight from 0 to 1 in this stub; Unity reports values in between while
        /// the operation loads.
        /// </summary>
        public virtual float progress { get { return isDone ? 1f : 0f; } }
    }
}

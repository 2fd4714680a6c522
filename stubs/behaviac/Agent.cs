// Stands in for behaviac's Agent (the object a behaviour tree runs on: its name, id, variables, tree tasks and the
// named-instance registry), its nested descriptor, saved state and converter types, and the workspace that holds the
// loaded trees.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace behaviac
{
    /// <summary>An agent's variables, keyed by the id of the variable's name.</summary>
    public class Variables
    {
        internal readonly Dictionary<uint, object> m_values = new Dictionary<uint, object>();
    }

    public class Agent
    {
        public class CTagObjectDescriptor
        {
            public List<CMemberBase> ms_members = new List<CMemberBase>();
            public List<CMethodBase> ms_methods = new List<CMethodBase>();
            public Type type;
            public string displayName;
            public string desc;
            public CTagObjectDescriptor m_parent;

            public void Load(Agent parent, ISerializableNode node) { foreach (CMemberBase m in ms_members) m.Load(parent, node); }
            public void Save(Agent parent, ISerializableNode node) { foreach (CMemberBase m in ms_members) m.Save(parent, node); }

            public CMemberBase GetMember(uint memberId)
            {
                CMemberBase m = ms_members.Find(x => x.GetId() == memberId);
                return m == null && m_parent != null ? m_parent.GetMember(memberId) : m;
            }

            public CMemberBase GetMember(string memberName)
            {
                CMemberBase m = ms_members.Find(x => x.Name == memberName);
                return m == null && m_parent != null ? m_parent.GetMember(memberName) : m;
            }

            /// <summary>Adds the member, replacing one of the same name.</summary>
            public static void PushBackMember(List<CMemberBase> inMembers, CMemberBase toAddMember)
            {
                int i = inMembers.FindIndex(x => x.Name == toAddMember.Name);
                if (i >= 0) inMembers[i] = toAddMember;
                else inMembers.Add(toAddMember);
            }
        }

        /// <summary>A saved copy of an agent's variables and current tree task.</summary>
        public class State_t
        {
            readonly Variables m_vars = new Variables();

            public State_t(State_t c)
            {
                if (c == null) return;
                foreach (KeyValuePair<uint, object> v in c.m_vars.m_values) m_vars.m_values[v.Key] = v.Value;
                BT = c.BT;
            }

            public Variables Vars { get { return m_vars; } }
            public BehaviorTreeTask BT { get; set; }

            /// <summary>Writes the variables, one a line: id, type and value.</summary>
            public bool SaveToFile(string fileName)
            {
                var lines = new List<string>();
                foreach (KeyValuePair<uint, object> v in m_vars.m_values)
                    lines.Add(v.Key + "\t" + v.Value.GetType().FullName + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture));
                File.WriteAllLines(fileName, lines);
                return true;
            }

            public bool LoadFromFile(string fileName)
            {
                if (!File.Exists(fileName)) return false;
                m_vars.m_values.Clear();
                foreach (string line in File.ReadAllLines(fileName))
                {
                    string[] f = line.Split(new[] { '\t' }, 3);
                    m_vars.m_values[uint.Parse(f[0])] = Convert.ChangeType(f[2], Type.GetType(f[1]), CultureInfo.InvariantCulture);
                }
                return true;
            }
        }

        public class StructConverter : System.ComponentModel.TypeConverter { }

        static readonly Dictionary<string, CTagObjectDescriptor> ms_metas = new Dictionary<string, CTagObjectDescriptor>();
        static readonly Dictionary<string, string> ms_names = new Dictionary<string, string>();
        static readonly Dictionary<KeyValuePair<string, int>, Agent> ms_instances = new Dictionary<KeyValuePair<string, int>, Agent>();
        static int ms_agents;
        static uint ms_idMask;

        readonly int m_id = ms_agents++;
        readonly Variables m_variables = new Variables();
        readonly List<BehaviorTreeTask> m_behaviorTreeTasks = new List<BehaviorTreeTask>();
        readonly Stack<BehaviorTreeTask> m_btStack = new Stack<BehaviorTreeTask>();
        BehaviorTreeTask m_currentBT;
        string m_name;
        uint m_idFlag = 0xffffffff;
        bool m_bActive = true;

        public int m_priority;
        public int m_contextId;
        public int m_debug_in_exec;
        public int m_debug_count;

        public Agent() { m_name = GetClassTypeName() + "_" + m_id; }

        public int GetId() { return m_id; }
        public int GetPriority() { return m_priority; }
        public string GetClassTypeName() { return GetType().FullName; }
        public bool IsMasked() { return (m_idFlag & ms_idMask) != 0; }
        public void SetIdFlag(uint idMask) { m_idFlag = idMask; }
        public string GetName() { return m_name; }
        public void SetName(string instanceName) { m_name = instanceName; }
        public int GetContextId() { return m_contextId; }
        public bool IsActive() { return m_bActive; }
        public void SetActive(bool active) { m_bActive = active; }

        public static Dictionary<string, CTagObjectDescriptor> Metas { get { return ms_metas; } }
        public BehaviorTreeTask CurrentBT { get { return m_currentBT; } }
        public BehaviorTreeTask ExcutingTreeTask { get; set; }
        public Variables Variables { get { return m_variables; } }

        static CTagObjectDescriptor DescriptorOf(Type t)
        {
            CTagObjectDescriptor d;
            if (!ms_metas.TryGetValue(t.FullName, out d)) ms_metas[t.FullName] = d = new CTagObjectDescriptor { type = t, displayName = t.Name };
            return d;
        }

        public CTagObjectDescriptor GetDescriptor() { return DescriptorOf(GetType()); }
        public CMemberBase FindMember(uint propId) { return GetDescriptor().GetMember(propId); }
        public CMemberBase FindMember(string propName) { return GetDescriptor().GetMember(propName); }
        public bool IsValidVariable(string variableName) { return m_variables.m_values.ContainsKey(new CStringID(variableName).GetId()); }

        public void LogVariables(bool bForce)
        {
            foreach (KeyValuePair<uint, object> v in m_variables.m_values) LogMessage(m_name + " variable " + v.Key + " = " + v.Value);
        }

        // ---- behaviour trees ----

        BehaviorTreeTask TaskOf(string relativePath) { return m_behaviorTreeTasks.Find(t => t.GetName() == relativePath); }

        /// <summary>Makes a task for a tree the workspace holds; bForce makes a new one when there is one already.</summary>
        public bool btload(string relativePath, bool bForce)
        {
            BehaviorTree bt;
            if (!Workspace.ms_trees.TryGetValue(relativePath, out bt)) return false;
            BehaviorTreeTask task = TaskOf(relativePath);
            if (task != null && !bForce) return true;
            if (task != null) m_behaviorTreeTasks.Remove(task);
            task = (BehaviorTreeTask)bt.CreateTask();
            task.Init(bt);
            m_behaviorTreeTasks.Add(task);
            return true;
        }

        public bool btload(string relativePath) { return btload(relativePath, false); }

        public void btunload(string relativePath)
        {
            BehaviorTreeTask task = TaskOf(relativePath);
            if (task == null) return;
            m_behaviorTreeTasks.Remove(task);
            if (m_currentBT == task) m_currentBT = null;
        }

        public void btunloadall()
        {
            m_behaviorTreeTasks.Clear();
            m_btStack.Clear();
            m_currentBT = null;
        }

        /// <summary>Starts every task again on the tree the workspace now holds under its name.</summary>
        public void btreloadall()
        {
            foreach (BehaviorTreeTask t in m_behaviorTreeTasks)
            {
                BehaviorTree bt;
                if (Workspace.ms_trees.TryGetValue(t.GetName(), out bt)) t.Init(bt);
            }
        }

        public void bthotreloaded(BehaviorTree bt)
        {
            Workspace.ms_trees[bt.m_name] = bt;
            foreach (BehaviorTreeTask t in m_behaviorTreeTasks)
                if (t.GetName() == bt.m_name) t.Init(bt);
        }

        void SetCurrent(string relativePath)
        {
            if (!btload(relativePath)) throw new ArgumentException("behavior tree not loaded: " + relativePath);
            m_currentBT = TaskOf(relativePath);
            m_currentBT.Init(m_currentBT.m_node);
        }

        public void btsetcurrent(string relativePath)
        {
            m_btStack.Clear();
            SetCurrent(relativePath);
        }

        /// <summary>Runs another tree; the current one resumes when it ends.</summary>
        public void btreferencetree(string relativePath)
        {
            LogJumpTree(relativePath);
            if (m_currentBT != null) m_btStack.Push(m_currentBT);
            SetCurrent(relativePath);
        }

        /// <summary>
        /// In this stub pAgent and triggerMode are ignored and the tree is always pushed and run as
        /// a referenced tree that returns to the current one, whereas behaviac with a transfer
        /// trigger mode replaces the current tree instead of returning to it.
        /// </summary>
        public void bteventtree(Agent pAgent, string relativePath, TriggerMode triggerMode) { btreferencetree(relativePath); }

        public void btresetcurrrent()
        {
            if (m_currentBT != null) m_currentBT.Init(m_currentBT.m_node);
        }

        public void LogJumpTree(string newTree) { LogMessage(m_name + " jumps to tree " + newTree); }
        public void LogReturnTree(string returnFromTree) { LogMessage(m_name + " returns from tree " + returnFromTree); }

        /// <summary>Updates the current tree once; a referenced tree that ends hands back to the one that referenced it.</summary>
        public EBTStatus btexec()
        {
            if (!m_bActive || m_currentBT == null) return EBTStatus.BT_INVALID;
            ExcutingTreeTask = m_currentBT;
            EBTStatus s = m_currentBT.exec(this);
            while (s != EBTStatus.BT_RUNNING && m_btStack.Count > 0)
            {
                LogReturnTree(m_currentBT.GetName());
                m_currentBT = m_btStack.Pop();
                ExcutingTreeTask = m_currentBT;
                s = m_currentBT.exec(this);
            }
            return s;
        }

        public bool btsave(State_t state)
        {
            state.Vars.m_values.Clear();
            foreach (KeyValuePair<uint, object> v in m_variables.m_values) state.Vars.m_values[v.Key] = v.Value;
            state.BT = null;
            if (m_currentBT == null) return true;
            state.BT = (BehaviorTreeTask)m_currentBT.m_node.CreateTask();
            state.BT.Init(m_currentBT.m_node);
            m_currentBT.copyto(state.BT);
            return true;
        }

        public bool btload(State_t state)
        {
            m_variables.m_values.Clear();
            foreach (KeyValuePair<uint, object> v in state.Vars.m_values) m_variables.m_values[v.Key] = v.Value;
            if (state.BT == null) return true;
            m_currentBT = TaskOf(state.BT.GetName());
            if (m_currentBT == null) m_behaviorTreeTasks.Add(m_currentBT = (BehaviorTreeTask)state.BT.m_node.CreateTask());
            m_currentBT.Init(state.BT.m_node);
            state.BT.copyto(m_currentBT);
            return true;
        }

        /// <summary>Gives the event to the Event nodes attached in the current tree that carry its name.</summary>
        public void btonevent(string eventName, Dictionary<uint, IInstantiatedVariable> eventParams)
        {
            if (m_currentBT == null) return;
            var events = new List<Event>();
            m_currentBT.traverse(false, (task, a, data) =>
            {
                foreach (BehaviorNode n in task.m_node.m_attachments)
                    if (n is Event && ((Event)n).GetEventName() == eventName) events.Add((Event)n);
            }, this, null);
            foreach (Event e in events) e.switchTo(this, eventParams);
        }

        public void FireEvent(string eventName) { btonevent(eventName, null); }

        // ---- named instances and registered types ----

        public static Agent GetAgent(string agentName) { return GetInstance(agentName, 0); }

        public static bool IsDerived(Agent pAgent, string agentType)
        {
            for (Type t = pAgent.GetType(); t != null; t = t.BaseType)
                if (t.FullName == agentType || t.Name == agentType) return true;
            return false;
        }

        public static void SetIdMask(uint idMask) { ms_idMask = idMask; }
        public static uint IdMask() { return ms_idMask; }

        /// <summary>Registers a name for instances of T; false when the name is taken.</summary>
        public static bool RegisterInstanceName<T>(string agentInstanceName = null, string displayName = null, string desc = null) where T : Agent
        {
            string name = agentInstanceName ?? typeof(T).FullName;
            if (ms_names.ContainsKey(name)) return false;
            ms_names[name] = typeof(T).FullName;
            CTagObjectDescriptor d = DescriptorOf(typeof(T));
            if (displayName != null) d.displayName = displayName;
            if (desc != null) d.desc = desc;
            return true;
        }

        public static void UnRegisterInstanceName<T>(string agentInstanceName = null) where T : Agent
        {
            ms_names.Remove(agentInstanceName ?? typeof(T).FullName);
        }

        public static bool RegisterStaticClass(Type type, string displayName, string desc)
        {
            bool added = !ms_metas.ContainsKey(type.FullName);
            CTagObjectDescriptor d = DescriptorOf(type);
            d.displayName = displayName;
            d.desc = desc;
            return added;
        }

        public static bool IsNameRegistered(string agentInstanceName) { return ms_names.ContainsKey(agentInstanceName); }

        public static string GetRegisteredClassName(string agentInstanceName)
        {
            string c;
            return ms_names.TryGetValue(agentInstanceName, out c) ? c : null;
        }

        /// <summary>Binds the agent under the name in the context; false when another agent was bound there.</summary>
        public static bool BindInstance(Agent agentInstance, string agentInstanceName = null, int contextId = 0)
        {
            var key = new KeyValuePair<string, int>(agentInstanceName ?? agentInstance.GetClassTypeName(), contextId);
            Agent old;
            bool free = !ms_instances.TryGetValue(key, out old) || old == agentInstance;
            ms_instances[key] = agentInstance;
            return free;
        }

        public static bool UnbindInstance(string agentInstanceName, int contextId = 0)
        {
            return ms_instances.Remove(new KeyValuePair<string, int>(agentInstanceName, contextId));
        }

        public static Agent GetInstance(string agentInstanceName, int contextId = 0)
        {
            Agent a;
            ms_instances.TryGetValue(new KeyValuePair<string, int>(agentInstanceName, contextId), out a);
            return a;
        }

        public static T GetInstance<T>(string agentInstanceName = null, int contextId = 0) where T : Agent
        {
            return GetInstance(agentInstanceName ?? typeof(T).FullName, contextId) as T;
        }

        public static CTagObjectDescriptor GetDescriptorByName(string className)
        {
            CTagObjectDescriptor d;
            return ms_metas.TryGetValue(className, out d) ? d : null;
        }

        public static bool IsTypeRegisterd(string typeName) { return ms_metas.ContainsKey(typeName); }

        public static void LogMessage(string message) { UnityEngine.Debug.Log(message); }

        public static int VectorLength(IList vector) { return vector.Count; }
        public static void VectorAdd(IList vector, object element) { vector.Add(element); }
        public static void VectorRemove(IList vector, object element) { vector.Remove(element); }
        public static bool VectorContains(IList vector, object element) { return vector.Contains(element); }
        public static void VectorClear(IList vector) { vector.Clear(); }
    }

    public class GenericAgent : Agent { }
    public class AgentMeta { }
    public class AgentMetaVisitor { }

    public class Context
    {
        public class HeapItem_t { }
    }

    public abstract class BehaviorLoader { }
    public class BehaviorLoaderImplement : BehaviorLoader { }
    public class Method { }
    public class CustomObjectPool { }
    public enum LogMode { }
    /// <summary>
    /// Config, FileManager, LogManager, Debug, Utils and StringUtils are empty in this stub,
    /// whereas behaviac gives these classes static members.
    /// </summary>
    public static class Config { }
    public static class FileManager { }
    public static class LogManager { }
    public static class Debug { }
    public static class Utils { }
    public static class StringUtils { }

    public static class Workspace
    {
        public enum EFileFormat { EFF_xml, EFF_bson, EFF_cs, EFF_default }

        /// <summary>The loaded trees by relative path.</summary>
        internal static readonly Dictionary<string, BehaviorTree> ms_trees = new Dictionary<string, BehaviorTree>();

        /// <summary>Watches a tree folder; a changed file drops its tree so that it is loaded again.</summary>
        public class DirectoryMonitor
        {
            FileSystemWatcher m_watcher;

            public void Start(string dirPath, string filter)
            {
                Stop();
                m_watcher = new FileSystemWatcher(dirPath, filter) { IncludeSubdirectories = true };
                m_watcher.Changed += (s, e) =>
                {
                    string rel = Path.ChangeExtension(Path.GetRelativePath(dirPath, e.FullPath), null).Replace('\\', '/');
                    lock (ms_trees) ms_trees.Remove(rel);
                };
                m_watcher.EnableRaisingEvents = true;
            }

            public void Stop()
            {
                if (m_watcher == null) return;
                m_watcher.Dispose();
                m_watcher = null;
            }
        }
    }
}

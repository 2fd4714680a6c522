// Stands in for the behaviour-tree library behaviac: its status and policy enums and the tree node classes (sequence,
// selector, parallel, conditions, decorators, attachments) that the Lua bindings name. A node runs through a task made
// from it (Tasks.cs); nodes get their children and attachments when a tree is loaded.
using System;
using System.Collections;
using System.Collections.Generic;

namespace behaviac
{
    public enum EBTStatus { BT_INVALID, BT_SUCCESS, BT_FAILURE, BT_RUNNING }
    public enum EActionResult { EAR_none, EAR_success, EAR_failure, EAR_all }
    public enum EOperatorType { E_INVALID, E_ASSIGN, E_ADD, E_SUB, E_MUL, E_DIV, E_EQUAL, E_NOTEQUAL, E_GREATER, E_GREATEREQUAL, E_LESS, E_LESSEQUAL }
    public enum ERefType { ERT_Undefined, ERT_ValueType }
    public enum EXIT_POLICY { EXIT_NONE, EXIT_ABORT_RUNNINGSIBLINGS }
    public enum FAILURE_POLICY { FAIL_ON_ONE, FAIL_ON_ALL }
    public enum SUCCESS_POLICY { }
    public enum CHILDFINISH_POLICY { CHILDFINISH_ONCE, CHILDFINISH_LOOP }
    public enum TriggerMode { }

    public abstract class BehaviorNode
    {
        protected internal readonly List<BehaviorNode> m_children = new List<BehaviorNode>();
        protected internal readonly List<BehaviorNode> m_attachments = new List<BehaviorNode>();

        /// <summary>A task is valid for the node it was made from.</summary>
        public bool IsValid(Agent pAgent, BehaviorTask pTask) { return pTask != null && pTask.m_node == this; }

        public virtual bool IsManagingChildrenAsSubTrees() { return false; }

        /// <summary>Runs the node once on a new task; true when it succeeds.</summary>
        public virtual bool Evaluate(Agent pAgent)
        {
            BehaviorTask task = CreateTask();
            task.Init(this);
            return task.exec(pAgent) == EBTStatus.BT_SUCCESS;
        }

        protected internal virtual BehaviorTask CreateTask() { return new CompositeTask(); }

        /// <summary>One update of a task made from this node. A node with nothing of its own to do succeeds.</summary>
        protected internal virtual EBTStatus Update(Agent pAgent, BehaviorTask task) { return EBTStatus.BT_SUCCESS; }
    }

    public class Action : BehaviorNode
    {
        internal CAgentMethodVoidBase m_method;

        /// <summary>Calls the action's method on the agent; the call completes the action.</summary>
        public EBTStatus Execute(Agent pAgent, EBTStatus childStatus)
        {
            if (m_method != null) m_method.Run(pAgent);
            return EBTStatus.BT_SUCCESS;
        }

        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task) { return Execute(pAgent, task.m_status); }
    }

    public class Assignment : BehaviorNode { }
    public class Compute : BehaviorNode { }
    public class Noop : BehaviorNode { }
    public class Wait : BehaviorNode { }
    public class WaitFrames : BehaviorNode { }
    public class IfElse : BehaviorNode { }
    public class Task : BehaviorNode { }
    public class WithPrecondition : BehaviorNode { }

    public class WaitforSignal : BehaviorNode
    {
        /// <summary>Signalled when every condition attached to the node holds.</summary>
        public bool CheckIfSignaled(Agent pAgent) { return m_attachments.TrueForAll(c => c.Evaluate(pAgent)); }
    }

    public class Sequence : BehaviorNode
    {
        public class SequenceTask : CompositeTask { }

        protected internal override BehaviorTask CreateTask() { return new SequenceTask(); }

        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task)
        {
            BranchTask t = (BranchTask)task;
            return SequenceUpdate(pAgent, EBTStatus.BT_RUNNING, ref t.m_activeChildIndex, t.m_children);
        }

        /// <summary>
        /// Runs the children in order from activeChildIndex and stops at the first one that does not succeed, whose
        /// status it returns. A childStatus other than BT_RUNNING is the result of the active child, already run.
        /// </summary>
        public EBTStatus SequenceUpdate(Agent pAgent, EBTStatus childStatus, ref int activeChildIndex, List<BehaviorTask> children)
        {
            for (; activeChildIndex < children.Count; activeChildIndex++, childStatus = EBTStatus.BT_RUNNING)
            {
                EBTStatus s = childStatus == EBTStatus.BT_RUNNING ? children[activeChildIndex].exec(pAgent) : childStatus;
                if (s != EBTStatus.BT_SUCCESS) return s;
            }
            return EBTStatus.BT_SUCCESS;
        }

        /// <summary>Interrupted when a condition attached to the sequence no longer holds.</summary>
        public bool CheckIfInterrupted(Agent pAgent) { return m_attachments.Exists(c => !c.Evaluate(pAgent)); }
    }

    public class Selector : BehaviorNode
    {
        public class SelectorTask : CompositeTask { }

        protected internal override BehaviorTask CreateTask() { return new SelectorTask(); }

        /// <summary>Runs the children in order and stops at the first one that does not fail.</summary>
        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task)
        {
            BranchTask t = (BranchTask)task;
            for (; t.m_activeChildIndex < t.m_children.Count; t.m_activeChildIndex++)
            {
                EBTStatus s = t.m_children[t.m_activeChildIndex].exec(pAgent);
                if (s != EBTStatus.BT_FAILURE) return s;
            }
            return EBTStatus.BT_FAILURE;
        }
    }

    public class SelectorLoop : BehaviorNode
    {
        public class SelectorLoopTask : CompositeTask { }
    }

    public class SelectorProbability : BehaviorNode { }

    public abstract class CompositeStochastic : BehaviorNode
    {
        public class CompositeStochasticTask : CompositeTask { }
    }

    public class SequenceStochastic : CompositeStochastic { }
    public class SelectorStochastic : CompositeStochastic { }

    public class Parallel : BehaviorNode
    {
        public override bool IsManagingChildrenAsSubTrees() { return true; }

        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task) { return ParallelUpdate(pAgent, ((BranchTask)task).m_children); }

        /// <summary>Runs every child once: fails when one fails, else runs while one runs, else succeeds.</summary>
        public EBTStatus ParallelUpdate(Agent pAgent, List<BehaviorTask> children)
        {
            bool running = false;
            foreach (BehaviorTask c in children)
            {
                EBTStatus s = c.exec(pAgent);
                if (s == EBTStatus.BT_FAILURE) return s;
                running |= s == EBTStatus.BT_RUNNING;
            }
            return running ? EBTStatus.BT_RUNNING : EBTStatus.BT_SUCCESS;
        }
    }

    public class ReferencedBehavior : BehaviorNode
    {
        public class ReferencedBehaviorTask : SingeChildTask { }
    }

    public class BehaviorTree : BehaviorNode
    {
        internal string m_name = "";

        protected internal override BehaviorTask CreateTask() { return new BehaviorTreeTask(); }
        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task) { return ((BranchTask)task).execFirst(pAgent); }
    }

    // ---- conditions ----

    public abstract class ConditionBase : BehaviorNode { }
    public class Condition : ConditionBase { }
    public class True : ConditionBase { }
    public class False : ConditionBase
    {
        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task) { return EBTStatus.BT_FAILURE; }
    }

    public class Or : ConditionBase
    {
        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task) { return m_children.Exists(c => c.Evaluate(pAgent)) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE; }
    }

    public class And : ConditionBase
    {
        public override bool Evaluate(Agent pAgent) { return m_children.TrueForAll(c => c.Evaluate(pAgent)); }
    }

    public class Event : ConditionBase
    {
        internal string m_eventName, m_referencedBehaviorPath;
        internal bool m_bTriggeredOnce;
        internal TriggerMode m_triggerMode;

        public string GetEventName() { return m_eventName; }
        public bool TriggeredOnce() { return m_bTriggeredOnce; }
        public TriggerMode GetTriggerMode() { return m_triggerMode; }

        /// <summary>Hands the event's parameters to the agent's variables and starts the tree the event refers to.</summary>
        public void switchTo(Agent pAgent, Dictionary<uint, IInstantiatedVariable> eventParams)
        {
            if (eventParams != null)
                foreach (KeyValuePair<uint, IInstantiatedVariable> p in eventParams) pAgent.Variables.m_values[p.Key] = p.Value.GetValueObject(pAgent);
            if (m_referencedBehaviorPath != null) pAgent.bteventtree(pAgent, m_referencedBehaviorPath, m_triggerMode);
        }
    }

    // ---- decorators ----

    public abstract class DecoratorNode : BehaviorNode
    {
        public bool m_bDecorateWhenChildEnds { get; set; }

        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task) { return Decorate(((BranchTask)task).execFirst(pAgent)); }
        protected virtual EBTStatus Decorate(EBTStatus status) { return status; }
    }

    public class DecoratorNot : DecoratorNode
    {
        protected override EBTStatus Decorate(EBTStatus s)
        {
            return s == EBTStatus.BT_SUCCESS ? EBTStatus.BT_FAILURE : s == EBTStatus.BT_FAILURE ? EBTStatus.BT_SUCCESS : s;
        }
    }

    public class DecoratorAlwaysFailure : DecoratorNode
    {
        protected override EBTStatus Decorate(EBTStatus status) { return EBTStatus.BT_FAILURE; }
    }

    public class DecoratorAlwaysRunning : DecoratorNode
    {
        protected override EBTStatus Decorate(EBTStatus status) { return EBTStatus.BT_RUNNING; }
    }

    public class DecoratorAlwaysSuccess : DecoratorNode
    {
        protected override EBTStatus Decorate(EBTStatus status) { return EBTStatus.BT_SUCCESS; }
    }
    public class DecoratorFrames : DecoratorNode { }
    public class DecoratorTime : DecoratorNode { }
    public class DecoratorLog : DecoratorNode { }

    public class DecoratorIterator : DecoratorNode
    {
        internal string m_collectionName;

        /// <summary>Sets count to the size of the list held in the agent's variable; true while index is inside it.</summary>
        public bool IterateIt(Agent pAgent, int index, ref int count)
        {
            object list;
            pAgent.Variables.m_values.TryGetValue(new CStringID(m_collectionName).GetId(), out list);
            count = list is IList ? ((IList)list).Count : 0;
            return index < count;
        }
    }

    public class DecoratorWeight : DecoratorNode
    {
        internal int m_weight;

        public class DecoratorWeightTask : DecoratorTask
        {
            public int GetWeight(Agent pAgent) { return ((DecoratorWeight)m_node).m_weight; }
        }

        protected internal override BehaviorTask CreateTask() { return new DecoratorWeightTask(); }
    }

    /// <summary>A decorator that runs its child a counted number of times in one update.</summary>
    public abstract class DecoratorCount : DecoratorNode
    {
        internal int m_count;

        public int Count(Agent pAgent) { return m_count; }

        protected internal override EBTStatus Update(Agent pAgent, BehaviorTask task)
        {
            EBTStatus s = EBTStatus.BT_SUCCESS;
            for (int i = Count(pAgent); i > 0 && s != EBTStatus.BT_RUNNING; i--) s = ((BranchTask)task).execFirst(pAgent);
            return Decorate(s);
        }
    }

    public class DecoratorLoop : DecoratorCount { }
    public class DecoratorRepeat : DecoratorCount { }
    public class DecoratorLoopUntil : DecoratorCount { }
    public class DecoratorFailureUntil : DecoratorCount { }
    public class DecoratorSuccessUntil : DecoratorCount { }

    public class DecoratorCountLimit : DecoratorCount
    {
        /// <summary>The count restarts when a condition attached to the node holds.</summary>
        public bool CheckIfReInit(Agent pAgent) { return m_attachments.Exists(c => c.Evaluate(pAgent)); }
    }

    // ---- attachments and state machines ----

    public abstract class AttachAction : BehaviorNode
    {
        public class ActionConfig
        {
            /// <summary>Reads the settings this configuration knows from a loaded node's properties.</summary>
            public virtual bool load(List<property_t> properties) { return properties != null; }
        }
    }

    public class Precondition : AttachAction
    {
        public enum EPhase { E_ENTER, E_UPDATE, E_BOTH }

        public class PreconditionConfig : ActionConfig
        {
            public EPhase m_phase;
            public bool m_bAnd;

            public override bool load(List<property_t> properties)
            {
                if (!base.load(properties)) return false;
                foreach (property_t p in properties)
                {
                    if (p.name == "Phase") m_phase = (EPhase)Enum.Parse(typeof(EPhase), p.value);
                    else if (p.name == "IsAnd") m_bAnd = bool.Parse(p.value);
                }
                return true;
            }
        }

        public EPhase Phase { get; set; }
        public bool IsAnd { get; set; }
    }

    public class Effector : AttachAction
    {
        public enum EPhase { E_SUCCESS, E_FAILURE, E_BOTH }

        public class EffectorConfig : ActionConfig
        {
            public EPhase m_phase;

            public override bool load(List<property_t> properties)
            {
                if (!base.load(properties)) return false;
                foreach (property_t p in properties)
                    if (p.name == "Phase") m_phase = (EPhase)Enum.Parse(typeof(EPhase), p.value);
                return true;
            }
        }

        public EPhase Phase { get; set; }
    }

    public class StartCondition : Precondition { }
    public class Transition : AttachAction { }

    public class FSM : BehaviorNode
    {
        public class FSMTask : CompositeTask { }

        public int InitialId { get; set; }
    }

    public class State : BehaviorNode
    {
        public class StateTask : LeafTask { }
    }

    public class WaitState : State { }
    public class WaitFramesState : State { }
}

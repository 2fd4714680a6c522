// Stands in for behaviac's behaviour-tree tasks: the running state of a node for one agent (its status, its child tasks
// and which child is active), how it runs, copies, saves and loads.
using System;
using System.Collections.Generic;

namespace behaviac
{
    public delegate void NodeHandler_t(BehaviorTask task, Agent pAgent, object user_data);

    public abstract class BehaviorTask
    {
        protected internal BehaviorNode m_node;
        protected internal EBTStatus m_status;

        public virtual void Init(BehaviorNode node)
        {
            m_node = node;
            m_status = EBTStatus.BT_INVALID;
        }

        /// <summary>One update; a task that is not running starts again from the beginning.</summary>
        public EBTStatus exec(Agent pAgent)
        {
            // Unlike behaviac's own task, this exec only resets a task that is not running and
            // calls the node's Update; behaviac also runs the node's enter and exit actions and
            // its attachments around the update.
            if (m_status != EBTStatus.BT_RUNNING) reset();
            m_status = m_node.Update(pAgent, this);
            return m_status;
        }

        protected virtual void reset() { }

        public virtual void traverse(bool childFirst, NodeHandler_t handler, Agent pAgent, object user_data) { handler(this, pAgent, user_data); }

        public virtual void copyto(BehaviorTask target) { target.m_status = m_status; }

        public virtual void save(ISerializableNode node) { node.setAttr("status", m_status.ToString()); }

        public virtual void load(ISerializableNode node) { m_status = (EBTStatus)Enum.Parse(typeof(EBTStatus), node.getAttr("status")); }
    }

    public abstract class AttachmentTask : BehaviorTask { }
    public abstract class LeafTask : BehaviorTask { }

    public abstract class BranchTask : BehaviorTask
    {
        protected internal readonly List<BehaviorTask> m_children = new List<BehaviorTask>();
        protected internal int m_activeChildIndex;

        /// <summary>Makes a task for each child of the node.</summary>
        public override void Init(BehaviorNode node)
        {
            base.Init(node);
            m_children.Clear();
            foreach (BehaviorNode c in node.m_children)
            {
                BehaviorTask t = c.CreateTask();
                t.Init(c);
                m_children.Add(t);
            }
        }

        protected override void reset() { m_activeChildIndex = 0; }

        internal EBTStatus execFirst(Agent pAgent) { return m_children.Count > 0 ? m_children[0].exec(pAgent) : EBTStatus.BT_FAILURE; }

        public override void traverse(bool childFirst, NodeHandler_t handler, Agent pAgent, object user_data)
        {
            if (!childFirst) handler(this, pAgent, user_data);
            foreach (BehaviorTask c in m_children) c.traverse(childFirst, handler, pAgent, user_data);
            if (childFirst) handler(this, pAgent, user_data);
        }

        public override void copyto(BehaviorTask target)
        {
            base.copyto(target);
            BranchTask t = (BranchTask)target;
            t.m_activeChildIndex = m_activeChildIndex;
            for (int i = 0; i < m_children.Count && i < t.m_children.Count; i++) m_children[i].copyto(t.m_children[i]);
        }

        public override void save(ISerializableNode node)
        {
            base.save(node);
            node.setAttr("activeChild", m_activeChildIndex.ToString());
        }

        public override void load(ISerializableNode node)
        {
            base.load(node);
            m_activeChildIndex = int.Parse(node.getAttr("activeChild"));
        }
    }

    public class CompositeTask : BranchTask { }

    public abstract class SingeChildTask : BranchTask
    {
        /// <summary>Keeps a task for the node's first child only.</summary>
        public override void Init(BehaviorNode node)
        {
            base.Init(node);
            if (m_children.Count > 1) m_children.RemoveRange(1, m_children.Count - 1);
        }
    }

    public abstract class DecoratorTask : SingeChildTask { }

    public class BehaviorTreeTask : SingeChildTask
    {
        internal string GetName() { return ((BehaviorTree)m_node).m_name; }
    }
}

/*
 * Tests SLua bindings of the behaviac stub nodes. NewSvr registers Agent, BehaviorNode, EBTStatus
 * and Sequence on a new Lua state. The tests build child tasks in C# and have Lua call
 * Sequence.SequenceUpdate on them. They check the returned status and, where Lua keeps it, the
 * updated ref index that SLua returns as a second value.
 */
using System.Collections.Generic;
using System.Reflection;
using behaviac;
using SLua;
using Xunit;

public class BehaviacTests
{
    static LuaSvr NewSvr()
    {
        var svr = new LuaSvr();
        Lua_behaviac_Agent.reg(svr.luaState.L);
        Lua_behaviac_BehaviorNode.reg(svr.luaState.L);
        Lua_behaviac_EBTStatus.reg(svr.luaState.L);
        Lua_behaviac_Sequence.reg(svr.luaState.L);
        return svr;
    }

    /// <summary>
    /// Init makes tasks for the node's current children, so a node must already have its children
    /// before this call.
    /// </summary>
    static BehaviorTask TaskOf(BehaviorNode node, BehaviorTask task)
    {
        task.Init(node);
        return task;
    }

    [Fact]
    public void LuaSequenceStopsAtFirstChildThatFails()
    {
        var svr = NewSvr();
        var children = new List<BehaviorTask>
        {
            TaskOf(new Sequence(), new Sequence.SequenceTask()),   // an empty sequence succeeds
            TaskOf(new Selector(), new Selector.SelectorTask()),   // an empty selector fails
            TaskOf(new Sequence(), new Sequence.SequenceTask()),
        };
        var run = (LuaFunction)svr.luaState.doString(
            "return function(children)\n" +
            "  local seq, agent = behaviac.Sequence(), behaviac.Agent()\n" +
            "  return seq:SequenceUpdate(agent, behaviac.EBTStatus.BT_RUNNING, 0, children)\n" +
            "end");
        // Child 0, an empty sequence, succeeds; child 1, an empty selector, fails. The sequence
        // therefore stops there with BT_FAILURE and the ref index at 1. Lua numbers come back as
        // long.
        var ret = (object[])run.call(children);
        Assert.Equal((long)EBTStatus.BT_FAILURE, ret[0]);
        Assert.Equal(1L, ret[1]);
        svr.luaState.Dispose();
    }

    [Fact]
    public void NodesNamedForAResultGiveItToLua()
    {
        var svr = NewSvr();
        var run = (LuaFunction)svr.luaState.doString(
            "return function(children)\n" +
            "  return (behaviac.Sequence():SequenceUpdate(behaviac.Agent(), behaviac.EBTStatus.BT_RUNNING, 0, children))\n" +
            "end");
        // m_children is protected internal, so the test reaches it by reflection.
        var childrenField = typeof(BehaviorNode).GetField("m_children", BindingFlags.NonPublic | BindingFlags.Instance);
        EBTStatus Run(BehaviorNode node, params BehaviorNode[] children)
        {
            ((List<BehaviorNode>)childrenField.GetValue(node)).AddRange(children);   // as a loaded tree gives them
            // The sequence runs the one CompositeTask, whose exec calls the node's Update. For Or
            // with False and True, False fails and True succeeds through BehaviorNode's default
            // Update, so Or gives BT_SUCCESS.
            return (EBTStatus)(long)run.call(new List<BehaviorTask> { TaskOf(node, new CompositeTask()) });
        }
        Assert.Equal(EBTStatus.BT_FAILURE, Run(new False()));
        Assert.Equal(EBTStatus.BT_FAILURE, Run(new Or(), new False()));
        Assert.Equal(EBTStatus.BT_SUCCESS, Run(new Or(), new False(), new True()));
        Assert.Equal(EBTStatus.BT_SUCCESS, Run(new DecoratorAlwaysSuccess(), new False()));
        Assert.Equal(EBTStatus.BT_FAILURE, Run(new DecoratorAlwaysFailure(), new True()));
        Assert.Equal(EBTStatus.BT_RUNNING, Run(new DecoratorAlwaysRunning(), new True()));
        svr.luaState.Dispose();
    }

    [Fact]
    public void LuaReadsStatusEnum()
    {
        var svr = NewSvr();
        var ret = (object[])svr.luaState.doString("return behaviac.EBTStatus.BT_SUCCESS, behaviac.EBTStatus.BT_RUNNING");
        // The values follow the enum's declaration order: BT_INVALID 0, BT_SUCCESS 1, BT_RUNNING
        // 3.
        Assert.Equal(new object[] { 1L, 3L }, ret);
        svr.luaState.Dispose();
    }
}

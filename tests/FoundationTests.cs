/*
 * Tests the call order of GameStateMachine, its SLua binding together with Lua error reporting,
 * and Lua coroutines started on a MonoBehaviour and resumed by engine frames. RecordingState
 * writes each callback it receives into a shared list, so the order of calls can be checked.
 */
using System.Collections.Generic;
using SLua;
using UnityEngine;
using WelreNor;
using Xunit;

public class FoundationTests
{
    class RecordingState : GameStateBase
    {
        readonly string mName;
        readonly List<string> mLog;
        public RecordingState(string name, List<string> log) { mName = name; mLog = log; }
        public override void StateEnter() { mLog.Add("enter " + mName); }
        public override void StateUpdate() { mLog.Add("update " + mName); }
        public override void StateQuit() { mLog.Add("quit " + mName); }
    }

    class Host : MonoBehaviour { }

    [Fact]
    public void StateMachineQuitsOldStateBeforeEnteringNew()
    {
        var log = new List<string>();
        var machine = new GameStateMachine();
        machine.AddState(GameStateID.Init, new RecordingState("init", log));
        machine.AddState(GameStateID.Loading, new RecordingState("loading", log));
        machine.ChangeState(GameStateID.Init);
        machine.Update();
        machine.ChangeState(GameStateID.Loading);
        // The first ChangeState only enters, because no state is current yet; each later change
        // quits the old state before entering the new one.
        Assert.Equal(new[] { "enter init", "update init", "quit init", "enter loading" }, log);
    }

    [Fact]
    public void LuaCallsBoundStateMachineAndErrorsReachErrorDelegate()
    {
        var log = new List<string>();
        // The singleton is rebuilt so that Lua's GetInstance returns a machine holding only the
        // Init state.
        Singleton<GameStateMachine>.DestroyInstance();
        GameStateMachine.GetInstance().AddState(GameStateID.Init, new RecordingState("init", log));
        var errors = new List<string>();
        // Lua errors go to this delegate, and the test expects doString to return instead of
        // throwing.
        LuaState.errorDelegate = errors.Add;
        var svr = new LuaSvr();
        Lua_WelreNor_GameStateMachine.reg(svr.luaState.L);

        object same = svr.luaState.doString(
            "local m = WelreNor.GameStateMachine.GetInstance()\n" +
            "m:ChangeState(1)\n" +
            "return m == WelreNor.GameStateMachine.GetInstance()");
        // Both GetInstance calls give the same object, and Lua compares it as equal; number 1
        // entered the Init state.
        Assert.Equal(true, same);
        Assert.Equal(new[] { "enter init" }, log);
        Assert.Empty(errors);

        // No state was added for 11, so the call must report one error whose message names
        // Playing.
        svr.luaState.doString("WelreNor.GameStateMachine.GetInstance():ChangeState(11)");
        Assert.Single(errors);
        Assert.Contains("Playing", errors[0]);
        LuaState.errorDelegate = null;
        Singleton<GameStateMachine>.DestroyInstance();
        svr.luaState.Dispose();
    }

    [Fact]
    public void LuaCoroutineResumesOnceAFrame()
    {
        // Resetting the engine loop keeps coroutines left by other tests from being resumed here.
        EngineLoop.Reset();
        var svr = new LuaSvr();
        var func = (LuaFunction)svr.luaState.doString(
            "count = 0\n" +
            "return function() for i = 1, 3 do count = i; coroutine.yield(nil) end end");
        var host = new GameObject("host").AddComponent<Host>();
        host.StartCoroutine(func);
        // StartCoroutine runs the first step at once, so count is 1 before any frame.
        Assert.Equal(1L, svr.luaState.doString("return count"));
        EngineLoop.Frame();
        Assert.Equal(2L, svr.luaState.doString("return count"));
        EngineLoop.Frame();
        EngineLoop.Frame();
        EngineLoop.Frame();
        // The third frame ends the loop, and the fourth leaves count at 3.
        Assert.Equal(3L, svr.luaState.doString("return count"));
        EngineLoop.Reset();
        svr.luaState.Dispose();
    }
}

/// <summary>
/// Exposes the game state machine to Lua with a constructor, three instance methods and the static
/// GetInstance accessor, following the same pattern of pushing a success flag before any result and
/// turning exceptions into Lua errors. Instance wrappers take self from slot 1 and their arguments
/// from slot 2 onward. State IDs are read as GameStateID enum values and state objects as
/// GameStateBase instances. reg links the type to its Singleton base.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_WelreNor_GameStateMachine : SLua.LuaObject {
    public Lua_WelreNor_GameStateMachine() {
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int constructor(System.IntPtr l) {
        try {
            // Creates a new object with new instead of calling GetInstance and returns it after
            // the flag.
            WelreNor.GameStateMachine o = new WelreNor.GameStateMachine();
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,o);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int Update(System.IntPtr l) {
        try {
            WelreNor.GameStateMachine self=(WelreNor.GameStateMachine)SLua.LuaObject.checkSelf(l);
            // Update takes no arguments, so only the success flag is pushed.
            self.Update();
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int AddState(System.IntPtr l) {
        try {
            WelreNor.GameStateMachine self=(WelreNor.GameStateMachine)SLua.LuaObject.checkSelf(l);
            WelreNor.GameStateID a1;
            // checkEnum reads slot 2 as a GameStateID, and checkType<GameStateBase> reads the
            // state object from slot 3.
            SLua.LuaObject.checkEnum<WelreNor.GameStateID>(l,2,out a1);
            WelreNor.GameStateBase a2;
            SLua.LuaObject.checkType<WelreNor.GameStateBase>(l,3,out a2);
            // ID and state are passed in that order; the wrapper itself does not check whether the
            // ID was already added.
            self.AddState(a1,a2);
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int ChangeState(System.IntPtr l) {
        try {
            WelreNor.GameStateMachine self=(WelreNor.GameStateMachine)SLua.LuaObject.checkSelf(l);
            WelreNor.GameStateID a1;
            // Only the target ID is read, from slot 2; what happens for an ID never passed to
            // AddState is left to the C# method.
            SLua.LuaObject.checkEnum<WelreNor.GameStateID>(l,2,out a1);
            self.ChangeState(a1);
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetInstance_s(System.IntPtr l) {
        try {
            // Static: no self is read, the instance from GetInstance is pushed as the second
            // value.
            WelreNor.GameStateMachine ret=WelreNor.GameStateMachine.GetInstance();
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    static SLua.LuaCSFunction s_constructor=new SLua.LuaCSFunction(constructor);
    static SLua.LuaCSFunction s_Update=new SLua.LuaCSFunction(Update);
    static SLua.LuaCSFunction s_AddState=new SLua.LuaCSFunction(AddState);
    static SLua.LuaCSFunction s_ChangeState=new SLua.LuaCSFunction(ChangeState);
    static SLua.LuaCSFunction s_GetInstance_s=new SLua.LuaCSFunction(GetInstance_s);
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l,"WelreNor.GameStateMachine");
        SLua.LuaObject.addMember(l,s_Update);
        SLua.LuaObject.addMember(l,s_AddState);
        SLua.LuaObject.addMember(l,s_ChangeState);
        SLua.LuaObject.addMember(l,s_GetInstance_s);
        // The constructor goes in here rather than through addMember, with the Singleton base as
        // parent type.
        SLua.LuaObject.createTypeMetatable(l,s_constructor, typeof(WelreNor.GameStateMachine),typeof(WelreNor.Singleton<WelreNor.GameStateMachine>));
    }
}

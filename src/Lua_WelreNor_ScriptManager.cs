/*
 * Exposes WelreNor.ScriptManager to Lua through SLua: each static wrapper takes the Lua state
 * pointer, reads the receiver and arguments off the Lua stack, and forwards the call to the
 * managed object. On success a wrapper pushes true, then any results, and returns how many values
 * it pushed. A thrown exception is passed to error, and its return value becomes the result count.
 * reg must run for Lua to see these wrappers. It opens the type table, attaches every wrapper, and
 * then creates the metatable with the constructor and base type.
 */
using System;
using SLua;

/// <summary>
/// Preserve stops Unity's managed code stripping from removing this class, because its methods are
/// reached from native Lua through reg rather than by ordinary C# calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_WelreNor_ScriptManager : LuaObject
{
    /// <summary>
    /// MonoPInvokeCallback lets the method be called from native code under AOT builds. The
    /// signature must match LuaCSFunction: it takes the state pointer and returns the number of
    /// values pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager manager = new WelreNor.ScriptManager();
            // The leading true is the success flag that every wrapper pushes before its results,
            // so Lua receives the flag first and the new instance second.
            pushValue(l, true);
            pushValue(l, manager);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Init(IntPtr l)
    {
        try
        {
            // checkSelf reads the receiver from stack index 1, so Lua must pass the instance
            // first, as in manager:Init().
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            self.Init();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int StartLoadScript(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            self.StartLoadScript();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetLoadScriptTickCallback(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            Action<int> callback;
            // Stack index 2 is converted into an Action<int>, which the manager keeps as its
            // load-tick callback.
            LuaDelegation.checkDelegate(l, 2, out callback);
            self.SetLoadScriptTickCallback(callback);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsLoadFinish(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            bool finished = self.IsLoadFinish();
            // Two values go back: the success flag, then the finished state.
            pushValue(l, true);
            pushValue(l, finished);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int OnUpdate(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            self.OnUpdate();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetLuaState(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            LuaState state = self.GetLuaState();
            pushValue(l, true);
            // The LuaState object is pushed as a userdata value after the success flag.
            pushValue(l, state);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetLuaErrorHandler(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            int handler = self.GetLuaErrorHandler();
            pushValue(l, true);
            pushValue(l, handler);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int DoString(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            string str;
            // The Lua string at index 2 is read and passed to DoString. Only the success flag is
            // returned.
            checkType(l, 2, out str);
            self.DoString(str);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CallFunction(IntPtr l)
    {
        try
        {
            // The argument count includes self, so manager:CallFunction("f") gives 2, and one
            // extra argument gives 3.
            int argc = LuaDLL.lua_gettop(l);
            // With only a name, the one-argument overload runs and returns the flag plus its
            // boolean result.
            if (argc == 2)
            {
                WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
                string name;
                checkType(l, 2, out name);
                bool ok = self.CallFunction(name);
                pushValue(l, true);
                pushValue(l, ok);
                return 2;
            }
            // This checks for a string at index 2 and a LuaOut marker at index 3. It is tested
            // before the broader (string, object) form, so the out-parameter call is chosen when
            // the marker is given.
            if (matchType(l, argc, 2, typeof(string), typeof(LuaOut)))
            {
                WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
                string name;
                checkType(l, 2, out name);
                object result;
                bool ok = self.CallFunction(name, out result);
                pushValue(l, true);
                pushValue(l, ok);
                // The out value is pushed third, so this branch returns three values: flag, result
                // and out value.
                pushValue(l, result);
                return 3;
            }
            // Three arguments where the third is any value: it is passed through as the single
            // argument.
            if (matchType(l, argc, 2, typeof(string), typeof(object)))
            {
                WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
                string name;
                checkType(l, 2, out name);
                object arg;
                checkType<object>(l, 3, out arg);
                bool ok = self.CallFunction(name, arg);
                pushValue(l, true);
                pushValue(l, ok);
                return 2;
            }
            // With four stack entries, indexes 3 and 4 are read as target and argument with no
            // type matching.
            if (argc == 4)
            {
                WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
                string name;
                checkType(l, 2, out name);
                object target;
                checkType<object>(l, 3, out target);
                object arg;
                checkType<object>(l, 4, out arg);
                bool ok = self.CallFunction(name, target, arg);
                pushValue(l, true);
                pushValue(l, ok);
                return 2;
            }
            // When no form matches, false and a message are pushed as two values instead of
            // raising a Lua error.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetMemory(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            int memory = self.GetMemory();
            pushValue(l, true);
            pushValue(l, memory);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int RunGC(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            int step;
            // The step count is read as an int from index 2, and RunGC's integer result is
            // returned after the flag.
            checkType(l, 2, out step);
            int result = self.RunGC(step);
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int StopGC(IntPtr l)
    {
        try
        {
            WelreNor.ScriptManager self = (WelreNor.ScriptManager)checkSelf(l);
            // Only the success flag comes back, since StopGC returns nothing.
            self.StopGC();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetInstance_s(IntPtr l)
    {
        try
        {
            // There is no checkSelf here, so this wrapper needs no instance on the stack and
            // returns the value of the static GetInstance.
            WelreNor.ScriptManager instance = WelreNor.ScriptManager.GetInstance();
            pushValue(l, true);
            pushValue(l, instance);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // getTypeTable has to come first so that every addMember call attaches its function to the
        // WelreNor.ScriptManager table.
        getTypeTable(l, "WelreNor.ScriptManager");
        addMember(l, Init);
        addMember(l, StartLoadScript);
        addMember(l, SetLoadScriptTickCallback);
        addMember(l, IsLoadFinish);
        addMember(l, OnUpdate);
        addMember(l, GetLuaState);
        addMember(l, GetLuaErrorHandler);
        addMember(l, DoString);
        addMember(l, CallFunction);
        addMember(l, GetMemory);
        addMember(l, RunGC);
        addMember(l, StopGC);
        addMember(l, GetInstance_s);
        // The metatable is created last, after all members are added. constructor is given as the
        // creator, and Singleton<ScriptManager> as the base type, so lookups can fall through to
        // members registered for that type.
        createTypeMetatable(l, constructor, typeof(WelreNor.ScriptManager), typeof(WelreNor.Singleton<WelreNor.ScriptManager>));
    }
}

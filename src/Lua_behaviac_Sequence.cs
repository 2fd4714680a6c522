    /*
     * Binds behaviac.Sequence for Lua: besides a constructor it wraps IsValid, Evaluate,
     * SequenceUpdate and CheckIfInterrupted. Each wrapper checks its arguments by stack position,
     * calls the C# method of the same name and pushes true followed by any results. reg collects
     * these wrappers into the behaviac.Sequence type table and links it to BehaviorNode as the
     * base type.
     */
    using System;
    using SLua;
    [UnityEngine.Scripting.Preserve]
    public class Lua_behaviac_Sequence : LuaObject
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int constructor(IntPtr l)
        {
            try
            {
                global::behaviac.Sequence o = new global::behaviac.Sequence();
                LuaObject.pushValue(l, true);
                LuaObject.pushValue(l, o);
                return 2;
            }
            catch(Exception e)
            {
                // Any exception from the C# side becomes a Lua error result through
                // LuaObject.error rather than unwinding through native frames.
                return LuaObject.error(l, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int IsValid(IntPtr l)
        {
            try
            {
                global::behaviac.Sequence self = (global::behaviac.Sequence)LuaObject.checkSelf(l);
                global::behaviac.Agent a1;
                // The Agent is read from index 2 and the BehaviorTask from index 3, after the
                // receiver at index 1, matching a Lua call seq:IsValid(agent, task).
                LuaObject.checkType<global::behaviac.Agent>(l, 2, out a1);
                global::behaviac.BehaviorTask a2;
                LuaObject.checkType<global::behaviac.BehaviorTask>(l, 3, out a2);
                bool ret = self.IsValid(a1, a2);
                LuaObject.pushValue(l, true); 
                // The bool result follows the success flag, hence a return count of 2.
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int Evaluate(IntPtr l)
        {
            try
            {
                global::behaviac.Sequence self = (global::behaviac.Sequence)LuaObject.checkSelf(l);
                global::behaviac.Agent a1;
                LuaObject.checkType<global::behaviac.Agent>(l, 2, out a1);
                bool ret = self.Evaluate(a1);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int SequenceUpdate(IntPtr l)
        {
            try
            {
                global::behaviac.Sequence self = (global::behaviac.Sequence)LuaObject.checkSelf(l);
                global::behaviac.Agent a1;
                LuaObject.checkType<global::behaviac.Agent>(l, 2, out a1);
                global::behaviac.EBTStatus a2;
                // The status is read as an enum with checkEnum, and the status the call returns is
                // pushed later with pushEnum as an int cast.
                LuaObject.checkEnum<global::behaviac.EBTStatus>(l, 3, out a2);
                System.Int32 a3;
                LuaObject.checkType(l, 4, out a3);
                System.Collections.Generic.List<global::behaviac.BehaviorTask> a4;
                LuaObject.checkType<System.Collections.Generic.List<global::behaviac.BehaviorTask>>(l, 5, out a4);
                // a3 goes in by ref, so SequenceUpdate may change it; Lua has no by-reference
                // arguments, so its value after the call is pushed as an extra result. Lua
                // therefore receives three values: true, the returned status as an int, and a3 as
                // the call left it.
                var ret = self.SequenceUpdate(a1, a2, ref a3, a4);
                LuaObject.pushValue(l, true); 
                LuaObject.pushEnum(l, (int)ret); 
                LuaObject.pushValue(l, a3); 
                return 3;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int CheckIfInterrupted(IntPtr l)
        {
            try
            {
                global::behaviac.Sequence self = (global::behaviac.Sequence)LuaObject.checkSelf(l);
                global::behaviac.Agent a1;
                LuaObject.checkType<global::behaviac.Agent>(l, 2, out a1);
                bool ret = self.CheckIfInterrupted(a1);
                LuaObject.pushValue(l, true); 
                LuaObject.pushValue(l, ret); 
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        [UnityEngine.Scripting.Preserve]
        static public void reg(IntPtr l)
        {
            LuaObject.getTypeTable(l, "behaviac.Sequence");
            LuaObject.addMember(l, IsValid);
            LuaObject.addMember(l, Evaluate);
            LuaObject.addMember(l, SequenceUpdate);
            LuaObject.addMember(l, CheckIfInterrupted);
            // BehaviorNode is passed as the parent type, linking this metatable to that type's
            // binding.
            LuaObject.createTypeMetatable(l, constructor, typeof(global::behaviac.Sequence), typeof(global::behaviac.BehaviorNode));
        }
    }

    /*
     * Exposes behaviac.SequenceStochastic to Lua with a constructor and an IsValid wrapper,
     * registered by reg under the type's dotted name with CompositeStochastic as its base type.
     */
    using System;
    using SLua;
    [UnityEngine.Scripting.Preserve]
    public class Lua_behaviac_SequenceStochastic : LuaObject
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int constructor(IntPtr l)
        {
            try
            {
                global::behaviac.SequenceStochastic o = new global::behaviac.SequenceStochastic();
                LuaObject.pushValue(l, true);
                LuaObject.pushValue(l, o);
                return 2;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int IsValid(IntPtr l)
        {
            try
            {
                // checkSelf takes the receiver from index 1, so the Agent and BehaviorTask
                // arguments sit at indexes 2 and 3.
                global::behaviac.SequenceStochastic self = (global::behaviac.SequenceStochastic)LuaObject.checkSelf(l);
                global::behaviac.Agent a1;
                LuaObject.checkType<global::behaviac.Agent>(l, 2, out a1);
                global::behaviac.BehaviorTask a2;
                LuaObject.checkType<global::behaviac.BehaviorTask>(l, 3, out a2);
                bool ret = self.IsValid(a1, a2);
                LuaObject.pushValue(l, true); 
                // IsValid's bool follows the success flag, which is why two results are reported.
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
            LuaObject.getTypeTable(l, "behaviac.SequenceStochastic");
            LuaObject.addMember(l, IsValid);
            // IsValid is the only member added to this table; the constructor and the
            // CompositeStochastic parent are attached when the metatable is created.
            LuaObject.createTypeMetatable(l, constructor, typeof(global::behaviac.SequenceStochastic), typeof(global::behaviac.CompositeStochastic));
        }
    }

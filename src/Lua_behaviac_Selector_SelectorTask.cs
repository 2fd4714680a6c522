    /*
     * Lets Lua create and use behaviac.Selector.SelectorTask objects through SLua: a constructor
     * plus copyto, save and load wrappers, each reading its arguments off the Lua stack,
     * forwarding them to the C# object and pushing a success flag. reg builds the type table and
     * metatable that make these wrappers reachable from Lua, so they cannot be called until it has
     * run; it names CompositeTask as the base type.
     */
    using System;
    using SLua;
    [UnityEngine.Scripting.Preserve]
    public class Lua_behaviac_Selector_SelectorTask : LuaObject
    {
        /// <summary>
        /// MonoPInvokeCallback lets this static method be handed to native Lua code in AOT builds,
        /// and Preserve keeps Unity's code stripping from removing it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int constructor(IntPtr l)
        {
            try
            {
                global::behaviac.Selector.SelectorTask o = new global::behaviac.Selector.SelectorTask();
                // The return value must match the number of pushes: true as the success flag, then
                // the new task, so Lua receives two results.
                LuaObject.pushValue(l, true);
                LuaObject.pushValue(l, o);
                return 2;
            }
            catch(Exception e)
            {
                // The exception is passed to LuaObject.error, which reports it to Lua instead of
                // letting it escape a callback entered from native code.
                return LuaObject.error(l, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int copyto(IntPtr l)
        {
            try
            {
                // Index 1 holds the receiver, the object left of the colon in a Lua
                // task:copyto(other) call, so the real argument is read from index 2.
                global::behaviac.Selector.SelectorTask self = (global::behaviac.Selector.SelectorTask)LuaObject.checkSelf(l);
                global::behaviac.BehaviorTask a1;
                LuaObject.checkType<global::behaviac.BehaviorTask>(l, 2, out a1);
                self.copyto(a1);
                LuaObject.pushValue(l, true); 
                return 1;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int save(IntPtr l)
        {
            try
            {
                global::behaviac.Selector.SelectorTask self = (global::behaviac.Selector.SelectorTask)LuaObject.checkSelf(l);
                global::behaviac.ISerializableNode a1;
                LuaObject.checkType<global::behaviac.ISerializableNode>(l, 2, out a1);
                self.save(a1);
                LuaObject.pushValue(l, true); 
                return 1;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int load(IntPtr l)
        {
            try
            {
                global::behaviac.Selector.SelectorTask self = (global::behaviac.Selector.SelectorTask)LuaObject.checkSelf(l);
                global::behaviac.ISerializableNode a1;
                LuaObject.checkType<global::behaviac.ISerializableNode>(l, 2, out a1);
                self.load(a1);
                LuaObject.pushValue(l, true); 
                return 1;
            }
            catch(Exception e)
            {
                return LuaObject.error(l, e);
            }
        }


        [UnityEngine.Scripting.Preserve]
        static public void reg(IntPtr l)
        {
            LuaObject.getTypeTable(l, "behaviac.Selector.SelectorTask");
            LuaObject.addMember(l, copyto);
            LuaObject.addMember(l, save);
            LuaObject.addMember(l, load);
            LuaObject.createTypeMetatable(l, constructor, typeof(global::behaviac.Selector.SelectorTask), typeof(global::behaviac.CompositeTask));
        }
    }

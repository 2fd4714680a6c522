    /*
     * Exposes the SingeChildTask type to Lua. The traverse, Init, copyto, save and load wrappers
     * each take the receiver from stack index 1, read typed arguments after it, call the C# method
     * and push a lone success flag. reg passes null where a constructor would go, so this binding
     * creates no instances itself, and it links the type to BranchTask as its parent.
     */
    using System;
    using SLua;
    [UnityEngine.Scripting.Preserve]
    public class Lua_behaviac_SingeChildTask : LuaObject
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        [UnityEngine.Scripting.Preserve]
        static public int traverse(IntPtr l)
        {
            try
            {
                global::behaviac.SingeChildTask self = (global::behaviac.SingeChildTask)LuaObject.checkSelf(l);
                System.Boolean a1;
                // Arguments are read in order from index 2: a bool, a handler, an Agent and an
                // object, so a Lua call task:traverse(flag, handler, agent, data) lines up with
                // them.
                LuaObject.checkType(l, 2, out a1);
                // LuaDelegation.checkDelegate converts the value at index 3 into the NodeHandler_t
                // delegate type that traverse expects.
                LuaDelegation.checkDelegate(l, 3, out global::behaviac.NodeHandler_t a2);
                global::behaviac.Agent a3;
                LuaObject.checkType<global::behaviac.Agent>(l, 4, out a3);
                System.Object a4;
                // Index 5 is read as System.Object, so no narrower type is required for this last
                // argument.
                LuaObject.checkType<System.Object>(l, 5, out a4);
                // traverse returns nothing; only the success flag goes back to Lua.
                self.traverse(a1, a2, a3, a4);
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
        static public int Init(IntPtr l)
        {
            try
            {
                global::behaviac.SingeChildTask self = (global::behaviac.SingeChildTask)LuaObject.checkSelf(l);
                global::behaviac.BehaviorNode a1;
                // Init reads one BehaviorNode from index 2 and, returning nothing, reports only
                // the success flag.
                LuaObject.checkType<global::behaviac.BehaviorNode>(l, 2, out a1);
                self.Init(a1);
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
        static public int copyto(IntPtr l)
        {
            try
            {
                global::behaviac.SingeChildTask self = (global::behaviac.SingeChildTask)LuaObject.checkSelf(l);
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
                global::behaviac.SingeChildTask self = (global::behaviac.SingeChildTask)LuaObject.checkSelf(l);
                global::behaviac.ISerializableNode a1;
                // The serializable node comes from index 2; save and load share this shape and
                // differ only in the C# method called.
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
                global::behaviac.SingeChildTask self = (global::behaviac.SingeChildTask)LuaObject.checkSelf(l);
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
            LuaObject.getTypeTable(l, "behaviac.SingeChildTask");
            LuaObject.addMember(l, traverse);
            LuaObject.addMember(l, Init);
            LuaObject.addMember(l, copyto);
            LuaObject.addMember(l, save);
            LuaObject.addMember(l, load);
            // With null in the constructor slot, no constructor is registered for this type;
            // BranchTask is recorded as its parent.
            LuaObject.createTypeMetatable(l, null, typeof(global::behaviac.SingeChildTask), typeof(global::behaviac.BranchTask));
        }
    }

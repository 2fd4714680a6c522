/*
 * Exposes behaviac.CAgentMethodVoidBase to Lua through SLua. Each static wrapper reads its
 * receiver with checkSelf and its arguments from fixed Lua stack slots, starting at slot 2. It
 * then calls the matching C# method, pushes true followed by any result, and returns how many
 * values it pushed. An exception thrown while reading arguments or running the call is caught and
 * handed to error, so the failure comes back to Lua instead of escaping into native code. reg
 * builds the type table, attaches each wrapper under its method name and installs constructor as
 * the callable entry point.
 */
using System;
using UnityEngine.Scripting;
using SLua;

[Preserve]
public class Lua_behaviac_CAgentMethodVoidBase : LuaObject
{
    static LuaCSFunction s_conststr = null;
    static LuaCSFunction s_Loadstr = null;
    static LuaCSFunction s_GetCountstr = null;
    static LuaCSFunction s_SetValuestr = null;
    static LuaCSFunction s_Runstr = null;
    static LuaCSFunction s_GetIValuestr = null;
    static LuaCSFunction s_GetValueObjectstr = null;
    static LuaCSFunction s_SetValueAsstr = null;
    static LuaCSFunction s_Comparestr = null;
    static LuaCSFunction s_Computestr = null;
    static LuaCSFunction s_SetTaskParamsstr = null;

    public Lua_behaviac_CAgentMethodVoidBase()
    {
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            // argc counts every stack slot. A value of 1 means nothing follows the first slot, so
            // the parameterless constructor is used. A value of 2 means one extra value, which is
            // read from slot 2 as another CAgentMethodVoidBase and passed to the one-argument
            // constructor.
            int argc = LuaDLL.lua_gettop(l);
            behaviac.CAgentMethodVoidBase o;
            if(argc==1)
            {
                o=new behaviac.CAgentMethodVoidBase();
                // Constructors push a true status flag before the new object and return 2, so Lua
                // receives both values.
                LuaObject.pushValue(l,true);
				LuaObject.pushValue(l,o);
                return 2;
            }
            else if(argc==2){
            	behaviac.CAgentMethodVoidBase a1;
            	checkType<behaviac.CAgentMethodVoidBase>(l,2,out a1);
                o=new behaviac.CAgentMethodVoidBase(a1);
                LuaObject.pushValue(l,true);
				LuaObject.pushValue(l,o);
                return 2;
            }
           	
           	
			// Any other argument count, such as three slots, falls through to this error and no
			// constructor is picked.
			return error(l,"New object failed.");
        }
        catch(Exception e)
        {
			return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Load(IntPtr l)
    {
        try
        {
            // checkSelf reads slot 1 as the receiver. The cast throws if that slot holds another
            // type, and the catch turns the exception into an error result.
            behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String[] a2;
            // checkArray converts the Lua value in slot 3 into the string array passed as the
            // second parameter.
            checkArray(l,3,out a2);
            self.Load(a1,a2);
            // Wrappers for void methods push only the status flag and return 1.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetCount(IntPtr l)
    {
        try
        {
            behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l,2,out a1);
            System.Int32 v=self.GetCount(a1);
            // Value-returning wrappers push the flag and then the result, so Lua sees two values;
            // a count of 5 reaches Lua as true, 5.
            pushValue(l,true);
            pushValue(l,v);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetValue(IntPtr l)
    {
		try{
			// count is the full stack size including the receiver in slot 1, so three slots mean
			// two arguments and four slots mean three.
			int count = LuaDLL.lua_gettop(l);

			// Branches are tested top to bottom, and the first one whose slot 2 and slot 3 types
			// match wins. Reordering them changes which SetValue overload a call reaches.
			if(matchType(l,count,2,typeof(behaviac.Agent),typeof(System.Object))){
				behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
				behaviac.Agent a1;
				checkType<behaviac.Agent>(l,2,out a1);
				System.Object a2;
				checkType<System.Object>(l,3,out a2);
				self.SetValue(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,count,2,typeof(behaviac.Agent),typeof(behaviac.IInstanceMember))){
				behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
				behaviac.Agent a1;
				checkType<behaviac.Agent>(l,2,out a1);
				behaviac.IInstanceMember a2;
				checkType<behaviac.IInstanceMember>(l,3,out a2);
				self.SetValue(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,count,2,typeof(behaviac.Agent),typeof(behaviac.IValue))){
				behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
				behaviac.Agent a1;
				checkType<behaviac.Agent>(l,2,out a1);
				behaviac.IValue a2;
				checkType<behaviac.IValue>(l,3,out a2);
				self.SetValue(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(count==4){
				behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
				behaviac.Agent a1;
				checkType<behaviac.Agent>(l,2,out a1);
				behaviac.IInstanceMember a2;
				checkType<behaviac.IInstanceMember>(l,3,out a2);
				System.Int32 a3;
				checkType(l,4,out a3);
				self.SetValue(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			// When no branch fits, false and a message are returned as two values instead of
			// raising a Lua error.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(Exception e){
			return error(l,e);
		}
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Run(IntPtr l)
    {
        try
        {
            behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l,2,out a1);
            self.Run(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetIValue(IntPtr l)
    {
		try{
			// The overload is picked by stack size: two slots mean receiver plus agent, and three
			// add an IInstanceMember in slot 3. Any other size ends in the false-and-message
			// result below.
			int count = LuaDLL.lua_gettop(l);

			if(count==2){
				behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
				behaviac.Agent a1;
				checkType<behaviac.Agent>(l,2,out a1);
				behaviac.IValue v=self.GetIValue(a1);
				pushValue(l,true);
				pushValue(l,v);
				return 2;
			}
			else if(count==3){
				behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
				behaviac.Agent a1;
				checkType<behaviac.Agent>(l,2,out a1);
				behaviac.IInstanceMember a2;
				checkType<behaviac.IInstanceMember>(l,3,out a2);
				behaviac.IValue v=self.GetIValue(a1,a2);
				pushValue(l,true);
				pushValue(l,v);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(Exception e){
			return error(l,e);
		}
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetValueObject(IntPtr l)
    {
        try
        {
            behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l,2,out a1);
            System.Object v=self.GetValueObject(a1);
            pushValue(l,true);
            pushValue(l,v);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetValueAs(IntPtr l)
    {
        try
        {
            behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l,2,out a1);
            behaviac.IInstanceMember a2;
            checkType<behaviac.IInstanceMember>(l,3,out a2);
            self.SetValueAs(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Compare(IntPtr l)
    {
        try
        {
            behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l,2,out a1);
            behaviac.IInstanceMember a2;
            checkType<behaviac.IInstanceMember>(l,3,out a2);
            behaviac.EOperatorType a3;
            // checkEnum reads slot 4 as an EOperatorType, which is passed to Compare along with
            // the agent and member. The boolean result is pushed after the flag.
            checkEnum<behaviac.EOperatorType>(l,4,out a3);
            System.Boolean v=self.Compare(a1,a2,a3);
            pushValue(l,true);
            pushValue(l,v);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Compute(IntPtr l)
    {
        try
        {
            behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l,2,out a1);
            behaviac.IInstanceMember a2;
            checkType<behaviac.IInstanceMember>(l,3,out a2);
            behaviac.IInstanceMember a3;
            checkType<behaviac.IInstanceMember>(l,4,out a3);
            behaviac.EOperatorType a4;
            // Compute takes its four arguments from slots 2 through 5, and the last one is read as
            // an EOperatorType enum.
            checkEnum<behaviac.EOperatorType>(l,5,out a4);
            self.Compute(a1,a2,a3,a4);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetTaskParams(IntPtr l)
    {
        try
        {
            behaviac.CAgentMethodVoidBase self=(behaviac.CAgentMethodVoidBase)checkSelf(l);
            behaviac.Agent a1;
            checkType<behaviac.Agent>(l,2,out a1);
            behaviac.BehaviorTreeTask a2;
            checkType<behaviac.BehaviorTreeTask>(l,3,out a2);
            self.SetTaskParams(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
	[Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable must come first so the addMember calls have a table to attach to.
		// createTypeMetatable must come last, because it completes the registration with
		// constructor.
		getTypeTable(l,"behaviac.CAgentMethodVoidBase");
        // Each wrapper is registered under its own method name, which is the name Lua code uses to
        // call it.
        addMember(l,Load);
        addMember(l,GetCount);
        addMember(l,SetValue);
        addMember(l,Run);
        addMember(l,GetIValue);
        addMember(l,GetValueObject);
        addMember(l,SetValueAs);
        addMember(l,Compare);
        addMember(l,Compute);
        addMember(l,SetTaskParams);
        createTypeMetatable(l,constructor, typeof(behaviac.CAgentMethodVoidBase));
	}
}

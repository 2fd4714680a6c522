/*
 * Lets Lua scripts create behaviac.DecoratorWeight.DecoratorWeightTask objects and call GetWeight,
 * copyto, save and load on them. Every callback takes self from the first Lua argument and its one
 * parameter from the second, then calls the method. It pushes true and, for GetWeight alone, the
 * returned Int32, and its return value tells Lua how many values were pushed. Exceptions from
 * argument checks or from the method are caught and handed to error. reg builds the type table and
 * links it to behaviac.DecoratorTask as base.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_DecoratorWeight_DecoratorWeightTask : LuaObject {
	static LuaCSFunction _constructor = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.DecoratorWeight.DecoratorWeightTask o = new behaviac.DecoratorWeight.DecoratorWeightTask();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _GetWeight = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetWeight(IntPtr l) {
		try {
			behaviac.DecoratorWeight.DecoratorWeightTask self=(behaviac.DecoratorWeight.DecoratorWeightTask)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			// GetWeight yields one Int32, so two values go back to Lua: true and the weight.
			System.Int32 ret=self.GetWeight(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _copyto = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int copyto(IntPtr l) {
		try {
			behaviac.DecoratorWeight.DecoratorWeightTask self=(behaviac.DecoratorWeight.DecoratorWeightTask)checkSelf(l);
			behaviac.BehaviorTask a1;
			checkType(l,2,out a1);
			self.copyto(a1);
			pushValue(l,true);
			// Returns 1 because only the status flag is pushed; copyto itself returns nothing.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _save = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int save(IntPtr l) {
		try {
			behaviac.DecoratorWeight.DecoratorWeightTask self=(behaviac.DecoratorWeight.DecoratorWeightTask)checkSelf(l);
			behaviac.ISerializableNode a1;
			checkType(l,2,out a1);
			self.save(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _load = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int load(IntPtr l) {
		try {
			behaviac.DecoratorWeight.DecoratorWeightTask self=(behaviac.DecoratorWeight.DecoratorWeightTask)checkSelf(l);
			behaviac.ISerializableNode a1;
			checkType(l,2,out a1);
			// load gets the serializable node from the second Lua argument. Like save, it returns
			// nothing, so only true is pushed.
			self.load(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.DecoratorWeight.DecoratorWeightTask");
		addMember(l,GetWeight);
		addMember(l,copyto);
		addMember(l,save);
		addMember(l,load);
		createTypeMetatable(l,constructor, typeof(behaviac.DecoratorWeight.DecoratorWeightTask),typeof(behaviac.DecoratorTask));
	}
}

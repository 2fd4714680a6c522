/*
 * Exposes UIPrefabDesc to Lua: reg adds two wrappers plus GetDependBundleList and a constructor,
 * with ScriptableObject as the base. Each wrapper reads self from slot 1, calls the method and
 * pushes true then the result, or returns error on an exception.
 */
using System;

using SLua;
using Debug = UnityEngine.Debug;

[UnityEngine.Scripting.Preserve]
public class Lua_UIPrefabDesc : LuaObject {
	public Lua_UIPrefabDesc()
	{
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPrefabDesc");
		addMember(l,GetTransformPath);
		addMember(l,CreateUIObj);
		// Passed straight from UIPrefabDesc rather than through a wrapper in this class, with an
		// extra true argument.
		addMember(l,UIPrefabDesc.GetDependBundleList,true);
		createTypeMetatable(l,constructor, typeof(UIPrefabDesc),typeof(UnityEngine.ScriptableObject));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			UIPrefabDesc o;
			o=new UIPrefabDesc();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTransformPath(IntPtr l)
	{
		try {
			UIPrefabDesc obj = (UIPrefabDesc)checkSelf(l);
			System.String a1;
			// The string argument comes from slot 2, right after self.
			checkType(l, 2, out a1);
			System.String o = obj.GetTransformPath(a1);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CreateUIObj(IntPtr l)
	{
		try {
			UIPrefabDesc obj = (UIPrefabDesc)checkSelf(l);
			UnityEngine.Transform o = obj.CreateUIObj();
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
}

/*
 * Exposes UIScenePoser's SetPosition and SetEnable to Lua with MonoBehaviour as the base and no
 * constructor; each wrapper reads its arguments, calls the method and returns only a success flag,
 * or error on an exception.
 */
using System;

using SLua;
using Debug = UnityEngine.Debug;

[UnityEngine.Scripting.Preserve]
public class Lua_UIScenePoser : LuaObject {
	public Lua_UIScenePoser()
	{
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIScenePoser");
		addMember(l,SetPosition);
		addMember(l,SetEnable);
		createTypeMetatable(l,null, typeof(UIScenePoser),typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetPosition(IntPtr l)
	{
		try {
			UIScenePoser obj = (UIScenePoser)checkSelf(l);
			System.Single a1;
			// The three floats come from slots 2, 3 and 4 in call order, so poser:SetPosition(1,
			// 2, 3) passes a1=1, a2=2, a3=3.
			checkType(l, 2, out a1);
			System.Single a2;
			checkType(l, 3, out a2);
			System.Single a3;
			checkType(l, 4, out a3);
			obj.SetPosition(a1, a2, a3);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetEnable(IntPtr l)
	{
		try {
			UIScenePoser obj = (UIScenePoser)checkSelf(l);
			System.Boolean a1;
			checkType(l, 2, out a1);
			obj.SetEnable(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
}

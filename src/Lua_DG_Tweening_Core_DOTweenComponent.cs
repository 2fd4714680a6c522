/*
 * Registers DG.Tweening.Core.DOTweenComponent with Lua, with no constructor and MonoBehaviour
 * given as its base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Core_DOTweenComponent : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.Core.DOTweenComponent");
		createTypeMetatable(l,null, typeof(DG.Tweening.Core.DOTweenComponent),typeof(UnityEngine.MonoBehaviour));
	}
}

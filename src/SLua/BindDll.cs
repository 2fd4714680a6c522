/*
 * Collects the static reg entry points of the DOTween Lua binding classes into one array and
 * returns it, leaving the caller to decide when to invoke each one with a Lua state pointer.
 * GetBindList only builds the list and never runs any entry itself. The entries for AutoPlay and
 * AxisConstraint, for instance, fill an enum table with name-to-integer pairs and then pop it off
 * the stack.
 */
using System;

namespace SLua
{
	[LuaBinder(2)]
	public class BindDll
	{
		/// <summary>
		/// A new array is allocated on every call, so a caller that reorders, filters or overwrites
		/// the result does not change what later calls return.
		/// </summary>
		static public Action<IntPtr>[] GetBindList ()
		{
			// Each entry is a method group converted to Action<IntPtr>, so every listed reg must
			// be static, return void and take only the Lua state pointer, and a mismatched
			// signature fails to compile. The 63 entries cover DOTween types, enums, plugins,
			// plugin options and easing classes.
			Action<IntPtr>[] list = new Action<IntPtr>[] {
			global::Lua_DG_Tweening_AutoPlay.reg,
			global::Lua_DG_Tweening_AxisConstraint.reg,
			global::Lua_DG_Tweening_Color2.reg,
			global::Lua_DG_Tweening_DOTween.reg,
			global::Lua_DG_Tweening_DOVirtual.reg,
			global::Lua_DG_Tweening_Ease.reg,
			global::Lua_DG_Tweening_EaseFactory.reg,
			global::Lua_DG_Tweening_PathMode.reg,
			global::Lua_DG_Tweening_PathType.reg,
			global::Lua_DG_Tweening_RotateMode.reg,
			global::Lua_DG_Tweening_ScrambleMode.reg,
			global::Lua_DG_Tweening_TweenExtensions.reg,
			global::Lua_DG_Tweening_LoopType.reg,
			global::Lua_DG_Tweening_Core_ABSSequentiable.reg,
			global::Lua_DG_Tweening_Tween.reg,
			global::Lua_DG_Tweening_Sequence.reg,
			global::Lua_DG_Tweening_ShortcutExtensions.reg,
			global::Lua_DG_Tweening_TweenParams.reg,
			global::Lua_DG_Tweening_TweenSettingsExtensions.reg,
			global::Lua_DG_Tweening_LogBehaviour.reg,
			global::Lua_DG_Tweening_Tweener.reg,
			global::Lua_DG_Tweening_TweenType.reg,
			global::Lua_DG_Tweening_UpdateType.reg,
			global::Lua_DG_Tweening_Plugins_DoublePlugin.reg,
			global::Lua_DG_Tweening_Plugins_LongPlugin.reg,
			global::Lua_DG_Tweening_Plugins_UlongPlugin.reg,
			global::Lua_DG_Tweening_Plugins_Vector3ArrayPlugin.reg,
			global::Lua_DG_Tweening_Plugins_PathPlugin.reg,
			global::Lua_DG_Tweening_Plugins_ColorPlugin.reg,
			global::Lua_DG_Tweening_Plugins_IntPlugin.reg,
			global::Lua_DG_Tweening_Plugins_QuaternionPlugin.reg,
			global::Lua_DG_Tweening_Plugins_RectOffsetPlugin.reg,
			global::Lua_DG_Tweening_Plugins_RectPlugin.reg,
			global::Lua_DG_Tweening_Plugins_UintPlugin.reg,
			global::Lua_DG_Tweening_Plugins_Vector2Plugin.reg,
			global::Lua_DG_Tweening_Plugins_Vector4Plugin.reg,
			global::Lua_DG_Tweening_Plugins_StringPlugin.reg,
			global::Lua_DG_Tweening_Plugins_FloatPlugin.reg,
			global::Lua_DG_Tweening_Plugins_Vector3Plugin.reg,
			global::Lua_DG_Tweening_Plugins_Options_OrientType.reg,
			global::Lua_DG_Tweening_Plugins_Options_PathOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_QuaternionOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_UintOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_Vector3ArrayOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_NoOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_ColorOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_FloatOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_RectOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_StringOptions.reg,
			global::Lua_DG_Tweening_Plugins_Options_VectorOptions.reg,
			global::Lua_DG_Tweening_Plugins_Core_PathCore_ControlPoint.reg,
			global::Lua_DG_Tweening_Plugins_Core_PathCore_Path.reg,
			global::Lua_DG_Tweening_CustomPlugins_PureQuaternionPlugin.reg,
			global::Lua_DG_Tweening_Core_Debugger.reg,
			global::Lua_DG_Tweening_Core_DOTweenComponent.reg,
			global::Lua_DG_Tweening_Core_DOTweenSettings.reg,
			global::Lua_DG_Tweening_Core_Extensions.reg,
			global::Lua_DG_Tweening_Core_Enums_UpdateNotice.reg,
			global::Lua_DG_Tweening_Core_Easing_Bounce.reg,
			global::Lua_DG_Tweening_Core_Easing_EaseManager.reg,
			global::Lua_DG_Tweening_Core_Easing_EaseCurve.reg,
			global::Lua_DG_Tweening_Core_Easing_Flash.reg,
			global::Lua_DG_Tweening_Core_DOTweenSettings_SettingsLocation.reg,
			};
			return list;
		}
	}
}

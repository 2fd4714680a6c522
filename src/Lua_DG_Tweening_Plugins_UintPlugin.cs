/*
 * Makes DOTween's UintPlugin usable from Lua through SLua. Each static callback reads its
 * arguments from the Lua stack at fixed positions, with the plugin instance at index 1 and the
 * other arguments from index 2. It forwards them to the matching plugin method, then pushes true
 * as a status flag followed by any result, and returns how many values it pushed. Exceptions are
 * caught and passed to error instead of escaping into native Lua code. reg must run before Lua can
 * use the type, because it builds the type table, attaches the callbacks and creates the
 * metatable.
 */
using System;
using UnityEngine;
using SLua;
using UnityEngine.Scripting;

/// <summary>
/// Preserve keeps this class and its members from being removed by Unity's code stripping, since
/// nothing calls them directly in C#.
/// </summary>
[Preserve]
public class Lua_DG_Tweening_Plugins_UintPlugin : LuaObject
{
    /// <summary>
    /// MonoPInvokeCallback lets the Lua runtime call this static method as a native callback, which
    /// AOT builds such as IL2CPP need.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            // No Lua arguments are read, so constructing from Lua always makes a plugin in its
            // default state.
            var self = new DG.Tweening.Plugins.UintPlugin();
            pushValue(l, true);
            pushValue(l, self);
            // Two values: the true status flag, then the new plugin object.
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Reset(IntPtr l)
    {
        try
        {
            // checkSelf takes the receiver from stack index 1, so Lua must call this with colon
            // syntax or pass the plugin first.
            var self = (DG.Tweening.Plugins.UintPlugin)checkSelf(l);
            DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions> tweener;
            // The tweener at index 2 must be a TweenerCore whose start and end types are both uint
            // and whose options are UintOptions.
            checkType<DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions>>(l, 2, out tweener);
            self.Reset(tweener);
            pushValue(l, true);
            // Reset returns nothing, so only the status flag goes back to Lua.
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetFrom(IntPtr l)
    {
        try
        {
            var self = (DG.Tweening.Plugins.UintPlugin)checkSelf(l);
            DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions> tweener;
            checkType<DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions>>(l, 2, out tweener);
            bool relative;
            // Index 3 holds the relative flag, which is passed unchanged to SetFrom.
            checkType(l, 3, out relative);
            self.SetFrom(tweener, relative);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ConvertToStartValue(IntPtr l)
    {
        try
        {
            var self = (DG.Tweening.Plugins.UintPlugin)checkSelf(l);
            DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions> tweener;
            checkType<DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions>>(l, 2, out tweener);
            uint value;
            checkType(l, 3, out value);
            var ret = self.ConvertToStartValue(tweener, value);
            pushValue(l, true);
            pushValue(l, ret);
            // Returns the status flag followed by the uint start value computed by the plugin.
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetRelativeEndValue(IntPtr l)
    {
        try
        {
            var self = (DG.Tweening.Plugins.UintPlugin)checkSelf(l);
            DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions> tweener;
            checkType<DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions>>(l, 2, out tweener);
            self.SetRelativeEndValue(tweener);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetChangeValue(IntPtr l)
    {
        try
        {
            var self = (DG.Tweening.Plugins.UintPlugin)checkSelf(l);
            DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions> tweener;
            checkType<DG.Tweening.Core.TweenerCore<uint, uint, DG.Tweening.Plugins.Options.UintOptions>>(l, 2, out tweener);
            self.SetChangeValue(tweener);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetSpeedBasedDuration(IntPtr l)
    {
        try
        {
            var self = (DG.Tweening.Plugins.UintPlugin)checkSelf(l);
            DG.Tweening.Plugins.Options.UintOptions options;
            // checkValueType is used because UintOptions is a struct, so Lua's copy is unboxed
            // into a local value.
            checkValueType(l, 2, out options);
            float unitsXSecond;
            checkType(l, 3, out unitsXSecond);
            uint changeValue;
            checkType(l, 4, out changeValue);
            // ret is the float duration the plugin derives from the speed and the change value.
            var ret = self.GetSpeedBasedDuration(options, unitsXSecond, changeValue);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int EvaluateAndApply(IntPtr l)
    {
        try
        {
            var self = (DG.Tweening.Plugins.UintPlugin)checkSelf(l);
            DG.Tweening.Plugins.Options.UintOptions options;
            checkValueType(l, 2, out options);
            DG.Tweening.Tween t;
            checkType(l, 3, out t);
            bool isRelative;
            checkType(l, 4, out isRelative);
            DG.Tweening.Core.DOGetter<uint> getter;
            // Indices 5 and 6 hold Lua functions wrapped as DOGetter and DOSetter delegates, so
            // the plugin reads and writes the tweened value by calling back into Lua.
            LuaDelegation.checkDelegate(l, 5, out getter);
            DG.Tweening.Core.DOSetter<uint> setter;
            LuaDelegation.checkDelegate(l, 6, out setter);
            float elapsed;
            checkType(l, 7, out elapsed);
            uint startValue;
            checkType(l, 8, out startValue);
            uint changeValue;
            checkType(l, 9, out changeValue);
            float duration;
            checkType(l, 10, out duration);
            bool usingInversePosition;
            checkType(l, 11, out usingInversePosition);
            DG.Tweening.Core.Enums.UpdateNotice updateNotice;
            // checkEnum converts the value at index 12 into an UpdateNotice.
            checkEnum(l, 12, out updateNotice);
            // The argument order matches stack indices 2 through 12, so a Lua caller that reorders
            // them shifts every argument after that point.
            self.EvaluateAndApply(options, t, isRelative, getter, setter, elapsed, startValue, changeValue, duration, usingInversePosition, updateNotice);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "DG.Tweening.Plugins.UintPlugin");
        addMember(l, Reset);
        addMember(l, SetFrom);
        addMember(l, ConvertToStartValue);
        addMember(l, SetRelativeEndValue);
        addMember(l, SetChangeValue);
        addMember(l, GetSpeedBasedDuration);
        addMember(l, EvaluateAndApply);
        // Passing ABSTweenPlugin as the base type lets Lua find inherited members on it, and
        // constructor becomes the function that runs when Lua calls the type.
        createTypeMetatable(l, constructor, typeof(DG.Tweening.Plugins.UintPlugin), typeof(DG.Tweening.Plugins.Core.ABSTweenPlugin<uint, uint, DG.Tweening.Plugins.Options.UintOptions>));
    }
}

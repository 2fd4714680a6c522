/*
 * Checks that UintPlugin methods called from Lua act on the tweener they are given. SetFrom swaps
 * its start and end values and applies the start value to the target. EvaluateAndApply hands its
 * result to a Lua setter.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;
using SLua;
using UnityEngine;
using Xunit;

public class DOTweenTests
{
    [Fact]
    public void LuaUintPluginCallsChangeTheirTweener()
    {
        uint value = 3;
        // The tweener runs from the getter's value, 3, to the end value 10.
        var tweener = new TweenerCore<uint, uint, UintOptions>(() => value, v => value = v, 10, 1f, new UintPlugin());
        var svr = new LuaSvr();
        Lua_DG_Tweening_Plugins_UintPlugin.reg(svr.luaState.L);
        Lua_DG_Tweening_Plugins_Options_UintOptions.reg(svr.luaState.L);
        var f = (LuaFunction)svr.luaState.doString(
            "return function(tw)\n" +
            "  local p = DG.Tweening.Plugins.UintPlugin()\n" +
            "  p:SetFrom(tw, false)\n" +
            "  local got\n" +
            "  p:EvaluateAndApply(DG.Tweening.Plugins.Options.UintOptions(), tw, false, function() return got end, function(v) got = v end, 0.5, 10, 4, 1, false, 0)\n" +
            "  return got\n" +
            "end");
        // The setter captured 12 from start value 10 and change 4 at elapsed 0.5 of duration 1;
        // Lua returns it as long.
        Assert.Equal(12L, f.call(tweener));
        // After SetFrom, the tween runs from 10 back to 3, and the target already holds 10.
        Assert.Equal(10u, value);
        Assert.Equal(10u, tweener.startValue);
        Assert.Equal(3u, tweener.endValue);
        svr.luaState.Dispose();
    }
}

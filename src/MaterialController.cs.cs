/*
 * Lets Lua drive a MaterialController component through SLua wrappers that read arguments from the
 * Lua stack, call the component found at index 1 and return a true status flag. The calls form
 * groups: turning named common materials on or off, replacing or clearing materials, setting a
 * colour, float, int or texture on a named material with an id, and Do variants that take a
 * duration followed by two values. reg gives no constructor and names MonoBehaviour as the parent,
 * so Lua only works with components that already exist on game objects.
 */
using System;
using UnityEngine;
using SLua;

/// <summary>
/// Preserve keeps Unity's code stripping from removing these wrappers even though C# code does not
/// call them directly.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_MaterialController : LuaObject
{
    /// <summary>
    /// MonoPInvokeCallback lets native Lua code call this static method in ahead-of-time builds,
    /// where it is passed as a LuaCSFunction.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetCommonMaterial(IntPtr l)
    {
        try
        {
            // checkSelf reads the component from index 1, so comp:SetCommonMaterial(name, true)
            // puts the name at index 2 and the bool at index 3.
            MaterialController self = (MaterialController)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            bool enable;
            checkType(l, 3, out enable);
            self.SetCommonMaterial(name, enable);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            // Any exception, whether raised while reading an argument or inside the component
            // call, is turned into a Lua error by error(l, ex).
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetMainMaterial(IntPtr l)
    {
        try
        {
            MaterialController self = (MaterialController)checkSelf(l);
            Material mat;
            // Takes a Material object rather than a name, unlike the calls in the Common group.
            checkType(l, 2, out mat);
            self.SetMainMaterial(mat);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ClearAllMaterial(IntPtr l)
    {
        try
        {
            MaterialController self = (MaterialController)checkSelf(l);
            bool destroy;
            // The destroy flag is passed to ClearAllMaterial unchanged; what it removes is decided
            // inside the component.
            checkType(l, 2, out destroy);
            self.ClearAllMaterial(destroy);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetCommonMaterialColor(IntPtr l)
    {
        try
        {
            // The colour arrives as four separate floats at indices 4 to 7 instead of a Color
            // value, so Lua passes plain numbers. The call ("glow", 0, 1, 0.5, 0, 1) gives id 0, r
            // 1, g 0.5, b 0 and a 1.
            MaterialController self = (MaterialController)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            int id;
            checkType(l, 3, out id);
            float r;
            checkType(l, 4, out r);
            float g;
            checkType(l, 5, out g);
            float b;
            checkType(l, 6, out b);
            float a;
            checkType(l, 7, out a);
            self.SetCommonMaterialColor(name, id, r, g, b, a);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int DoCommonMaterialColor(IntPtr l)
    {
        try
        {
            // Eleven arguments fill indices 2 to 12: name, id and duration, then r0 to a0 at
            // indices 5 to 8 and r1 to a1 at indices 9 to 12. Swapping the two groups in Lua swaps
            // which colour is passed as the 0 set and which as the 1 set.
            MaterialController self = (MaterialController)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            int id;
            checkType(l, 3, out id);
            float duration;
            checkType(l, 4, out duration);
            float r0;
            checkType(l, 5, out r0);
            float g0;
            checkType(l, 6, out g0);
            float b0;
            checkType(l, 7, out b0);
            float a0;
            checkType(l, 8, out a0);
            float r1;
            checkType(l, 9, out r1);
            float g1;
            checkType(l, 10, out g1);
            float b1;
            checkType(l, 11, out b1);
            float a1;
            checkType(l, 12, out a1);
            self.DoCommonMaterialColor(name, id, duration, r0, g0, b0, a0, r1, g1, b1, a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetCommonMaterialFloat(IntPtr l)
    {
        try
        {
            // The single value sits at index 4, straight after name and id.
            MaterialController self = (MaterialController)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            int id;
            checkType(l, 3, out id);
            float value;
            checkType(l, 4, out value);
            self.SetCommonMaterialFloat(name, id, value);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int DoCommonMaterialFloat(IntPtr l)
    {
        try
        {
            // The Do form puts duration at index 4, ahead of from and to, so its value pair moves
            // to indices 5 and 6.
            MaterialController self = (MaterialController)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            int id;
            checkType(l, 3, out id);
            float duration;
            checkType(l, 4, out duration);
            float from;
            checkType(l, 5, out from);
            float to;
            checkType(l, 6, out to);
            self.DoCommonMaterialFloat(name, id, duration, from, to);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetCommonMaterialInt(IntPtr l)
    {
        try
        {
            // Same layout as the float setter, but the value at index 4 is read as an int.
            MaterialController self = (MaterialController)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            int id;
            checkType(l, 3, out id);
            int value;
            checkType(l, 4, out value);
            self.SetCommonMaterialInt(name, id, value);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int DoCommonMaterialInt(IntPtr l)
    {
        try
        {
            // from and to are read as ints here, while duration is still read as a float.
            MaterialController self = (MaterialController)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            int id;
            checkType(l, 3, out id);
            float duration;
            checkType(l, 4, out duration);
            int from;
            checkType(l, 5, out from);
            int to;
            checkType(l, 6, out to);
            self.DoCommonMaterialInt(name, id, duration, from, to);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetCommonMaterialTex(IntPtr l)
    {
        try
        {
            // The texture is read at index 4 after name and id, the same name, id, value layout
            // the other Set calls use.
            MaterialController self = (MaterialController)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            int id;
            checkType(l, 3, out id);
            Texture texture;
            checkType(l, 4, out texture);
            self.SetCommonMaterialTex(name, id, texture);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // The Lua table name has no namespace prefix, matching the unqualified class name.
        getTypeTable(l, "MaterialController");
        addMember(l, SetCommonMaterial);
        addMember(l, SetMainMaterial);
        addMember(l, ClearAllMaterial);
        addMember(l, SetCommonMaterialColor);
        addMember(l, DoCommonMaterialColor);
        addMember(l, SetCommonMaterialFloat);
        addMember(l, DoCommonMaterialFloat);
        addMember(l, SetCommonMaterialInt);
        addMember(l, DoCommonMaterialInt);
        addMember(l, SetCommonMaterialTex);
        // A null constructor gives Lua no way to create the component, which fits a MonoBehaviour
        // that Unity creates only through AddComponent. Lookups that miss here fall back to the
        // registered MonoBehaviour members.
        createTypeMetatable(l, null, typeof(MaterialController), typeof(MonoBehaviour));
    }
}

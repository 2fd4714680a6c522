/*
 * Exposes the seven fields of MapDesc to Lua as properties, each through a getter and setter pair,
 * plus a constructor. Every wrapper follows the same protocol: it reads the instance from stack
 * slot 1 with checkSelf, pushes true as a success flag before any result, and returns the number
 * of values it pushed. Any exception thrown along the way is caught and turned into a Lua error by
 * error. reg ties the wrappers together: it opens the MapDesc type table, binds each field name to
 * its accessor pair, then builds the metatable with the constructor and ScriptableObject as parent
 * type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_MapDesc : LuaObject {
    /// <summary>
    /// Builds a new MapDesc only when the stack holds exactly one value, the slot that the call
    /// itself supplies. Any extra argument skips the branch and yields the "New object failed."
    /// error. On success Lua receives two values: true and the new object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // lua_gettop counts every value on the stack, so argc==1 means the call carries no
            // constructor arguments.
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                var o=new global::MapDesc();
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            return error(l,"New object failed.");
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Getter pattern shared by every get__ wrapper below: checkSelf takes the instance from slot
    /// 1, then true and the field value are pushed, so Lua receives two values. A missing or
    /// mistyped instance throws inside checkSelf or the cast and comes back as a Lua error instead.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get__assetList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self._assetList);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Setter pattern shared by every set__ wrapper: the new value comes from slot 2, because slot
    /// 1 holds the instance. checkType converts it to the field's declared type, and the result
    /// replaces the whole field; only the success flag is pushed back. If conversion throws, the
    /// field keeps its old value, because the assignment is never reached.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set__assetList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            System.Collections.Generic.List<global::MapAssetInfo> v;
            checkType(l,2,out v);
            self._assetList=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get__renderSettings(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self._renderSettings);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Unlike the list fields, this field takes a single MapRenderSettings value; the same slot-2
    /// rule applies.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set__renderSettings(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            global::MapRenderSettings v;
            checkType(l,2,out v);
            self._renderSettings=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get__mainDirLight(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self._mainDirLight);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Takes one MainDirLightInfo from slot 2 and stores it as the main directional light entry.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set__mainDirLight(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            global::MainDirLightInfo v;
            checkType(l,2,out v);
            self._mainDirLight=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get__lightmapList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self._lightmapList);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Replaces the whole lightmap list; Lua has no wrapper here for editing single entries in
    /// place.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set__lightmapList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            System.Collections.Generic.List<global::MapLightmapInfo> v;
            checkType(l,2,out v);
            self._lightmapList=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get__colliderList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self._colliderList);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set__colliderList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            System.Collections.Generic.List<global::MapColliderInfo> v;
            checkType(l,2,out v);
            self._colliderList=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get__elementList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self._elementList);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set__elementList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            System.Collections.Generic.List<global::MapElementInfo> v;
            checkType(l,2,out v);
            self._elementList=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get__effectList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self._effectList);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set__effectList(IntPtr l) {
        try {
            global::MapDesc self=(global::MapDesc)checkSelf(l);
            System.Collections.Generic.List<global::MapEffectInfo> v;
            checkType(l,2,out v);
            self._effectList=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Registers the type under the Lua name "MapDesc". Each addMember line binds a field name to
    /// its getter and setter, and the final true marks it as an instance member.
    /// </summary>
    [Preserve]
    static public void reg(IntPtr l) {
        // getTypeTable opens the table that the addMember calls below fill in. createTypeMetatable
        // comes last and closes that same table.
        getTypeTable(l,"MapDesc");
        addMember(l,"_assetList",get__assetList,set__assetList,true);
        addMember(l,"_renderSettings",get__renderSettings,set__renderSettings,true);
        addMember(l,"_mainDirLight",get__mainDirLight,set__mainDirLight,true);
        addMember(l,"_lightmapList",get__lightmapList,set__lightmapList,true);
        addMember(l,"_colliderList",get__colliderList,set__colliderList,true);
        addMember(l,"_elementList",get__elementList,set__elementList,true);
        addMember(l,"_effectList",get__effectList,set__effectList,true);
        // Passing constructor here is what lets Lua create MapDesc instances. ScriptableObject is
        // recorded as the parent type.
        createTypeMetatable(l,constructor, typeof(global::MapDesc),typeof(UnityEngine.ScriptableObject));
    }
}

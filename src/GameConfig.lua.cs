/// <summary>
/// Publishes the static configuration class to Lua: nine static methods for client and server
/// settings and three static properties holding the default font, sprite and animator controller,
/// each property with its own getter and setter wrapper. Every wrapper pushes a true flag first and
/// then any result, and reports exceptions through SLua's error routine. Method arguments start at
/// stack slot 1 because nothing is called on an instance, while the property setters read their
/// value from slot 2. reg attaches methods by delegate and properties by name with get and set
/// pairs, and registers no constructor.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_WelreNor_GameConfig : SLua.LuaObject {
    public Lua_WelreNor_GameConfig() {
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int Init_s(System.IntPtr l) {
        try {
            // Init has no arguments and no result, so the wrapper only reports success; nothing
            // here stops it being called more than once.
            WelreNor.GameConfig.Init();
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            // This catch, repeated in all fifteen wrappers, turns any exception from the
            // configuration code into a Lua error instead of letting it leave the native callback.
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetClientConfig_s(System.IntPtr l) {
        try {
            System.String a1;
            // Both arguments are strings taken from slots 1 and 2 and passed on in that order; the
            // string result follows the flag.
            SLua.LuaObject.checkType(l,1,out a1);
            System.String a2;
            SLua.LuaObject.checkType(l,2,out a2);
            System.String ret=WelreNor.GameConfig.GetClientConfig(a1,a2);
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetRootUrl_s(System.IntPtr l) {
        try {
            // GetRootUrl needs no argument, so the stack is not read before the call.
            System.String ret=WelreNor.GameConfig.GetRootUrl();
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetClientConfigInt_s(System.IntPtr l) {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            // The second argument is read into an Int32, and the Int32 result is pushed back after
            // the flag.
            SLua.LuaObject.checkType(l,2,out a2);
            System.Int32 ret=WelreNor.GameConfig.GetClientConfigInt(a1,a2);
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetClientConfigBool_s(System.IntPtr l) {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Boolean a2;
            // Same shape as the integer variant, with Boolean for both the second argument and the
            // result.
            SLua.LuaObject.checkType(l,2,out a2);
            System.Boolean ret=WelreNor.GameConfig.GetClientConfigBool(a1,a2);
            // Lua receives true followed by the Boolean result, so the second value, not the
            // first, is the configuration answer.
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetServerConfig_s(System.IntPtr l) {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            // A single string from slot 1 is the only argument.
            System.String ret=WelreNor.GameConfig.GetServerConfig(a1);
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int SetServerConfig_s(System.IntPtr l) {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.String a2;
            SLua.LuaObject.checkType(l,2,out a2);
            // SetServerConfig and AddServerConfig take the same two strings in the same order, so
            // any difference between them comes only from the C# methods.
            WelreNor.GameConfig.SetServerConfig(a1,a2);
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int AddServerConfig_s(System.IntPtr l) {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.String a2;
            SLua.LuaObject.checkType(l,2,out a2);
            WelreNor.GameConfig.AddServerConfig(a1,a2);
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int ClearServerConfig_s(System.IntPtr l) {
        try {
            // No arguments, and only the flag is returned.
            WelreNor.GameConfig.ClearServerConfig();
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int get_DefaultFont(System.IntPtr l) {
        try {
            SLua.LuaObject.pushValue(l,true);
            // Static property getter: nothing is read from the stack and the current font is
            // pushed after the flag.
            SLua.LuaObject.pushValue(l,WelreNor.GameConfig.DefaultFont);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int set_DefaultFont(System.IntPtr l) {
        try {
            UnityEngine.Font v;
            // The value comes from slot 2, the slot SLua property setters use for the assigned
            // value, and checkType<Font> converts it to a Unity Font.
            SLua.LuaObject.checkType<UnityEngine.Font>(l,2,out v);
            WelreNor.GameConfig.DefaultFont=v;
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int get_DefaultSprite(System.IntPtr l) {
        try {
            SLua.LuaObject.pushValue(l,true);
            // Reads nothing and pushes the current static sprite; every Lua caller sees the same
            // shared value.
            SLua.LuaObject.pushValue(l,WelreNor.GameConfig.DefaultSprite);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int set_DefaultSprite(System.IntPtr l) {
        try {
            UnityEngine.Sprite v;
            SLua.LuaObject.checkType<UnityEngine.Sprite>(l,2,out v);
            // The sprite replaces the shared static value directly, with no null check in the
            // wrapper before the assignment.
            WelreNor.GameConfig.DefaultSprite=v;
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int get_DefaultAnimatorController(System.IntPtr l) {
        try {
            SLua.LuaObject.pushValue(l,true);
            // Getter pattern again: no stack reads, the controller is pushed as the second value.
            SLua.LuaObject.pushValue(l,WelreNor.GameConfig.DefaultAnimatorController);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int set_DefaultAnimatorController(System.IntPtr l) {
        try {
            UnityEngine.RuntimeAnimatorController v;
            SLua.LuaObject.checkType<UnityEngine.RuntimeAnimatorController>(l,2,out v);
            // Typed as RuntimeAnimatorController, the base class, so any controller Unity derives
            // from it, such as an AnimatorOverrideController, can be stored here.
            WelreNor.GameConfig.DefaultAnimatorController=v;
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    /// <summary>
    /// Held in static fields so each delegate stays reachable and its native pointer stays valid
    /// while Lua may call it.
    /// </summary>
    static SLua.LuaCSFunction s_Init_s=new SLua.LuaCSFunction(Init_s);
    static SLua.LuaCSFunction s_GetClientConfig_s=new SLua.LuaCSFunction(GetClientConfig_s);
    static SLua.LuaCSFunction s_GetRootUrl_s=new SLua.LuaCSFunction(GetRootUrl_s);
    static SLua.LuaCSFunction s_GetClientConfigInt_s=new SLua.LuaCSFunction(GetClientConfigInt_s);
    static SLua.LuaCSFunction s_GetClientConfigBool_s=new SLua.LuaCSFunction(GetClientConfigBool_s);
    static SLua.LuaCSFunction s_GetServerConfig_s=new SLua.LuaCSFunction(GetServerConfig_s);
    static SLua.LuaCSFunction s_SetServerConfig_s=new SLua.LuaCSFunction(SetServerConfig_s);
    static SLua.LuaCSFunction s_AddServerConfig_s=new SLua.LuaCSFunction(AddServerConfig_s);
    static SLua.LuaCSFunction s_ClearServerConfig_s=new SLua.LuaCSFunction(ClearServerConfig_s);
    static SLua.LuaCSFunction s_get_DefaultFont=new SLua.LuaCSFunction(get_DefaultFont);
    static SLua.LuaCSFunction s_set_DefaultFont=new SLua.LuaCSFunction(set_DefaultFont);
    static SLua.LuaCSFunction s_get_DefaultSprite=new SLua.LuaCSFunction(get_DefaultSprite);
    static SLua.LuaCSFunction s_set_DefaultSprite=new SLua.LuaCSFunction(set_DefaultSprite);
    static SLua.LuaCSFunction s_get_DefaultAnimatorController=new SLua.LuaCSFunction(get_DefaultAnimatorController);
    static SLua.LuaCSFunction s_set_DefaultAnimatorController=new SLua.LuaCSFunction(set_DefaultAnimatorController);
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        // Opens the type table under the full type name; every addMember call below attaches to it
        // before createTypeMetatable finishes the registration.
        SLua.LuaObject.getTypeTable(l,"WelreNor.GameConfig");
        SLua.LuaObject.addMember(l,s_Init_s);
        SLua.LuaObject.addMember(l,s_GetClientConfig_s);
        SLua.LuaObject.addMember(l,s_GetRootUrl_s);
        SLua.LuaObject.addMember(l,s_GetClientConfigInt_s);
        SLua.LuaObject.addMember(l,s_GetClientConfigBool_s);
        SLua.LuaObject.addMember(l,s_GetServerConfig_s);
        SLua.LuaObject.addMember(l,s_SetServerConfig_s);
        SLua.LuaObject.addMember(l,s_AddServerConfig_s);
        SLua.LuaObject.addMember(l,s_ClearServerConfig_s);
        // Properties are added by name with a getter and setter pair; the final false marks each
        // as a static member, not one read from an instance.
        SLua.LuaObject.addMember(l,"DefaultFont",s_get_DefaultFont,s_set_DefaultFont,false);
        SLua.LuaObject.addMember(l,"DefaultSprite",s_get_DefaultSprite,s_set_DefaultSprite,false);
        SLua.LuaObject.addMember(l,"DefaultAnimatorController",s_get_DefaultAnimatorController,s_set_DefaultAnimatorController,false);
        // Passing null as constructor leaves Lua no way to create a GameConfig, and no base type
        // is named.
        SLua.LuaObject.createTypeMetatable(l,null, typeof(WelreNor.GameConfig));
    }
}

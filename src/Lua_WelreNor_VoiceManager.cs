/*
 * Lets Lua drive WelreNor.VoiceManager's Start, Update and Stop. Each wrapper takes the receiver
 * from stack slot 1, calls the method with no arguments, and returns a lone true. The constructor
 * wrapper builds a new instance, and reg registers the three methods with Singleton<VoiceManager>
 * as the base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_VoiceManager : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // A new instance is built only when the stack holds exactly one value. Otherwise the
            // call fails with "New object failed.".
            if(argc==1){
                var o=new WelreNor.VoiceManager();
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Start(IntPtr l) {
        try {
            WelreNor.VoiceManager self=(WelreNor.VoiceManager)checkSelf(l);
            self.Start();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Update(IntPtr l) {
        try {
            WelreNor.VoiceManager self=(WelreNor.VoiceManager)checkSelf(l);
            // Update is called once per invocation from Lua, with nothing passed in.
            self.Update();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Stop(IntPtr l) {
        try {
            WelreNor.VoiceManager self=(WelreNor.VoiceManager)checkSelf(l);
            self.Stop();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.VoiceManager");
        addMember(l,Start);
        addMember(l,Update);
        addMember(l,Stop);
        createTypeMetatable(l,constructor, typeof(WelreNor.VoiceManager),typeof(WelreNor.Singleton<WelreNor.VoiceManager>));
    }
}

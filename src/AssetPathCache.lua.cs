/// <summary>
/// Exposes the asset path cache to Lua through SLua: each static wrapper takes the C# object and
/// arguments off the Lua stack, calls the matching C# member and pushes a true success flag
/// followed by any result. Every wrapper returns the number of values it pushed, so the flag always
/// counts as one. Exceptions are caught and passed to SLua's error routine instead of leaving the
/// callback. reg builds the Lua type table from the cached delegates, supplies the constructor and
/// names the Singleton base type as parent.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_WelreNor_AssetPathCache : SLua.LuaObject {
    public Lua_WelreNor_AssetPathCache() {
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int constructor(System.IntPtr l) {
        try {
            // Builds a new object with new instead of calling GetInstance, then returns two
            // values: the flag and that object.
            WelreNor.AssetPathCache o = new WelreNor.AssetPathCache();
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,o);
            return 2;
        }
        catch(System.Exception e) {
            // The callback is invoked from native Lua code, so the exception is converted to a Lua
            // error here rather than allowed to cross that boundary.
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int InitFileList(System.IntPtr l) {
        try {
            // checkSelf reads stack slot 1, the object a Lua call such as cache:InitFileList() is
            // made on, and the cast to AssetPathCache fails into the catch below if that slot
            // holds another type.
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            self.InitFileList();
            SLua.LuaObject.pushValue(l,true);
            // Returns 1 because InitFileList is void, so only the success flag was pushed.
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int InitDB(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            self.InitDB();
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int CreateDB(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            // The wrapper imposes no order among the database calls; any sequence the C# class
            // needs must be kept by the Lua caller.
            self.CreateDB();
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int DropDB(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            self.DropDB();
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int CloseDB(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            self.CloseDB();
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetFileListPath(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            System.String ret=self.GetFileListPath();
            SLua.LuaObject.pushValue(l,true);
            // Returns 2: the flag, then the path string.
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetBundlePath(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            System.String a1;
            // The first real argument of an instance method sits in slot 2, after self in slot 1.
            SLua.LuaObject.checkType(l,2,out a1);
            System.String ret=self.GetBundlePath(a1);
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
    static public int GetFileCrc(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            System.String a1;
            SLua.LuaObject.checkType(l,2,out a1);
            // Same shape as GetBundlePath: one string from slot 2 in, one string pushed after the
            // flag.
            System.String ret=self.GetFileCrc(a1);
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
    static public int UpdateDBCache(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            // Arguments are read in call order from slots 2 to 5: for cache:UpdateDBCache(s1, s2,
            // s3, n), self is slot 1, the three strings are slots 2 to 4 and n is read into an
            // Int32 from slot 5.
            System.String a1;
            SLua.LuaObject.checkType(l,2,out a1);
            System.String a2;
            SLua.LuaObject.checkType(l,3,out a2);
            System.String a3;
            SLua.LuaObject.checkType(l,4,out a3);
            System.Int32 a4;
            SLua.LuaObject.checkType(l,5,out a4);
            System.Boolean ret=self.UpdateDBCache(a1,a2,a3,a4);
            SLua.LuaObject.pushValue(l,true);
            // Lua receives true, result: the first value only says no exception was thrown, the
            // second is what UpdateDBCache itself returned.
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int ClearPathCache(System.IntPtr l) {
        try {
            WelreNor.AssetPathCache self=(WelreNor.AssetPathCache)SLua.LuaObject.checkSelf(l);
            self.ClearPathCache();
            SLua.LuaObject.pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetInstance_s(System.IntPtr l) {
        try {
            // Static wrapper: no self is checked and nothing is read from the stack before
            // fetching the instance.
            WelreNor.AssetPathCache ret=WelreNor.AssetPathCache.GetInstance();
            SLua.LuaObject.pushValue(l,true);
            SLua.LuaObject.pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return SLua.LuaObject.error(l,e);
        }
    }
    /// <summary>
    /// Delegates are kept in static fields so each managed callback stays alive while Lua may still
    /// call it through its native function pointer.
    /// </summary>
    static SLua.LuaCSFunction s_constructor=new SLua.LuaCSFunction(constructor);
    static SLua.LuaCSFunction s_InitFileList=new SLua.LuaCSFunction(InitFileList);
    static SLua.LuaCSFunction s_InitDB=new SLua.LuaCSFunction(InitDB);
    static SLua.LuaCSFunction s_CreateDB=new SLua.LuaCSFunction(CreateDB);
    static SLua.LuaCSFunction s_DropDB=new SLua.LuaCSFunction(DropDB);
    static SLua.LuaCSFunction s_CloseDB=new SLua.LuaCSFunction(CloseDB);
    static SLua.LuaCSFunction s_GetFileListPath=new SLua.LuaCSFunction(GetFileListPath);
    static SLua.LuaCSFunction s_GetBundlePath=new SLua.LuaCSFunction(GetBundlePath);
    static SLua.LuaCSFunction s_GetFileCrc=new SLua.LuaCSFunction(GetFileCrc);
    static SLua.LuaCSFunction s_UpdateDBCache=new SLua.LuaCSFunction(UpdateDBCache);
    static SLua.LuaCSFunction s_ClearPathCache=new SLua.LuaCSFunction(ClearPathCache);
    static SLua.LuaCSFunction s_GetInstance_s=new SLua.LuaCSFunction(GetInstance_s);
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        // Opens the type table for the full type name; the addMember calls that follow attach to
        // it, so they belong between this call and createTypeMetatable.
        SLua.LuaObject.getTypeTable(l,"WelreNor.AssetPathCache");
        SLua.LuaObject.addMember(l,s_InitFileList);
        SLua.LuaObject.addMember(l,s_InitDB);
        SLua.LuaObject.addMember(l,s_CreateDB);
        SLua.LuaObject.addMember(l,s_DropDB);
        SLua.LuaObject.addMember(l,s_CloseDB);
        SLua.LuaObject.addMember(l,s_GetFileListPath);
        SLua.LuaObject.addMember(l,s_GetBundlePath);
        SLua.LuaObject.addMember(l,s_GetFileCrc);
        SLua.LuaObject.addMember(l,s_UpdateDBCache);
        SLua.LuaObject.addMember(l,s_ClearPathCache);
        SLua.LuaObject.addMember(l,s_GetInstance_s);
        // The constructor goes in here rather than through addMember, and the Singleton base type
        // is given as the parent type.
        SLua.LuaObject.createTypeMetatable(l,s_constructor, typeof(WelreNor.AssetPathCache),typeof(WelreNor.Singleton<WelreNor.AssetPathCache>));
    }
}

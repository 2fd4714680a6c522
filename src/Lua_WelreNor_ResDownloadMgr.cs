/*
 * Binds the resource download singleton for Lua. Each Start* wrapper calls one method with no
 * arguments and returns only the flag. Any outcome must be read afterward through the read-only
 * Is...Finish and Is...Success properties, the HasNewFileNeedDownload flag, and the DownloadCur
 * and DownloadTotal length and count properties. StartDownload, SetTreadNum, AddResPriority and
 * the cancel calls pass integers, strings or string arrays straight through, while NeedDownload,
 * the two length queries and IsBundlesDownloadSuccess each return one value. Every property here
 * has a getter only. GetDownloadList is registered directly from the class without a wrapper.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_ResDownloadMgr : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            // A download manager is constructed only with exactly one stack value; any other count
            // gives the failure message.
            if(argc==1){
                var o=new WelreNor.ResDownloadMgr();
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
    static public int GetInstance_s(IntPtr l) {
        try {
            // GetInstance is static, so no self is read. The object it returns is one that the
            // instance wrappers below can receive in slot 1.
            var ret=WelreNor.ResDownloadMgr.GetInstance();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int StartGetVersion(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            // Nothing about the step's result is returned here. Lua reads IsGetVersionFinish,
            // IsGetVersionSuccess and NewVersion afterward to learn how it went.
            self.StartGetVersion();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int StartGetScriptList(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            // Like the version step, this returns only the flag; the script-list Finish and
            // Success properties are the way to check it from Lua.
            self.StartGetScriptList();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int StartCheckScriptList(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            // Only IsCheckScriptListFinish is exposed for this step; no matching Success property
            // is registered in reg.
            self.StartCheckScriptList();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int StartGetFileList(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            // Returns only the flag; the file-list step's outcome is read through
            // IsGetFileListFinish and IsGetFileListSuccess.
            self.StartGetFileList();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int StartCompareFileList(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            // Returns only the flag; IsCompareFileListFinish and IsCompareFileListSuccess are the
            // properties named for this step.
            self.StartCompareFileList();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int StartDownload(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            System.Int32 a1;
            // StartDownload reads one Int32 from slot 2 and passes it on without checking its
            // range.
            checkType(l,2,out a1);
            self.StartDownload(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetTreadNum(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            System.Int32 a1;
            // SetTreadNum likewise takes one Int32 from slot 2; this wrapper accepts zero and
            // negative values, so any limit is up to the called method.
            checkType(l,2,out a1);
            self.SetTreadNum(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int AddResPriority(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            // The string from slot 2 and the integer from slot 3 go to AddResPriority in that
            // order.
            self.AddResPriority(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int NeedDownload(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            // NeedDownload reads one string and returns the method's answer as the second Lua
            // value.
            var ret=self.NeedDownload(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetAllDownloadLen(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            // No arguments are read; the total is pushed after the flag.
            var ret=self.GetAllDownloadLen();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetDownloadLenByPriority(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            // The priority is read from slot 2 as an Int32, and the returned length is the second
            // value Lua receives.
            var ret=self.GetDownloadLenByPriority(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CancelDownloadBundle(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            // Cancels by one string from slot 2. CancelDownloadBundleList below does the same for
            // many strings in one call.
            self.CancelDownloadBundle(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CancelDownloadBundleList(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            System.String[] a1;
            // checkArray converts a Lua value in slot 2 into a string array. A value that does not
            // convert fails there, before any cancel happens.
            checkArray(l,2,out a1);
            self.CancelDownloadBundleList(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsBundlesDownloadSuccess(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            System.String[] a1;
            checkArray(l,2,out a1);
            // A whole string array goes in and one value comes out, so Lua gets a single answer
            // for the entire list, not one per entry.
            var ret=self.IsBundlesDownloadSuccess(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_NewVersion(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            // NewVersion is read from the instance on each Lua access.
            pushValue(l,self.NewVersion);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsGetVersionFinish(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            // Each flag getter below reads one property fresh on every Lua access; this binding
            // keeps no copy, so two reads can differ if the manager changes in between.
            pushValue(l,self.IsGetVersionFinish);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsGetVersionSuccess(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsGetVersionSuccess);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsGetFileListFinish(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsGetFileListFinish);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsGetFileListSuccess(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsGetFileListSuccess);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsGetScriptListFinish(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsGetScriptListFinish);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsGetScriptListSuccess(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsGetScriptListSuccess);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsCheckScriptListFinish(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsCheckScriptListFinish);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsCompareFileListFinish(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsCompareFileListFinish);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsCompareFileListSuccess(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsCompareFileListSuccess);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_HasNewFileNeedDownload(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            // HasNewFileNeedDownload is read like the other flags, fresh from the instance on each
            // access.
            pushValue(l,self.HasNewFileNeedDownload);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_mResDownloader(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            // Unlike the other properties, this one returns a member object, not a flag or a
            // number. Because it is read-only here, Lua cannot replace the field.
            pushValue(l,self.mResDownloader);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_DownloadCurLen(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            // Current and total lengths are separate reads. A progress ratio worked out in Lua,
            // e.g. 30 of 120 giving 0.25, may therefore mix values from different moments if the
            // download moves on between the two reads.
            pushValue(l,self.DownloadCurLen);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_DownloadTotalLen(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.DownloadTotalLen);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_DownloadCurNum(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            // The file counts follow the same read pattern as the lengths, with a current value
            // and a total, each read on its own.
            pushValue(l,self.DownloadCurNum);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_DownloadTotalNum(IntPtr l) {
        try {
            WelreNor.ResDownloadMgr self=(WelreNor.ResDownloadMgr)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.DownloadTotalNum);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.ResDownloadMgr");
        // GetDownloadList is the class's own member with the callback signature, registered with
        // no wrapper, so it reads and pushes on the Lua stack itself. The true argument registers
        // it as an instance member.
        addMember(l,WelreNor.ResDownloadMgr.GetDownloadList,true);
        addMember(l,GetInstance_s);
        addMember(l,StartGetVersion);
        addMember(l,StartGetScriptList);
        addMember(l,StartCheckScriptList);
        addMember(l,StartGetFileList);
        addMember(l,StartCompareFileList);
        addMember(l,StartDownload);
        addMember(l,SetTreadNum);
        addMember(l,AddResPriority);
        addMember(l,NeedDownload);
        addMember(l,GetAllDownloadLen);
        addMember(l,GetDownloadLenByPriority);
        addMember(l,CancelDownloadBundle);
        addMember(l,CancelDownloadBundleList);
        addMember(l,IsBundlesDownloadSuccess);
        // Every property is registered with a null setter, which makes all of them read-only from
        // Lua. The true argument marks them as instance properties, matching the getters' use of
        // checkSelf.
        addMember(l,"NewVersion",get_NewVersion,null,true);
        addMember(l,"IsGetVersionFinish",get_IsGetVersionFinish,null,true);
        addMember(l,"IsGetVersionSuccess",get_IsGetVersionSuccess,null,true);
        addMember(l,"IsGetFileListFinish",get_IsGetFileListFinish,null,true);
        addMember(l,"IsGetFileListSuccess",get_IsGetFileListSuccess,null,true);
        addMember(l,"IsGetScriptListFinish",get_IsGetScriptListFinish,null,true);
        addMember(l,"IsGetScriptListSuccess",get_IsGetScriptListSuccess,null,true);
        addMember(l,"IsCheckScriptListFinish",get_IsCheckScriptListFinish,null,true);
        addMember(l,"IsCompareFileListFinish",get_IsCompareFileListFinish,null,true);
        addMember(l,"IsCompareFileListSuccess",get_IsCompareFileListSuccess,null,true);
        addMember(l,"HasNewFileNeedDownload",get_HasNewFileNeedDownload,null,true);
        addMember(l,"mResDownloader",get_mResDownloader,null,true);
        addMember(l,"DownloadCurLen",get_DownloadCurLen,null,true);
        addMember(l,"DownloadTotalLen",get_DownloadTotalLen,null,true);
        addMember(l,"DownloadCurNum",get_DownloadCurNum,null,true);
        addMember(l,"DownloadTotalNum",get_DownloadTotalNum,null,true);
        // Passing the Singleton type as base links this binding to that type's own members.
        createTypeMetatable(l,constructor, typeof(WelreNor.ResDownloadMgr),typeof(WelreNor.Singleton<WelreNor.ResDownloadMgr>));
    }
}

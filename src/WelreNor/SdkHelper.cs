/*
 * Moves SDK events into Lua and holds the SDK tag and channel id. Native code queues events with
 * OnSdkEvent, and Lua queues them with PushSDKEvent. Update delivers one queued event per call to
 * the Lua function OnSDKEvent through ScriptManager. OnImmediatelySdkEvent skips the queue and
 * calls the same function at once. All delivery paths need ScriptManager to have loaded main.lua;
 * otherwise CallFunction returns false and the event is dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace WelreNor
{
    public class SdkHelper : Singleton<SdkHelper>
    {
        /// <summary>
        /// Filled from client config in Start, or set directly through SetDitchID.
        /// </summary>
        private string mDitchID;

        /// <summary>
        /// One pending event: its name and optional string parameters, where param may be null.
        /// </summary>
        public struct SdkEvent
        {
            public string ev;
            public Dictionary<string, string> param;
        }

        private Queue<SdkEvent> mSdkEventList = new Queue<SdkEvent>();

        private string mSdkTag = string.Empty;

        public SdkHelper()
        {
        }

        public static SdkHelper GetInstance()
        {
            return Singleton<SdkHelper>.Instance;
        }

        /// <summary>
        /// Asks the Android side for the SDK tag. The channel id is read from client config only
        /// when the tag does not start with the prefix checked here.
        /// </summary>
        public void Start()
        {
            mSdkTag = GameTool.CallAndroidFunc<string>("GetSDKTag", null);
            if (mSdkTag.StartsWith("linyou") == false)
            {
                mDitchID = GameConfig.GetClientConfig(GameConstant.DitchIDKey, string.Empty);
            }
        }

        public string GetSDKTag()
        {
            return mSdkTag;
        }

        /// <summary>
        /// The members marked DoNotToLua are not exported to Lua by SLua, so only C# can call them.
        /// </summary>
        [SLua.DoNotToLua]
        public void SetDitchID(string ditchID)
        {
            mDitchID = ditchID;
        }

        [SLua.DoNotToLua]
        public string GetDitchID()
        {
            return mDitchID;
        }

        /// <summary>
        /// Only queues the event; delivery waits for a later Update, which keeps Lua calls on the
        /// thread that runs Update.
        /// </summary>
        [SLua.DoNotToLua]
        public void OnSdkEvent(string ev, Dictionary<string, string> param = null)
        {
            SdkEvent e;
            e.ev = ev;
            e.param = param;
            mSdkEventList.Enqueue(e);
        }

        /// <summary>
        /// Builds the Lua table at once and calls OnSDKEvent right away; a null param still sends
        /// an empty table.
        /// </summary>
        [SLua.DoNotToLua]
        public void OnImmediatelySdkEvent(string ev, Dictionary<string, string> param = null)
        {
            SLua.LuaState L = ScriptManager.GetInstance().GetLuaState();
            SLua.LuaTable callbackParam = new SLua.LuaTable(L);
            if (param != null)
            {
                foreach (var kv in param)
                {
                    callbackParam[kv.Key] = kv.Value;
                }
            }
            ScriptManager.GetInstance().CallFunction("OnSDKEvent", ev, callbackParam);
        }

        /// <summary>
        /// Turns each key and value of the Lua table into a string through ToString, so a number 5
        /// arrives as "5". A repeated string key throws in Dictionary.Add.
        /// </summary>
        public void PushSDKEvent(string ev, SLua.LuaTable param)
        {
            Dictionary<string, string> args = new Dictionary<string, string>();
            foreach (SLua.LuaTable.TablePair pair in param)
            {
                args.Add(pair.key.ToString(), pair.value.ToString());
            }
            SdkEvent e;
            e.ev = ev;
            e.param = args;
            mSdkEventList.Enqueue(e);
        }

        /// <summary>
        /// Dequeues at most one event per call, so three queued events take three calls to deliver.
        /// </summary>
        public void Update()
        {
            if (mSdkEventList.Count > 0)
            {
                SdkEvent e = mSdkEventList.Dequeue();
                SLua.LuaState L = ScriptManager.GetInstance().GetLuaState();
                SLua.LuaTable param = new SLua.LuaTable(L);
                if (e.param != null)
                {
                    foreach (var kv in e.param)
                    {
                        param[kv.Key] = kv.Value;
                    }
                }
                ScriptManager.GetInstance().CallFunction("OnSDKEvent", e.ev, param);
            }
        }

        public void CallIOSSDKFunc(string func)
        {

        }

        public void CallSDKShowMenu(string uid, string token)
        {

        }

        public void CallSetUID(string uid)
        {
    
        }

        public void CallSetRoleInfo(int serverID, string serverName, string roleID, string roleName, string roleLevel)
        {

        }

        public void CallSDKSendData(int t, int serverID, string serverName, string roleID, string roleName, string roleLevel, int moneyNum, int roleCreateTime, int roleLevelUpTime, string vip, string uid)
        {

        }


        public void CallSDKPay(string rechargeID,string productID, string productName, string productDesc, int price, int ratio, int buyNum, int coinNum, string serverID, string serverName, string roleID, string roleName, int roleLevel, string vip, string cpOrderNum, string extension, string uid)
        {
     
        }

        public void QQShare(int type, string title, string content, string targetUrl, string imageUrl)
        {

        }

        public void QQShareQzone(string title, string content, string targetUrl, string imageUrl)
        {

        }

        public void QQAddFriend(string uid, string comment, string validation)
        {
        }

        public void QQBindGroup(string unionId, string unionName, string zoneId, string roleId)
        {

        }
        public void QQCheckBindGroup(string unionId, string zoneId, string roleId)
        {

        }
        public void QQUnbindGroup(string unionId, string zoneId, string roleId)
        {
        }
        public void QQJoinGroup(string unionId, string zoneId, string roleId)
        {
        }
        public void QQCheckJoinGroup(string unionId, string zoneId)
        {
        }
        public void QQBuLuo()
        {
        }

        public void QQOpenVip(string code, string month)
        {

        }
        public void QQAuthorization()
        {
        }

        public void QQGetUserInfoVip()
        {

        }

        public void DreamerAppScore()
        {

        }

        public void FaceBookShare(string pictureUrl)
        {

        }

        public void EnterUserCenter()
        {

        }
    }
}

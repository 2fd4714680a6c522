/*
 * Wraps a native network object for Lua scripts and runs it on two threads besides the main one.
 * Start creates the object, binds it to ScriptManager's Lua state, and starts a worker thread in
 * the native update loop plus a background heartbeat thread. The main loop calls Update each
 * frame. Lua registers connect, disconnect and receive handlers and calls the static protocol
 * functions through SLua. The heartbeat thread shares the interval, duration, target id, command
 * and start time with the setters. It is gated by a ManualResetEvent that
 * SetBackGroundHeartBeatEnable sets or resets. Stop ends both threads and closes the event.
 */
using GamePlugins;
using SLua;
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.Scripting;

namespace WelreNor
{
    public class NetManager : Singleton<NetManager>
    {
        private LuaFunction mConnectFunc;
        private LuaFunction mDisConnectFunc;
        private LuaFunction mRecvFunc;
        private Thread mThread;
        private Thread mHeartBeatThread;

        /// <summary>
        /// The heartbeat sleep time in milliseconds, 5000 unless SetBackGroundHeartBeatEnable
        /// supplies an interval in seconds.
        /// </summary>
        private int mIntervalTime = 5000;
        private int mId;
        private int mCmd;
        private int mHeartBeatDurationTime;
        private DateTime mHeartBeatStartTime;
        private DateTime mHeartBeatEndTime;
        private byte[] mZeroBytes = BitConverter.GetBytes(0);
        /// <summary>
        /// The heartbeat sends this string with a length taken from mZeroBytes, which BitConverter
        /// builds from an int as four bytes.
        /// </summary>
        private string mZeroBytesString = System.Text.Encoding.Default.GetString(BitConverter.GetBytes(0));

        private bool mBackGroundHeartBeatEnable;
        private IntPtr mNetPtr = IntPtr.Zero;

        private ManualResetEvent mManualResetEvent;

        public IntPtr NetPtr
        {
            get { return mNetPtr; }
        }

        public static NetManager GetInstance()
        {
            return Instance;
        }

        public void Start()
        {
            if (mNetPtr == IntPtr.Zero)
            {
                mNetPtr = NetWorkDll.NetWork_Create();
                // The native object is created only once. Stop does not reset mNetPtr, so a later
                // Start reuses the same object and only restarts its thread.
                NetWorkDll.NetWork_RegisterLuaState(mNetPtr,
                    Singleton<ScriptManager>.Instance.GetLuaState().handle, Singleton<ScriptManager>.Instance.GetLuaErrorHandler());
            }
            if (mThread == null)
            {
                NetWorkDll.NetWork_Start(mNetPtr);
                mThread = new Thread(new ThreadStart(UpdateThread));
                mThread.Start();
            }
            // The event starts in whatever state the enable flag already holds, so enabling the
            // heartbeat before Start lets the thread send right away.
            if(mManualResetEvent == null)
                mManualResetEvent = new ManualResetEvent(mBackGroundHeartBeatEnable);
            if (mHeartBeatThread == null)
            {
                // Interrupt in Stop wakes the thread from WaitOne or Sleep with
                // ThreadInterruptedException. Catching it here lets the loop end quietly. As a
                // background thread, it also does not keep the process alive.
                mHeartBeatThread = new Thread(() => { try { BackGroundHeartBeat(); } catch (ThreadInterruptedException) { } });
                mHeartBeatThread.IsBackground = true;
                mHeartBeatThread.Start();
            }
        }

        public void Update()
        {
            NetWorkDll.NetWork_Update(mNetPtr);
        }

        private void UpdateThread()
        {
            NetWorkDll.NetWork_UpdateThread(mNetPtr);
        }

        public void Stop()
        {
            if (mNetPtr != IntPtr.Zero)
            {
                // The native side is told to stop its thread loop before Join waits for the worker
                // thread that is running it.
                NetWorkDll.NetWork_StopThread(mNetPtr);
                if (mThread != null)
                {
                    mThread.Join();
                    mThread = null;
                }
                NetWorkDll.NetWork_Stop(mNetPtr);
            }
            if (mHeartBeatThread != null)
            {
                // Interrupt breaks the endless heartbeat loop so Join can return. The event is
                // closed only after that thread has ended.
                mHeartBeatThread.Interrupt();
                mHeartBeatThread.Join();
                mHeartBeatThread = null;
            }
            if (mManualResetEvent != null)
            {
                mManualResetEvent.Close();
                mManualResetEvent = null;
            }
        }

        public int Connect(string ip, ushort port)
        {
            return NetWorkDll.NetWork_Connect(mNetPtr, ip, port);
        }

        public int ConnectAsyn(string ip, ushort port, ulong timeout)
        {
            return NetWorkDll.NetWork_ConnectAsyn(mNetPtr, ip, port, timeout);
        }

        public void Disconnect(int id)
        {
            NetWorkDll.NetWork_Disconnect(mNetPtr, id);
        }

        public void RegisterLuaHandler(LuaFunction connectFunc, LuaFunction disconnectFunc, LuaFunction recvFunc)
        {
            mConnectFunc = connectFunc;
            mDisConnectFunc = disconnectFunc;
            mRecvFunc = recvFunc;
            NetWorkDll.NetWork_RegisterLuaHandler(mNetPtr,
                mConnectFunc.Ref, mDisConnectFunc.Ref, mRecvFunc.Ref);
        }

        public void SetBackGroundHeartBeatEnable(bool enable, int interval_time_sec, int duration_time_sec)
        {
            mBackGroundHeartBeatEnable = enable;
            if(mBackGroundHeartBeatEnable)
            {
                mHeartBeatDurationTime = duration_time_sec;
                // The interval arrives in seconds and is stored in milliseconds, so 10 becomes
                // 10000. Enabling also restarts the duration window from now.
                mIntervalTime = interval_time_sec * 1000;
                mHeartBeatStartTime = System.DateTime.Now;
            }
            if(mManualResetEvent != null)
            {
                if(mBackGroundHeartBeatEnable)
                    mManualResetEvent.Set();
                else
                    mManualResetEvent.Reset();
            }

        }

        public void SetBackGroundHeartBeatInfo(int id, int cmd)
        {
            mId = id;
            mCmd = cmd;
        }

        private void BackGroundHeartBeat()
        {
            while(true)
            {
                mManualResetEvent.WaitOne();
                // A beat is sent only within the duration window. With a 10-second interval and a
                // 60-second duration, it sends about six times. After that the thread keeps waking
                // each interval but sends nothing until the heartbeat is re-enabled.
                if ((System.DateTime.Now - mHeartBeatStartTime).TotalSeconds < mHeartBeatDurationTime)
                {
                    NetWorkDll.NetWork_Send(mNetPtr, mId, mCmd, mZeroBytesString, (uint)mZeroBytes.Length);
                }
                Thread.Sleep(mIntervalTime);
            }

        }

        [MonoPInvokeCallback(typeof(LuaCSFunction)), PreserveAttribute]
        public static int RegisterLuaProtocal(IntPtr l)
        {
            NetManager self = (NetManager)LuaObject.checkSelf(l);
            bool ret = NetWorkDll.NetWork_RegisterLuaProtocal(self.NetPtr);
            // SLua callbacks return the number of values pushed. Here that is a success flag
            // followed by the native result, so 2.
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, ret);
            return 2;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction)), PreserveAttribute]
        public static int SendLuaProtocal(IntPtr l)
        {
            NetManager self = (NetManager)LuaObject.checkSelf(l);
            bool ret = NetWorkDll.NetWork_SendLuaProtocal(self.NetPtr);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, ret);
            return 2;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction)), PreserveAttribute]
        public static int ReuseProtocal(IntPtr l)
        {
            NetManager self = (NetManager)LuaObject.checkSelf(l);
            NetWorkDll.NetWork_ReuseProtocal(self.NetPtr);
            LuaObject.pushValue(l, true);
            return 1;
        }
    }
}

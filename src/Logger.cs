/*
 * Captures Unity log messages, keeps those at or above a configured severity, and either appends
 * them to a file or shows the newest on screen. Start reads both settings and hooks HandleLog to
 * Application.logMessageReceived, and HandleLog fills the shared mLogInfoList. In File mode Update
 * drains that list each frame, while in Screen mode OnGUI draws from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

public class Logger : MonoBehaviour
{
    public enum LogLevel
    {
        None,
        Verbose,
        Warning,
        Error
    }

    public enum LogMode
    {
        None,
        Console,
        Screen,
        File
    }

    public struct LogInfo
    {
        public string msg;
        public string stack;
        public LogType level;
    }

	/// <summary>
	/// Set in Start from client config integers, which follow enum order (0 = None); None in either
	/// setting means no entry is ever stored.
	/// </summary>
	private LogLevel mLogLevel;
	private LogMode mLogMode;
	private string mLogFilePath;

    /// <summary>
    /// Pending entries: File mode empties it every Update, while Screen mode keeps at most
    /// mLogScreenMaxNum.
    /// </summary>
    private List<LogInfo> mLogInfoList = new List<LogInfo>();

	private int mLogScreenMaxNum = 1; //显示几条信息

	private float mNextOnGuiTime = 0;
	private float mClickSpaceTime = 10; //点击清除按钮的时间间隔
	
	void Start()
	{
        mLogMode = (LogMode)(WelreNor.GameConfig.GetClientConfigInt("LogMode", (int)LogMode.None));
        mLogLevel = (LogLevel)(WelreNor.GameConfig.GetClientConfigInt("LogLevel", (int)LogLevel.None));
        if (mLogMode == LogMode.File)
        {
	        // Any file from a previous run is deleted, so each start begins an empty log that
	        // Update then appends to.
	        mLogFilePath = WelreNor.AssetConfig.PersistentDataPath + "outLog.txt";
            if (File.Exists(mLogFilePath))
                File.Delete(mLogFilePath);
        }
        Application.logMessageReceived += HandleLog;
	}

    void OnDestroy()
    {
        Application.logMessageReceived -= HandleLog;
    }

	void Update()
	{
        if (mLogMode == LogMode.File)
        {
            if(mLogInfoList.Count>0)
	        { 
	            for(int i = 0; i < mLogInfoList.Count; i++)
	            {
	                // A writer is opened in append mode and closed for each entry, so the file is
	                // not held open between frames.
	                using (StreamWriter sw = new StreamWriter(mLogFilePath, true, Encoding.UTF8))
	                {
	                    sw.WriteLine(mLogInfoList[i].msg);
	                    if (mLogInfoList[i].stack != null)
	                        sw.WriteLine(mLogInfoList[i].stack);
	                }
	            }
	            mLogInfoList.Clear();
	        }
        }
	}

    void OnGUI()
    {
        if (mLogMode == LogMode.Screen)
        {
            // After the clear button is pressed, nothing is drawn, not even the button, until
            // mClickSpaceTime seconds have passed.
            if (Time.time < mNextOnGuiTime)
                return;

            int shownCount = 0;
            // Walks from newest to oldest, counting before the check, so with the default maximum
            // of 1 only the last entry is drawn.
            for (int i = mLogInfoList.Count - 1; i >= 0; i--)
            {
                shownCount++;
                if (shownCount > mLogScreenMaxNum)
                    break;
                if (mLogInfoList[i].level == LogType.Error || mLogInfoList[i].level == LogType.Exception
                    || mLogInfoList[i].level == LogType.Assert)
                    GUI.color = Color.red;
                else if (mLogInfoList[i].level == LogType.Warning)
                    GUI.color = Color.yellow;
                else
                    GUI.color = Color.white;
                GUILayout.Label(mLogInfoList[i].msg);
            }
            // The button is drawn with whatever GUI.color the last label left set.
            if (shownCount > 0)
            {
                
                if (GUILayout.Button("clear"))
                {
                    mLogInfoList.Clear();
                    mNextOnGuiTime = Time.time + mClickSpaceTime;
                }
                
        	}
        }
    }

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        bool check = false;
        // Example: Warning keeps Warning, Error, Assert and Exception but drops Log; Error keeps
        // only Error, Assert and Exception.
        switch (mLogLevel)
        {
            case LogLevel.None:
                break;
            case LogLevel.Verbose:
                check = true;
                break;
            case LogLevel.Warning:
                if (type != LogType.Log)
                    check = true;
                break;
            case LogLevel.Error:
                if (type != LogType.Log && type != LogType.Warning)
                    check = true;
                break;
            default:
                break;
        }
        // Only the file and the screen use the entries; the screen shows the newest mLogScreenMaxNum.
        if (check && (mLogMode == LogMode.File || mLogMode == LogMode.Screen))
        {
            LogInfo log = new LogInfo();
            log.level = type;
            log.msg = logString;
            log.stack = null;
            // Assert entries are stored without a stack trace, so Update writes no stack line for
            // them.
            if (type == LogType.Error || type == LogType.Exception )
                log.stack = stackTrace;
            mLogInfoList.Add(log);
            if (mLogMode == LogMode.Screen && mLogInfoList.Count > mLogScreenMaxNum)
                mLogInfoList.RemoveAt(0);
        }
    }

    public void ClearLog()
    {
        mLogInfoList.Clear();
    }
}

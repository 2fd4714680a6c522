// Stand-in for the Bugly crash-report SDK's agent (BuglyAgent): once enabled, uncaught exceptions and exceptions
// logged through Debug are filed in crash_report.log under the persistent data path instead of being sent to the service.
using System;
using System.IO;
using UnityEngine;

public static class BuglyAgent
{
    static bool s_Enabled;

    public static void EnableExceptionHandler()
    {
        if (s_Enabled) return;
        s_Enabled = true;
        AppDomain.CurrentDomain.UnhandledException += (sender, e) => Report(e.ExceptionObject.ToString(), "");
        Application.logMessageReceived += (msg, stack, type) => { if (type == LogType.Exception) Report(msg, stack); };
    }

    static void Report(string msg, string stack)
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        File.AppendAllText(Path.Combine(Application.persistentDataPath, "crash_report.log"),
            DateTime.Now.ToString("s") + " " + msg + "\n" + stack + "\n");
    }
}

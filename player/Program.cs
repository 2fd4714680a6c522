// The host example: it does Unity's part and no more. It points Application's data, StreamingAssets and persistent
// paths at the data folder given, creates the boot GameObject with the start component, runs frames until the
// program quits (or the frame count given is reached, or Ctrl+C), then sends quit and destroy.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Player <data folder> [frames]");
            return 2;
        }
        string data = Path.GetFullPath(args[0]);
        int frames = args.Length > 1 ? int.Parse(args[1]) : int.MaxValue;
        Application.dataPath = data;
        Application.streamingAssetsPath = Path.Combine(data, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(data, "persistent");
        Directory.CreateDirectory(Application.persistentDataPath);

        bool stop = false;
        Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop = true; };

        new GameObject("WelreNor").AddComponent<WelreNor.WelreNor>();
        Stopwatch clock = Stopwatch.StartNew();
        double last = 0;
        for (int i = 0; i < frames && !stop && !Application.isQuitRequested; i++)
        {
            double now = clock.Elapsed.TotalSeconds;
            EngineLoop.Frame((float)Math.Max(now - last, 0.001));
            last = now;
            int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
            double wait = 1.0 / fps - (clock.Elapsed.TotalSeconds - now);
            if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
        }
        EngineLoop.Quit();
        return 0;
    }
}

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using WelreNor;

/// <summary>Shared test setup: a fresh engine scene with the coroutine host the start component would provide, temp paths, a local HTTP server.</summary>
static class TestEnv
{
    class Host : MonoBehaviour { }

    public static string RepoRoot
    {
        get
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "WelreNor.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    /// <summary>Resets the engine, points AppInterface at a host object and the app paths at a new temp folder holding the shipped StreamingAssets.</summary>
    public static string Start()
    {
        EngineLoop.Reset();
        foreach (Type t in typeof(Singleton<>).Assembly.GetTypes())
            for (Type b = t.BaseType; b != null; b = b.BaseType)
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(Singleton<>))
                    b.GetMethod("DestroyInstance").Invoke(null, null);
        var host = new GameObject("host").AddComponent<Host>();
        AppInterface.StartCoroutine = host.StartCoroutine;
        AppInterface.StopCoroutine = host.StopCoroutine;
        AppInterface.AddComponent = host.gameObject.AddComponent;
        string dir = Path.Combine(Path.GetTempPath(), "welrenor-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "persistent"));
        Application.dataPath = Path.Combine(RepoRoot, "src");
        Application.streamingAssetsPath = Path.Combine(RepoRoot, "src", "StreamingAssets");
        Application.persistentDataPath = Path.Combine(dir, "persistent");
        return dir;
    }

    /// <summary>Copies the shipped StreamingAssets into the test folder with some client config values changed, and points the app at the copy.</summary>
    public static string ShippedAssetsWith(string dir, params (string key, string value)[] config)
    {
        string assets = Path.Combine(dir, "StreamingAssets");
        foreach (string f in Directory.GetFiles(Application.streamingAssetsPath, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(assets, Path.GetRelativePath(Application.streamingAssetsPath, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        string cfg = Path.Combine(assets, "client_config.json");
        var json = System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(cfg));
        foreach (var (key, value) in config) json[key] = value;
        File.WriteAllText(cfg, json.ToJsonString());
        Application.streamingAssetsPath = assets;
        return assets;
    }

    /// <summary>Runs frames until the condition holds (false after the timeout).</summary>
    public static bool RunUntil(Func<bool> done, int timeoutMs = 10000)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!done())
        {
            if (clock.ElapsedMilliseconds > timeoutMs) return false;
            EngineLoop.Frame();
            Thread.Sleep(2);
        }
        return true;
    }

    /// <summary>Writes a bundle in the engine stand-in's format: a zip whose entries are the assets by name.</summary>
    public static void WriteBundle(string path, params (string name, byte[] data)[] assets)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (var zip = System.IO.Compression.ZipFile.Open(path, System.IO.Compression.ZipArchiveMode.Create))
            foreach (var a in assets)
                using (var s = zip.CreateEntry(a.name).Open()) s.Write(a.data, 0, a.data.Length);
    }

    public static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>Serves the files of a folder on 127.0.0.1 until disposed; each request's path and query is recorded.</summary>
    public sealed class FileServer : IDisposable
    {
        readonly HttpListener mListener = new HttpListener();
        public readonly string Root;
        public readonly string Url;
        public readonly System.Collections.Concurrent.ConcurrentQueue<string> Requests = new System.Collections.Concurrent.ConcurrentQueue<string>();

        public FileServer(string root, int port = 0)
        {
            Root = root;
            Url = "http://127.0.0.1:" + (port == 0 ? FreePort() : port) + "/";
            mListener.Prefixes.Add(Url);
            mListener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = mListener.GetContext(); } catch { return; }
                Requests.Enqueue(ctx.Request.Url.PathAndQuery);
                string path = Path.Combine(Root, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath.TrimStart('/')));
                if (File.Exists(path))
                {
                    byte[] body = File.ReadAllBytes(path);
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                }
                else ctx.Response.StatusCode = 404;
                ctx.Response.Close();
            }
        }

        public void Dispose() { mListener.Stop(); }
    }
}

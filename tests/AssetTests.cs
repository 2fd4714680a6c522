using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using WelreNor;
using Xunit;

public class AssetTests
{
    static AssetManager FreshManager(string dir)
    {
        Application.streamingAssetsPath = Path.Combine(dir, "StreamingAssets");
        // Dropping both singletons makes the next GetInstance calls build new instances after
        // streamingAssetsPath has been changed.
        Singleton<AssetPathCache>.DestroyInstance();
        Singleton<AssetManager>.DestroyInstance();
        // The component is never used directly; it only has to exist so that its Update runs each
        // frame.
        var host = new GameObject("assets").AddComponent<AssetUpdater>();
        return AssetManager.GetInstance();
    }

    class AssetUpdater : MonoBehaviour
    {
        void Update() { AssetManager.GetInstance().Update(); }
    }

    [Fact]
    public void BundlesLoadAsynchronouslyAndFinishOnce()
    {
        string dir = TestEnv.Start();
        TestEnv.WriteBundle(Path.Combine(dir, "StreamingAssets", "a.ab"), ("data", Encoding.UTF8.GetBytes("alpha")));
        TestEnv.WriteBundle(Path.Combine(dir, "StreamingAssets", "ui", "b.ab"), ("data", Encoding.UTF8.GetBytes("beta")));
        AssetManager mgr = FreshManager(dir);

        int a = mgr.LoadAssetAsync("a.ab", "data");
        int b = mgr.LoadAssetAsync("ui/b.ab", "data");
        int missing = mgr.LoadAssetAsync("none.ab", "data");
        // A request id is issued even for a bundle that does not exist, and all three ids differ.
        Assert.Equal(3, new HashSet<int> { a, b, missing }.Count);

        var finished = new Dictionary<int, bool>();
        Assert.True(TestEnv.RunUntil(() =>
        {
            bool ok;
            int id = mgr.GetFinishRequest(out ok);
            // Each call reports at most one finished request, or NoRequest when none is waiting;
            // Dictionary.Add throws on a repeated id, so a request reported twice fails the test.
            if (id != AssetManager.NoRequest) finished.Add(id, ok);
            return finished.Count == 3;
        }));
        Assert.True(finished[a]);
        Assert.True(finished[b]);
        Assert.False(finished[missing]);
        bool again;
        Assert.Equal(AssetManager.NoRequest, mgr.GetFinishRequest(out again));

        TextAsset text = mgr.GetTextAsset("a.ab", "data");
        Assert.Equal("alpha", Encoding.UTF8.GetString(text.bytes));

        // After UnLoad and one frame, loading the same asset again gives a new request whose
        // TextAsset is a different object.
        mgr.UnLoad(a);
        EngineLoop.Frame();
        int a2 = mgr.LoadAssetAsync("a.ab", "data");
        Assert.True(TestEnv.RunUntil(() => { bool ok; return mgr.GetFinishRequest(out ok) == a2 && ok; }));
        Assert.NotEqual(text, mgr.GetTextAsset("a.ab", "data"));
        mgr.Stop();
    }

    [Fact]
    public void DownloadedCopyWinsUntilDropped()
    {
        string dir = TestEnv.Start();
        Directory.CreateDirectory(Path.Combine(dir, "StreamingAssets"));
        File.WriteAllBytes(Path.Combine(dir, "StreamingAssets", "filelist.db"),
            ZipUtility.ZipData(Encoding.UTF8.GetBytes("ui.ab|pack/ui.ab|10|111|0\nbad line\n")));
        FreshManager(dir);
        AssetPathCache cache = AssetPathCache.GetInstance();
        cache.InitFileList();
        cache.InitDB();
        Assert.Equal("111", cache.GetFileCrc("ui.ab"));
        Assert.Equal(AssetConfig.StreamingAssetsPath + "pack/ui.ab", cache.GetBundlePath("ui.ab"));

        // After the database is reopened, its entry for a downloaded copy outranks the file list:
        // CRC "222", path under PersistentDataPath.
        Assert.True(cache.UpdateDBCache("ui.ab", "dl/ui.ab", "222", 1));
        cache.CloseDB();
        cache.ClearPathCache();
        cache.InitFileList();
        cache.InitDB();
        Assert.Equal("222", cache.GetFileCrc("ui.ab"));
        Assert.Equal(AssetConfig.PersistentDataPath + "dl/ui.ab", cache.GetBundlePath("ui.ab"));

        // With the database dropped, lookups fall back to the file list, and a name in neither
        // gives null.
        cache.DropDB();
        Assert.Equal("111", cache.GetFileCrc("ui.ab"));
        Assert.Null(cache.GetFileCrc("other.ab"));
        cache.CloseDB();
        Singleton<AssetPathCache>.DestroyInstance();
    }
}

// Stand-in for the Unity engine (UnityEngine.dll): AssetBundle over a plain file format. A bundle file is a zip
// archive whose entries are the bundle's assets, each named by its asset name. A TextAsset's bytes are the entry's
// bytes; a Texture2D or Sprite reads its size from a PNG entry; any other asset type is a blank placeholder object
// named by the entry (art, sounds, fonts, prefabs and described objects are not reproduced).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

namespace UnityEngine
{
    public partial class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        static AssetBundle Read(string path)
        {
            if (!File.Exists(path)) return null;
            try
            {
                AssetBundle ab = new AssetBundle { name = Path.GetFileName(path) };
                using (ZipArchive zip = ZipFile.OpenRead(path))
                {
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        using (Stream s = e.Open())
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            ab.m_Entries[e.FullName] = ms.ToArray();
                        }
                    }
                }
                return ab;
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        /// <summary>Null when the file is missing or is not a bundle, as the engine gives.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            AssetBundle ab = Read(path);
            if (ab == null) Debug.LogError("Unable to open archive file: " + path);
            return ab;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest(Task.Run(() => Read(path)), path);
        }

        public bool Contains(string name) { return m_Entries.ContainsKey(name); }

        public string[] GetAllAssetNames() { return new List<string>(m_Entries.Keys).ToArray(); }

        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }

        public Object LoadAsset(string name, Type type)
        {
            byte[] data;
            if (m_Destroyed || !m_Entries.TryGetValue(name, out data)) return null;
            Object o;
            if (m_Loaded.TryGetValue(name + "|" + type.FullName, out o)) return o;
            o = Make(name, type, data);
            if (o != null) m_Loaded[name + "|" + type.FullName] = o;
            return o;
        }

        static Object Make(string name, Type type, byte[] data)
        {
            Object o;
            if (type == typeof(TextAsset) || type == typeof(Object)) o = new TextAsset(data);
            else if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(data);
                o = t;
            }
            else if (type == typeof(Sprite))
            {
                Texture2D t = new Texture2D(2, 2) { name = name };
                t.LoadImage(data);
                o = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
            }
            else if (type == typeof(Material)) o = new Material(Shader.Find(name));
            else if (type == typeof(GameObject))
            {
                GameObject go = new GameObject(name);
                EngineLoop.Unregister(go);
                o = go;
            }
            else if (type.GetConstructor(Type.EmptyTypes) != null) o = (Object)Activator.CreateInstance(type);
            else return null;
            o.name = name;
            return o;
        }

        /// <summary>With unloadAllLoadedObjects the assets handed out are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Loaded.Values) Destroy(o);
            m_Loaded.Clear();
            m_Entries.Clear();
            m_Destroyed = true;
        }
    }

    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        readonly Task<AssetBundle> m_Task;
        readonly string m_Path;
        bool m_Logged;

        internal AssetBundleCreateRequest(Task<AssetBundle> task, string path) { m_Task = task; m_Path = path; }

        public override bool isDone { get { return m_Task.IsCompleted; } }

        public AssetBundle assetBundle
        {
            get
            {
                AssetBundle ab = m_Task.Result;
                if (ab == null && !m_Logged) { m_Logged = true; Debug.LogError("Unable to open archive file: " + m_Path); }
                return ab;
            }
        }
    }
}

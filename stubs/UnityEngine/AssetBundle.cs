// Stand-in for the Unity engine (UnityEngine.dll): AssetBundle over a plain file format. A bundle is a zip archive,
// or a folder, whose entries (files) are the bundle's assets, each named by its asset name. A TextAsset's bytes are
// the entry's bytes; a Texture2D or Sprite reads its size from a PNG entry. An entry holding a JSON object describes
// a serialized object as the engine's serializer would restore it: a ScriptableObject's fields by name, or a prefab
// ({"name", "active", "components": [{"type", members...}], "children": [...]}); a string "@name" refers to another
// asset of the bundle, and in a prefab "./path" to the object at that path from the prefab's root (resolved in each
// instance). Any other asset is a blank placeholder object named by the entry (art, sounds and fonts are not
// reproduced).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public partial class AssetBundle : Object
    {
        /// <summary>
        /// Read fills these entries with each file's bytes, keyed by its path. LoadAsset makes an
        /// object of the asked type through Make and caches it by name and type. For a JSON entry
        /// it fills component members only after BuildPrefab returns, so a "./" path can name a
        /// child created after the component. An "@" reference loads another asset through
        /// LoadAsset again.
        /// </summary>
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        static AssetBundle Read(string path)
        {
            if (Directory.Exists(path))
            {
                AssetBundle dir = new AssetBundle { name = Path.GetFileName(path) };
                foreach (string f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                    dir.m_Entries[Path.GetRelativePath(path, f).Replace('\\', '/')] = File.ReadAllBytes(f);
                return dir;
            }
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
            if (o != null && type != typeof(TextAsset) && data.Length > 0 && data[0] == (byte)'{')
                using (JsonDocument doc = JsonDocument.Parse(data))
                {
                    List<(Component, JsonElement)> fills = new List<(Component, JsonElement)>();
                    if (o is GameObject) BuildPrefab((GameObject)o, doc.RootElement, fills);
                    else Fill(o, doc.RootElement, null);
                    foreach ((Component c, JsonElement e) in fills) Fill(c, e, (GameObject)o);
                }
            return o;
        }

        static Object Make(string name, Type type, byte[] data)
        {
            Object o;
            // Asked for as Object, an entry always comes back as a TextAsset of its bytes, and any
            // other type with no parameterless constructor gives null; Unity returns the stored
            // asset whatever its type.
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
            else if (type == typeof(GameObject)) o = new GameObject(name) { m_IsAsset = true };
            else if (type.GetConstructor(Type.EmptyTypes) != null) o = (Object)Activator.CreateInstance(type);
            else return null;
            o.name = name;
            return o;
        }

        /// <summary>Builds the prefab's objects and components; their members are filled once the whole prefab stands.</summary>
        void BuildPrefab(GameObject go, JsonElement e, List<(Component, JsonElement)> fills)
        {
            JsonElement v;
            if (e.TryGetProperty("name", out v)) go.name = v.GetString();
            if (e.TryGetProperty("components", out v))
                foreach (JsonElement c in v.EnumerateArray())
                {
                    Type t = FindType(c.GetProperty("type").GetString());
                    fills.Add((go.GetComponent(t) ?? go.AddComponent(t), c));
                }
            if (e.TryGetProperty("children", out v))
                foreach (JsonElement c in v.EnumerateArray())
                {
                    GameObject child = go.transform is RectTransform ? new GameObject("GameObject", typeof(RectTransform)) : new GameObject("GameObject");
                    child.transform.SetParent(go.transform, false);
                    BuildPrefab(child, c, fills);
                }
            if (e.TryGetProperty("active", out v)) go.SetActive(v.GetBoolean());
        }

        static Type FindType(string fullName)
        {
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(fullName);
                if (t != null) return t;
            }
            throw new ArgumentException("Unknown type in bundle: " + fullName);
        }

        /// <summary>Sets the serialized fields (public, or marked SerializeField) and settable properties named in the JSON.</summary>
        void Fill(object target, JsonElement e, GameObject prefab)
        {
            foreach (JsonProperty p in e.EnumerateObject())
            {
                if (p.Name == "type") continue;
                System.Reflection.FieldInfo f = null;
                for (Type t = target.GetType(); t != null && f == null; t = t.BaseType)
                    f = t.GetField(p.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (f != null) { f.SetValue(target, Value(p.Value, f.FieldType, prefab)); continue; }
                System.Reflection.PropertyInfo pi = target.GetType().GetProperty(p.Name);
                if (pi != null && pi.CanWrite) pi.SetValue(target, Value(p.Value, pi.PropertyType, prefab));
            }
        }

        object Value(JsonElement e, Type t, GameObject prefab)
        {
            if (e.ValueKind == JsonValueKind.Null) return null;
            Transform inPrefab = prefab != null && typeof(Object).IsAssignableFrom(t) && e.GetString().StartsWith("./") ? prefab.transform.Find(e.GetString().Substring(2)) : null;
            if (inPrefab != null) return t == typeof(GameObject) ? inPrefab.gameObject : inPrefab.GetComponent(t);
            if (typeof(Object).IsAssignableFrom(t)) return LoadAsset(e.GetString().StartsWith("@") ? e.GetString().Substring(1) : e.GetString(), t);
            if (t == typeof(string)) return e.GetString();
            if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString()) : Enum.ToObject(t, e.GetInt64());
            if (t.IsPrimitive) return Convert.ChangeType(e.ValueKind == JsonValueKind.True || e.ValueKind == JsonValueKind.False ? (object)e.GetBoolean() : e.GetDouble(), t);
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
                foreach (JsonElement x in e.EnumerateArray()) list.Add(Value(x, et, prefab));
                if (!t.IsArray) return list;
                Array arr = Array.CreateInstance(et, list.Count);
                list.CopyTo(arr, 0);
                return arr;
            }
            object o = Activator.CreateInstance(t, true);
            Fill(o, e, prefab);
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
                // The failure is logged only when this getter is first read, and once per request,
                // while Unity logs it when the load itself fails.
                if (ab == null && !m_Logged) { m_Logged = true; Debug.LogError("Unable to open archive file: " + m_Path); }
                return ab;
            }
        }
    }
}

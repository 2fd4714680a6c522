// Stand-in for the Unity engine (UnityEngine.dll): asset objects as plain data (textures, sprites, fonts, materials
// with their property values, shaders, text, audio, meshes, animation) and the audio components. Nothing is drawn
// or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Assets keep only the values set on them or a PNG header's size. Property names become ids
    /// counting up from zero in the order PropertyToID first sees them. Material,
    /// MaterialPropertyBlock and HasProperty's check of a shader's declared names all share that
    /// one table.
    /// </summary>
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, R8 = 16 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public partial class Texture2D : Texture
    {
        static Texture2D s_White;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public static Texture2D whiteTexture { get { return s_White ?? (s_White = new Texture2D(4, 4) { name = "UnityWhite" }); } }

        /// <summary>Reads the size from a PNG header; the pixels are not decoded.</summary>
        public bool LoadImage(byte[] data)
        {
            // Only bytes 1 to 3 of the signature are checked and the size is read from the IHDR
            // fields; a JPG, which Unity also decodes, returns false and leaves the size
            // unchanged.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }

    public partial class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.format = format;
        }

        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
    }

    public partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture == null ? "" : texture.name };
        }
    }

    public partial class Font : Object
    {
        public Material material { get; set; }

        /// <summary>Glyphs asked for so far, by size and style.</summary>
        public readonly HashSet<string> requested = new HashSet<string>();

        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            foreach (char c in characters) requested.Add(c + "|" + size + "|" + style);
        }
    }

    public partial class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this(new byte[0]) { }
        public TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }
    }

    public partial class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly List<string> s_Names = new List<string>();
        internal static readonly Dictionary<string, object> s_Globals = new Dictionary<string, object>();

        /// <summary>Property names a shader declares; a material of this shader has them.</summary>
        public readonly List<string> properties = new List<string>();

        public static int PropertyToID(string name)
        {
            int id;
            if (!s_Ids.TryGetValue(name, out id)) { id = s_Names.Count; s_Names.Add(name); s_Ids[name] = id; }
            return id;
        }

        internal static string NameOf(int id) { return s_Names[id]; }

        /// <summary>
        /// Every name, known or not, gives a new Shader carrying only that name; Unity returns null
        /// for a shader it cannot find and the same object for the same shader.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { s_Globals[name] = value; }
        public static void SetGlobalTexture(string name, Texture value) { s_Globals[name] = value; }
        public static void SetGlobalFloat(string name, float value) { s_Globals[name] = value; }
        public static void SetGlobalColor(string name, Color value) { s_Globals[name] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { s_Globals[name] = value; }
    }

    public partial class Material : Object
    {
        readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();
        readonly HashSet<string> m_Keywords = new HashSet<string>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            foreach (var kv in source.m_Values) m_Values[kv.Key] = kv.Value;
            foreach (string k in source.m_Keywords) m_Keywords.Add(k);
        }

        public Shader shader { get; set; }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public int renderQueue { get; set; } = -1;
        public string[] shaderKeywords { get { return new List<string>(m_Keywords).ToArray(); } set { m_Keywords.Clear(); foreach (string k in value) m_Keywords.Add(k); } }

        T Get<T>(int id) { object v; return m_Values.TryGetValue(id, out v) && v is T ? (T)v : default(T); }

        /// <summary>True when the property was set or its shader declares it.</summary>
        public bool HasProperty(int id) { return m_Values.ContainsKey(id) || (shader != null && shader.properties.Contains(Shader.NameOf(id))); }
        public bool HasProperty(string name) { return HasProperty(Shader.PropertyToID(name)); }

        public Color GetColor(int id) { return Get<Color>(id); }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public int GetInt(int id) { return Get<int>(id); }
        public int GetInt(string name) { return GetInt(Shader.PropertyToID(name)); }
        public Texture GetTexture(int id) { return Get<Texture>(id); }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int id) { return Get<Vector4>(id); }
        public Vector4 GetVector(string name) { return GetVector(Shader.PropertyToID(name)); }

        public void SetColor(int id, Color v) { m_Values[id] = v; }
        public void SetColor(string name, Color v) { SetColor(Shader.PropertyToID(name), v); }
        public void SetFloat(int id, float v) { m_Values[id] = v; }
        public void SetFloat(string name, float v) { SetFloat(Shader.PropertyToID(name), v); }
        public void SetInt(int id, int v) { m_Values[id] = v; }
        public void SetInt(string name, int v) { SetInt(Shader.PropertyToID(name), v); }
        public void SetTexture(int id, Texture v) { m_Values[id] = v; }
        public void SetTexture(string name, Texture v) { SetTexture(Shader.PropertyToID(name), v); }
        public void SetVector(int id, Vector4 v) { m_Values[id] = v; }
        public void SetVector(string name, Vector4 v) { SetVector(Shader.PropertyToID(name), v); }

        public void EnableKeyword(string k) { m_Keywords.Add(k); }
        public void DisableKeyword(string k) { m_Keywords.Remove(k); }
        public bool IsKeywordEnabled(string k) { return m_Keywords.Contains(k); }

        internal override Object CloneInternal() { return new Material(this); }
    }

    public partial class MaterialPropertyBlock
    {
        internal readonly Dictionary<int, object> values = new Dictionary<int, object>();
        public void SetFloat(string name, float v) { values[Shader.PropertyToID(name)] = v; }
        public void SetFloat(int id, float v) { values[id] = v; }
        public float GetFloat(string name) { object v; return values.TryGetValue(Shader.PropertyToID(name), out v) ? (float)v : 0f; }
        public void SetVector(string name, Vector4 v) { values[Shader.PropertyToID(name)] = v; }
        public void SetColor(string name, Color v) { values[Shader.PropertyToID(name)] = v; }
        public void Clear() { values.Clear(); }
    }

    public partial class AudioClip : Object
    {
        public float length { get; set; }
    }

    public partial class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
    }

    public partial class Motion : Object { }

    public partial class AnimationClip : Motion
    {
        public float length { get; set; }
    }

    public partial class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public partial class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        /// <summary>The clip that plays in place of the controller's clip of that name.</summary>
        public AnimationClip this[string name]
        {
            get { AnimationClip c; return m_Overrides.TryGetValue(name, out c) ? c : null; }
            set { m_Overrides[name] = value; }
        }
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public float volume { get; set; } = 1f;
        /// <summary>
        /// isPlaying stays true until Stop even after a non-looping clip would end, whereas in
        /// Unity it turns false when such a clip finishes; Play with no clip leaves it false.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }

    public partial class AudioListener : Behaviour { }
}

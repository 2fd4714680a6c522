// Stand-in for the Unity engine (UnityEngine.dll): cameras, renderers, lights and the global render state. Nothing
// is drawn: each frame (EngineLoop.Render) every enabled camera sends OnPreRender and OnPostRender to the scripts on
// its GameObject; renderers hold their materials, meshes and property blocks; RenderSettings and GL hold the values
// set on them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

    public sealed partial class Camera : Behaviour
    {
        static Camera() { EngineLoop.Render += RenderAll; }

        public Color backgroundColor { get; set; }

        static void RenderAll()
        {
            foreach (GameObject go in EngineLoop.AllGameObjects())
                foreach (Camera cam in go.GetComponents<Camera>())
                    if (cam.isActiveAndEnabled) cam.Render();
        }

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.AllGameObjects())
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.isActiveAndEnabled && go.tag == "MainCamera") return cam;
                }
                return null;
            }
        }

        public RenderTexture targetTexture { get; set; }
        public Shader replacementShader { get; private set; }
        public string replacementTag { get; private set; }

        public void SetReplacementShader(Shader shader, string replacementTag)
        {
            replacementShader = shader;
            this.replacementTag = replacementTag;
        }

        /// <summary>A 60 degree perspective from 0.3 to 1000, at the aspect of the target texture or the screen.</summary>
        public Matrix4x4 projectionMatrix
        {
            get
            {
                float near = 0.3f, far = 1000f;
                float aspect = (float)pixelWidth / pixelHeight;
                float f = 1f / (float)System.Math.Tan(30f * Mathf.Deg2Rad);
                return new Matrix4x4 { m00 = f / aspect, m11 = f, m22 = -(far + near) / (far - near), m23 = -2f * far * near / (far - near), m32 = -1f };
            }
        }

        /// <summary>World to camera space: the inverse of the camera's position and rotation, looking down -z.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Quaternion q = transform.rotation;
                Vector3 p = transform.position;
                Vector3[] axes = { q * Vector3.right, q * Vector3.up, -(q * Vector3.forward) };
                Matrix4x4 m = Matrix4x4.identity;
                for (int i = 0; i < 3; i++)
                {
                    m[i, 0] = axes[i].x;
                    m[i, 1] = axes[i].y;
                    m[i, 2] = axes[i].z;
                    m[i, 3] = -Vector3.Dot(axes[i], p);
                }
                return m;
            }
        }

        /// <summary>Renders the camera now: the scripts on its GameObject get OnPreRender, then OnPostRender.</summary>
        public void Render()
        {
            Send("OnPreRender");
            Send("OnPostRender");
        }

        void Send(string message)
        {
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
                if (mb.isActiveAndEnabled) EngineLoop.Send(mb, message, null);
        }
    }

    public static class GL
    {
        public static bool invertCulling { get; set; }

        /// <summary>The stand-in's graphics API keeps the engine's (OpenGL) clip space, so the matrix is used as it is.</summary>
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture) { return proj; }
    }

    public sealed partial class Light : Behaviour { }

    public sealed partial class RenderSettings : Object
    {
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static float ambientIntensity { get; set; } = 1f;
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
    }

    public sealed partial class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public partial class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        readonly HashSet<Material> m_Instanced = new HashSet<Material>();
        readonly Dictionary<int, object> m_Block = new Dictionary<int, object>();

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
        }

        /// <summary>The renderer's own materials: a shared material is copied (" (Instance)") the first time it is asked for.</summary>
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                {
                    Material m = m_Materials[i];
                    if (m == null || m_Instanced.Contains(m)) continue;
                    Material copy = Instantiate(m);
                    copy.name = m.name + " (Instance)";
                    m_Instanced.Add(copy);
                    m_Materials[i] = copy;
                }
                return sharedMaterials;
            }
            set
            {
                sharedMaterials = value;
                foreach (Material m in m_Materials) if (m != null) m_Instanced.Add(m);
            }
        }

        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            dest.values.Clear();
            foreach (var kv in m_Block) dest.values[kv.Key] = kv.Value;
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            m_Block.Clear();
            if (properties != null) foreach (var kv in properties.values) m_Block[kv.Key] = kv.Value;
        }
    }

    public partial class MeshRenderer : Renderer { }

    public partial class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }
}

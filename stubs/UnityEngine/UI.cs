// Stand-in for the Unity engine's UI (UnityEngine.UI.dll and the UI parts of UnityEngine.dll): Canvas, CanvasRenderer
// (holds what would be drawn), UIVertex, VertexHelper, the graphics (Graphic, MaskableGraphic, Image, Text) rebuilt
// by CanvasUpdateRegistry once a frame after LateUpdate (a dirty graphic's OnPopulateMesh fills a VertexHelper whose
// mesh goes to its CanvasRenderer; points pixel-adjusted on a pixel-perfect canvas), a plain TextGenerator (one quad per character, a square of the font size; rich
// text <color> and <quad> honoured, other tags drawn as nothing), sprite UVs (Sprites.DataUtility) and
// RectTransformUtility (a screen point goes through the camera onto the rect's plane; without a camera, as on an
// overlay canvas, screen pixels are world units).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;
using UnityEngine.Sprites;
using UnityEngine.UI;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public partial class Canvas : Behaviour
    {
        public float scaleFactor { get; set; } = 1f;
        public bool pixelPerfect { get; set; }
    }

    public partial class CanvasRenderer : Component
    {
        Material[] m_Materials = new Material[0];
        Mesh m_Mesh;

        public int materialCount { get { return m_Materials.Length; } set { Array.Resize(ref m_Materials, value); } }
        public void SetMaterial(Material material, int index) { m_Materials[index] = material; }
        public Material GetMaterial(int index) { return m_Materials[index]; }

        public Texture texture { get; private set; }
        public Texture alphaTexture { get; private set; }
        public void SetTexture(Texture t) { texture = t; }
        public void SetAlphaTexture(Texture t) { alphaTexture = t; }

        public void SetMesh(Mesh mesh) { m_Mesh = mesh; }
        public Mesh GetMesh() { return m_Mesh; }
        public void Clear() { m_Mesh = null; }
    }

    public partial class Mesh
    {
        public Color32[] colors32 { get; set; } = new Color32[0];
    }

    public partial class Font
    {
        /// <summary>Raised when text generation had to add glyphs to the font's texture.</summary>
        public static event Action<Font> textureRebuilt;

        internal static void OnTextureRebuilt(Font font) { if (textureRebuilt != null) textureRebuilt(font); }
    }

    public class RectOffset
    {
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public bool richText;
        public float scaleFactor;
        public TextAnchor textAnchor;
        public Vector2 generationExtents;
        public Vector2 pivot;
    }

    /// <summary>
    /// Lays text out in generator pixels (units times scaleFactor), in a rect whose pivot is the origin. Every character
    /// of the string gives one quad (top-left, top-right, bottom-right, bottom-left); a tag's characters give empty quads,
    /// a quad tag's first one the quad's box. One more empty quad at the end marks where the text stops.
    /// </summary>
    public class TextGenerator
    {
        static readonly Regex s_Tag = new Regex(@"\G<(/?)(color|quad|size|material|b|i)(=[^>\s]*)?((?:\s+\w+=[^>\s/]*)*)\s*/?>");
        readonly List<UIVertex> m_Verts = new List<UIVertex>();

        struct Cell { public float x, w, h; public int line; public Color32 color; }

        public IList<UIVertex> verts { get { return m_Verts; } }

        static float Attr(string attrs, string name, float fallback)
        {
            Match m = Regex.Match(attrs, @"\b" + name + @"=""?([-0-9.]+)");
            return m.Success ? float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : fallback;
        }

        static Color32 ParseColor(string value, Color32 fallback)
        {
            value = value.TrimStart('=').Trim('"');
            // Only #RRGGBB and #RRGGBBAA are read. A named colour such as red keeps the enclosing
            // colour here, while Unity's rich text accepts those names.
            if (!value.StartsWith("#") || (value.Length != 7 && value.Length != 9)) return fallback;
            uint n = Convert.ToUInt32(value.Substring(1), 16);
            if (value.Length == 7) n = (n << 8) | 0xff;
            return new Color32((byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n);
        }

        /// <summary>Places each character; a line breaks at '\n' and, when maxWidth is above 0, before a character that would pass it.</summary>
        static List<Cell> Layout(string text, TextGenerationSettings s, float maxWidth, List<float> lineWidths)
        {
            float scale = s.scaleFactor > 0 ? s.scaleFactor : 1f;
            float size = s.fontSize * scale;
            List<Cell> cells = new List<Cell>();
            Stack<Color32> colors = new Stack<Color32>();
            Color32 color = s.color;
            float x = 0;
            lineWidths.Add(0);
            for (int i = 0; i < text.Length; i++)
            {
                Match m = s.richText && text[i] == '<' ? s_Tag.Match(text, i) : null;
                float w = size, h = size;
                int count = 1;
                if (m != null && m.Success)
                {
                    count = m.Length;
                    w = h = 0;
                    // Only quad and color have an effect here. Size, b and i change neither the
                    // glyph size nor the style, where Unity applies them.
                    string name = m.Groups[2].Value;
                    if (name == "quad")
                    {
                        h = Attr(m.Groups[4].Value, "size", s.fontSize) * scale;
                        w = h * Attr(m.Groups[4].Value, "width", 1f);
                    }
                    else if (name == "color" && m.Groups[1].Value == "/") { if (colors.Count > 0) color = colors.Pop(); }
                    else if (name == "color") { colors.Push(color); color = ParseColor(m.Groups[3].Value, color); }
                }
                else if (text[i] == '\n')
                {
                    cells.Add(new Cell { x = x, line = lineWidths.Count - 1, color = color });
                    lineWidths.Add(0);
                    x = 0;
                    continue;
                }
                // The line breaks before any character that would pass the width, even in the
                // middle of a word. Unity's wrapping moves whole words to the next line.
                if (maxWidth > 0 && x > 0 && w > 0 && x + w > maxWidth) { lineWidths.Add(0); x = 0; }
                for (int k = 0; k < count; k++)
                    cells.Add(new Cell { x = x, w = k == 0 ? w : 0, h = k == 0 ? h : 0, line = lineWidths.Count - 1, color = color });
                x += w;
                lineWidths[lineWidths.Count - 1] = x;
                i += count - 1;
            }
            return cells;
        }

        void AddQuad(float x0, float y0, float x1, float y1, Color32 c)
        {
            m_Verts.Add(new UIVertex { position = new Vector3(x0, y1, 0), color = c, uv0 = new Vector2(0, 1) });
            m_Verts.Add(new UIVertex { position = new Vector3(x1, y1, 0), color = c, uv0 = new Vector2(1, 1) });
            m_Verts.Add(new UIVertex { position = new Vector3(x1, y0, 0), color = c, uv0 = new Vector2(1, 0) });
            m_Verts.Add(new UIVertex { position = new Vector3(x0, y0, 0), color = c, uv0 = new Vector2(0, 0) });
        }

        public bool Populate(string str, TextGenerationSettings s)
        {
            m_Verts.Clear();
            if (s.font != null)
            {
                int known = s.font.requested.Count;
                s.font.RequestCharactersInTexture(str, s.fontSize, FontStyle.Normal);
                if (s.font.requested.Count != known) Font.OnTextureRebuilt(s.font);
            }
            float scale = s.scaleFactor > 0 ? s.scaleFactor : 1f;
            float size = s.fontSize * scale;
            Vector2 ext = s.generationExtents * scale;
            List<float> widths = new List<float>();
            List<Cell> cells = Layout(str, s, ext.x, widths);
            Vector2 anchor = Text.GetTextAnchorPivot(s.textAnchor);
            float left = -s.pivot.x * ext.x;
            float top = -s.pivot.y * ext.y + ext.y * anchor.y + widths.Count * size * (1 - anchor.y);
            float endX = left, endY = top - size;
            foreach (Cell c in cells)
            {
                float x0 = left + (ext.x - widths[c.line]) * anchor.x + c.x;
                float y0 = top - (c.line + 1) * size;
                AddQuad(x0, y0, x0 + c.w, y0 + c.h, c.color);
                endX = x0 + c.w;
                endY = y0;
            }
            AddQuad(endX, endY, endX, endY, s.color);
            return true;
        }

        public float GetPreferredWidth(string str, TextGenerationSettings s)
        {
            List<float> widths = new List<float>();
            Layout(str, s, 0, widths);
            float w = 0;
            foreach (float lw in widths) w = Math.Max(w, lw);
            return w;
        }

        public float GetPreferredHeight(string str, TextGenerationSettings s)
        {
            float scale = s.scaleFactor > 0 ? s.scaleFactor : 1f;
            List<float> widths = new List<float>();
            Layout(str, s, s.generationExtents.x * scale, widths);
            return widths.Count * s.fontSize * scale;
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>Where the screen point's ray meets the rect's plane, in the rect's space: the ray runs from the camera through the pixel, or without a camera along +z from the point.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 origin = cam != null ? cam.transform.position : (Vector3)screenPoint;
            Vector3 direction = cam != null ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 1f)) - origin : Vector3.forward;
            Vector3 normal = rect.rotation * Vector3.forward;
            localPoint = rect.InverseTransformPoint(origin + direction * (Vector3.Dot(rect.position - origin, normal) / Vector3.Dot(direction, normal)));
            // This returns true even when the ray runs parallel to the plane (the division then
            // gives infinity or NaN) or meets it behind the origin. Unity returns false in those
            // cases.
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 p;
            ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out p);
            return rect.rect.Contains(p);
        }
    }
}

namespace UnityEngine.Sprites
{
    public static class DataUtility
    {
        /// <summary>The sprite's rect in its texture, as (uMin, vMin, uMax, vMax).</summary>
        public static Vector4 GetOuterUV(Sprite sprite)
        {
            Texture2D t = sprite.texture;
            if (t == null || t.width == 0 || t.height == 0) return Vector4.zero;
            Rect r = sprite.textureRect;
            return new Vector4(r.xMin / t.width, r.yMin / t.height, r.xMax / t.width, r.yMax / t.height);
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>The canvas update: once a frame after LateUpdate, layout for every UI hierarchy, then the dirty graphics rebuild.</summary>
    public class CanvasUpdateRegistry
    {
        static readonly List<Graphic> s_Dirty = new List<Graphic>();
        static bool s_Hooked, s_Layout, s_Graphics;

        public static bool IsRebuildingLayout() { return s_Layout; }
        public static bool IsRebuildingGraphics() { return s_Graphics; }

        internal static void Hook()
        {
            if (s_Hooked) return;
            s_Hooked = true;
            EngineLoop.LateFrame += PerformUpdate;
        }

        internal static void Register(Graphic g)
        {
            Hook();
            if (!s_Dirty.Contains(g)) s_Dirty.Add(g);
        }

        static void PerformUpdate()
        {
            s_Layout = true;
            try
            {
                foreach (GameObject go in EngineLoop.AllGameObjects())
                    if (go.transform.parent == null) LayoutRebuilder.Layout(go.transform);
            }
            finally { s_Layout = false; }
            Graphic[] dirty = s_Dirty.ToArray();
            s_Dirty.Clear();
            s_Graphics = true;
            try
            {
                foreach (Graphic g in dirty)
                {
                    if (!g || !g.IsActive()) continue;
                    try { g.Rebuild(); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
            finally { s_Graphics = false; }
        }
    }

    public class VertexHelper
    {
        readonly List<Vector3> m_Positions = new List<Vector3>();
        readonly List<Color32> m_Colors = new List<Color32>();
        readonly List<Vector2> m_Uv0s = new List<Vector2>();
        readonly List<int> m_Indices = new List<int>();

        public int currentVertCount { get { return m_Positions.Count; } }
        public int currentIndexCount { get { return m_Indices.Count; } }

        public void Clear()
        {
            m_Positions.Clear();
            m_Colors.Clear();
            m_Uv0s.Clear();
            m_Indices.Clear();
        }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            m_Positions.Add(position);
            m_Colors.Add(color);
            m_Uv0s.Add(uv0);
        }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            m_Indices.Add(idx0);
            m_Indices.Add(idx1);
            m_Indices.Add(idx2);
        }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = currentVertCount;
            for (int i = 0; i < 4; i++) AddVert(verts[i].position, verts[i].color, verts[i].uv0);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }

        public void FillMesh(Mesh mesh)
        {
            mesh.vertices = m_Positions.ToArray();
            mesh.colors32 = m_Colors.ToArray();
            mesh.uv = m_Uv0s.ToArray();
            mesh.triangles = m_Indices.ToArray();
        }
    }

    public interface ILayoutElement
    {
        float minWidth { get; }
        float preferredWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        int layoutPriority { get; }
    }

    public abstract class Graphic : UIBehaviour
    {
        protected static Texture2D s_WhiteTexture = Texture2D.whiteTexture;
        static Material s_DefaultMaterial;

        Material m_Material;
        Color m_Color = Color.white;
        bool m_VertsDirty, m_MaterialDirty;

        public bool raycastTarget { get; set; } = true;

        /// <summary>Kept for the callers; both ways build the mesh through OnPopulateMesh.</summary>
        protected bool useLegacyMeshGeneration { get; set; } = true;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform ?? (RectTransform)gameObject.AddComponent(typeof(RectTransform)); }
        }

        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        public CanvasRenderer canvasRenderer
        {
            get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); }
        }

        public virtual Color color { get { return m_Color; } set { m_Color = value; SetVerticesDirty(); } }

        public virtual Material defaultMaterial
        {
            get { return s_DefaultMaterial ?? (s_DefaultMaterial = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" }); }
        }

        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set { m_Material = value; SetMaterialDirty(); }
        }

        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return s_WhiteTexture; } }

        /// <summary>
        /// The rect comes back as it is, even on a pixel-perfect canvas. Unity snaps it to screen
        /// pixels there.
        /// </summary>
        public Rect GetPixelAdjustedRect() { return rectTransform.rect; }
        /// <summary>On a pixel-perfect canvas the point moves onto whole screen pixels (world units, as on an overlay canvas).</summary>
        public Vector2 PixelAdjustPoint(Vector2 point)
        {
            Canvas c = canvas;
            if (c == null || !c.pixelPerfect) return point;
            Vector3 w = transform.TransformPoint(point);
            return transform.InverseTransformPoint(new Vector3(Mathf.Round(w.x), Mathf.Round(w.y), w.z));
        }

        public virtual void SetAllDirty()
        {
            SetLayoutDirty();
            SetVerticesDirty();
            SetMaterialDirty();
        }

        /// <summary>Nothing to mark: the stand-in lays every UI hierarchy out each frame.</summary>
        public virtual void SetLayoutDirty() { }

        public virtual void SetVerticesDirty() { m_VertsDirty = true; CanvasUpdateRegistry.Register(this); }
        public virtual void SetMaterialDirty() { m_MaterialDirty = true; CanvasUpdateRegistry.Register(this); }

        /// <summary>What the canvas update does for a dirty graphic.</summary>
        public virtual void Rebuild()
        {
            if (m_VertsDirty) { m_VertsDirty = false; UpdateGeometry(); }
            if (m_MaterialDirty) { m_MaterialDirty = false; UpdateMaterial(); }
        }

        protected virtual void UpdateGeometry()
        {
            VertexHelper vh = new VertexHelper();
            OnPopulateMesh(vh);
            Mesh mesh = new Mesh();
            vh.FillMesh(mesh);
            canvasRenderer.SetMesh(mesh);
        }

        protected virtual void UpdateMaterial()
        {
            if (!IsActive()) return;
            canvasRenderer.materialCount = 1;
            canvasRenderer.SetMaterial(materialForRendering, 0);
            canvasRenderer.SetTexture(mainTexture);
        }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            AddQuad(vh, GetPixelAdjustedRect(), color, new Vector4(0, 0, 1, 1));
        }

        /// <summary>A quad over the rect: bottom-left, top-left, top-right, bottom-right; uv is (uMin, vMin, uMax, vMax).</summary>
        internal static void AddQuad(VertexHelper vh, Rect r, Color32 c, Vector4 uv)
        {
            int start = vh.currentVertCount;
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(uv.x, uv.y));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(uv.x, uv.w));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(uv.z, uv.w));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(uv.z, uv.y));
            vh.AddTriangle(start, start + 1, start + 2);
            vh.AddTriangle(start + 2, start + 3, start);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetAllDirty();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            CanvasRenderer cr = GetComponent<CanvasRenderer>();
            if (cr != null) cr.Clear();
        }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic, ILayoutElement
    {
        Sprite m_Sprite;

        protected Image() { }

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; SetAllDirty(); } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
        float m_FillAmount = 1f;

        public override Texture mainTexture
        {
            get
            {
                if (sprite != null) return sprite.texture;
                return material != null && material.mainTexture != null ? material.mainTexture : s_WhiteTexture;
            }
        }

        public void SetNativeSize()
        {
            if (sprite == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = sprite.rect.size;
            SetAllDirty();
        }

        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float preferredWidth { get { return sprite == null ? 0 : sprite.rect.width; } }
        public virtual float preferredHeight { get { return sprite == null ? 0 : sprite.rect.height; } }
        public virtual int layoutPriority { get { return 0; } }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            AddQuad(vh, GetPixelAdjustedRect(), color, sprite == null ? new Vector4(0, 0, 1, 1) : DataUtility.GetOuterUV(sprite));
        }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        protected string m_Text = string.Empty;
        protected bool m_DisableFontTextureRebuiltCallback;
        Font m_Font;
        int m_FontSize = 14;
        TextAnchor m_Alignment;
        TextGenerator m_Generator, m_LayoutGenerator;

        protected Text() { }

        public Font font { get { return m_Font; } set { m_Font = value; SetAllDirty(); } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; SetAllDirty(); } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; SetVerticesDirty(); } }
        /// <summary>
        /// Setting this marks nothing dirty here, unlike Unity, whose setter marks the vertices and
        /// layout dirty. So the mesh keeps the old rich-text handling until some other change
        /// rebuilds it.
        /// </summary>
        public bool supportRichText { get; set; } = true;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; SetVerticesDirty(); SetLayoutDirty(); }
        }

        public TextGenerator cachedTextGenerator { get { return m_Generator ?? (m_Generator = new TextGenerator()); } }
        public TextGenerator cachedTextGeneratorForLayout { get { return m_LayoutGenerator ?? (m_LayoutGenerator = new TextGenerator()); } }

        /// <summary>Generator pixels per unit: the canvas's scale factor.</summary>
        public float pixelsPerUnit { get { Canvas c = canvas; return c == null ? 1f : c.scaleFactor; } }

        public override Texture mainTexture
        {
            get { return font != null && font.material != null && font.material.mainTexture != null ? font.material.mainTexture : s_WhiteTexture; }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                font = font, color = color, fontSize = fontSize, richText = supportRichText, scaleFactor = pixelsPerUnit,
                textAnchor = alignment, generationExtents = extents, pivot = rectTransform.pivot
            };
        }

        /// <summary>Where in the rect the anchor puts the text: UpperLeft is (0, 1), LowerRight (1, 0).</summary>
        public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
        {
            int i = (int)anchor;
            return new Vector2(i % 3 * 0.5f, 1f - i / 3 * 0.5f);
        }

        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float preferredWidth
        {
            get { return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; }
        }
        public virtual float preferredHeight
        {
            get { return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, GetGenerationSettings(new Vector2(GetPixelAdjustedRect().size.x, 0))) / pixelsPerUnit; }
        }
        public virtual int layoutPriority { get { return 0; } }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            if (font == null) return;
            m_DisableFontTextureRebuiltCallback = true;
            cachedTextGenerator.Populate(m_Text, GetGenerationSettings(rectTransform.rect.size));
            IList<UIVertex> verts = cachedTextGenerator.verts;
            UIVertex[] quad = new UIVertex[4];
            for (int i = 0; i < verts.Count - 4; i++)
            {
                quad[i & 3] = verts[i];
                quad[i & 3].position *= 1f / pixelsPerUnit;
                if ((i & 3) == 3) toFill.AddUIVertexQuad(quad);
            }
            m_DisableFontTextureRebuiltCallback = false;
        }
    }

    /// <summary>
    /// Nothing is clipped here: the class only exposes its RectTransform. Unity's RectMask2D clips
    /// the graphics under it to its rect.
    /// </summary>
    public class RectMask2D : UIBehaviour
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }
}

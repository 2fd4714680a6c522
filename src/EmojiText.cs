/*
 * Renders UI text with inline animated emoji from a sprite atlas and with colored, clickable
 * underlines. Text you assign is first rewritten into mStringBuilder. Each bracketed number that
 * has a matching atlas sprite becomes a quad tag, each under tag becomes a color tag, and the
 * character positions of both are recorded. OnPopulateMesh lays out that rewritten string, caches
 * every quad in mVertexsList, adds underline quads and click boxes, and draws only the non-emoji
 * quads itself. The child EmojiTextModifyer shares the same list and draws the emoji quads, and
 * LateUpdate re-dirties it a few times a second so their frames advance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Sprites;
using WelreNor;

public class EmojiText : Text, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Emoji found at one character position: the id text between the brackets and its frame count,
    /// stored as in mEmojiCount (last frame number plus one).
    /// </summary>
    private class EmojiInfo {
        public string id;
        public int frameCount;
    }

    /// <summary>
    /// One cached quad of four vertices. frameCount 0 marks plain text or underline quads, which
    /// EmojiText draws; a positive value marks an emoji quad, which EmojiTextModifyer draws and
    /// animates.
    /// </summary>
    public class UIVertexInfo {
        public UIVertex[] uiVertexs;
        public int frameCount;
        public string id;
        public int index;
    }

    /// <summary>
    /// Underlined run that starts at the character position used as its key in mUnderLineDic;
    /// length is the number of characters inside the tag.
    /// </summary>
    private class UnderLine {
        public int length;
        public Color32 col32;
    }

    /// <summary>
    /// One straight underline segment on a single text line; index is the position in mVertexsList
    /// where its bar quad is inserted.
    /// </summary>
    private class UnderLineInfo
    {
        public float startX;
        public float endX;
        public float startY;
        public int index;
        public Color32 col32;
    }

    /// <summary>
    /// Emoji frames per second. It sets both the chosen frame and how often LateUpdate refreshes
    /// the child; at 4, each frame lasts 0.25 seconds.
    /// </summary>
    public static int framePreSec = 4;

    /// <summary>
    /// Added to emoji quad positions before they are scaled by 1 / pixelsPerUnit, so it is in
    /// generator units.
    /// </summary>
    private static Vector3 mOffset = new Vector3(0, -3, 0);

    public static readonly string mFormat = "@a{0}_{1}";

    private static readonly int mEmojiStartId = 1;

    private static readonly int mEmojiStartIndex = 1;

    private static readonly float mUnderLineSize = 0.05f;

    /// <summary>
    /// Static, so one table is shared by every EmojiText and filled once, from the first atlas read
    /// while it is empty; it maps id text to last frame number plus one.
    /// </summary>
    private static Dictionary<string, int> mEmojiCount = new Dictionary<string, int>();

    private static readonly string DescBundlePath = "ui/ui_emoji";
    private static readonly string DescAssetName = "ui_atlas_desc";
    private static readonly string SpriteBundlePath = "ui/ui_emoji";
    private static readonly string SpriteAssetName = "atlas";
    private static readonly string MaterialBundlePath = "default";
    private static readonly string MaterialAssetName = "mat_ui_emoji";
    private static readonly string BundleSuffix = ".ab";

    /// <summary>
    /// Static: every instance that loads from bundles in Awake reassigns it and writes its atlas
    /// textures into it.
    /// </summary>
    private static Material mMaterial;
    /// <summary>
    /// Keyed by character position in the rewritten string; OnPopulateMesh compares that key with
    /// the quad number i / 4.
    /// </summary>
    private Dictionary<int, EmojiInfo> mEmojiDic = new Dictionary<int, EmojiInfo>();

    private Dictionary<int, UnderLine> mUnderLineDic = new Dictionary<int, UnderLine>();
    /// <summary>
    /// Rebuilt on every OnPopulateMesh; EmojiTextModifyer holds this same list object, so what the
    /// child draws follows its contents.
    /// </summary>
    private List<UIVertexInfo> mVertexsList = new List<UIVertexInfo>();

    private VertexHelper mVertexHelper;
    private StringBuilder mStringBuilder = new StringBuilder();

    /// <summary>
    /// Scratch quad reused for every quad; AddVertexCache clones it before storing.
    /// </summary>
    private readonly UIVertex[] mTempVerts = new UIVertex[4];

    [SerializeField]
    protected UIAtlasDesc m_AtlasDesc;

    private List<UnderLineInfo> underLineInfoList = new List<UnderLineInfo>();
    /// <summary>
    /// One entry per underline in processing order, each holding one bounds box per text line it
    /// spans; OnPointerClick reports the entry position plus one.
    /// </summary>
    private List<List<Bounds>> hrefClickAreaList = new List<List<Bounds>>();
    
    UnityAction<int> mHrefClickUA;

    private EmojiTextModifyer mChildModifyer;
    private float mLastInvokeTime = 0;
    /// <summary>
    /// Measures the rewritten string, so layout is sized by the quad tags rather than the bracket
    /// codes.
    /// </summary>
    public override float preferredWidth
    {
        get
        {
            var settings = this.GetGenerationSettings(Vector2.zero);
            return cachedTextGeneratorForLayout.GetPreferredWidth(mStringBuilder.ToString(), settings) / pixelsPerUnit;
        }
    }

    public override float preferredHeight
    {
        get
        {
            var settings = GetGenerationSettings(new Vector2(GetPixelAdjustedRect().size.x, 0.0f));
            return cachedTextGeneratorForLayout.GetPreferredHeight(mStringBuilder.ToString(), settings) / pixelsPerUnit;
        }
    }

    /// <summary>
    /// The text is converted before the mesh is marked dirty because OnPopulateMesh reads only
    /// mStringBuilder. Text serialized on the component is converted in Awake.
    /// </summary>
    public override string text
    {
        get {
            return m_Text;
        }
        set {
            if (String.IsNullOrEmpty(value))
            {
                // Returns early when both values are empty, so repeated clears do not dirty the
                // mesh.
                if (String.IsNullOrEmpty(m_Text))
                    return;
                m_Text = "";
                TextConvert2StringBuilder(m_Text);
                SetVerticesDirty();
            }
            else if (m_Text != value)
            {
                m_Text = value;
                TextConvert2StringBuilder(m_Text);
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }
    }

    public UIAtlasDesc atalsDesc {
        get {
            if (m_AtlasDesc == null)
            {
                return null;
            }
            // Fills the shared frame table on first read. Trace for id 1 with frames 001 to 005: i
            // runs to 6, that lookup fails, i becomes 7 and 6 is stored. The first id with no
            // frame 001 stores 1 and ends the scan.
            if (mEmojiCount.Count == 0)
            {
                int index = mEmojiStartId;
                int i = mEmojiStartIndex;
                while (true) {
                    string name = string.Format(mFormat, index.ToString().PadLeft(4, '0') ,i.ToString().PadLeft(3, '0'));
                    Sprite sprite = m_AtlasDesc.GetSprite(name);
                    i++;
                    if (sprite == null) {
                        mEmojiCount.Add(index.ToString(), i-1);
                        // An id whose first frame is missing ends the scan, so only ids running
                        // without a gap from mEmojiStartId are counted here.
                        if (i - 1 == mEmojiStartIndex) {
                            break;
                        }
                        i = mEmojiStartIndex;
                        index = index + 1;
                    }
                }
            }
            return m_AtlasDesc;
        }
        set {
            m_AtlasDesc = value;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        // When no atlas is assigned, loads the atlas and the shared material from bundles and
        // writes the atlas main and alpha textures into the material's _ImageTex and
        // _ImageAlphaTex properties.
        if (atalsDesc == null) {
            WelreNor.AssetManager assetmanager = AssetManager.GetInstance();
            atalsDesc = assetmanager.GetAssetObjWithType<UIAtlasDesc>(DescBundlePath + BundleSuffix, DescAssetName);
            mMaterial = assetmanager.GetAssetObjWithType<Material>(MaterialBundlePath + BundleSuffix, MaterialAssetName);

            // Reading atalsDesc here also fills mEmojiCount, which the setter on the line above
            // does not do.
            Texture t = atalsDesc.GetMainTexture();
            mMaterial.SetTexture("_ImageTex", t);
            if (t) {
                mMaterial.SetTexture("_ImageAlphaTex", atalsDesc.GetAlphaTexture(t.name));
            } else {
                mMaterial.SetTexture("_ImageAlphaTex", null);
            }
            material = mMaterial;
        }

        // The child must exist, because its fields are set with no null check. It shares the
        // material, ignores raycasts, and is stretched over this rect with the same pivot, so
        // cached vertex positions in this rect's local space land in the same place.
        if (mChildModifyer == null)
        {
            mChildModifyer = GetComponentInChildren<EmojiTextModifyer>();
            mChildModifyer.material = material;
            mChildModifyer.raycastTarget = false;
            RectTransform rectTransform = mChildModifyer.GetComponent<RectTransform>();
            rectTransform.anchorMin = Vector2.zero;
            rectTransform.anchorMax = Vector2.one;
            rectTransform.sizeDelta = Vector2.zero;
            rectTransform.pivot = GetComponent<RectTransform>().pivot;
        }
        // Converts the serialized text after the atlas is known, because emoji codes are rewritten
        // only when atalsDesc is not null.
        TextConvert2StringBuilder(m_Text);
    }
    private void LateUpdate() {
        // Throttles child refreshes to framePreSec per second; with 4, the child is re-dirtied
        // every 0.25 seconds.
        if(Time.time > mLastInvokeTime + 1f / framePreSec) {
            mLastInvokeTime = Time.time;
            RefreshEmoji();
        }
    }

    /// <summary>
    /// Assigning the atlas here does not fill mEmojiCount; that happens on the next read of
    /// atalsDesc.
    /// </summary>
    public void Init(UIAtlasDesc uiAtlasDesc, Material m) {
        atalsDesc = uiAtlasDesc;
        material = m;
    }

    /// <summary>
    /// Keeps a single callback; a later call replaces the earlier one.
    /// </summary>
    public void RegisterClickHref(UnityAction<int> ua)
    {
        mHrefClickUA = ua;
    }

    /// <summary>
    /// Builds every quad from the rewritten string into mVertexsList, then adds underline quads,
    /// then draws only the frameCount 0 quads. PopulateUnderLine must run after the quad list is
    /// complete because it reads quad positions by index.
    /// </summary>
    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        if (font == null)
            return;

        float pixelrate = 1f / pixelsPerUnit;

        // Stored so that RefreshEmoji feeds the child only after a first mesh build.
        mVertexHelper = toFill;

        mVertexsList.Clear();
        
        // We don't care if we the font Texture changes while we are doing our Update.
        // The end result of cachedTextGenerator will be valid for this instance.
        m_DisableFontTextureRebuiltCallback = true;

        Vector2 extents = rectTransform.rect.size;
        var settings = GetGenerationSettings(extents);
        cachedTextGenerator.Populate(mStringBuilder.ToString(), settings);

        Rect inputRect = rectTransform.rect;
        Vector2 anchorPivot = Text.GetTextAnchorPivot(alignment);
        Vector2 zeroPos = Vector2.zero;
        // zeroPos is the alignment anchor point in rect space; verticesOffset is how far pixel
        // snapping moves it.
        zeroPos.x = Mathf.Lerp(inputRect.xMin, inputRect.xMax, anchorPivot.x);
        zeroPos.y = Mathf.Lerp(inputRect.yMin, inputRect.yMax, anchorPivot.y);
        
        Vector2 verticesOffset = PixelAdjustPoint(zeroPos) - zeroPos;

        IList<UIVertex> verts = cachedTextGenerator.verts;
        // The generator's last four vertices are left out of both loops below.
        int unStrippedVertCount = verts.Count - 4;
        
        toFill.Clear();
        // When snapping moves the anchor, quads are copied with the offset and no emoji handling,
        // so each quad is cached with frameCount 0.
        if (verticesOffset != Vector2.zero)
        {
            for (int i = 0; i < unStrippedVertCount; ++i)
            {
                // i & 3 is the vertex position within its quad; the quad is cached once its fourth
                // vertex is filled.
                int tempVertsIndex = i & 3;
                mTempVerts[tempVertsIndex] = verts[i];
                mTempVerts[tempVertsIndex].position *= pixelrate;
                mTempVerts[tempVertsIndex].position.x += verticesOffset.x;
                mTempVerts[tempVertsIndex].position.y += verticesOffset.y;
                if (tempVertsIndex == 3) {
                    AddUIVertexQuadEx(mTempVerts);
                }
            }
        }
        else
        {
            for (int i = 0; i < unStrippedVertCount; ++i)
            {
                EmojiInfo emojiInfo;
                int quadIndex = i / 4;
                // An emoji is recognised at the first vertex of its quad; the quad number must
                // equal the character position stored by TextConvert2StringBuilder.
                if (mEmojiDic.TryGetValue(quadIndex, out emojiInfo) && atalsDesc != null)
                {
                    // The frame cycles from 1 to frameCount - 1. With frameCount 6 and Time.time
                    // 2.6, the value is 10 % 5 + 1, which is frame 1.
                    int emojiIndex = (int)(Time.time * framePreSec) % (emojiInfo.frameCount - mEmojiStartIndex) + mEmojiStartIndex;
                    Sprite sprite = atalsDesc.GetSprite(string.Format(mFormat, emojiInfo.id.PadLeft(4, '0'), emojiIndex.ToString().PadLeft(3, '0')));
                    // Glyph quad size in scaled units, taken from the top-left to top-right and
                    // top-left to bottom-left vertices.
                    float width = (verts[i + 1].position.x - verts[i].position.x) * pixelrate;
                    float height = (verts[i].position.y - verts[i + 3].position.y) * pixelrate;

                    mTempVerts[0] = verts[i];
                    mTempVerts[1] = verts[i + 1];
                    mTempVerts[2] = verts[i + 2];
                    mTempVerts[3] = verts[i + 3];

                    mTempVerts[0].position += mOffset;
                    mTempVerts[1].position += mOffset;
                    mTempVerts[2].position += mOffset;
                    mTempVerts[3].position += mOffset;

                    mTempVerts[0].position *= pixelrate;
                    mTempVerts[1].position *= pixelrate;
                    mTempVerts[2].position *= pixelrate;
                    mTempVerts[3].position *= pixelrate;

                    float widthsp = sprite.rect.width;
                    float heightsp = sprite.rect.height;

                    // Vertex 3, the bottom-left corner, stays fixed. The other corners move by the
                    // difference between the sprite rect size and the scaled glyph size, so with
                    // pixelsPerUnit 1, a 20 by 20 glyph and a 32 by 32 sprite, the quad grows 12
                    // up and 12 right.
                    mTempVerts[0].position += new Vector3(0, heightsp - height, 0);
                    mTempVerts[1].position += new Vector3(widthsp - width, heightsp - height, 0);
                    mTempVerts[2].position += new Vector3(widthsp - width, 0, 0);

                    Vector4 outter = DataUtility.GetOuterUV(sprite);
                    // Maps top-left, top-right, bottom-right and bottom-left to the sprite's outer
                    // UV rectangle, with x and y as minimum and z and w as maximum.
                    mTempVerts[0].uv0 = new Vector2(outter.x, outter.w);
                    mTempVerts[1].uv0 = new Vector2(outter.z, outter.w);
                    mTempVerts[2].uv0 = new Vector2(outter.z, outter.y);
                    mTempVerts[3].uv0 = new Vector2(outter.x, outter.y);

                    mTempVerts[0].color = new Color32(0, 0, 0, 0);
                    mTempVerts[1].color = new Color32(0, 0, 0, 0);
                    mTempVerts[2].color = new Color32(0, 0, 0, 0);
                    mTempVerts[3].color = new Color32(0, 0, 0, 0);

                    // Cached with its frame count, so AddQuad skips it and the child draws it.
                    AddUIVertexQuadEx(mTempVerts, emojiInfo.frameCount, emojiInfo.id);

                    // Together with the loop increment, this moves on to the next quad.
                    i += 3;

                    continue;
                }

                int tempVertsIndex = i & 3;
                mTempVerts[tempVertsIndex] = verts[i];
                mTempVerts[tempVertsIndex].position *= pixelrate;
                if (tempVertsIndex == 3) {
                    AddUIVertexQuadEx(mTempVerts);
                }

            }
        }
        PopulateUnderLine();
        AddQuad(toFill);
        
        m_DisableFontTextureRebuiltCallback = false;
    }

    /// <summary>
    /// Draws text and underline quads only; emoji quads with a positive frameCount are left to
    /// EmojiTextModifyer.
    /// </summary>
    protected void AddQuad(VertexHelper vertexHelper)
    {
        for (int i = 0; i < mVertexsList.Count; i++)
        {
            var info = mVertexsList[i];
            if (info.frameCount == 0)
            {
                vertexHelper.AddUIVertexQuad(info.uiVertexs);
            }
        }
    }

    /// <summary>
    /// Hands the shared quad list to the child, which marks itself dirty and redraws the emoji with
    /// the current frame.
    /// </summary>
    protected void RefreshEmoji()
    {
        if(mVertexHelper == null) {
            return;
        }

        mChildModifyer.SetData(mVertexsList, mEmojiStartIndex);
    }

    protected void AddVertexCache(UIVertex[] uiVertexArr, int frameCount, string id)
    {
        // Cloned because callers reuse mTempVerts; storing the array directly would make every
        // entry the same array.
        UIVertex[] verts = uiVertexArr.Clone() as UIVertex[];
        UIVertexInfo info = new UIVertexInfo();
        info.uiVertexs = verts;
        info.frameCount = frameCount;
        info.id = id;
        mVertexsList.Add(info);
    }

    protected void AddUIVertexQuadEx(UIVertex[] uiVertexArr, int frameCount, string id)
    {
        AddVertexCache(uiVertexArr, frameCount, id);
    }

    protected void AddUIVertexQuadEx(UIVertex[] uiVertexArr)
    {
        AddVertexCache(uiVertexArr, 0, string.Empty);
    }

    /// <summary>
    /// Turns each underline into one bar segment per text line it spans and inserts a bar quad for
    /// each segment into mVertexsList. It also groups one bounds box per segment into a single
    /// click area per underline.
    /// </summary>
    protected void PopulateUnderLine()
    {
        underLineInfoList.Clear();
        hrefClickAreaList.Clear();
        List<int> hrefClickCountList = new List<int>();
        
        foreach (var pair in mUnderLineDic)
        {
            // Underline start positions are used as quad indices, so an entry at or past the
            // cached quad count stops the scan.
            if (pair.Key >= mVertexsList.Count)
            {
                break;
            }

            var info = new UnderLineInfo();
            // A segment starts at the quad's bottom-left corner and ends at its bottom-right
            // corner.
            info.startX = mVertexsList[pair.Key].uiVertexs[3].position.x;
            info.endX = mVertexsList[pair.Key].uiVertexs[2].position.x;
            info.startY = mVertexsList[pair.Key].uiVertexs[3].position.y;
            info.col32 = pair.Value.col32;
            info.index = pair.Key;
            underLineInfoList.Add(info);
            int hrefClickCount = 1;
            for (int i = pair.Key + 1; i < pair.Value.length + pair.Key; i++)
            {
                if (i >= mVertexsList.Count)
                    break;
                // 是同一行下划线的
                if (mVertexsList[i].uiVertexs[0].position.y > mVertexsList[i - 1].uiVertexs[2].position.y)
                {
                    info.endX = mVertexsList[i].uiVertexs[2].position.x;
                    info.startY = Mathf.Min(info.startY, mVertexsList[i].uiVertexs[2].position.y);
                }
                else // 另起一行
                {
                    // Otherwise a new segment begins and the underline's segment count grows,
                    // which gives it one more click box.
                    info = new UnderLineInfo();
                    info.startX = mVertexsList[i].uiVertexs[3].position.x;
                    info.endX = mVertexsList[i].uiVertexs[2].position.x;
                    info.startY = mVertexsList[i].uiVertexs[3].position.y;
                    info.col32 = pair.Value.col32;
                    info.index = i;
                    underLineInfoList.Add(info);
                    hrefClickCount++;
                }
            }
            hrefClickCountList.Add(hrefClickCount);
        }

        int index = 0;
        List<Bounds> bounds = new List<Bounds>();
        for (int i = 0; i < underLineInfoList.Count; i++)
        {
            UnderLineInfo info = underLineInfoList[i];

            UIVertex uiVertex;
            //四个顶点       
            uiVertex = new UIVertex();
            uiVertex.position = new Vector3(info.startX, info.startY);
            uiVertex.color = info.col32;
            uiVertex.uv0.x = 2;
            mTempVerts[0] = uiVertex;

            uiVertex = new UIVertex();
            uiVertex.position = new Vector3(info.endX, info.startY);
            uiVertex.color = info.col32;
            uiVertex.uv0.x = 2;
            mTempVerts[1] = uiVertex;

            uiVertex = new UIVertex();
            // The bar runs down from startY by fontSize * 0.05, so fontSize 20 gives a bar 1 unit
            // thick.
            uiVertex.position = new Vector3(info.endX, info.startY - fontSize * mUnderLineSize);
            uiVertex.color = info.col32;
            uiVertex.uv0.x = 2;
            mTempVerts[2] = uiVertex;

            uiVertex = new UIVertex();
            uiVertex.position = new Vector3(info.startX, info.startY - fontSize * mUnderLineSize);
            uiVertex.color = info.col32;
            uiVertex.uv0.x = 2;
            mTempVerts[3] = uiVertex;
            // frameCount stays 0, so AddQuad draws the bar.
            var aInfo = new UIVertexInfo();
            var uiVertexs = mTempVerts.Clone() as UIVertex[];
            aInfo.uiVertexs = uiVertexs;

            mVertexsList.Insert(info.index, aInfo);

            // The click box spans the segment width and one fontSize upward from the bar top. For
            // example, startX 10, endX 50, startY -20 and fontSize 20 give center (30, -10) and
            // size (40, 20), so y runs from -20 to 0.
            Bounds bound = new Bounds(new Vector3((info.startX + info.endX)/2, info.startY + fontSize/2, 0f), new Vector3(info.endX- info.startX,fontSize, 0f));
            bounds.Add(bound);
            // Counts down this underline's segments; at zero its boxes are closed into one click
            // area, and the next underline's count is used.
            var count = hrefClickCountList[index] - 1;
            hrefClickCountList[index] = count;
            if (count == 0)
            {
                hrefClickAreaList.Add(bounds);
                bounds = new List<Bounds>();
                index++;
            }
        }
       
    }

    /// <summary>
    /// Rebuilds mStringBuilder from text, replaces emoji codes with quad tags and under tags with
    /// color tags, and records where each emoji and underline sits in the rewritten string.
    /// </summary>
    private void  TextConvert2StringBuilder(string text)
    {
        mEmojiDic.Clear();
        mStringBuilder = new StringBuilder(text);

        // outIndex is the total length change from earlier replacements; it turns match positions
        // in the original text into positions in the rewritten string.
        int outIndex = 0;
        if (supportRichText)
        {
            if (atalsDesc != null)
            {
                MatchCollection matchResultList = Regex.Matches(text, @"\[[0-9]+\]");
                for (int i = 0; i < matchResultList.Count; i++)
                {
                    int count = matchResultList[i].Value.Length;
                    // Strips the brackets, so [12] gives id 12.
                    string emojiId = matchResultList[i].Value.Substring(1, count - 2);
                    int emojiCount = 0;
                    int emojiStartIndex = mEmojiStartIndex;

                    mEmojiCount.TryGetValue(emojiId, out emojiCount);
                    // An id written with leading zeros or past a gap in the atlas ids has its frames counted here.
                    if (emojiCount == 0)
                        for (emojiCount = emojiStartIndex; atalsDesc.GetSprite(string.Format(mFormat, emojiId.PadLeft(4, '0'), emojiCount.ToString().PadLeft(3, '0'))) != null; emojiCount++) { }
                    // Whether the first frame's sprite exists decides if the code is replaced;
                    // codes without one stay as plain text.
                    string emojiName = string.Format(mFormat, emojiId.PadLeft(4, '0'), emojiStartIndex.ToString().PadLeft(3, '0'));

                    EmojiInfo emojiInfo = new EmojiInfo();
                    emojiInfo.frameCount = emojiCount;
                    emojiInfo.id = emojiId;

                    Sprite sprite = atalsDesc.GetSprite(emojiName);
                    if (sprite != null)
                    {
                        mEmojiDic.Add(matchResultList[i].Index + outIndex, emojiInfo);
                        var widthHeight = sprite.rect.width / sprite.rect.height;
                        // The quad tag takes the sprite height as its size and the width-to-height
                        // ratio as its width, so a 64 by 32 sprite gives size 32 and width 2.
                        string str = string.Format("<quad size={0} width={1}/>", sprite.rect.height, widthHeight);
                        // StringBuilder.Replace rewrites every occurrence of this code at once.
                        // Later matches of the same code then find nothing to replace, but they
                        // still add their length change to outIndex, which keeps their recorded
                        // positions right.
                        mStringBuilder.Replace(string.Format("[{0}]", emojiId), str);
                        outIndex += str.Length - matchResultList[i].Length;
                    }
                }
            }
            //下划线
            mUnderLineDic.Clear();
            // Matched on the rewritten string, so positions already include the emoji quad tags;
            // only lowercase hex colors and single-line text are matched.
            MatchCollection matches = Regex.Matches(mStringBuilder.ToString(), @"<under=#[0-9a-f]{6}>([^\n]+?)</under>");
            for (int i = 0; i < matches.Count; i++)
            {
                string str = matches[i].Value;
                // strColor is the text between the tags; betweenColor is the six hex digits after
                // the eight-character opening prefix.
                string strColor = str.Substring(str.IndexOf(">") + 1, str.IndexOf("</", 1) - str.IndexOf(">") - 1);
                string betweenColor = str.Substring(8, 6);
                
                // The opening under tag and the color tag are both 15 characters, and both closing
                // tags are 8, so this replacement shifts nothing and match positions from before
                // it stay valid.
                mStringBuilder.Replace(str, string.Format ("<color=#{0}>{1}</color>", betweenColor, strColor));

                int addLength = "<color=#xxxxxx>".Length;
                var underLine = new UnderLine();
                underLine.length = strColor.Length;
                
                // Each hex pair becomes one channel byte, so ff8000 gives 255, 128, 0, with alpha
                // fixed at 255.
                byte r = Convert.ToByte(betweenColor.Substring(0, 2), 16);
                byte g = Convert.ToByte(betweenColor.Substring(2, 2), 16);
                byte b = Convert.ToByte(betweenColor.Substring(4, 2), 16);

                underLine.col32 = new Color32(r, g, b, 255);
                // Keyed by the position of the first underlined character, just after the color
                // tag.
                mUnderLineDic.Add(matches[i].Index + addLength, underLine);

                addLength += "</color>".Length;
            }
        }
    }

    /// <summary>
    /// Converts the press to local rect space and calls the registered callback with the 1-based
    /// position of the first underline whose click boxes contain it. Nothing happens without a
    /// callback or a hit.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if(mHrefClickUA == null)
        {
            return;
        }
        Vector2 localPosition;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out localPosition);
        for (int i = 0; i < hrefClickAreaList.Count; i++)
        {
            var clickAreas = hrefClickAreaList[i];
            for (int j = 0; j < clickAreas.Count; j++)
            {
                if (clickAreas[j].Contains(localPosition))
                {
                    mHrefClickUA.Invoke(i+1);
                    return;
                }
            }
        }
        
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }
}

/// <summary>
/// Draws only the emoji quads from the parent's shared list. On every rebuild it picks each quad's
/// frame from Time.time and writes that frame's UVs into the cached vertices.
/// </summary>
public class EmojiTextModifyer : Image
{
    private int mEmojiStartIndex;

    private List<EmojiText.UIVertexInfo> mVertexsList;

    private EmojiText mParentEmojiText;

    protected override void Awake() {
        base.Awake();
        mParentEmojiText = GetComponentInParent<EmojiText>();
    }

    protected override void OnPopulateMesh(VertexHelper toFill) {
        toFill.Clear();
        if(mVertexsList == null || mParentEmojiText == null) {
            return;
        }

        if (mVertexsList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < mVertexsList.Count; i++)
        {
            var info = mVertexsList[i];
            var uiVertexs = info.uiVertexs;

            if (info.frameCount > 0)
            {
                // Uses the same frame formula as the parent, so frames cycle from mEmojiStartIndex
                // to frameCount - 1.
                int emojiIndex = (int)(Time.time * EmojiText.framePreSec) % (info.frameCount - mEmojiStartIndex) + mEmojiStartIndex;
                string emojiName = string.Format(EmojiText.mFormat, info.id.PadLeft(4, '0'), emojiIndex.ToString().PadLeft(3, '0'));
                Sprite sprite = mParentEmojiText.atalsDesc.GetSprite(emojiName);

                Vector4 outter = DataUtility.GetOuterUV(sprite);
                // UVs are written into the shared cached array itself, so the parent's list holds
                // the last drawn frame.
                uiVertexs[0].uv0 = new Vector2(outter.x, outter.w);
                uiVertexs[1].uv0 = new Vector2(outter.z, outter.w);
                uiVertexs[2].uv0 = new Vector2(outter.z, outter.y);
                uiVertexs[3].uv0 = new Vector2(outter.x, outter.y);

                toFill.AddUIVertexQuad(uiVertexs);
            }
        }
    }

    /// <summary>
    /// Keeps a reference to the parent's list rather than a copy, and marks the mesh dirty so
    /// OnPopulateMesh runs.
    /// </summary>
    public void SetData(List<EmojiText.UIVertexInfo> vertexsList ,int emojiStartIndex) {
        mEmojiStartIndex = emojiStartIndex;
        mVertexsList = vertexsList;
        SetVerticesDirty();
    }
}

/*
 * Draws a string as a row of sprites taken from a UIAtlasDesc. Each character is looked up under
 * the sprite name prefix plus that character, and characters without a sprite are skipped.
 * RefreshAtlas loads the atlas from atlasBundlePath and sets the alpha texture for the chosen
 * texture. It runs on enable, whenever textureName is set and when the bundle path changes. The
 * preferred width and height measure the same sprites that OnPopulateMesh lays out left to right.
 */
using System.Collections.Generic;
using WelreNor;
using UnityEngine;
using UnityEngine.Sprites;
using UnityEngine.UI;
using SLua;


public class ImageText : Image
{
    protected ImageText()
        : base()
    {
        // With legacy mesh generation off, Unity builds the mesh through the
        // OnPopulateMesh(VertexHelper) override below.
        useLegacyMeshGeneration = false;
    }

    [SerializeField]
    protected float m_Spacing = 0;
    [SerializeField]
	protected UIAtlasDesc m_AtlasDesc;
    [SerializeField]
    protected string m_TextureName = string.Empty;
    [SerializeField]
    protected string m_Prefix = string.Empty;
    [SerializeField]
    protected string m_Text = string.Empty;

	// The asset name of the UIAtlasDesc inside the bundle.
	[SerializeField]
	protected string m_AtlasBundlePath = string.Empty;
	/// <summary>
	/// A fixed name for the asset that is loaded from every bundle path.
	/// </summary>
	protected readonly string atlasAssetName = "ui_atlas_desc";

    /// <summary>
    /// 贴图名字, 如果textureName为空, 默认程序使用
    /// UIAtlasDesc.mainTexture, 如果不为空, 程序时候用
    /// UIAtlasDesc.GetTexture(textureName)找到对应贴图
    /// </summary>
    public virtual string textureName
    {
        get
        {
            return m_TextureName;
        }

        set
        {
            m_TextureName = value;
            // Refreshes even when the value has not changed.
            RefreshAtlas();
        }
    }

    /// <summary>
    /// 此图集的前缀, 值为prefix + c, 
    /// 其中c为text中的一个个字符, 得到符值UIAtlasDesc中对于
    /// 的名称中的char, 用来取到对于的图片
    /// </summary>
    public virtual string prefix
    {
        get
        {
            return m_Prefix;
        }
        set
        {
            // Null and empty values are both stored as string.Empty. Vertices and layout are
            // marked dirty only on a real change. The text setter follows the same rule.
            if (string.IsNullOrEmpty(value))
            {
                if (string.IsNullOrEmpty(m_Prefix))
                    return;
                m_Prefix = string.Empty;
                SetVerticesDirty();
                SetLayoutDirty();
            }
            else if (m_Prefix != value)
            {
                m_Prefix = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }
    }

    /// <summary>
    /// 要显示的文字
    /// </summary>
    public virtual string text
    {
        get
        {
            return m_Text;
        }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                if (string.IsNullOrEmpty(m_Text))
                    return;
                m_Text = string.Empty;
                SetVerticesDirty();
                SetLayoutDirty();
            }
            else if (m_Text != value)
            {
                m_Text = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }
    }

    /// <summary>
    /// 字间距
    /// </summary>
    public virtual float spacing
    {
        get
        {
            return m_Spacing;
        }
        set
        {
            if (m_Spacing != value)
            {
                m_Spacing = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }
    }

    /// <summary>
    /// 指定UIAtlasDesc, 
	/// inspector模式使用此获取UIAtlasDesc, 运行使用atlasBundlePath
    /// </summary>
    public UIAtlasDesc atlasDesc
    {
        get
        {
            return m_AtlasDesc;
        }

        set
        {
            m_AtlasDesc = value;
        }
    }

	/// <summary>
    /// 通过AssetManager.GetUIAtlasDesc获取UIAtlasDesc, 并设置到atlasDesc中
    /// </summary>
    public virtual string atlasBundlePath
    {
        get
        {
            return m_AtlasBundlePath;
        }
        set
        {
            if (m_AtlasBundlePath != value)
            {
				m_AtlasBundlePath = value;
				RefreshAtlas();
            }
        }
    }

	private void RefreshAtlas()
	{
		// The atlas is cleared first, so an empty bundle path or a failed lookup leaves it null.
		// This also drops an atlas assigned in the inspector.
		atlasDesc = null;
		SetAllDirty();

		if (!string.IsNullOrEmpty(atlasBundlePath))
        {
			atlasDesc = Singleton<AssetManager>.Instance.GetUIAtlasDesc(atlasBundlePath, atlasAssetName);

			if (atlasDesc)
			{
                // 给canvasRenderer赋值, 保证相关逻辑运行正常
		        Texture tex = null;
		        // Picks the texture the same way mainTexture does, so the alpha texture matches
		        // the texture being drawn.
		        if (string.IsNullOrEmpty(textureName))
		        {
    		        tex = atlasDesc.GetMainTexture();
		        }
		        else
		        {
			        tex = atlasDesc.GetTexture(textureName);
		        }
           
		        if (tex)
		        {
                    // The alpha texture is looked up by the name of the chosen texture.
                    Texture alphaTex = atlasDesc.GetAlphaTexture(tex.name);
                    canvasRenderer.SetAlphaTexture(alphaTex);
		        }
			}
        }
	}

    /// <summary>
    /// 返回图集中能够合成文字的宽度总和 + 字体之间的空隙的宽度
    /// 多1个能合成的字, 空隙就会多一次, 第一个字前面不会留空
    /// </summary>
    public override float preferredWidth
    {
        get
        {
            // The prefix and text setters never store null, so in practice only a missing atlas
            // returns 0 here.
            if (atlasDesc == null || prefix == null || text == null)
                return 0;

            float width = 0;
            Sprite sprite = null;
            // Example: sprites 20 and 30 wide with spacing 2 give 52. Characters with no sprite
            // add no width and no spacing.
            bool first = true;
            for (int i = 0; i < text.Length; ++i)
            {
                string str = prefix + text[i];
                sprite = atlasDesc.GetSprite(str);
                if (sprite == null)
                    continue;

                width += sprite.rect.size.x;

                // Spacing is added only between sprites that were found, never before the first
                // one.
                if (!first)
                    width += spacing;
                first = false;
            }
            return width;
        }
    }

    /// <summary>
    /// 返回图集中能够合成文字的最大高度
    /// </summary>
    public override float preferredHeight
    {
        get
        {
			if (atlasDesc == null || prefix == null || text == null)
				return 0;

            float height = 0;
            Sprite sprite = null;
            for (int i = 0; i < text.Length; ++i)
            {
                string str = prefix + text[i];
                sprite = atlasDesc.GetSprite(str);
                if (sprite == null)
                    continue;

                // Example: sprites 24 and 30 high give 30, and text with no matching sprites gives
                // 0.
                height = Mathf.Max(height, sprite.rect.size.y);
            }
            return height;
        }
    }

    /// <summary>
    /// 返回assetDesc设置的主纹理, 如果有textureName, 返回
    /// textureName对于的纹理
    /// </summary>
    public override Texture mainTexture
    {
        get
        {
            if(atlasDesc == null)
            {
                // Without an atlas it falls back to the material's texture, then to the shared
                // white texture.
                if (material != null && material.mainTexture != null)
                    return material.mainTexture;
                return s_WhiteTexture;
            }
            Texture tex = null;
            // An empty textureName selects the atlas's main texture. Any other name selects that
            // named texture, which may be null.
            if (string.IsNullOrEmpty(textureName))
            {
                tex = atlasDesc.GetMainTexture();
            }
            else
            {
                tex = atlasDesc.GetTexture(textureName);
            }
            return tex;
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Enabling reloads the atlas, so one set from atlasBundlePath is always fresh after
        // activation.
        RefreshAtlas();
    }

    
    /// <summary>
    /// These are static scratch vectors shared by every instance, which avoids allocations per
    /// vertex. Their z stays 0.
    /// </summary>
    static Vector3 mPosTemp = new Vector3();
    static Vector3 mUVTemp = new Vector3();

    private Vector4 GetDrawingDimensions(Sprite sp, Vector2 startPos)  
	{  
		Vector2 size = sp == null ? Vector2.zero : sp.rect.size;  
		// The sprite size is rounded to whole pixels, so a width of 19.6 takes up 20. A null
		// sprite gives a zero-sized box at startPos.
		int tw = Mathf.RoundToInt(size.x); 
		int th = Mathf.RoundToInt(size.y);  
		// The result holds left, bottom, right and top in x, y, z and w.
		Vector4 v = new Vector4(startPos.x, startPos.y, startPos.x + tw, startPos.y + th);  
		return v;  
	}  
	
	/// <summary>
	/// A static cache of prefix-plus-character strings, kept per prefix, so rebuilding the mesh
	/// does not build a new string for each character.
	/// </summary>
	static Dictionary<string, Dictionary<char, string>> sPrefixDic = new Dictionary<string, Dictionary<char, string>>();

	private string GetConcatString(string prefix, char c)
	{
		Dictionary<char, string> cDic;
		if(!sPrefixDic.TryGetValue(prefix, out cDic))
		{
			cDic = new Dictionary<char, string>();
			sPrefixDic[prefix] = cDic;
		}
		
		string str;
		if(!cDic.TryGetValue(c, out str))
		{
			// The cached string is built from m_Prefix. OnPopulateMesh passes m_Prefix as the key,
			// so key and value agree.
			str = m_Prefix + c;
			cDic[c] = str;
		}

		return str;
	}
	
    /// <summary>
    /// 在此实现生成UI顶点数据的逻辑, 这个函数参数toFill最终会
    /// 传给canvasRenderer.
    /// </summary>
    /// <param name="toFill"></param>
    protected override void OnPopulateMesh(VertexHelper toFill)
    {
		// The mesh is cleared first, so a missing atlas, prefix or text draws nothing.
		toFill.Clear();
        if (atlasDesc == null || string.IsNullOrEmpty(prefix) || string.IsNullOrEmpty(text))
        {
            return;
        }
		
        Rect adjustRect = GetPixelAdjustedRect();
		
        // Glyphs start at the bottom-left of the pixel-adjusted rect. Every glyph shares that
        // bottom edge, and none is wrapped or aligned.
        Vector2 startPos = adjustRect.position;
        int idx = 0;
        Sprite sp = null;
        for (int i = 0; i < text.Length; ++i)
        {
			string fullname = GetConcatString(m_Prefix, text[i]);
            sp = atlasDesc.GetSprite(fullname);
			if (sp == null)
			{
				continue;
			}
			Vector4 posVector = GetDrawingDimensions(sp, startPos);
			// Example: a sprite 20 wide at x 0 with spacing 2 puts the next glyph at x 22.
			startPos.x = posVector.z + spacing;
			startPos.y = posVector.y;
			
			// The outer UV holds the sprite's min u, min v, max u and max v in x, y, z and w.
			Vector4 uvVector = sp != null ? DataUtility.GetOuterUV(sp) : Vector4.zero;
            
			Color32 color32 = color;
			
			mPosTemp.x = posVector.x;
			mPosTemp.y = posVector.y;
			
			mUVTemp.x = uvVector.x;
            mUVTemp.y = uvVector.y;
			
			// The four vertices go bottom-left, top-left, top-right, bottom-right, with the
			// matching UV corner for each.
			toFill.AddVert(mPosTemp, color32, mUVTemp);
           
			mPosTemp.y = posVector.w;
			mUVTemp.y = uvVector.w;
           
			toFill.AddVert(mPosTemp, color32, mUVTemp);

			mPosTemp.x = posVector.z;
			mUVTemp.x = uvVector.z;
           
			toFill.AddVert(mPosTemp, color32, mUVTemp);

			mPosTemp.y = posVector.y;
			mUVTemp.y = uvVector.y;
           
			toFill.AddVert(mPosTemp, color32, mUVTemp);

            // Two triangles, 0-1-2 and 2-3-0, cover the quad.
            toFill.AddTriangle(idx + 0, idx + 1, idx + 2);
            toFill.AddTriangle(idx + 2, idx + 3, idx + 0);

            
			// idx grows only for glyphs that were drawn, so skipped characters leave no gaps in
			// the vertex indices.
			idx += 4;
        }
    }
    
}

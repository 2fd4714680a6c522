using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using WelreNor;

public class FontCache : MonoBehaviour
{
    private struct CacheFont
    {
        public Font theFont;
        public int size;
        public FontStyle style;
    }
    
    // 常用字符备份到文件里
    void Awake()
    {
        // Reads the characters to preload from fonttext.txt in streaming assets and logs them all.
        string path = FileUtils.CombinePath(Application.streamingAssetsPath, "fonttext.txt");
        byte[] fileContent = FileUtils.GetFileData(path);
        string text = Encoding.UTF8.GetString(fileContent);
        Debug.LogFormat("Font Cache {0} {1}", text.Length, text);
        int[] sizes = new int[] { 18, 20, 22, 24 };
        for (int i = 0; i < sizes.Length; ++i)
        {
            // One coroutine per size, all running together.
            StartCoroutine(PrecacheFontGlyphs(GameConfig.DefaultFont, sizes[i], FontStyle.Normal, text));
        }
    }
    
    // Precaches the graphics of a font. Use this if you have really slow Inspector and/or worry about performance in editor. 
    // Glyphs is a string with all the characters in it, for example "a_._1bortAK_16" 
    IEnumerator PrecacheFontGlyphs(Font theFont, int fontSize, FontStyle style, string glyphs)
    {
        // One character per frame, so 1000 characters take about 1000 frames for each size.
        for (int i = 0; i < glyphs.Length; i++)
        {
            theFont.RequestCharactersInTexture(glyphs[i].ToString(), fontSize, style);
            yield return null;
        }
    }
}

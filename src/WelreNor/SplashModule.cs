using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace WelreNor
{
    /// <summary>
    /// The splash screens: the client config's Splash count of pictures, StreamingAssets splash/splash_N.png,
    /// each shown for a while over the UI, the last one fading out while the Init state loads.
    /// </summary>
    public class SplashModule : Singleton<SplashModule>
    {
        /// <summary>
        /// Loads the pictures and shows them on a full-screen Image.
        /// </summary>
        public class SplashView
        {
            public readonly List<StreamingAssetInfo> Pictures = new List<StreamingAssetInfo>();
            public Image Image { get; private set; }

            public IEnumerator LoadTextures()
            {
                int count = GameConfig.GetClientConfigInt("Splash", 0);
                for (int i = 1; i <= count; i++)
                {
                    StreamingAssetInfo info = new StreamingAssetInfo(string.Format("splash/splash_{0}.png", i));
                    info.AddRef();
                    info.LoadAssetAsync();
                    Pictures.Add(info);
                    while (info.State == StreamingAssetInfo.AssetState.Loading)
                    {
                        yield return null;
                    }
                }
            }

            public void Show(int index)
            {
                if (Image == null)
                {
                    GameObject go = new GameObject("splash", typeof(RectTransform));
                    Singleton<UIManager>.Instance.AddToUIRoot(go.transform);
                    RectTransform rect = (RectTransform)go.transform;
                    rect.anchorMin = Vector2.zero;
                    rect.anchorMax = Vector2.one;
                    rect.sizeDelta = Vector2.zero;
                    Image = go.AddComponent<Image>();
                }
                Texture2D tex = Pictures[index].GetTexture2D();
                if (tex != null)
                {
                    Image.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
                }
            }

            public void Close()
            {
                if (Image != null)
                {
                    Object.Destroy(Image.gameObject);
                    Image = null;
                }
                foreach (StreamingAssetInfo info in Pictures)
                {
                    info.DelRef();
                    info.TryUnload();
                }
                Pictures.Clear();
            }
        }

        private readonly float mShowTime = 1.5f;
        private int mIndex = -1;
        private float mTime = 0f;

        public SplashView View { get; private set; }

        public SplashModule()
        {
            View = new SplashView();
        }

        /// <summary>
        /// Shows the first picture once the pictures are loaded.
        /// </summary>
        public IEnumerator LoadRes()
        {
            if (View.Pictures.Count > 0)
            {
                mIndex = 0;
                mTime = 0f;
                View.Show(0);
            }
            yield return null;
        }

        /// <summary>
        /// Keeps the picture over the start-up UI, moves to the next picture after each showing time,
        /// fades the last one out, then closes.
        /// </summary>
        public void Update()
        {
            if (mIndex < 0)
            {
                return;
            }
            View.Image.transform.SetAsLastSibling();
            mTime += Time.deltaTime;
            if (mTime < mShowTime)
            {
                return;
            }
            if (mIndex + 1 < View.Pictures.Count)
            {
                mIndex++;
                mTime = 0f;
                View.Show(mIndex);
            }
            else if (mTime < mShowTime * 2)
            {
                View.Image.color = new Color(1, 1, 1, 2 - mTime / mShowTime);
            }
            else
            {
                mIndex = -1;
                View.Close();
            }
        }
    }
}

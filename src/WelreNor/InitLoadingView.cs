/*
 * Drives the startup loading screen. OpenView builds the layout from a bundle, attaches it to the
 * UI root, fills the version labels and starts a coroutine that rotates tips every three seconds.
 * CloseView destroys the layout, stops that coroutine, frees the background texture and unloads
 * unused assets. IsOpen guards both, so repeated calls do nothing, and it also gates text and
 * progress updates. LoadTexture must finish before OpenView for its texture to become the
 * background in custom resource mode, and every UI lookup goes through a layout description that
 * maps names to child paths under the root.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
namespace WelreNor
{
    [SLua.DoNotToLua]
    public class InitLoadingView
    {
        public bool IsOpen { get; private set; }

        public InitLoadingView()
        {
            IsOpen = false;
        }

        public void OpenView()
        {
            if (IsOpen)
                return;
            IsOpen = true;
            // CreateLayout returns the root and fills mUIPrefabDesc through the out parameter;
            // every later GetUIObj call depends on both.
            mRootTransform = Singleton<UIManager>.Instance.CreateLayout(mLayoutBundlePath, mLayoutDescName, out mUIPrefabDesc);
            if(mRootTransform != null)
            {
                Singleton<UIManager>.Instance.AddToUIRoot(mRootTransform);

                SetLoadingText(mLoadingText);
                // 程序版本号
                int AppVersion = GameConfig.GetClientConfigInt("AppVersion", 0);
                // AppVersion packs minor*10000+patch; e.g. 10203 gives 1.1.203.
                string Ver = string.Format("1.{0}.{1}", AppVersion / 10000, AppVersion % 10000);
                GetUIObj("app_version_txt").SetText("AppVersion:" + Ver);

                // 资源版本号
                int ResVersion = Singleton<UserRecord>.Instance.GetInt("ResVersion", 0);
                // ResVersion packs main in the billions digit, big in the next two digits and
                // small in the last seven; e.g. 1020000005 gives main 1, big 2, small 5, shown as
                // 1.2.5.
                int main = ResVersion / 1000000000;
                int big = ResVersion % 1000000000 / 10000000;
                int small = ResVersion % 10000000;
                string ResString = string.Format("{0}.{1}.{2}", main, big, small);
                GetUIObj("res_version_txt").SetText("ResVersion:" + ResString);

                // The coroutine handle is kept so CloseView can stop it.
                mTipsCoroutine = AppInterface.StartCoroutine(RandomTipsText());

                // In custom resource mode the background comes from mTex2D, which is set only
                // after LoadTexture has completed; the linyou SDK tag instead swaps in the bgx
                // sprite.
                if (GameConfig.GetClientConfigBool("IsCustomResMode", false))
                {
                    //// 显示Ui图片加载
                    if(mTex2D)
                    {
                        var bg = GetUIObj("bg");
                        if(bg)
                        {
                            var bgImage = bg.GetComponent<Image>();
                            if(bgImage == null)
                                return;
                            // The sprite covers the whole texture with its pivot at the
                            // bottom-left corner, and SetNativeSize resizes the image to the
                            // texture's pixel size.
                            bgImage.sprite = Sprite.Create(mTex2D, new Rect(0.0f, 0.0f, mTex2D.width,mTex2D.height), Vector2.zero);
                            bgImage.material = Singleton<AssetManager>.Instance.GetMaterial("default.ab", "mat_ui_default");
                            bgImage.SetNativeSize();
                        }
                    }
                }
                else if(Singleton<SdkHelper>.Instance.GetSDKTag() == "linyou")
                {
                    var bg = GetUIObj("bg");
                    bg.SetSprite("ui/ui_initial.ab","bgx");
                }
            }
            else
            {
                // Without its layout the view stays closed; CreateLayout has logged why.
                IsOpen = false;
            }
        }

        public void CloseView()
        {
            if (!IsOpen)
                return;
            IsOpen = false;

            if(mTween != null)
			{
                mTween.Kill(false);
            }

            if(mRootTransform != null)
            {
                UnityEngine.Object.Destroy(mRootTransform.gameObject);
                mRootTransform = null;
            }
            if(mTipsCoroutine != null)
            {
                AppInterface.StopCoroutine(mTipsCoroutine);
                mTipsCoroutine = null;
            }
            // The loaded background texture is destroyed along with the view, so a later custom
            // background needs another LoadTexture call.
            GameObject.Destroy(mTex2D); mTex2D=null;
            mUIObjMap.Clear();

            // Asset unloading runs last, after the layout, coroutine and texture references have
            // been released.
            Singleton<AssetManager>.Instance.UnLoadUnuseAsset();
        }


        IEnumerator RandomTipsText()
        {
            if (IsOpen)
            {
                // The loop ends only when CloseView stops the coroutine; IsOpen is checked once,
                // at the start.
                while (true)
                {
                    // 获取随机数
                    int idx = UnityEngine.Random.Range(0,GameConstant.LoadingTipsWords.Length);
                    GetUIObj("tips_txt").SetText(GameConstant.LoadingTipsWords[idx]);
                    yield return new WaitForSeconds(3.0f);
                }
            }
        }

        /// <summary>
        /// 设置当前资源加载状态
        /// </summary>
        public void SetLoadingText(string str) {
            // The text is stored even while the view is closed, so OpenView can show it later.
            mLoadingText = str;
            if (IsOpen)
            {
                GetUIObj("loading_txt").SetText(str);
            }
        }

        /// <summary>
        /// 设置进度条
        /// </summary>
        public void SetLoadingPercent(float val)
        {
            if (IsOpen)
            {
                GetUIObj("loading_bar").SetPercent(val);
            }
        }


        UnityEngine.Transform GetUIObj(string name)
        {
            // Names resolve through the layout description to a path under the root, so this works
            // only while the layout exists, between a successful OpenView and CloseView.
            var transPath = mUIPrefabDesc.GetTransformPath(name);
            return mRootTransform.Find(transPath);
        }

        /// <summary>
        /// 显示是否下载提示框
        /// </summary>
        public void ShowDownloadTips(string txt, DownloadTipsCallBack okCallback, DownloadTipsCallBack cancelCallback)
        {
            // Unlike the setters above, this does not check IsOpen, so the view must already be
            // open.
            GetUIObj("tips").SetVisible(true);
            GetUIObj("download_txt").SetText(txt);
            // Each button hides the tips panel before invoking its callback.
            GetUIObj("ok_btn").AddClickEventListener((float x, float y) =>
            {
                GetUIObj("tips").SetVisible(false);
                // 确定
                okCallback();
            });
            GetUIObj("cancel_btn").AddClickEventListener((float x, float y) =>
            {
                 GetUIObj("tips").SetVisible(false);
                // 取消
                cancelCallback();
            });

            // With District 2, only a single centered confirm button is shown, labeled from
            // GameWords[2]; otherwise the confirm button sits at x=150 beside a visible cancel
            // button.
            var isShenHe = GameConfig.GetClientConfigInt("District", 0) == 2;
            if (isShenHe)
            {
                GetUIObj("ok_btn").SetPositionX(0f);
                GetUIObj("cancel_btn").SetVisible(false);
                GetUIObj("ok_btn").SetText(GameConstant.GameWords[2]);
            }
            else
            {
                GetUIObj("ok_btn").SetPositionX(150f);
                GetUIObj("cancel_btn").SetVisible(true);
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        public IEnumerator LoadTexture(string path)
        {
            // Waits for the download, then stores its texture in mTex2D; failures are logged
            // rather than thrown, leaving mTex2D unchanged.
            using (WWW www = new WWW(path))
            {
                // Wait for download to complete
                yield return www;
                try
                {
                    if (!www.isDone)
                    {
                        yield break;
                    }
                    mTex2D = www.texture;
                }
                catch (System.Exception e)
                {
                    Debug.LogError("InitModule::LoadTexture(): " + e);
                }
                finally
                {
                    www.Dispose();
                }
            }
        }

        public enum LoadingMode
        {
            Normal = 0,
            ShenHe =1,
        }

        /// <summary>
        /// 界面展示
        /// </summary>
        public void SetLoadingMode(LoadingMode loadingMode) { 
		    if(loadingMode == LoadingMode.Normal) {
                var panel = GetUIObj("loading_panel");
                // A panel is toggled only when its lookup does not resolve to the root itself, so
                // the root is never hidden.
                if(panel != mRootTransform)
                {
                    GetUIObj("loading_panel").SetVisible(true);
                }
                panel =GetUIObj("waiting_panel");
                if(panel != mRootTransform)
                {
                     GetUIObj("waiting_panel").SetVisible(false);
                }
            } else {
                // Any mode other than Normal hides both panels.
                var panel = GetUIObj("loading_panel");
                if(panel != mRootTransform)
                {
                    GetUIObj("loading_panel").SetVisible(false);
                }
                panel =GetUIObj("waiting_panel");
                if(panel != mRootTransform)
                {
                    GetUIObj("waiting_panel").SetVisible(false);
                }
            }
        }

        [SLua.DoNotToLua]
        public delegate void DownloadTipsCallBack();

        /// <summary>
        /// These fields are filled while the view is open; CloseView resets the root, coroutine and
        /// texture to null.
        /// </summary>
        Transform mRootTransform;
        UIPrefabDesc mUIPrefabDesc;
        Coroutine mTipsCoroutine;
        Texture2D mTex2D;
        DG.Tweening.Tween mTween;

        readonly string mLayoutBundlePath = "ui/ui_initial.ab";
        readonly string mLayoutDescName = "ui_init_loading_view_desc";
        Dictionary<string, Transform> mUIObjMap = new Dictionary<string, Transform>();
        /// <summary>
        /// Holds the last loading text until the view opens and can display it.
        /// </summary>
        string  mLoadingText = string.Empty;
    }
}

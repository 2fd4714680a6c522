using UnityEngine;

namespace WelreNor
{
    /// <summary>
    /// Owns the UI root (the "_UIRoot" canvas) and its camera ("_UICamera"), and builds view layouts from
    /// their UIPrefabDesc assets.
    /// </summary>
    public class UIManager : Singleton<UIManager>
    {
        private GameObject mUIRoot = null;
        private Canvas mCanvas = null;
        private Camera mUICamera = null;

        public static UIManager GetInstance()
        {
            return Singleton<UIManager>.Instance;
        }

        public void Start()
        {
            mUIRoot = new GameObject("_UIRoot", typeof(RectTransform));
            ((RectTransform)mUIRoot.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
            // A camera canvas: 100 UI pixels a world unit, as the views' world-space maths (GuideTouchMask) expect.
            mUIRoot.transform.localScale = Vector3.one * 0.01f;
            mCanvas = mUIRoot.AddComponent<Canvas>();
            Object.DontDestroyOnLoad(mUIRoot);
            GameObject cam = new GameObject("_UICamera");
            // The camera stands back so that the canvas fills its 60 degree view: a canvas pixel is a screen pixel.
            cam.transform.position = new Vector3(0, 0, -Screen.height * 0.005f / (float)System.Math.Tan(30f * Mathf.Deg2Rad));
            mUICamera = cam.AddComponent<Camera>();
            Object.DontDestroyOnLoad(cam);
        }

        public void SetUICamBackgroundColor(Color color)
        {
            mUICamera.backgroundColor = color;
        }

        /// <summary>
        /// Instantiates the layout a UIPrefabDesc describes; null, logged, when the desc or its prefab is missing.
        /// </summary>
        public Transform CreateLayout(string bundlePath, string descName, out UIPrefabDesc desc)
        {
            desc = Singleton<AssetManager>.Instance.GetAssetObjWithType<UIPrefabDesc>(bundlePath, descName);
            Transform root = desc == null ? null : desc.CreateUIObj();
            if (root == null)
            {
                Debug.LogErrorFormat("UIManager: No Layout {0} In {1}!", descName, bundlePath);
            }
            return root;
        }

        public void AddToUIRoot(Transform t)
        {
            t.SetParent(mUIRoot.transform, false);
        }

        public bool GetUIScaleFactor(out float scale)
        {
            scale = mCanvas == null ? 1f : mCanvas.scaleFactor;
            return mCanvas != null;
        }
    }
}

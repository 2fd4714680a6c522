using UnityEngine;

namespace WelreNor
{
    /// <summary>
    /// A view of the start-up UI, in InitLoadingView's pattern: its layout comes from a UIPrefabDesc in
    /// "ui/ui_initial.ab", and its objects are found by name. Without its layout it stays closed.
    /// </summary>
    [SLua.DoNotToLua]
    public abstract class InitModuleView
    {
        private readonly string mLayoutBundlePath = "ui/ui_initial.ab";
        private readonly string mLayoutDescName;
        private Transform mRootTransform;
        private UIPrefabDesc mUIPrefabDesc;

        protected InitModuleView(string layoutDescName)
        {
            mLayoutDescName = layoutDescName;
        }

        public bool IsOpen { get; private set; }

        public void OpenView()
        {
            if (IsOpen)
                return;
            mRootTransform = Singleton<UIManager>.Instance.CreateLayout(mLayoutBundlePath, mLayoutDescName, out mUIPrefabDesc);
            if (mRootTransform != null)
            {
                IsOpen = true;
                Singleton<UIManager>.Instance.AddToUIRoot(mRootTransform);
            }
        }

        /// <summary>
        /// Closing a closed view does nothing.
        /// </summary>
        public void CloseView()
        {
            if (!IsOpen)
                return;
            IsOpen = false;
            Object.Destroy(mRootTransform.gameObject);
            mRootTransform = null;
        }

        protected Transform GetUIObj(string name)
        {
            return mRootTransform.Find(mUIPrefabDesc.GetTransformPath(name));
        }
    }

    /// <summary>
    /// The start-up background, shown while the Init state loads.
    /// </summary>
    [SLua.DoNotToLua]
    public class InitView : InitModuleView
    {
        public InitView() : base("ui_init_view_desc")
        {
        }
    }

    /// <summary>
    /// A message with a title and an OK button.
    /// </summary>
    [SLua.DoNotToLua]
    public class MsgBoxView : InitModuleView
    {
        public MsgBoxView() : base("ui_msg_box_desc")
        {
        }

        public void SetTitle(string title)
        {
            if (IsOpen)
                GetUIObj("title_txt").SetText(title);
        }

        public void SetContent(string content)
        {
            Debug.Log("MsgBox: " + content);
            if (IsOpen)
                GetUIObj("content_txt").SetText(content);
        }

        public void SetOkCallBack(ClickEventTriggerListener.ClickEventDelegate callback)
        {
            if (IsOpen)
                GetUIObj("ok_btn").AddClickEventListener(callback);
        }
    }
}

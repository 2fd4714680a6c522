using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public enum EAssetTask
    {
        TT_Load,
        TT_UnLoad,
    }

    /// <summary>
    /// One step of AssetManager's queue: OnStart once, then OnUpdate every frame until it reports true,
    /// then OnEnd; Reset drops what the task holds.
    /// </summary>
    [DoNotToLua]
    public abstract class AssetTask
    {
        private bool mStarted = false;

        protected abstract bool OnStart();
        protected abstract bool OnUpdate();
        protected abstract void OnEnd();
        protected abstract void OnReset();
        public abstract int TaskType { get; }

        /// <summary>
        /// Returns true once the task has ended.
        /// </summary>
        public bool Update()
        {
            if (!mStarted)
            {
                mStarted = OnStart();
                if (!mStarted)
                {
                    return false;
                }
            }
            if (!OnUpdate())
            {
                return false;
            }
            OnEnd();
            return true;
        }

        public void Reset()
        {
            mStarted = false;
            OnReset();
        }
    }
}

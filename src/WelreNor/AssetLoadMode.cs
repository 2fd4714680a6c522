namespace WelreNor
{
    /// <summary>
    /// Where assets come from: resources as raw files, or asset bundles.
    /// </summary>
    public enum AssetLoadMode
    {
        Default = 0,
        ResoucesMode = 1,
        AssetBundleMode = 2,
    }
}

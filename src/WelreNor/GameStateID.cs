namespace WelreNor
{
    /// <summary>
    /// The start-up states, in the order AppDelegate registers them.
    /// </summary>
    public enum GameStateID
    {
        Splash,
        Init,
        FirstEnter,
        CheckResVersion,
        GetFileList,
        CompareFileList,
        UpdateRes,
        GetServerInfo,
        GetScriptList,
        CheckScriptList,
        Loading,
        Playing,
    }
}

namespace WelreNor
{
    /// <summary>
    /// A plain stand-in for the voice chat service. AppDelegate starts it, updates it each frame and stops it; nothing in the C# side shows more
    /// of it, so these calls have nothing to do.
    /// </summary>
    public class VoiceManager : Singleton<VoiceManager>
    {
        public void Start()
        {
        }

        public void Update()
        {
        }

        public void Stop()
        {
        }
    }
}

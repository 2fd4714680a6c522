// Stand-in for the Unity engine (UnityEngine.dll): particle systems and animators as play state only. Nothing is
// simulated or animated; Simulate moves a system's time by the seconds it is given.
namespace UnityEngine
{
    public sealed partial class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public bool isStopped { get { return !isPlaying && !isPaused; } }
        public float time { get; private set; }

        public void Play() { isPlaying = true; isPaused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
        public void Stop() { isPlaying = false; isPaused = false; time = 0f; }

        /// <summary>Moves the system (and its child systems) on by t seconds, from zero when restart; it is left paused.</summary>
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (ParticleSystem ps in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this })
            {
                if (restart) ps.time = 0f;
                ps.time += t;
                ps.isPlaying = false;
                ps.isPaused = true;
            }
        }
    }

    public partial class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public string stateName { get; private set; } = string.Empty;
        public float stateTime { get; private set; }

        /// <summary>Plays the named state (an empty name: the current one) of the layer from fixedTime seconds.</summary>
        public void PlayInFixedTime(string stateName, int layer, float fixedTime)
        {
            if (!string.IsNullOrEmpty(stateName)) this.stateName = stateName;
            stateTime = fixedTime;
        }
    }
}

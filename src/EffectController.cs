/*
 * Controls every animator and particle system under this object, including inactive ones. Stop and
 * pause both freeze animators by setting speed to zero; they differ only in the particle call.
 * Play resumes at normal speed, and replay restarts both before playing.
 */
using UnityEngine;

public class EffectController : MonoBehaviour
{
    Animator[] mAnimatorArr;
    ParticleSystem[] mParticleSystemArr;

	private void Awake()
	{
        // The true argument includes inactive children. The arrays are fixed after Awake, so
        // animators or particle systems added later are not controlled.
        mAnimatorArr = GetComponentsInChildren<Animator>(true);
        mParticleSystemArr = GetComponentsInChildren<ParticleSystem>(true);
    }

	public void StopParitcle()
	{
		for (int i = 0; i < mAnimatorArr.Length; ++i)
		{
            mAnimatorArr[i].speed = 0.0f;    
		}

        for (int i = 0; i < mParticleSystemArr.Length; ++i)
        {
            mParticleSystemArr[i].Stop();
        }
    }

    public void PauseParitcle()
    {
        for (int i = 0; i < mAnimatorArr.Length; ++i)
        {
            mAnimatorArr[i].speed = 0.0f;
        }

        for (int i = 0; i < mParticleSystemArr.Length; ++i)
        {
            mParticleSystemArr[i].Pause();
        }
    }

    public void PlayParitcle()
    {
        for (int i = 0; i < mAnimatorArr.Length; ++i)
        {
            mAnimatorArr[i].speed = 1.0f;
        }

        for (int i = 0; i < mParticleSystemArr.Length; ++i)
        {
            mParticleSystemArr[i].Play();
        }
    }

    public void ReplayParitcle()
	{
		for (int i = 0; i < mAnimatorArr.Length; ++i)
		{
            mAnimatorArr[i].PlayInFixedTime(string.Empty, 0, 0.0f);
            mAnimatorArr[i].speed = 1.0f;
		}

        for (int i = 0; i < mParticleSystemArr.Length; ++i)
        {
            // Simulate with time 0, with children and with restart set resets each system to its
            // start before Play runs it again.
            mParticleSystemArr[i].Simulate(0.0f, true, true);
            mParticleSystemArr[i].Play();
        }
    }
}

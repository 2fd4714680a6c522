/*
 * Looks up audio clips by name from two serialized lists, one for music and one for sounds. Each
 * list gets its own name-to-clip dictionary, built on the first request for that kind and then
 * reused.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class AudioDesc : ScriptableObject
{
    [SerializeField]
    List<AudioClip> mMusicList = new List<AudioClip>();
    [SerializeField]
    List<AudioClip> mSoundList = new List<AudioClip>();
    
    Dictionary<string, AudioClip> mMusicDict = null;
    Dictionary<string, AudioClip> mSoundDict = null;

    public AudioClip GetMusic(string name)
    {
        // The dictionary is filled once from mMusicList, so clips added to the list later are not
        // found. When two clips share a name, the later one in the list wins.
        if (mMusicDict == null)
        {
            mMusicDict = new Dictionary<string, AudioClip>();
			foreach (AudioClip aud in mMusicList)
			{
                mMusicDict[aud.name] = aud;    
            }
        }
        AudioClip clip;
        // For an unknown name, TryGetValue leaves clip at null, so the method returns null instead
        // of throwing.
        mMusicDict.TryGetValue(name, out clip);
        return clip;
    }

	public AudioClip GetSound(string name)
	{
        if (mSoundDict == null)
        {
            mSoundDict = new Dictionary<string, AudioClip>();
            foreach (AudioClip aud in mSoundList)
            {
                mSoundDict[aud.name] = aud;
            }
        }
        AudioClip clip;
        mSoundDict.TryGetValue(name, out clip);
        return clip;
    }
}

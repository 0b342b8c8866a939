/*
 * Pairs an audio clip with an AudioClipType so that a serialized array can be searched by type.
 */
using System;
using UnityEngine;

[Serializable]
public class TypedAudioClip
{
    public AudioClipType type;
    public AudioClip source;

    public static AudioClip GetClip(AudioClipType type, TypedAudioClip[] clips)
    {
        // Returns the first entry whose type matches, or null when none does.
        for (int i = 0; i < clips.Length; i++)
        {
            if (clips[i].type == type)
                return clips[i].source;
        }
        return null;
    }
}

/*
 * Plays the clip that ResMgr.GetAssetCache returns for a name, through one AudioSource made on the
 * first call and reused after.
 */
using UnityEngine;

/// <summary>
/// 音效播放
/// </summary>
public class AudioCacheManager
{
    private static AudioSource audioSource;

    public static void PlayAudioCacheClip(string name)
    {
        if (audioSource == null)
        {
            audioSource = new GameObject("AudioCacheManager").AddComponent<AudioSource>();
        }
        audioSource.PlayOneShot(ResMgr.ins.GetAssetCache<AudioClip>(name));
    }
}

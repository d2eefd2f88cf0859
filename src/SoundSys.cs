using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 音效
/// </summary>
public class SoundSys : MonoBehaviour
{
    public static SoundSys Instance;

    public AudioSource audioSource;

    [Header("音效，按SoundType排列")]
    public List<AudioClip> clipList;

    private void Awake()
    {
        Instance = this;
    }

    public void PlaySoundHit()
    {
        PlaySoundByType(SoundType.hit);
    }

    public void PlaySoundByType(SoundType type)
    {
        audioSource.PlayOneShot(clipList[(int) type]);
    }
}

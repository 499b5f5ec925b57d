/*
 * Static wrappers play the AudioSources stored on SharedReferences.Instance by passing each one to
 * PlaySound, which plays only while SettingsManager.Sound is true. SharedReferences must have run
 * Awake first.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    private static void PlaySound(AudioSource Source)
    {
        // With sound off the call does nothing, and nothing is queued for later.
        if(SettingsManager.Sound)
        {
            // Stopping first makes a repeated call restart the clip from the beginning.
            Source.Stop();
            Source.Play();
        }
    }

    /// <summary>
    /// Lets callers play a source not held by SharedReferences under the same sound setting.
    /// </summary>
    public static void PlayAudio(AudioSource Source)
    {
        PlaySound(Source);
    }

    public static void PlayMatchMeWin()
    {
        PlaySound(SharedReferences.Instance.AudioMatchMeWin);
    }

    public static void PlayCardPlaced()
    {
        PlaySound(SharedReferences.Instance.AudioCardPlaced);
    }

    public static void PlayKeyAward()
    {
        PlaySound(SharedReferences.Instance.AudioKeyAward);
    }

    public static void PlayCardShuffle()
    {
        PlaySound(SharedReferences.Instance.AudioCardShuffle);
    }

    public static void PlayWin()
    {
        PlaySound(SharedReferences.Instance.AudioWin);
    }

    public static void PlayLose()
    {
        PlaySound(SharedReferences.Instance.AudioLose);
    }

    public static void PlayClick()
    {
        PlaySound(SharedReferences.Instance.AudioClick);
    }

    public static void PlayNewHandWon()
    {
        PlaySound(SharedReferences.Instance.AudioChirp);
    }

    public static void PlayFireWorks()
    {
        PlaySound(SharedReferences.Instance.AudioFireWorks);
    }

    public static void PlayWheel()
    {
        PlaySound(SharedReferences.Instance.AudioWheel);
    }
}

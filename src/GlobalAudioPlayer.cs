/*
 * Static facade that forwards sound and music requests to one shared AudioPlayer. Calls do nothing
 * until audioPlayer has been assigned.
 */
using UnityEngine;
using BeatEmUpTemplate;

public static class GlobalAudioPlayer
{
    public static AudioPlayer audioPlayer;

    public static void PlaySFX(string sfxName)
    {
        // Empty names are skipped, but a null name passes this check and is forwarded.
        if (audioPlayer != null && sfxName != string.Empty)
        {
            audioPlayer.playSFX(sfxName);
        }
    }

    public static void PlaySFXAtPosition(string sfxName, Vector3 position)
    {
        if (audioPlayer != null && sfxName != string.Empty)
        {
            audioPlayer.playSFXAtPosition(sfxName, position);
        }
    }

    public static void PlaySFXAtPosition(string sfxName, Vector3 position, Transform parent)
    {
        if (audioPlayer != null && sfxName != string.Empty)
        {
            audioPlayer.playSFXAtPosition(sfxName, position, parent);
        }
    }

    public static void PlayMusic(string musicName)
    {
        // Music requests are forwarded without the empty-name check.
        if (audioPlayer != null)
        {
            audioPlayer.playMusic(musicName);
        }
    }
}

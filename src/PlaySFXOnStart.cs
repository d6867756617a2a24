/*
 * Plays the named sound once at start, at this object's position and parented to it.
 */
using UnityEngine;

public class PlaySFXOnStart : MonoBehaviour
{
    public string sfx;

    // Use this for initialization
    void Start()
    {
        GlobalAudioPlayer.PlaySFXAtPosition(sfx, transform.position, transform);
    }
}

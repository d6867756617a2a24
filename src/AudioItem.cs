/*
 * Serializable sound entry holding a name, volume, loop flag, clip set and last play time.
 */
using UnityEngine;

[System.Serializable]
public class AudioItem
{
    public string name;
    public float volume = 1f;
    public float MinTimeBetweenCall;
    public bool loop;
    public AudioClip[] clip;
    [HideInInspector]
    public float lastTimePlayed;
    
}

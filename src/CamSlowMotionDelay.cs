/*
 * Slows game time for a span measured in real seconds, then restores the time scale from a
 * GameSettings resource, or to 1 if none loads.
 */
using UnityEngine;
using System.Collections;

public class CamSlowMotionDelay : MonoBehaviour
{        
    public float slowMotionTimeScale = 0.2f;

    public void StartSlowMotionDelay(float duration)
    {
        // Stopping earlier routines makes a new call restart the span, so an older routine cannot
        // restore speed partway through it.
        StopAllCoroutines();
        StartCoroutine(SlowMotionRoutine(duration));
    }

    IEnumerator SlowMotionRoutine(float duration) 
    {            
        Time.timeScale = slowMotionTimeScale;
        // Real time is used because scaled time would itself run slowly; at scale 0.2, a 1-second
        // duration covers only 0.2 s of game time.
        float startTime = Time.realtimeSinceStartup;

        while(Time.realtimeSinceStartup < startTime + duration)
        {
            yield return null;
        }

        GameSettings settings = Resources.Load("GameSettings", typeof(GameSettings)) as GameSettings;
        if (settings != null)
        {
            Time.timeScale = settings.timeScale;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }
}

/*
 * Persistent AppLovin listener. Start sets up the SDK with the static sdkKey, preloads rewarded
 * and standard interstitials, and registers this object's name so the SDK delivers event strings
 * to onAppLovinEventReceived. Those events grant rewards, trigger reloads, and mute or unmute
 * audio.
 */
using UnityEngine;

public class Lovin : MonoBehaviour {
    public static string sdkKey;
    public static bool rewardedAd;
    public static bool simpleAd;

    void Awake()
    {
    }
	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(gameObject);
        // sdkKey must be assigned before this Start runs.
        AppLovin.SetSdkKey(sdkKey);
        AppLovin.InitializeSdk();
        AppLovin.LoadRewardedInterstitial();
        AppLovin.SetUnityAdListener(gameObject.name);
        AppLovin.PreloadInterstitial();
    }
	
    void onAppLovinEventReceived(string ev)
    {
        if (ev.Contains("REWARDAPPROVEDINFO"))
        {
            PlayerPrefs.SetString("a", "rewarded ad is called");
            // The event is expected as pipe-separated fields with a number in the second field;
            // fewer than three fields or a non-numeric value throws before the reward is granted.
            string[] splits = ev.Split('|');
            double rev = double.Parse(splits[1]);
            AudioListener.volume = 1;
            string currency = splits[2];
            Data.RewardedAdWatched();
            // Reloading readies the next rewarded ad after each reward.
            AppLovin.LoadRewardedInterstitial();
        }
        if (string.Equals(ev, "DISPLAYEDINTER") || string.Equals(ev, "VIDEOBEGAN"))
        {
            AppLovin.PreloadInterstitial();
            AppController.adShowing = false;
            // Global audio is muted while an ad or video displays and restored when it hides or
            // stops.
            AudioListener.volume = 0;
        }

        if (string.Equals(ev, "HIDDENINTER") || string.Equals(ev, "VIDEOSTOPPED"))
        {
            AppController.adShowing = true;
            AudioListener.volume = 1;
        }

        if (string.Equals(ev, "LOADEDINTER"))
        {
        }

        if (string.Equals(ev, "LOADFAILED"))
        {
            // A failed load triggers another rewarded-ad load.
            AppLovin.LoadRewardedInterstitial();
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}

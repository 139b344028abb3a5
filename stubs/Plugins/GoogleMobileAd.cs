// Stand-in for the mobile ads plugin: says what it would do, shows no real ad.
using UnityEngine;

public static class GoogleMobileAd
{
    public static bool IsInited;

    public static void Init()
    {
        IsInited = true;
        Debug.Log("Ad: init (stand-in, no ad network)");
    }

    public static void LoadInterstitialAd()
    {
        Debug.Log("Ad: interstitial loaded (stand-in, no real ad)");
    }

    public static void StartInterstitialAd()
    {
        Debug.Log("Ad: interstitial shown (stand-in, no real ad)");
    }
}

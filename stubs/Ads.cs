// Stand-ins for the ad networks, which can't be had here: Unity Ads (UnityEngine.Advertisements), Heyzap, and
// the receiver of ShowInterstitial on the scene's Admob object. Each prints the ad it would show.
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show(string zoneId = null) => Debug.Log("Ad shown: Unity Ads" + (zoneId == null ? "" : ", zone " + zoneId));
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static void Show() => Debug.Log("Ad shown: Heyzap interstitial");
    }
}

/// <summary>The scene's Admob object: receives the ShowInterstitial message.</summary>
public class Admob : MonoBehaviour
{
    private void ShowInterstitial() => Debug.Log("Ad shown: AdMob interstitial");
}

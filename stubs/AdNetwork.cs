// Stand-in of the ad networks (AdMob, Chartboost, Unity Ads, StartApp), which are not rebuilt:
// each call writes what it would do, and the store links are built from the application's settings.
using UnityEngine;

public static class AdNetwork
{
    public static void loadAdNetwork()
    {
        Debug.Log("AdNetwork: load the ad networks");
    }

    public static void stopAdMob()
    {
        Debug.Log("AdNetwork: stop the AdMob banner");
    }

    public static void showAdMobInterstitialBackStartApp()
    {
        Debug.Log("AdNetwork: show the AdMob interstitial, StartApp as fallback");
    }

    public static void ShowChartBoost()
    {
        Debug.Log("AdNetwork: show a Chartboost ad");
    }

    public static void ShowUnityVideoAdd()
    {
        Debug.Log("AdNetwork: show a Unity video ad");
    }

    public static void ShowUnityRewardedVideoAdd()
    {
        Debug.Log("AdNetwork: show a Unity rewarded video ad");
    }

    public static string rateUsLink()
    {
        return "https://play.google.com/store/apps/details?id=" + Application.identifier;
    }

    public static string moreAppsLink()
    {
        return "https://play.google.com/store/apps/developer?id=" + Application.companyName;
    }
}

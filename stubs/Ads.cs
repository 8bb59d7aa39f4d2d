// Stand-ins for the app's ad managers (an AdMob banner and interstitial, a Unity Ads video): ad
// services are not rebuilt here. Each registers itself in Awake and prints what would be shown.
using System;
using UnityEngine;

public class AdMobManager : MonoBehaviour
{
    public static AdMobManager instance;

    void Awake() { instance = this; }

    public void ShowBannerAd() => Console.WriteLine("ad: banner shown");
    public void HideBannerAd() => Console.WriteLine("ad: banner hidden");
    public void ShowInterstitialAd() => Console.WriteLine("ad: interstitial shown");
}

public class UnityAdsManager : MonoBehaviour
{
    public static UnityAdsManager instance;

    void Awake() { instance = this; }

    public void ShowTestAds() => Console.WriteLine("ad: video shown");
}

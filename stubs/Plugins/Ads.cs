// Stand-ins for the ad services that the ad test panel calls: Unity Ads, Chartboost, IronSource,
// AppLovin and the AdMob manager. No ad service is rebuilt; each prints what it would show, and except
// for Chartboost's, an ad is always ready.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady() { return true; }

        public static bool IsReady(string placementId) { return true; }

        public static void Show() { Debug.Log("Unity Ads shows an ad"); }

        /// <summary>The video is watched to the end.</summary>
        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Unity Ads shows " + placementId);
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;

        CBLocation(string name) { this.name = name; }

        public static readonly CBLocation MainMenu = new CBLocation("MainMenu");

        public override string ToString() { return name; }
    }

    /// <summary>Nothing is cached until cacheInterstitial, and showing uses the cached ad up.</summary>
    public static class Chartboost
    {
        static CBLocation cached;

        public static bool hasInterstitial(CBLocation location) { return cached == location; }

        public static void cacheInterstitial(CBLocation location)
        {
            cached = location;
            Debug.Log("Chartboost caches an interstitial at " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            cached = null;
            Debug.Log("Chartboost shows an interstitial at " + location);
        }
    }
}

public class IronSource
{
    public static IronSource Agent { get; } = new IronSource();

    public bool isRewardedVideoAvailable() { return true; }

    public void showRewardedVideo() { Debug.Log("IronSource shows a rewarded video"); }

    public bool isInterstitialReady() { return true; }

    public void showInterstitial() { Debug.Log("IronSource shows an interstitial"); }
}

public static class AppLovin
{
    public static bool HasPreloadedInterstitial() { return true; }

    public static void ShowInterstitial() { Debug.Log("AppLovin shows an interstitial"); }

    public static bool IsIncentInterstitialReady() { return true; }

    public static void ShowRewardedInterstitial() { Debug.Log("AppLovin shows a rewarded interstitial"); }
}

/// <summary>The AdMob manager; the first one to wake up is the one that shows.</summary>
public class IntitializeAdmob : MonoBehaviour
{
    public static IntitializeAdmob _instance;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
    }

    public bool HasAdmobInterstialAvaible() { return true; }

    public void ShowAdmobInterstialAd() { Debug.Log("AdMob shows an interstitial"); }

    public bool HasRewardedAvaiable() { return true; }

    public void ShowRewardedAds() { Debug.Log("AdMob shows a rewarded video"); }

    public void ShowBanner() { Debug.Log("AdMob shows a banner"); }
}

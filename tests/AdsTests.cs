/*
 * Taps each button of the ad test panel in turn and checks, through the lines Run returns, which
 * ad network call each one makes and in what order.
 */
using Xunit;
using static Game;

public class AdsTests
{
    [Fact]
    public void TheAdTestPanelsButtons_ShowEachNetworksAds()
    {
        Start();
        // Eleven taps give twelve lines: the Unity rewarded tap also reports the reward, and of
        // the two identical Chartboost taps the first caches and the second shows.
        Assert.Equal(new[]
        {
            "AdMob shows an interstitial", "AdMob shows a rewarded video", "AdMob shows a banner",
            "IronSource shows a rewarded video", "IronSource shows an interstitial",
            "AppLovin shows an interstitial", "AppLovin shows a rewarded interstitial",
            "Unity Ads shows an ad", "Unity Ads shows rewardedVideo", "Ad Finished. Rewarding player...",
            "Chartboost caches an interstitial at MainMenu", "Chartboost shows an interstitial at MainMenu",
        }, Run("tap test interadmob", "tap test rewardAdmob", "tap test CallBaner", "tap test callIronRewarded", "tap test CallIronInter",
            "tap test CallApplovinInt", "tap test CallApplovinRew", "tap test unityAds", "tap test unityReard", "tap test CBinterstitial", "tap test CBinterstitial"));
    }
}

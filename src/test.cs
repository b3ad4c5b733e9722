/*
 * Provides public parameterless methods that can be wired to UI buttons. Each one shows a single
 * ad format from one network (AdMob through IntitializeAdmob, IronSource, AppLovin, Unity Ads or
 * Chartboost), and only when that network reports an ad ready. Otherwise the call does nothing,
 * except CBinterstitial, which caches an ad instead. Only unityReard receives a result callback.
 */
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class test : MonoBehaviour {

	public Text ext;

public void interadmob()
{
	if(IntitializeAdmob._instance.HasAdmobInterstialAvaible()) {
		IntitializeAdmob._instance.ShowAdmobInterstialAd();
	}
}
public void rewardAdmob()
{
	if(IntitializeAdmob._instance.HasRewardedAvaiable())  {       
		IntitializeAdmob._instance.ShowRewardedAds();
	}
}
public void CallBaner()
{
	// Unlike the other methods, this does no readiness check before showing.
	IntitializeAdmob._instance.ShowBanner();
}
public void callIronRewarded()
{
 if (IronSource.Agent.isRewardedVideoAvailable())  {        
    IronSource.Agent.showRewardedVideo();
  }
}
public void CallIronInter()
{
	if (IronSource.Agent.isInterstitialReady())  {        
    IronSource.Agent.showInterstitial();
  }
}
public void CallApplovinInt()
{
if(AppLovin.HasPreloadedInterstitial())   {    
AppLovin.ShowInterstitial();           
}
}


public void CallApplovinRew()
{
	   if(AppLovin.IsIncentInterstitialReady())  {
                AppLovin.ShowRewardedInterstitial();
            }
}
public void unityAds()
{
	// With no placement id, the default placement is checked and shown.
	if(Advertisement.IsReady()){
		Advertisement.Show();
	}
}
public void unityReard()
{
	 if (Advertisement.IsReady("rewardedVideo"))  {
            // The result goes to AdCallbackhanler, which only logs it and grants nothing.
            var options = new ShowOptions { resultCallback = AdCallbackhanler };
            Advertisement.Show("rewardedVideo", options);
        }
}
public void CBinterstitial()
{
 // On a miss it caches an interstitial for the same location, so a later call can show it.
 if (Chartboost.hasInterstitial(CBLocation.MainMenu))   { 
            Chartboost.showInterstitial(CBLocation.MainMenu);
        } else
        {
            //Prefetch Chartboost Interstitial Ad if not available
            Chartboost.cacheInterstitial(CBLocation.MainMenu);
        }
}

    /// <summary>
    /// Handles only the three ShowResult values. Any other value falls through without a log.
    /// </summary>
    void AdCallbackhanler(ShowResult result)  {
        switch (result)   {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }



}

/*
 * Keeps one ad front for the whole process, made on the first SharedObject call. That constructor
 * builds the bottom banner and asks it to load once. Interstitial show and hide go straight to
 * AdMobCustom.instance; banner show and hide go to the stored BannerView.
 */
using UnityEngine;

using GoogleMobileAds.Api;

/// <summary>
///     The game's ad front: interstitials go to AdMobCustom, the banner is one AdMob BannerView
/// </summary>
public class AdsManager
{
    private static AdsManager sharedObject;
    private BannerView admobBanner;
    private string admobBannerID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

    public static AdsManager SharedObject()
    {
        if (sharedObject == null)
        {
            sharedObject = new AdsManager();
        }
        return sharedObject;
    }

    private AdsManager()
    {
        admobBanner = new BannerView(admobBannerID, AdSize.Banner, AdPosition.Bottom);
        admobBanner.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowAdmobInterstitial()
    {
        AdMobCustom.instance.ShowInterstitial();
    }

    public void HideAdmobInterstitial()
    {
        AdMobCustom.instance.HideInterstitial();
    }

    public void ShowBanner()
    {
        admobBanner.Show();
    }

    public void HideBanner()
    {
        admobBanner.Hide();
    }
}

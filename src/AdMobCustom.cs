/*
 * Loads one AdMob interstitial at start and shows it either at once, if it has already loaded, or
 * when a pending load completes. ShowInterstitial and the OnAdLoaded handler coordinate through
 * shared flags, and HideInterstitial cancels a show request that is still waiting on a load.
 */
using UnityEngine;

using GoogleMobileAds.Api;

/// <summary>
///     This class will demonstrate the AdMob API for a custom App
/// </summary>
public class AdMobCustom : MonoBehaviour
{
    private InterstitialAd admobInterstitial;
    [HideInInspector]
    public bool showAdmobInterstitial = false;
    private bool loadAndShowAdmobInsterstitial = false;
    private bool admobInterstitialLoaded = false;
    private bool admobInterstitialLoading = false;
    private string admobInterstitialID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

    public static AdMobCustom instance;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    ///     Start function of the unity
    /// </summary>
    void Start()
    {
        LoadAdmobIntertitialAd();
    }

    /// <summary>
    ///     To load the AdMob interstitial ad
    /// </summary>
    public void LoadAdmobIntertitialAd()
    {
        // Repeated calls during a pending load return early, so only one load runs at a time.
        if(admobInterstitialLoading)
        {
            return;
        }
        admobInterstitialLoading = true;
        admobInterstitial = new InterstitialAd(admobInterstitialID);
        AdRequest request = new AdRequest.Builder().Build();
        admobInterstitial.LoadAd(request);

        admobInterstitial.OnAdLoaded += (sender, args) =>
        {
            admobInterstitialLoading = false;
            // A show request made during the load is consumed here, so the ad is shown once rather
            // than also being marked ready.
            if (showAdmobInterstitial)
            {
                showAdmobInterstitial = false;
                admobInterstitialLoaded = false;

                admobInterstitial.Show();
            }
            else
            {
                admobInterstitialLoaded = true;
            }
        };
    }

    public void ShowInterstitial()
    {
        if (admobInterstitialLoaded)
        {
            showAdmobInterstitial = false;
            admobInterstitialLoaded = false;
            admobInterstitial.Show();
        }
        else
        {
            // The show is deferred to the OnAdLoaded handler, and this method starts no load
            // itself.
            showAdmobInterstitial = true;
        }
    }

    public void HideInterstitial()
    {
        showAdmobInterstitial = false;
    }

}

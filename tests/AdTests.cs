/*
 * Checks the ad timing end to end through Host and the stub ad plug-ins. Each check counts the
 * lines the stubs write, such as Ad: interstitial shown or Level loaded: 1. Time moves only
 * through Host.Step and Host.Wait, one 1/60 s frame each, so every delay is checked just before
 * and just after its frame.
 */
using AirpushSDK;
using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
    [Fact]
    public void Splash_ShowsTheLoadedInterstitialAt2sAndOpensTheMenuAt3s()
    {
        Host.StartGame();
        // The waits add up in frames: 117 frames (1.95 s) shows no ad, 6 more (2.05 s) show one,
        // 51 more (2.9 s) still leave level 0, and 9 more (3.05 s) have loaded the menu.
        Host.Wait(1.95f);
        Assert.Equal(0, Count("Ad: interstitial shown"));
        Host.Wait(0.1f);
        Assert.Equal(1, Count("Ad: interstitial shown"));
        Host.Wait(0.85f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Wait(0.15f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Shown("main"));
    }

    [Fact]
    public void Interstitial_AskedBeforeItsLoad_IsShownOnceWhenItLoads()
    {
        Host.StartGame();
        // The test expects an interstitial asked for after one frame to stay pending until the
        // next frame, when the stub plug-in finishes its load.
        Host.Step();
        AdsManager.SharedObject().ShowAdmobInterstitial();
        Assert.Equal(0, Count("Ad: interstitial shown"));
        Host.Step();
        Assert.Equal(1, Count("Ad: interstitial shown"));
        AdsManager.SharedObject().ShowAdmobInterstitial();
        Host.Wait(3f);
        Assert.Equal(1, Count("Ad: interstitial shown"));
        // A shown interstitial is not shown again by the 3 s wait; only a new load lets the next
        // ShowAdmobInterstitial show it at once.
        AdMobCustom.instance.LoadAdmobIntertitialAd();
        Host.Step();
        AdsManager.SharedObject().ShowAdmobInterstitial();
        Assert.Equal(2, Count("Ad: interstitial shown"));
    }

    [Fact]
    public void Interstitial_HideCancelsAPendingShow_ALoadedOneShowsAtOnceAndOnce()
    {
        Host.StartGame();
        Host.Step();
        AdsManager.SharedObject().ShowAdmobInterstitial();
        AdsManager.SharedObject().HideAdmobInterstitial();
        Host.Step();
        Assert.Equal(0, Count("Ad: interstitial shown"));
        AdsManager.SharedObject().ShowAdmobInterstitial();
        AdsManager.SharedObject().ShowAdmobInterstitial();
        Assert.Equal(1, Count("Ad: interstitial shown"));
    }

    [Fact]
    public void Banner_IsShown1Point5sAfterTheMenuOpens_AndHiddenByALevelButton()
    {
        Host.OpenMenu();
        // From the opened menu, 1.4 s is 84 frames with no banner, and 1.6 s is 96 frames with
        // one.
        Host.Wait(1.4f);
        Assert.Equal(0, Count("Ad: banner shown"));
        Host.Wait(0.2f);
        Assert.Equal(1, Count("Ad: banner shown"));
        Press("highway");
        Assert.Equal(1, Count("Ad: banner hidden"));
    }

    [Fact]
    public void CachedAdDemo_ReloadsTheLevelInProgressOnAnErrorOrAClosedAd_UntilDisabled()
    {
        Host.OpenMenu();
        GameObject demo = new GameObject("DemoAdShow");
        demo.AddComponent<UIManager>();
        DemoAdShow show = demo.AddComponent<DemoAdShow>();
        AdListenerManager listener = show.m_AdListener = demo.AddComponent<AdListenerManager>();
        show.m_adManager = demo.AddComponent<CallAdManager>();
        Host.Step();
        // The count is 2: the splash's load of the menu, plus the demo's reload of level 1, the
        // index UIManager took, once the stub CallAdManager reports its error.
        Assert.Equal(2, Count("Level loaded: 1"));
        // The load dropped the demo, but its handlers stay until it is disabled.
        listener.AdDestroyed();
        Assert.Equal(3, Count("Level loaded: 1"));
        // Disabling sends OnDisable, and after it neither a closed ad nor an error reloads the
        // level.
        demo.SetActive(false);
        listener.AdDestroyed();
        listener.ErrorOccurred();
        Assert.Equal(3, Count("Level loaded: 1"));
    }
}

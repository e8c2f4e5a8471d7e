/*
 * Drives the menu as a player would, pressing buttons by their method names through Host.Command.
 * Each press runs one frame, and the checks read panel visibility, label text and saved
 * PlayerPrefs. Coins are set before Host.OpenMenu, because GameTest deletes the saved file and
 * each test starts the game again, which rereads it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void TrackScreen_BrowsesWrappingBothWays_ShowsLocksAndTheChoice()
    {
        Host.OpenMenu();
        Press("selectLevel");
        Assert.True(Shown("levels"));
        Assert.False(Shown("main"));
        // The tracks run CITY, SLUMCITY, SNOWCITY, so going back from CITY wraps to SNOWCITY,
        // which is locked and shows priceDesert. Going next from SNOWCITY wraps back to CITY.
        Press("LVLBack");
        Assert.Equal("NAME : SNOWCITY", Label("Locationtxt"));
        Assert.True(Shown("BuyLVL") && Shown("priceDesert") && !Shown("PlayLvl"));
        Press("LVLnext");
        Assert.Equal("NAME : CITY", Label("Locationtxt"));
        Assert.True(Shown("PlayLvl") && !Shown("BuyLVL"));
        Press("LevelDone", "LVLnext");
        Assert.Equal("NAME : SLUMCITY", Label("Locationtxt"));
        Assert.True(Shown("priceHighway") && !Shown("LSelected"));
        Press("LVLBack");
        // LSelected marks only the confirmed track: it is off on SLUMCITY and back on CITY, where
        // LevelDone was pressed.
        Assert.True(Shown("LSelected"));
        Press("cancelLvl");
        Assert.False(Shown("LSelected"));
        Assert.True(Shown("main") && !Shown("levels"));
    }

    [Fact]
    public void BuyTrack_TakesItsPriceAndUnlocksIt()
    {
        PlayerPrefs.SetInt("TotalCoins", 30000);
        Host.OpenMenu();
        // With 30000 coins, SNOWCITY costs 20000 (30000 to 10000), then SLUMCITY costs 10000
        // (10000 to 0).
        Press("selectLevel", "LVLBack", "BuyLevel");
        Assert.Equal(10000, PlayerPrefs.GetInt("TotalCoins"));
        Press("LVLBack", "BuyLevel");
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Press("LVLnext");
        Assert.True(Shown("PlayLvl") && !Shown("priceDesert"));
        Press("LVLBack");
        Assert.True(Shown("PlayLvl") && !Shown("priceHighway"));
    }

    [Fact]
    public void Buying_WithTooFewCoins_ShowsTheNotEnoughPanelAndTakesNothing()
    {
        // 9999 is one coin short of the cheapest track (10000), so every purchase below must fail.
        PlayerPrefs.SetInt("TotalCoins", 9999);
        Host.OpenMenu();
        Press("selectLevel", "LVLnext", "BuyLevel");
        Assert.True(Shown("NotEnoughCoinsLevelPanel"));
        Press("LVLnext");
        Assert.False(Shown("NotEnoughCoinsLevelPanel"));
        Press("BuyLevel");
        Assert.True(Shown("NotEnoughCoinsLevelPanel"));
        foreach (string rider in new[] { "fatModel", "femaleModel" })
        {
            Press("PlayyerSclectionSCR", rider, "BuyModel");
            Assert.True(Shown("NotEnoughCoinsPanel"));
            // No button closes the panel by name here, so the test hides it directly before trying
            // the next rider.
            Find("NotEnoughCoinsPanel").SetActive(false);
        }
        Assert.Equal(9999, PlayerPrefs.GetInt("TotalCoins"));
        // A failed purchase saves no flag: the sum of the four purchase keys stays 0.
        Assert.Equal(0, PlayerPrefs.GetInt("BHighway") + PlayerPrefs.GetInt("BSnow") + PlayerPrefs.GetInt("Fatpurchased") + PlayerPrefs.GetInt("Femalepurchased"));
    }

    [Fact]
    public void BikeScreen_ShowsAndNamesEachBike_MarksTheChosenOne()
    {
        Host.OpenMenu();
        Press("BikeScrActive");
        Assert.True(Shown("bikescr") && Shown("bikeHarley"));
        Assert.Equal("NAME : Harley", Label("BikeTxt"));
        Press("NextBike");
        Assert.True(Shown("bikeRacer") && !Shown("bikeHarley"));
        Assert.Equal("NAME : Racer", Label("BikeTxt"));
        Press("BikeDone");
        Assert.True(Shown("BSelected"));
        // Prev from Racer gives Harley, and the mark goes off because the confirmed bike is Racer.
        Press("Prev");
        Assert.Equal("NAME : Harley", Label("BikeTxt"));
        Assert.False(Shown("BSelected"));
        Press("NextBike", "cancelBike");
        Assert.False(Shown("BSelected"));
        // Cancel clears the confirmed Racer, so Index returns to 0 and BSelected stays hidden.
        Assert.Equal(0, bikeSelect.Index);
        Assert.True(Shown("main"));
    }

    [Fact]
    public void RiderScreen_BrowsesWrappingBothWays_DirectButtons_MarksTheChosenOne()
    {
        Host.OpenMenu();
        Press("PlayyerSclectionSCR");
        Assert.True(Shown("Modelscr") && Shown("Models[0]"));
        Assert.Equal("NAME : Ralph", Label("PlayerTxt"));
        // The riders run Ralph, Jaison, Lara, so going back from Ralph wraps to Lara and going
        // next returns to Ralph.
        Press("ModelPre");
        Assert.Equal("NAME : Lara", Label("PlayerTxt"));
        Press("ModelNext");
        Assert.Equal("NAME : Ralph", Label("PlayerTxt"));
        Press("femaleModel");
        Assert.Equal("NAME : Lara", Label("PlayerTxt"));
        Assert.True(Shown("Models[2]"));
        Press("fatModel");
        Assert.Equal("NAME : Jaison", Label("PlayerTxt"));
        Press("maleModel");
        Assert.Equal("NAME : Ralph", Label("PlayerTxt"));
        Press("PlayerDone", "ModelNext");
        Assert.Equal("NAME : Jaison", Label("PlayerTxt"));
        Assert.False(Shown("PSelected"));
        Press("ModelPre");
        Assert.True(Shown("PSelected"));
        Press("ModelNext", "cancelModel");
        Assert.False(Shown("PSelected"));
        Assert.Equal(0, bikeSelect.Instance.ModelIndex);
        Assert.True(Shown("main"));
    }

    [Fact]
    public void BuyRider_TakesItsPriceSavesThePurchaseAndShowsPlay()
    {
        PlayerPrefs.SetInt("TotalCoins", 150000);
        Host.OpenMenu();
        Press("PlayyerSclectionSCR", "fatModel", "BuyModel");
        // With 150000 coins, Jaison costs 50000 (150000 to 100000) and Lara costs 100000 (100000
        // to 0).
        Assert.Equal(100000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Fatpurchased"));
        Assert.True(Shown("playonModel") && !Shown("buymodelbtn"));
        Press("femaleModel", "BuyModel");
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Femalepurchased"));
    }

    [Theory]
    [InlineData(0, "cityGameplay")]
    [InlineData(1, "Desert")]
    public void Race_ShowsTheLoadingScreenThenLoadsTheChosenTrack2sLater(int backs, string scene)
    {
        Host.OpenMenu();
        Press("selectLevel");
        // No backs keeps CITY, which loads cityGameplay; one back gives SNOWCITY, whose scene is
        // Desert.
        Press(Enumerable.Repeat("LVLBack", backs).ToArray());
        Press("LevelDone", "Race");
        Assert.True(Shown("loadingscr"));
        // 1.9 s is 114 frames with no load yet, and 0.2 s more reaches 126 frames (2.1 s), after
        // the 2 s delay.
        Host.Wait(1.9f);
        Assert.Null(Application.loadedLevelName);
        Host.Wait(0.2f);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void Race_TakesOnlyConfirmedChoices_ElseFallsBackTo0()
    {
        Host.OpenMenu();
        bikeSelect menu = bikeSelect.Instance;
        // Bike, rider and track are each changed without BikeDone, PlayerDone or LevelDone, so
        // after wait 2 (120 frames) the race uses index 0 for all three.
        Press("BikeScrActive", "NextBike", "PlayyerSclectionSCR", "ModelNext", "selectLevel", "LVLnext", "Race", "wait 2");
        Assert.Equal("cityGameplay", Application.loadedLevelName);
        Assert.Equal(0, bikeSelect.Index);
        Assert.Equal(0, menu.ModelIndex);
    }

    [Theory]
    [InlineData("LoadCityLevel", "cityGameplay")]
    [InlineData("highway", "highWayGameplay")]
    [InlineData("Desert", "Desert")]
    public void LevelButtons_HideTheBannerAndLoadTheirScene(string button, string scene)
    {
        Host.OpenMenu();
        Press(button);
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Equal(1, Count("Ad: banner hidden"));
        // A load by name drops every object not kept on load, so the menu's main panel is gone.
        Assert.DoesNotContain(Engine.Objects, o => o.name == "main");
    }

    [Fact]
    public void Settings_LabelsAndSoundManagerFollowTheToggles_ButtonsClick()
    {
        Host.OpenMenu();
        Press("setting");
        Assert.True(Shown("Settingscr"));
        Assert.Equal(1, Count("Sound played: ButtonSound"));
        Assert.Equal("MUSIC  : ON", Label("musictxt"));
        Assert.Equal("SOUND  : ON", Label("soundtxt"));
        Press("MusicSetting");
        Assert.Equal("MUSIC  : OFF", Label("musictxt"));
        Assert.True(SoundManager.SM.BGMusic.mute);
        Press("SoundSetting");
        Assert.Equal("SOUND  : OFF", Label("soundtxt"));
        Assert.True(SoundManager.SM.ButtonSound.mute);
        Press("settingbck");
        // The three clicks are setting, MusicSetting and SoundSetting; settingbck plays after the
        // mute and writes nothing.
        Assert.Equal(3, Count("Sound played: ButtonSound"));
        Assert.True(Shown("main") && !Shown("Settingscr"));
        Press("SoundSetting");
        Assert.Equal("SOUND  : ON", Label("soundtxt"));
        Assert.False(SoundManager.SM.ButtonSound.mute);
    }

    [Fact]
    public void Sound_SavedOffFlagsMuteFromTheStart()
    {
        PlayerPrefs.SetInt("BG", 0);
        PlayerPrefs.SetInt("Sounds", 0);
        Host.OpenMenu();
        Press("setting");
        Assert.Equal("MUSIC  : OFF", Label("musictxt"));
        Assert.Equal("SOUND  : OFF", Label("soundtxt"));
        // SoundsChk mutes both sources before BGMusic.Play in Start, so not even the music writes
        // a line.
        Assert.Equal(0, Count("Sound played"));
    }

    [Fact]
    public void BackKey_OpensAndClosesTheExitPromptOnMain_ElseReturnsToMain()
    {
        Host.OpenMenu();
        // Escape on the main panel opens the exit prompt and closes it again. On any other panel
        // it goes back to main instead.
        Press("Escape");
        Assert.True(Shown("exit"));
        Press("Escape");
        Assert.False(Shown("exit"));
        Press("selectLevel", "Escape");
        Assert.True(Shown("main") && !Shown("levels"));
        Press("Escape", "DeclineExit");
        Assert.False(Shown("exit"));
        Press("Escape", "Yes");
        Assert.True(Engine.QuitAsked);
    }

    [Fact]
    public void CoinLabels_ShowTheSavedCoins_AlsoAfterAPurchase()
    {
        PlayerPrefs.SetInt("TotalCoins", 120000);
        Host.OpenMenu();
        Assert.Equal("$ 120000", Label("levelCoins"));
        Press("PlayyerSclectionSCR", "femaleModel", "BuyModel");
        // 120000 minus Lara's 100000 leaves 20000, and both the rider and the bike labels show it.
        Assert.Equal("$ 20000", Label("playerCoins"));
        Assert.Equal("$ 20000", Label("bikeCoins"));
    }

    [Fact]
    public void ShareAndDeveloperPage_ReachTheStandIns()
    {
        Host.OpenMenu();
        Press("share", "OpenDeveloperPage");
        Assert.Equal(1, Count("Share: Crazy Traffic Bike Racer : https://store.example/apps/details?id=com.example.bikeracer"));
        Assert.Equal(1, Count("URL opened: https://store.example/apps/dev?id=0000000000000000000"));
    }
}

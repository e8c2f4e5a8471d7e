/*
 * Drives a menu scene built from panels that are switched on and off: a main panel, bike, model,
 * level and settings screens, an exit prompt and a loading screen. Browsing moves lvlIndex,
 * ModelIndex and the static Index through fixed ranges. The Done methods copy the current index
 * into a confirmed choice, and the cancel methods reset that choice to the value 5. Coins, level
 * and model unlocks, and the sound and music toggles live in PlayerPrefs and are read back
 * whenever a screen is refreshed. Race waits two seconds, then Race2 turns the confirmed choices
 * into a scene load, using index 0 for anything not confirmed.
 */
using UnityEngine;
using UnityEngine.UI;
public class bikeSelect : MonoBehaviour {

    public GameObject loadingscr;

    public Sprite BackgroundSprite;
    public Sprite ScreenBG;

    /// <summary>
    /// Set by LevelDone, PlayerDone and BikeDone, and read by Race2 to choose between the stored
    /// choice and index 0.
    /// </summary>
    public bool BikeSelected, LevelSelected, PlayerSelected;

    public GameObject LSelected,BSelected, PSelected;

    /// <summary>
    /// 5 marks "nothing chosen". No browsing index ever reaches 5, since levels and models wrap
    /// within 0–2 and bikes within 0–1, so the comparisons that show the selected markers stay
    /// false until a choice is confirmed.
    /// </summary>
    public int LevelChoice = 5,PlayerChoice = 5,BikeChoice = 5;

    public GameObject[] levelsSelect;
    /// <summary>
    /// Level being browsed, kept in 0–2 by LVLnext and LVLBack. Level 0 is always playable, while 1
    /// and 2 are gated by the PlayerPrefs keys "BHighway" and "BSnow".
    /// </summary>
    public int lvlIndex;
    public GameObject img;
    public GameObject MainBGScreen;
    public GameObject[] bikesinfo;
    public Text musictxt,soundtxt,Locationtxt,PlayerTxt,BikeTxt;
    public static bool fromMenu = false;

    public GameObject Showcase,main,bikescr,Modelscr,levels, Settingscr,exit,priceimg, modelPriceTag,NotEnoughCoinsPanel,NEC_Bike;
    public GameObject[] Bikes;
    public GameObject[] Models;

    public GameObject PlayLvl, BuyLVL,priceHighway,priceDesert,NotEnoughCoinsLevelPanel;

    public GameObject bikeRacer,bikeHarley,ModelMale,ModelFemale,FatModelObject;

    public Text headingText, BIKESpeedDisplayText, BIKEPriceDisplayText,ModelName,bikeCoins,playerCoins,levelCoins,modelPrice;

    /// <summary>
    /// Bike being browsed, toggled between 0 and 1. It is static, so every instance shares it and
    /// it keeps its value after Race2 loads the next scene; Start resets it to 0.
    /// </summary>
    public static int Index;
    /// <summary>
    /// Model being browsed, 0–2, used to index Models. It must stay within the first three entries,
    /// because every loop over Models stops at 3.
    /// </summary>
    public int ModelIndex;
    

    public GameObject playButton, buyButton,buymodelbtn,playonModel;

    public GameObject BtnSound, BtnMusic;

    /// <summary>
    /// Assigned in Start, so it refers to the most recently started instance.
    /// </summary>
    public static bikeSelect Instance; 

    void Start()
    {
        AdsManager.SharedObject().HideAdmobInterstitial();
        loadingscr.SetActive(false);
        MainBGScreen.GetComponent<SpriteRenderer>().sprite = BackgroundSprite;
        // Invoke finds ShowBannerAd by name, so the banner is requested 1.5 seconds after start
        // and renaming that method would silently stop it.
        Invoke("ShowBannerAd", 1.5f);
        Index = 0;
        ModelIndex = 0;
        Instance = this;
        // Fills the music and sound labels from PlayerPrefs before any panel is shown.
        ChangeSprite();
        modeldisable();
        Models[ModelIndex].SetActive(false);
        // Only the main panel stays visible; every other screen starts hidden.
        main.SetActive(true);
        levels.SetActive(false);
        Modelscr.SetActive(false);
        bikescr.SetActive(false);
        Settingscr.SetActive(false);
    }


    void Update()
    {
        // Rebuilt every frame, so a spend in BuyModel or BuyLevel shows at once on all three coin
        // labels. A missing "TotalCoins" key reads as 0.
        levelCoins.text = playerCoins.text = bikeCoins.text = ("$ " + PlayerPrefs.GetInt("TotalCoins", 0).ToString());

        // On the main panel, Escape closes an open settings screen or exit prompt by returning to
        // Main, and otherwise opens the exit prompt. From any other screen it goes straight back
        // to Main.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (main.activeInHierarchy)
            {
                if (Settingscr.activeInHierarchy)
                {
                    Main();
                    SoundManager.SM.buttonClick();
                }
                else if (exit.activeInHierarchy)
                {
                    Main();
                    SoundManager.SM.buttonClick();
                }
                else
                {
                    exit.SetActive(true);
                    SoundManager.SM.buttonClick();

                }
            }
            else
                Main();
        }
    }
 

    /// <summary>
    /// Confirms the browsed level. For levels 1 and 2 it also writes that level's unlock key as 1
    /// and switches the buttons to play, so a confirmed gated level counts as unlocked.
    /// </summary>
    public void LevelDone()
    {
        LevelChoice = lvlIndex;
        LevelSelected = true;
        LSelected.SetActive(true);

        if (LevelChoice == 1)
        {
            PlayerPrefs.SetInt("BHighway", 1);
            PlayLvl.SetActive(true);
            BuyLVL.SetActive(false);
            priceHighway.SetActive(false);
        }
        if (LevelChoice == 2)
        {
            PlayerPrefs.SetInt("BSnow", 1);
            PlayLvl.SetActive(true);
            BuyLVL.SetActive(false);
            priceDesert.SetActive(false);
        }
    }

    /// <summary>
    /// Confirms the browsed model; PSelected marks it until browsing moves to another model.
    /// </summary>
    public void PlayerDone()
    {
        PlayerSelected = true;
        PlayerChoice = ModelIndex;
        PSelected.SetActive(true);
    }

    public void BikeDone()
    {
        BikeSelected = true;
        BikeChoice = Index;
        BSelected.SetActive(true);
    }

    /// <summary>
    /// For level 1 or 2, writes that level's unlock key back to 0 and shows the buy button. It then
    /// sets the choice to 5 and browsing to level 0, and returns to Main.
    /// </summary>
    public void cancelLvl()
    {
        if (LevelChoice == 1)
        {
            PlayerPrefs.SetInt("BHighway", 0);
            PlayLvl.SetActive(false);
            BuyLVL.SetActive(true);
        }
        if (LevelChoice == 2)
        {
            PlayerPrefs.SetInt("BSnow", 0);
            PlayLvl.SetActive(false);
            BuyLVL.SetActive(true);
        }
        LSelected.SetActive(false);
        lvlIndex = 0;
        LevelChoice = 5;
        LSelected.SetActive(false);
        Main();
    }

    /// <summary>
    /// Sets the bike choice to 5 and browsing to bike 0 before going back to Main.
    /// </summary>
    public void cancelBike()
    {
        BSelected.SetActive(false);
        BikeChoice = 5;
        Index = 0;
        Main();
    }

    public void cancelModel()
    {
        PSelected.SetActive(false);
        PlayerChoice = 5;
        ModelIndex = 0;
        Main();
    }
    /// <summary>
    /// Steps forward through the three levels with wrap-around; for example, 2 becomes 3 and wraps
    /// to 0. It shows only that level's entry and name, then CheckLevelStatus sets the buy or play
    /// state. levelsSelect needs at least three entries.
    /// </summary>
    public void LVLnext()
    {
        LSelected.SetActive(false);
      
        for (int i = 0; i < levelsSelect.Length; i++)
        {
            levelsSelect[i].SetActive(false);
        }
     
        lvlIndex++;
        if (lvlIndex > 2)
        {
            lvlIndex = 0;
        }
        levelsSelect[lvlIndex].SetActive(true);
        if (lvlIndex == 0)
        {
            Locationtxt.text = "NAME : CITY";
        }
        else if (lvlIndex == 1)
        {
            Locationtxt.text = "NAME : SLUMCITY";
        }
        else if (lvlIndex == 2)
        {
            Locationtxt.text = "NAME : SNOWCITY";
        }
        CheckLevelStatus();
    }

    /// <summary>
    /// Mirror of LVLnext going backwards: 0 becomes -1 and wraps to 2.
    /// </summary>
    public void LVLBack()
    {
        LSelected.SetActive(false);

        for (int i = 0; i < levelsSelect.Length; i++)
        {
            levelsSelect[i].SetActive(false);
        }    
        lvlIndex--;
        if (lvlIndex < 0)
        {
            lvlIndex = 2;
        }
        levelsSelect[lvlIndex].SetActive(true);
        if (lvlIndex == 0)
        {
            Locationtxt.text = "NAME : CITY";
        }
        else if (lvlIndex == 1)
        {
            Locationtxt.text = "NAME : SLUMCITY";
        }
        else if (lvlIndex == 2)
        {
            Locationtxt.text = "NAME : SNOWCITY";
        }
        CheckLevelStatus();
    }
    /// <summary>
    /// With two bikes, stepping forward is a toggle (0 becomes 1, 1 becomes 0), so NextBike and
    /// Prev end in the same state.
    /// </summary>
    public void NextBike()
    {

        if (Index == 0)
        {
            Index = 1;
        }
        else if (Index == 1)
        {
            Index = 0;
        }
        BSelected.SetActive(false);
        NEC_Bike.SetActive(false);
        SoundManager.SM.buttonClick();

        // Index 0 shows bikeHarley and index 1 shows bikeRacer, with the name label set to match.
        if (Index == 0)
        {
            bikeRacer.SetActive(false);
            bikeHarley.SetActive(true);
            BikeTxt.text = "NAME : Harley";
        }
        else if (Index == 1)
        {
            BikeTxt.text = "NAME : Racer";
            bikeRacer.SetActive(true);
            bikeHarley.SetActive(false);
        }
        // The selected marker reappears only when the bike now shown is the confirmed one; a
        // BikeChoice of 5 never matches.
        if (BikeChoice == Index)
            BSelected.SetActive(true);
    }

    public void Prev()
    {

        if (Index == 0)
        {
            Index = 1;
        }
        else if (Index == 1)
        {
            Index = 0;
        }
        BSelected.SetActive(false);
        NEC_Bike.SetActive(false);
        SoundManager.SM.buttonClick();

        if (Index == 0)
        {
            bikeRacer.SetActive(false);
            bikeHarley.SetActive(true);
            BikeTxt.text = "NAME : Harley";
        }
        else if (Index == 1)
        {
            BikeTxt.text = "NAME : Racer";
            bikeRacer.SetActive(true);
            bikeHarley.SetActive(false);
        }
        if (BikeChoice == Index)
            BSelected.SetActive(true);
    }

    /// <summary>
    /// Sets the play, buy and price objects for the browsed level from PlayerPrefs. Level 1 reads
    /// "BHighway" with priceHighway, and level 2 reads "BSnow" with priceDesert; each hides the
    /// other level's price, and an unset key reads 0, meaning locked. Level 0 is always playable.
    /// It also hides the not-enough-coins panel, so that message clears when the level changes.
    /// </summary>
    public void CheckLevelStatus()
    {
        NotEnoughCoinsLevelPanel.SetActive(false);
        if (lvlIndex == 1)
        {
            priceDesert.SetActive(false);
            if (PlayerPrefs.GetInt("BHighway", 0) == 0)
            {
                PlayLvl.SetActive(false);
                BuyLVL.SetActive(true);
                priceHighway.SetActive(true);
            }
            else
            {
                PlayLvl.SetActive(true);
                BuyLVL.SetActive(false);
                priceHighway.SetActive(false);
            }
        }
        else if(lvlIndex == 2)
        {  
            priceHighway.SetActive(false);
            if (PlayerPrefs.GetInt("BSnow", 0) == 0)
            {
                PlayLvl.SetActive(false);
                BuyLVL.SetActive(true);
                priceDesert.SetActive(true);
            }
            else
            {
                PlayLvl.SetActive(true);
                BuyLVL.SetActive(false);
                priceDesert.SetActive(false);
            }
        }
        else if(lvlIndex ==  0)
        {
            PlayLvl.SetActive(true);
            BuyLVL.SetActive(false);
            priceDesert.SetActive(false);
            priceHighway.SetActive(false);
        }
        // Shows the selected marker only when the browsed level is the confirmed one.
        if(LevelChoice == lvlIndex)
        {
            LSelected.SetActive(true);
        }
        else
        {
            LSelected.SetActive(false);
        }

    }

    /// <summary>
    /// Opens the model screen on the model at ModelIndex. It updates the name label, swaps in the
    /// screen background, hides the other panels, and marks the model if it is the confirmed one.
    /// </summary>
    public void PlayyerSclectionSCR()
    {
        ModelInfo();
        for (int i = 0; i < 3; i++)
        {
            Models[i].SetActive(false);
        }
        Models[ModelIndex].SetActive(true);
        MainBGScreen.GetComponent<SpriteRenderer>().sprite = ScreenBG;
        Showcase.SetActive(false);
        SoundManager.SM.buttonClick();
        main.SetActive(false);
        Showcase.SetActive(false);
        Settingscr.SetActive(false);
        bikescr.SetActive(false);
        Modelscr.SetActive(true);
        Models[ModelIndex].SetActive(true);
        levels.SetActive(false);
        if (PlayerChoice == ModelIndex)
            PSelected.SetActive(true);
    }
    /// <summary>
    /// Shows the img overlay and hides the banner before loading the city scene by name, bypassing
    /// the confirmed choices that Race2 uses.
    /// </summary>
    public void LoadCityLevel()
    {
        img.SetActive(true);
        AdsManager.SharedObject().HideBanner();
        SoundManager.SM.buttonClick();
        img.SetActive(true);
        Application.LoadLevel("cityGameplay");
    }

    public void highway()
    {
        img.SetActive(true);
        AdsManager.SharedObject().HideBanner();
        SoundManager.SM.buttonClick();
        Application.LoadLevel("highWayGameplay");
    }

    /// <summary>
    /// Loads the "Desert" scene directly; the overlay, banner and click sound follow the load call.
    /// </summary>
    public void Desert()
    {
        Application.LoadLevel("Desert");
        img.SetActive(true);
        AdsManager.SharedObject().HideBanner();
        SoundManager.SM.buttonClick();
    }

    /// <summary>
    /// Buys the browsed model if the coin total covers its price. Model 1 costs 50000 and sets
    /// "Fatpurchased"; model 2 costs 100000 and sets "Femalepurchased". For example, 60000 coins
    /// buying model 1 leaves 10000. If coins fall short, only the not-enough-coins panel opens, and
    /// model 0 has no price, so nothing changes.
    /// </summary>
    public void BuyModel()
    {
        int i = PlayerPrefs.GetInt("TotalCoins", 0);
        SoundManager.SM.buttonClick();
        if (ModelIndex == 1)
        {
            if (i >= 50000)
            {
                PlayerPrefs.SetInt("TotalCoins", (i - 50000));
                PlayerPrefs.SetInt("Fatpurchased", 1);
                playonModel.SetActive(true);
                buymodelbtn.SetActive(false);
                modelPriceTag.SetActive(false);

            }
            else
                NotEnoughCoinsPanel.SetActive(true);
        }
        else if (ModelIndex == 2)
        {
            if (i >= 100000)
            {
                PlayerPrefs.SetInt("TotalCoins", (i - 100000));
                PlayerPrefs.SetInt("Femalepurchased", 1);
                playonModel.SetActive(true);
                buymodelbtn.SetActive(false);
                modelPriceTag.SetActive(false);
            }
            else
                NotEnoughCoinsPanel.SetActive(true);

        }
    }

    /// <summary>
    /// Hides the first three Models entries, so no model stays visible behind the level, bike,
    /// settings or main screens.
    /// </summary>
    public void modeldisable()
    {
        for (int i = 0; i < 3; i++)
        {
            Models[i].SetActive(false);
        }
    }

    /// <summary>
    /// Shows the loading screen at once and runs Race2 two seconds later through Invoke, which
    /// finds the method by name.
    /// </summary>
    public void Race()
    {
        loadingscr.SetActive(true);
        Invoke("Race2", 2f);
    }

    /// <summary>
    /// Turns confirmed choices into the values used for the race, with each unconfirmed one set to
    /// 0. The level then picks the scene: 0 city, 1 highway, 2 "Desert". Because Index is static,
    /// its value remains readable after the load.
    /// </summary>
    public void Race2()
    {
        if (PlayerSelected == true)
        {
            ModelIndex = PlayerChoice;
        }
        else
        {
            ModelIndex = 0;
        }

        if (BikeSelected == true)
        {
            Index = BikeChoice;
        }
        else
            Index = 0;

        if (LevelSelected == true)
        {
            lvlIndex = LevelChoice;
        }
        else
        {
            lvlIndex = 0;
        }

        if (lvlIndex == 0)
        {
            Application.LoadLevel("cityGameplay");
        }
        else if (lvlIndex == 1)
        {
            Application.LoadLevel("highWayGameplay");
        }
        else if (lvlIndex == 2)
        {
            Application.LoadLevel("Desert");
        }
    }
    /// <summary>
    /// Opens the level screen on the level at lvlIndex after refreshing its buy or play state, and
    /// hides the models and the other panels.
    /// </summary>
    public void selectLevel()
    {
        LSelected.SetActive(false);
        CheckLevelStatus();
        MainBGScreen.GetComponent<SpriteRenderer>().sprite = ScreenBG;
        levelsSelect[lvlIndex].SetActive(true);
        img.SetActive(false);
        modeldisable();
        SoundManager.SM.buttonClick();
        main.SetActive(false);
        levels.SetActive(true);
        Modelscr.SetActive(false);
        bikescr.SetActive(false);
        Settingscr.SetActive(false);
        Showcase.SetActive(false);
    }

    /// <summary>
    /// Opens the bike screen on the bike at Index, keeping the name label and selected marker in
    /// step with it.
    /// </summary>
    public void BikeScrActive()
    {
        BSelected.SetActive(false);

        if (Index == 0)
        {
            bikeRacer.SetActive(false);
            bikeHarley.SetActive(true);
            BikeTxt.text = "NAME : Harley";
        }
        else if (Index == 1)
        {
            BikeTxt.text = "NAME : Racer";
            bikeRacer.SetActive(true);
            bikeHarley.SetActive(false);
        }
        MainBGScreen.GetComponent<SpriteRenderer>().sprite = ScreenBG;
        SoundManager.SM.buttonClick();
        bikescr.SetActive(true);
        main.SetActive(false);
        levels.SetActive(false);
        Modelscr.SetActive(false);
        Settingscr.SetActive(false);
        if (BikeChoice == Index)
            BSelected.SetActive(true);
        modeldisable();
    }

    public void settingbck()
    {
        SoundManager.SM.buttonClick();
        Settingscr.SetActive(false);
        main.SetActive(true);
    }

    /// <summary>
    /// Opens the settings screen with the screen background, hiding the other panels and the
    /// models.
    /// </summary>
    public void setting()
    {
        MainBGScreen.GetComponent<SpriteRenderer>().sprite = ScreenBG;
        SoundManager.SM.buttonClick();
        Modelscr.SetActive(false);
        Settingscr.SetActive(true);
        bikescr.SetActive(false);
        main.SetActive(false);
        levels.SetActive(false);
        Showcase.SetActive(false);
        modeldisable();
    }

    /// <summary>
    /// Flips "Sounds" between on and off. An unset key counts as 1, so the first press turns sound
    /// off, and any nonzero value is treated as on. The labels are refreshed before SoundsChk runs.
    /// </summary>
    public void SoundSetting()
    {
        SoundManager.SM.buttonClick();
        if (PlayerPrefs.GetInt("Sounds", 1) == 0)
        {
            PlayerPrefs.SetInt("Sounds", 1);

        }
        else
        {
            PlayerPrefs.SetInt("Sounds", 0);

        }
        ChangeSprite();
        SoundManager.SM.SoundsChk();
    }

    /// <summary>
    /// Same toggle for the "BG" key, which ChangeSprite shows as the music setting.
    /// </summary>
    public void MusicSetting()
    {
        SoundManager.SM.buttonClick();
        if (PlayerPrefs.GetInt("BG", 1) == 0)
        {
            PlayerPrefs.SetInt("BG", 1);

        }
        else
        {
            PlayerPrefs.SetInt("BG", 0);

        }
        ChangeSprite();
        SoundManager.SM.SoundsChk();
    }

    /// <summary>
    /// Jumps straight to model 0; femaleModel and fatModel do the same for 2 and 1, and each
    /// refreshes the name through ModelInfo.
    /// </summary>
    public void maleModel()
    {
        for (int i = 0; i < 3; i++)
        {
            Models[i].SetActive(false);
        }
        SoundManager.SM.buttonClick();
        ModelIndex = 0;
        Models[ModelIndex].SetActive(true);
        ModelInfo();
    }

    public void femaleModel()
    {
        for (int i = 0; i < 3; i++)
        {
            Models[i].SetActive(false);
        }
        SoundManager.SM.buttonClick();
        ModelIndex = 2;
        Models[ModelIndex].SetActive(true);
        ModelInfo();
    }

    public void fatModel()
    {
        for (int i = 0; i < 3; i++)
        {
            Models[i].SetActive(false);
        }
        SoundManager.SM.buttonClick();
        ModelIndex = 1;
        Models[ModelIndex].SetActive(true);
        ModelInfo();
    }

    /// <summary>
    /// Closes the exit prompt without quitting; Yes is the path that quits.
    /// </summary>
    public void DeclineExit()
    {
        SoundManager.SM.buttonClick();
        exit.SetActive(false);
    }
    public void Yes()
    {
        SoundManager.SM.buttonClick();
        Application.Quit();
    }

    public void ShowBannerAd()
    {
        AdsManager.SharedObject().ShowBanner();
    }

    /// <summary>
    /// Buys the browsed level. Level 1 costs 10000 and sets "BHighway"; level 2 costs 20000 and
    /// sets "BSnow". For example, 25000 coins buying level 2 leaves 5000. The CheckLevelStatus call
    /// first hides any earlier not-enough-coins message, so it reappears only when this attempt
    /// falls short. Level 0 changes nothing.
    /// </summary>
    public void BuyLevel()
    {
        CheckLevelStatus();
        int i = PlayerPrefs.GetInt("TotalCoins");
        if (lvlIndex == 1)
        {
            if (i >= 10000)
            {
                PlayerPrefs.SetInt("TotalCoins", (i - 10000));
                PlayerPrefs.SetInt("BHighway", 1);
                priceHighway.SetActive(false);
            }
            else
                NotEnoughCoinsLevelPanel.SetActive(true);
        }
        if (lvlIndex == 2)
        {
            if (i >= 20000)
            {
                PlayerPrefs.SetInt("TotalCoins", (i - 20000));
                PlayerPrefs.SetInt("BSnow", 1);
                priceDesert.SetActive(false);
            }
            else
                NotEnoughCoinsLevelPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Steps to the next model with wrap-around (2 becomes 0), showing only that model and updating
    /// its name and selected marker.
    /// </summary>
    public void ModelNext()
    {
        PSelected.SetActive(false);
        NEC_Bike.SetActive(false);
        SoundManager.SM.buttonClick();
        ModelIndex++;
        if (ModelIndex > 2)
        {
            ModelIndex = 0;
        }

        for (int i = 0; i < 3; i++)
        {
            Models[i].SetActive(false);
        }

        Models[ModelIndex].SetActive(true);
        ModelInfo();

        if (PlayerChoice == ModelIndex)
            PSelected.SetActive(true);
    }

    /// <summary>
    /// Steps back with wrap-around, so 0 becomes 2.
    /// </summary>
    public void ModelPre()
    {
        PSelected.SetActive(false);
        NEC_Bike.SetActive(false);
        SoundManager.SM.buttonClick();
        ModelIndex--;
        if (ModelIndex < 0)
        {
            ModelIndex = 2;
        }

        for (int i = 0; i < 3; i++)
        {
            Models[i].SetActive(false);
        }

        Models[ModelIndex].SetActive(true);
        ModelInfo();

        if (PlayerChoice == ModelIndex)
            PSelected.SetActive(true);
    }
    /// <summary>
    /// Sets the name label from ModelIndex; values outside 0–2 leave it unchanged.
    /// </summary>
    public void ModelInfo()
    {
        if (ModelIndex == 2)
        {
            PlayerTxt.text = "NAME : Lara";
        }
        else if (ModelIndex == 1)
        {
            PlayerTxt.text = "NAME : Jaison";

        }
        else if (ModelIndex == 0)
        {
            PlayerTxt.text = "NAME : Ralph";

        }
    }

    /// <summary>
    /// Writes the music and sound labels from "BG" and "Sounds". Only 0 reads as OFF, and an unset
    /// key reads as ON.
    /// </summary>
    public void ChangeSprite()
    {
        if (PlayerPrefs.GetInt("BG", 1) == 0)
        {
            musictxt.text = "MUSIC  : OFF";


        }
        else
        {
            musictxt.text = "MUSIC  : ON";

        }


        if (PlayerPrefs.GetInt("Sounds", 1) == 0)
        {
            soundtxt.text = "SOUND  : OFF";

        }
        else
        {
            soundtxt.text = "SOUND  : ON";

        }
    }

    /// <summary>
    /// Shares the store page link through SocialNetworks.ShareURL.
    /// </summary>
    public void share()
    {
        SocialNetworks.ShareURL("Crazy Traffic Bike Racer :", "https://store.example/apps/details?id=com.example.bikeracer");
    }
    public void OpenDeveloperPage()
    {
        SoundManager.SM.buttonClick();
        Application.OpenURL("https://store.example/apps/dev?id=0000000000000000000");
    }

    /// <summary>
    /// Returns to the main panel: restores BackgroundSprite, hides every other screen and the exit
    /// prompt, and hides the models. Escape and the cancel methods land here.
    /// </summary>
    public void Main()
    {
        MainBGScreen.GetComponent<SpriteRenderer>().sprite = BackgroundSprite;
        main.SetActive(true);
        Settingscr.SetActive(false);
        bikescr.SetActive(false);
        Modelscr.SetActive(false);
        levels.SetActive(false);
        Showcase.SetActive(false);
        exit.SetActive(false);
        modeldisable();
    }
}

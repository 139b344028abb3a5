using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu's jobs and the rules they rest on, played through the player.</summary>
public class MenuTests
{
    // A first run shows the landing page for 2.5 s, opens the name panel, writes the
    // factory PlayerPrefs and a save, and locks Free and the seasons while the tutorial is pending.
    [Fact]
    public void FirstRunOpensLandingAndNamePanelsAndWritesFactoryPrefs()
    {
        RCCCarControllerV2.steeringWheelControl = false;
        MainMenuUIManager menu = Play.Menu();
        Assert.True(menu.LandingPage.activeSelf);
        Assert.True(menu.Namepanel.activeSelf);
        Assert.True(PlayerPrefs.HasKey("Save"));
        Assert.Equal(100f, PlayerPrefs.GetFloat("GameCash"));
        Assert.Equal("Yes", PlayerPrefs.GetString("Tutorial"));
        Assert.Equal("Steer", PlayerPrefs.GetString("Control"));
        Assert.True(RCCCarControllerV2.steeringWheelControl);
        Assert.Equal(0.06666667f, menu.RouteComplitionBar.fillAmount);
        Assert.False(menu.muteImage.activeSelf);
        Assert.Equal("", menu.IAP1000.text);
        Assert.False(menu.Free.interactable);
        Assert.All(menu.Season, s => Assert.False(s.interactable));
        Play.Do("wait 2.4");
        Assert.True(menu.LandingPage.activeSelf);
        Play.Do("wait 0.2");
        Assert.False(menu.LandingPage.activeSelf);
    }

    // A second run finds the first run's save and its settings.
    [Fact]
    public void SecondRunFindsTheFirstRunsSaveAndSettings()
    {
        Play.Menu();
        Play.Do("type Ana", "click nameChange", "click Mute", "click arrowControl", "slide 0.5");
        PlayerPrefs.SetString("Tutorial", "No");
        PlayerPrefs.SetFloat("GameCash", 777f);
        PlayerPrefs.SetFloat("Route", 0.4f);
        RCCCarControllerV2.useAccelerometerForSteer = RCCCarControllerV2.steeringWheelControl = true;

        MainMenuUIManager menu = Play.Menu(clearPrefs: false);
        Assert.False(menu.Namepanel.activeSelf);
        Assert.Equal("Ana", menu.playerNameTxt.text);
        Assert.Equal(777f, PlayerPrefs.GetFloat("GameCash"));
        Assert.True(menu.muteImage.activeSelf);
        Assert.False(RCCCarControllerV2.useAccelerometerForSteer || RCCCarControllerV2.steeringWheelControl);
        Assert.Equal(0.5f, menu.GraphicSetting.value);
        Assert.Equal(0.4f, menu.RouteComplitionBar.fillAmount);
        Assert.True(menu.Free.interactable);
    }

    // The menu's Save then Load gives back the state's values.
    [Fact]
    public void SaveThenLoadGivesBackTheState()
    {
        MainMenuUIManager menu = Play.Menu();
        menu.state.gameXP = 1500f;
        menu.state.gameCash = 250f;
        menu.state.BusHealth = 0.75f;
        Play.Do("click Save");
        menu.state = new SaveState();
        Play.Do("click Load");
        Assert.Equal(1500f, menu.state.gameXP);
        Assert.Equal(250f, menu.state.gameCash);
        Assert.Equal(0.75f, menu.state.BusHealth);
    }

    // A name of 8 letters is kept and closes the panel; the name button opens it again.
    [Fact]
    public void NameOfEightLettersIsKeptAndClosesThePanel()
    {
        MainMenuUIManager menu = Play.Menu();
        Play.Do("type Busdrive", "click nameChange");
        Assert.False(menu.Namepanel.activeSelf);
        Assert.Equal("Busdrive", menu.playerNameTxt.text);
        Play.Do("click NameButton");
        Assert.True(menu.Namepanel.activeSelf);
    }

    [Fact]
    public void NameLongerThanEightLettersKeepsThePanelOpen()
    {
        MainMenuUIManager menu = Play.Menu();
        Play.Do("type Busdriver", "click nameChange");
        Assert.True(menu.Namepanel.activeSelf);
    }

    // Each language relabels every text, and the last chosen is remembered by the next run.
    [Fact]
    public void EachLanguageRelabelsEveryTextAndIsRemembered()
    {
        MainMenuUIManager menu = Play.Menu();
        Text[] texts = typeof(MainMenuUIManager).GetFields().Where(f => f.Name.StartsWith("L_") && f.FieldType == typeof(Text))
            .Select(f => (Text)f.GetValue(menu)).Concat(menu.L_Tier).ToArray();
        HashSet<string> careers = new HashSet<string>();
        for (int i = 1; i <= 10; i++)
        {
            foreach (Text text in texts)
            {
                text.text = "";
            }
            Play.Do("click Language" + i);
            Assert.Equal(i, PlayerPrefs.GetInt("Lang"));
            Assert.All(texts, t => Assert.NotEqual("", t.text));
            careers.Add(menu.L_Career.text);
        }
        Assert.Equal(10, careers.Count);
        menu = Play.Menu(clearPrefs: false);
        Assert.Equal("kariéra", menu.L_Career.text);
    }

    // The chosen season is set and its button alone shows pressed.
    [Fact]
    public void ChosenSeasonShowsPressed()
    {
        MainMenuUIManager menu = Play.Menu();
        string[] clicks = { "SunnyMode", "NightMode", "DayRain", "NightRain" };
        string[] modes = { "Sunny", "Night", "DRain", "NRain" };
        for (int i = 0; i < 4; i++)
        {
            Play.Do("click " + clicks[i]);
            Assert.Equal(modes[i], GlobalValues.SeasonMode);
            for (int j = 0; j < 4; j++)
            {
                Assert.Equal(i == j ? menu.Season[j].colors.pressedColor : Color.white, menu.Season[j].GetComponent<Image>().color);
            }
        }
    }

    // The showroom opens, moves between buses with their status, cost and bars, buys the
    // second bus with the XP and coins, upgrades it, and closes.
    [Fact]
    public void ShowroomBuysAndUpgradesTheSecondBus()
    {
        MainMenuUIManager menu = Play.Menu();
        Play.Do("click ShowroomButtonClicked");
        Assert.True(menu.garragePanal.activeSelf);
        Assert.False(menu.gameBanner.activeSelf);
        Assert.Equal("OWNED", menu.BusPurchaseStatus.text);
        Assert.Equal("250", menu.UpgradeCost.text);
        Assert.Equal(0.45f, menu.AccelarationBar.fillAmount);

        Play.Do("click ShowRoomRightButton");
        Assert.True(menu.busObj[1].activeSelf);
        Assert.True(menu.GleftButton.activeSelf);
        Assert.Equal("2000 COINS & 20000 XP TO UNLOCK", menu.BusPurchaseStatus.text);
        Assert.True(menu.buyButton.activeSelf);

        PlayerPrefs.SetFloat("PlayerXp", 20000f);
        PlayerPrefs.SetFloat("GameCash", 2600f);
        Play.Do("click ShowRoomBuyButton");
        Assert.Equal("Yes", PlayerPrefs.GetString("Bus2"));
        Assert.Equal("OWNED", menu.BusPurchaseStatus.text);
        Assert.True(menu.SelectButton.activeSelf);
        Assert.False(menu.buyButton.activeSelf);
        Assert.Equal("500", menu.UpgradeCost.text);

        Play.Do("click UpgradeButton");
        Assert.Equal(1, PlayerPrefs.GetInt("Upgrade2"));
        Assert.Equal(100f, PlayerPrefs.GetFloat("GameCash"));
        Assert.Equal("750", menu.UpgradeCost.text);
        Assert.Equal(0.55f, menu.AccelarationBar.fillAmount);

        Play.Do("click ShowRoomLeftButton");
        Assert.True(menu.busObj[0].activeSelf);
        Assert.False(menu.GleftButton.activeSelf);
        Play.Do("click showRoomBackButton");
        Assert.False(menu.garragePanal.activeSelf);
        Assert.True(menu.gameBanner.activeSelf);
        Assert.True(menu.Buttons.activeSelf);
    }

    // A bus is bought only with both the XP and the coins; a bus not owned can't be upgraded.
    [Fact]
    public void BuyingABusWithoutTheXpOrTheCoinsChangesNothing()
    {
        MainMenuUIManager menu = Play.Menu();
        Play.Do("click ShowroomButtonClicked", "click ShowRoomRightButton");
        PlayerPrefs.SetFloat("PlayerXp", 19999f);
        PlayerPrefs.SetFloat("GameCash", 5000f);
        Play.Do("click ShowRoomBuyButton", "click UpgradeButton");
        Assert.Equal("No", PlayerPrefs.GetString("Bus2"));
        Assert.Equal(0, PlayerPrefs.GetInt("Upgrade2"));
        Assert.Equal(5000f, PlayerPrefs.GetFloat("GameCash"));
        Assert.True(menu.buyButton.activeSelf);
        Assert.False(menu.UpgradeButtom.GetComponent<Button>().interactable);

        PlayerPrefs.SetFloat("PlayerXp", 20000f);
        PlayerPrefs.SetFloat("GameCash", 1999f);
        Play.Do("click ShowRoomBuyButton");
        Assert.Equal("No", PlayerPrefs.GetString("Bus2"));
        Assert.Equal(1999f, PlayerPrefs.GetFloat("GameCash"));

        Play.Do("click ShowRoomRightButton");
        Assert.Equal("3000 COINS & 40000 XP TO UNLOCK", menu.BusPurchaseStatus.text);
        PlayerPrefs.SetFloat("PlayerXp", 40000f);
        PlayerPrefs.SetFloat("GameCash", 2999f);
        Play.Do("click ShowRoomBuyButton");
        Assert.Equal("No", PlayerPrefs.GetString("Bus3"));
        Assert.Equal(2999f, PlayerPrefs.GetFloat("GameCash"));
    }

    // An upgrade without the coins changes nothing; the third is the last.
    [Fact]
    public void UpgradeNeedsTheCoinsAndTheThirdIsTheLast()
    {
        MainMenuUIManager menu = Play.Menu();
        Play.Do("click ShowroomButtonClicked", "click UpgradeButton");
        Assert.Equal(0, PlayerPrefs.GetInt("Upgrade1"));
        Assert.Equal(100f, PlayerPrefs.GetFloat("GameCash"));

        PlayerPrefs.SetFloat("GameCash", 850f);
        Play.Do("click UpgradeButton", "click UpgradeButton", "click UpgradeButton");
        Assert.Equal(2, PlayerPrefs.GetInt("Upgrade1"));
        Assert.Equal(100f, PlayerPrefs.GetFloat("GameCash"));

        PlayerPrefs.SetFloat("GameCash", 1750f);
        Play.Do("click UpgradeButton");
        Assert.Equal(3, PlayerPrefs.GetInt("Upgrade1"));
        Assert.Equal(1000f, PlayerPrefs.GetFloat("GameCash"));
        Assert.Equal("FULL", menu.UpgradeCost.text);
        Assert.Equal(0.65f, menu.AccelarationBar.fillAmount);
        Play.Do("click UpgradeButton");
        Assert.Equal(3, PlayerPrefs.GetInt("Upgrade1"));
        Assert.Equal(1000f, PlayerPrefs.GetFloat("GameCash"));
    }

    // The label reads SELECTED on the selected bus and SELECT on the others.
    [Fact]
    public void SelectedLabelFollowsTheSelectedBus()
    {
        MainMenuUIManager menu = Play.Menu();
        PlayerPrefs.SetString("Bus2", "Yes");
        Play.Do("click ShowroomButtonClicked");
        Assert.Equal("SELECTED", menu.SelectButtonText.text);
        Play.Do("click ShowRoomRightButton");
        Assert.Equal("SELECT", menu.SelectButtonText.text);
        Play.Do("click ShowRoomSelectButton");
        Assert.Equal(1, GlobalValues.activebus);
        Assert.Equal("SELECTED", menu.SelectButtonText.text);
        Play.Do("click ShowRoomLeftButton");
        Assert.Equal("SELECT", menu.SelectButtonText.text);
    }

    // Mute and the three control schemes are set and kept.
    [Fact]
    public void OptionsSetMuteAndControls()
    {
        MainMenuUIManager menu = Play.Menu();
        Play.Do("click Mute");
        Assert.True(menu.muteImage.activeSelf);
        Assert.Equal("Off", PlayerPrefs.GetString("Audio"));
        Play.Do("click Mute");
        Assert.False(menu.muteImage.activeSelf);
        Assert.Equal("On", PlayerPrefs.GetString("Audio"));

        Play.Do("click accControl");
        Assert.True(RCCCarControllerV2.useAccelerometerForSteer);
        Assert.False(RCCCarControllerV2.steeringWheelControl);
        Assert.Equal("Acc", PlayerPrefs.GetString("Control"));
        Play.Do("click SteeringControl");
        Assert.False(RCCCarControllerV2.useAccelerometerForSteer);
        Assert.True(RCCCarControllerV2.steeringWheelControl);
        Assert.Equal("Steer", PlayerPrefs.GetString("Control"));
        Play.Do("click arrowControl");
        Assert.False(RCCCarControllerV2.useAccelerometerForSteer || RCCCarControllerV2.steeringWheelControl);
        Assert.Equal("Arrow", PlayerPrefs.GetString("Control"));
    }

    // The graphics slider's three ranges: 0 is Low, between is Medium, 1 is High.
    [Fact]
    public void GraphicsSliderHasThreeRanges()
    {
        Play.Menu();
        string[] slides = { "1", "0.01", "0" };
        string[] qualities = { "High", "Medium", "Low" };
        for (int i = 0; i < 3; i++)
        {
            Play.Do("slide " + slides[i]);
            Assert.Equal(qualities[i], GlobalValues.QualityControl);
            Assert.Equal(qualities[i], PlayerPrefs.GetString("GameQuality"));
        }
    }

    // With the site up, career opens the map in tutorial mode on a first run, then
    // in career mode once the tutorial is done.
    [Fact]
    public void CareerOpensTheMapInTutorialThenCareerMode()
    {
        TcpListener site = Site.Start(0);
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        try
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)site.LocalEndpoint).Port);
            MainMenuUIManager menu = Play.Menu();
            Play.Do("click Career");
            Assert.True(menu.careerPanel.activeSelf);
            Assert.False(menu.mainMenuButtonsPanel.activeSelf);
            Play.Do("click carriorMode", "wait 10");
            Assert.True(menu.map.activeSelf);
            Assert.True(menu.bgPanel.activeSelf);
            Assert.False(menu.careerPanel.activeSelf);
            Assert.False(menu.networkErrorPanel.activeSelf);
            Assert.Equal("Tutorial", GlobalValues.GameMode);

            PlayerPrefs.SetString("Tutorial", "No");
            menu = Play.Menu(clearPrefs: false);
            Play.Do("click Career", "click carriorMode", "wait 10");
            Assert.True(menu.map.activeSelf);
            Assert.Equal("Carrior", GlobalValues.GameMode);
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
            site.Stop();
        }
    }

    // With nothing listening, the network error panel shows and the mode is unchanged.
    [Fact]
    public void CareerWithoutConnectionShowsTheNetworkError()
    {
        TcpListener site = Site.Start(0);
        int port = ((IPEndPoint)site.LocalEndpoint).Port;
        site.Stop();
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        try
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            MainMenuUIManager menu = Play.Menu();
            Play.Do("click FreeMode", "click Career", "click carriorMode", "wait 10");
            Assert.True(menu.networkErrorPanel.activeSelf);
            Assert.False(menu.map.activeSelf);
            Assert.Equal("Free", GlobalValues.GameMode);
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
        }
    }

    // A site that never answers doesn't hold the game; the check's answer comes later.
    [Fact]
    public void CareerCheckRunsBesideTheGame()
    {
        TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        try
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
            MainMenuUIManager menu = Play.Menu();
            Play.Do("click Career", "click carriorMode", "wait 0.5");
            Assert.False(menu.networkErrorPanel.activeSelf);
            silent.Stop();
            Play.Do("wait 10");
            Assert.True(menu.networkErrorPanel.activeSelf);
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
            silent.Stop();
        }
    }

    // The tutorial shows the loading screen and loads the drive.
    [Fact]
    public void TutorialShowsLoadingAndLoadsTheDrive()
    {
        MainMenuUIManager menu = Play.Menu();
        Play.Do("click Tutorial");
        Assert.True(menu.loadingScreen.activeSelf);
        Assert.Equal("Tutorial", GlobalValues.GameMode);
        Play.Do("wait 0.2");
        Assert.Equal("Drive", SceneManager.GetActiveScene().name);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<GameManageR>());
    }

    // Free mode only sets the mode; the play button then loads the drive in it.
    [Fact]
    public void FreeModeOnlySetsTheModeAndPlayLoadsIt()
    {
        MainMenuUIManager menu = Play.Menu();
        Play.Do("click FreeMode", "wait 0.2");
        Assert.Equal("Free", GlobalValues.GameMode);
        Assert.False(menu.loadingScreen.activeSelf);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Play.Do("click PlayButton");
        Assert.True(menu.loadingScreen.activeSelf);
        Play.Do("wait 0.2");
        Assert.Equal("Drive", SceneManager.GetActiveScene().name);
        Assert.Equal("Free", GlobalValues.GameMode);
    }

    // The store answers unpaid: the coins stay as they were and the refusal is logged.
    [Fact]
    public void UnpaidCoinPurchaseLeavesTheCoinsAndLogsTheRefusal()
    {
        Play.Menu();
        string screen = Play.Screen(() => Play.Do("click _1000CoinsIAP"));
        Assert.Contains("Purchased Responce: " + AndroidInAppPurchaseManager.RESPONSE_NOT_PAID, screen);
        Assert.Equal(100f, PlayerPrefs.GetFloat("GameCash"));
    }

    // A product marked paid by the test is consumed into its coins.
    [Fact]
    public void PaidCoinPurchasesAddTheirCoins()
    {
        MainMenuUIManager menu = Play.Menu();
        string[] skus = { MainMenuUIManager.CONSUMABLE_PRODUCT_ID1, MainMenuUIManager.CONSUMABLE_PRODUCT_ID2, MainMenuUIManager.CONSUMABLE_PRODUCT_ID3 };
        string[] clicks = { "_1000CoinsIAP", "_2500CoinsIAP", "_5500CoinsIAP" };
        float[] coins = { 1100f, 3600f, 9100f };
        for (int i = 0; i < 3; i++)
        {
            AndroidInAppPurchaseManager.Client.MarkPaidForTestsOnly(skus[i]);
            Play.Do("click " + clicks[i]);
            Assert.Equal(coins[i], PlayerPrefs.GetFloat("GameCash"));
            Assert.False(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(skus[i]));
        }
        Assert.Equal("9100", menu.PlayerCash.text);
    }

    // A paid no-ads purchase removes the ads and hides the No-Ads button.
    [Fact]
    public void PaidNoAdsPurchaseRemovesAdsAndHidesItsButton()
    {
        MainMenuUIManager menu = Play.Menu();
        Assert.True(menu.NoAds.activeSelf);
        AndroidInAppPurchaseManager.Client.MarkPaidForTestsOnly(MainMenuUIManager.NON_CONSUMABLE_PRODUCT_ID);
        try
        {
            Play.Do("click NoAdsIAP");
            Assert.Equal("True", PlayerPrefs.GetString("NoAds"));
            Assert.False(menu.NoAds.activeSelf);
        }
        finally
        {
            // The client lives for the whole process: leave its inventory empty.
            AndroidInAppPurchaseManager.Client.Consume(MainMenuUIManager.NON_CONSUMABLE_PRODUCT_ID);
        }
    }

    // The store's connection on a save whose inventory holds nothing consumes nothing.
    [Fact]
    public void StoreConnectionOnAnEmptyInventoryConsumesNothing()
    {
        Play.Menu();
        PlayerPrefs.SetFloat("GameCash", 300f);
        string[] skus = { "1000coins", "2500coins", "5500coins", "removeads" };
        Assert.All(skus, s => Assert.False(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(s)));
        // The menu's listeners are added once a process: subscribe its connection handler again for this run.
        MethodInfo connected = typeof(MainMenuUIManager).GetMethod("OnBillingConnected", BindingFlags.NonPublic | BindingFlags.Static);
        AndroidInAppPurchaseManager.ActionBillingSetupFinished += (Action<BillingResult>)Delegate.CreateDelegate(typeof(Action<BillingResult>), connected);
        string screen = Play.Screen(() => Play.Menu(clearPrefs: false));
        Assert.Contains("Loaded product: removeads", screen);
        Assert.DoesNotContain("Cousume", screen);
        Assert.Equal(300f, PlayerPrefs.GetFloat("GameCash"));
        Assert.Equal("False", PlayerPrefs.GetString("NoAds"));
        Assert.True(MainMenuUIManager.isInited);
    }

    // An interstitial shows where ads are not removed, and the No-Ads button hides once they are.
    [Fact]
    public void InterstitialShowsOnlyWhereAdsAreNotRemoved()
    {
        MainMenuUIManager menu = Play.Menu();
        PlayerPrefs.SetString("NoAds", "True");
        string screen = Play.Screen(() => Play.Do("click Route"));
        Assert.DoesNotContain("Ad: interstitial shown", screen);
        Assert.Equal("MiniMap", GlobalValues.GameMode);
        Assert.False(menu.NoAds.activeSelf);

        menu = Play.Menu();
        screen = Play.Screen(() => Play.Do("click Route"));
        Assert.Contains("Ad: interstitial shown", screen);
        Assert.True(menu.NoAds.activeSelf);
    }

    // Each link opens its page.
    [Fact]
    public void LinksOpenTheirPages()
    {
        Play.Menu();
        string[] clicks = { "MoreGames", "rateUs", "Facebook", "Twitter", "InstaGram", "Youtube", "GPlus" };
        string[] pages = { "play.google.com/store/apps/developer?id=cysaVex", "play.google.com/store/apps/details?id=com.galmeno.bussimulator18",
            "www.facebook.com/cysavex/", "twitter.com/cysavex_gamer", "www.instagram.com/3cubezinteractive/", "www.youtube.com/channel/", "plus.google.com/" };
        for (int i = 0; i < clicks.Length; i++)
        {
            string screen = Play.Screen(() => Play.Do("click " + clicks[i]));
            Assert.Contains("Opening https://" + pages[i], screen);
        }
    }

    // R with E clears PlayerPrefs; Escape quits while the banner shows.
    [Fact]
    public void KeysClearPrefsAndQuit()
    {
        Play.Menu();
        Play.Do("keys R E");
        Assert.False(PlayerPrefs.HasKey("Save"));
        Assert.False(PlayerPrefs.HasKey("GameCash"));
        Play.Do("keys Escape");
        Assert.True(Application.quitRequested);
    }

    // R or E alone keeps PlayerPrefs; Escape with the banner hidden (the showroom open) does not quit.
    [Fact]
    public void OneKeyKeepsPrefsAndEscapeQuitsOnlyWhileTheBannerShows()
    {
        Play.Menu();
        Play.Do("keys R", "keys E");
        Assert.True(PlayerPrefs.HasKey("Save"));
        Play.Do("click ShowroomButtonClicked", "keys Escape");
        Assert.False(Application.quitRequested);
    }

    // XP and coins are shown from PlayerPrefs every frame.
    [Fact]
    public void XpAndCoinsShowFromPlayerPrefsEveryFrame()
    {
        MainMenuUIManager menu = Play.Menu();
        Assert.Equal("100", menu.PlayerCash.text);
        PlayerPrefs.SetFloat("PlayerXp", 2500f);
        PlayerPrefs.SetFloat("GameCash", 75f);
        Play.Do("wait 0.02");
        Assert.Equal("2500", menu.PlayerXp.text);
        Assert.Equal("75", menu.PlayerCash.text);
    }
}

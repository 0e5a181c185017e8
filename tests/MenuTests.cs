/*
 * Starts the MenuPage scene, taps its buttons with "click" and lets tweens finish with "wait",
 * then checks prefs, panel alphas, active flags and positions. A panel counts as open when its
 * GUITexture alpha reaches 1 and closed at 0, so each wait must cover the fade time. Prefs and
 * MenuPage's static flags set before Player.Start choose what the start shows, and purchases go
 * through GoogleIAB, whose paid answer each test sets.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The "MenuPage" scene, tapped as a user would.
/// </summary>
public class MenuTests : GameTest
{
    [Fact]
    public void StartSeedsPrefsHidesUnlockedLocksShowsMoneyAndTheMenuAd()
    {
        // With three unlocked levels the locks of levels 2 and 3 are hidden and no Lock4 object is
        // found.
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 3);
        Player.Start("MenuPage");

        Assert.True(PlayerPrefs.HasKey(GameEnums.TotalMoney));
        Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.TotalMoney));
        // On a first launch Start seeds money 0, one flight, 20 levels and every listed flag as
        // "false".
        Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.Totalflights));
        Assert.Equal(20, PlayerPrefs.GetInt(GameEnums.LevelsUnlocked));
        foreach (string key in new[] { GameEnums.DragonLock2, GameEnums.DragonLock3, GameEnums.DragonLock4, GameEnums.DragonLock5, GameEnums.Likeus,
            GameEnums.Share, GameEnums.Download, GameEnums.Noads, GameEnums.Booster, GameEnums.Pro, GameEnums.Super, GameEnums.Mega })
        {
            Assert.Equal("false", PlayerPrefs.GetString(key));
        }
        Assert.False(Get("Lock2").activeSelf);
        Assert.False(Get("Lock3").activeSelf);
        Assert.Null(Player.Find("Lock4"));
        Assert.Equal("0", Get("moneyTxt").guiText.text);
        // The default screen gives font size 28; the 1920 by 1080 screen in the next test gives
        // 42.
        Assert.Equal(28, Get("moneyTxt").guiText.fontSize);
        // Count matches trimmed output lines, so exactly one menu ad was requested at start.
        Assert.Equal(1, Count("ad: MENU"));

        Do("wait 1.5");
        Assert.Equal(0.2, Get("MenuPlay").transform.position.y, 3);
    }

    [Fact]
    public void StartOpensThePanelTheFlagsChooseAndScalesToTheScreen()
    {
        MenuPage.fromlvlsPage = true;
        Do("screen 1920 1080");
        Player.Start("MenuPage");
        Do("wait 1.5");
        Assert.Equal(1, Alpha("SLTitle"), 3);
        Assert.Null(Player.Find("MenuPlay"));
        // The scaled background inset is a 12 by 12 rect centred on its position.
        Assert.Equal(new Rect(-6, -6, 12, 12), Get("MenuPage").guiTexture.pixelInset);
        Assert.Equal(42, Get("moneyTxt").guiText.fontSize);

        MenuPage.fromlvlsPage = false;
        MenuPage.fromStorePage = true;
        // The static flags are read on each load, so switching them and reloading opens the store
        // panel instead.
        Do("load MenuPage", "wait 1.5");
        Assert.Equal(1, Alpha("BC40"), 3);
        Assert.Null(Player.Find("SLTitle"));
    }

    [Fact]
    public void PanelsOpenAndCloseFromTheirButtons()
    {
        Player.Start("MenuPage");
        Do("click MenuSet", "wait 1.5");
        Assert.Equal(1, Alpha("Setbox"), 3);
        Do("click SetHome", "wait 1");
        Assert.Equal(0, Alpha("Setbox"), 3);

        Do("click MenuStore", "wait 1.6");
        Assert.Equal(1, Alpha("BC40"), 3);
        // Opening the store lifts the money display to y 0.92, and closing it returns it to 1.2.
        Assert.Equal(0.92, Get("UGMoney").transform.position.y, 3);
        Do("click BCBackBtn", "wait 1");
        Assert.Equal(0, Alpha("BC40"), 3);
        Assert.Equal(1.2, Get("UGMoney").transform.position.y, 3);

        Do("click MenuPlay", "wait 1.5");
        Assert.Equal(1, Alpha("SLTitle"), 3);
        Do("click SLHome", "wait 1");
        Assert.Equal(0, Alpha("SLTitle"), 3);

        Do("click MenuUpg", "wait 1.5");
        Assert.Equal(1, Alpha("UGTitle"), 3);
        Assert.Equal(1, MenuPage.currentLevel);
        Do("click UGHome", "wait 1");
        Assert.Equal(0, Alpha("UGTitle"), 3);

        // The cash button on the upgrade page closes that page and opens the store.
        Do("click MenuUpg", "wait 1.5", "click UGBuyCash", "wait 1.5");
        Assert.Equal(0, Alpha("UGTitle"), 3);
        Assert.Equal(1, Alpha("BC40"), 3);
    }

    [Fact]
    public void LevelListPagesToTheLastPageAndBack()
    {
        Player.Start("MenuPage");
        Do("click MenuPlay", "wait 1.5");
        for (int page = 1; page <= 3; page++)
        {
            Assert.True(Get("SLNextBtn").activeSelf);
            Do("click SLNextBtn", "wait 1");
            // Each page shifts the level strip 1 to the left, over three pages. A further next
            // click at x -3 does nothing while the next button is hidden.
            Assert.Equal(-page, Get("levels").transform.position.x, 3);
            Assert.True(Get("SLPrewBtn").activeSelf);
        }
        Assert.False(Get("SLNextBtn").activeSelf);
        Do("click SLNextBtn", "wait 1");
        Assert.Equal(-3, Get("levels").transform.position.x, 3);

        for (int page = 2; page >= 0; page--)
        {
            Do("click SLPrewBtn", "wait 1");
            Assert.Equal(-page, Get("levels").transform.position.x, 3);
            Assert.True(Get("SLNextBtn").activeSelf);
        }
        Assert.False(Get("SLPrewBtn").activeSelf);
    }

    [Fact]
    public void OnlyAnUnlockedLevelOpensTheUpgradePage()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 2);
        Player.Start("MenuPage");
        // Level 3 is locked here, so its tap leaves the list open, while level 2 sets the current
        // level and opens the upgrade page.
        Do("click MenuPlay", "wait 1.5", "click level3", "wait 1.5");
        Assert.Equal(20, MenuPage.currentLevel);
        Assert.Equal(1, Alpha("SLTitle"), 3);

        Do("click level2", "wait 1.5");
        Assert.Equal(2, MenuPage.currentLevel);
        Assert.Equal(0, Alpha("SLTitle"), 3);
        Assert.Equal(1, Alpha("UGTitle"), 3);
    }

    [Fact]
    public void DragonBrowsingShowsEachDragonAndMovesTheCamera()
    {
        Player.Start("MenuPage");
        Do("click MenuUpg", "wait 1.5", "click UGNextBtn", "wait 1");
        foreach (string name in new[] { "Dragon2Name", "DragonDetails2", "DragonCost2", "DragonBuyBtn1", "UGPrewBtn" })
        {
            Assert.True(Get(name).activeSelf, name);
        }
        Assert.False(Get("Dragon1Name").activeSelf);
        Assert.False(Get("UGPlaybtn1").activeSelf);
        // The menu camera moves to the x of the marker for the shown dragon.
        Assert.Equal(Get("cam2poss").transform.position.x, Get("cam").transform.position.x, 3);

        Do("click UGNextBtn", "wait 1");
        Assert.True(Get("Dragon3Name").activeSelf);
        Assert.True(Get("DragonBuyBtn2").activeSelf);
        Assert.False(Get("UGNextBtn").activeSelf);
        Assert.Equal(Get("cam3poss").transform.position.x, Get("cam").transform.position.x, 3);

        Do("load MenuPage", "click MenuUpg", "wait 1.5", "click UGNextBtn", "wait 1");
        Assert.True(Get("Dragon2Name").activeSelf);
        Do("click UGPrewBtn", "wait 1");
        Assert.True(Get("Dragon1Name").activeSelf);
        Assert.True(Get("UGPlaybtn1").activeSelf);
        Assert.True(Get("UGNextBtn").activeSelf);
        Assert.False(Get("UGPrewBtn").activeSelf);
        Assert.Equal(Get("cam1poss").transform.position.x, Get("cam").transform.position.x, 3);
    }

    [Fact]
    public void PlayGoesThroughLoadingToTheChosenLevelAndLockedDragonsDoNotPlay()
    {
        Player.Start("MenuPage");
        // Dragon 2 is locked, so its play button leaves MenuPage as the last scene.
        Do("click MenuUpg", "wait 1.5", "click UGNextBtn", "wait 1", "click UGPlaybtn2", "wait 0.1");
        Assert.Equal("MenuPage", LastScene());

        Do("click UGHome", "wait 1", "click MenuPlay", "wait 1.5", "click level1", "wait 1.5", "click UGPrewBtn", "wait 1", "click UGPlaybtn1");
        Assert.Equal("true", PlayerPrefs.GetString(GameEnums.DragonLock1));
        // Playing an owned dragon marks its lock pref "true" and loads the Loading scene, which
        // loads the chosen level after 0.02 s.
        Assert.Equal("Loading", LastScene());
        Do("wait 0.02");
        Assert.Equal("level1", LastScene());
    }

    [Fact]
    public void DragonBuysWithEnoughSavedCoinsOnly()
    {
        PlayerPrefs.SetInt(GameEnums.TotalMoney, 20000);
        Player.Start("MenuPage");
        // 20000 coins do not buy dragon 3, and money and its lock stay unchanged.
        Do("click MenuUpg", "wait 1.5", "click UGNextBtn", "wait 1", "click UGNextBtn", "wait 1", "click DragonBuyBtn2");
        Assert.Equal(20000, PlayerPrefs.GetInt(GameEnums.TotalMoney));
        Assert.Equal("false", PlayerPrefs.GetString(GameEnums.DragonLock3));
        Assert.True(Get("DragonCost3").activeSelf);

        Do("click UGPrewBtn", "wait 1", "click DragonBuyBtn1");
        // Dragon 2 costs 15000: 20000 minus the price leaves 5000, saved and shown.
        Assert.Equal(5000, PlayerPrefs.GetInt(GameEnums.TotalMoney));
        Assert.Equal("true", PlayerPrefs.GetString(GameEnums.DragonLock2));
        Assert.Equal("5000", Get("moneyTxt").guiText.text);
        Assert.False(Get("DragonCost2").activeSelf);
        Assert.True(Get("UGPlaybtn2").activeSelf);

        // Moving away and back keeps dragon 2 shown as bought.
        Do("click UGNextBtn", "wait 1", "click UGPrewBtn", "wait 1");
        Assert.False(Get("DragonCost2").activeSelf);
        Do("click UGPlaybtn2", "wait 0.02");
        Assert.Equal("level1", LastScene());
    }

    [Fact]
    public void UnpaidStorePackCreditsNothing()
    {
        Player.Start("MenuPage");
        Do("click FCBuyBtn1");
        // With no payment no cash or flag is given and the button stays enabled.
        Assert.Equal(1, Count("GoogleIAB: purchase of boosterpack not paid"));
        Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.TotalMoney));
        Assert.Equal("false", PlayerPrefs.GetString(GameEnums.Booster));
        Assert.True(Get("FCBuyBtn1").guiTexture.enabled);
    }

    [Fact]
    public void PaidStorePacksCreditTheirCashAndAreBoughtOnce()
    {
        GoogleIAB.answerPaidForTest(true);
        Player.Start("MenuPage");
        string[] flags = { GameEnums.Booster, GameEnums.Pro, GameEnums.Super, GameEnums.Mega, GameEnums.Noads };
        // Running totals: the packs add 40000, 80000, 300000 and 650000, and the last pack adds no
        // cash.
        int[] totals = { 40000, 120000, 420000, 1070000, 1070000 };
        for (int pack = 1; pack <= 5; pack++)
        {
            Do("click FCBuyBtn" + pack);
            Assert.Equal(totals[pack - 1], PlayerPrefs.GetInt(GameEnums.TotalMoney));
            Assert.Equal("true", PlayerPrefs.GetString(flags[pack - 1]));
            Assert.False(Get("FCBuyBtn" + pack).guiTexture.enabled);
        }

        // A bought pack's button no longer buys, so the paid line is printed only once and money
        // stays the same.
        Do("click FCBuyBtn1");
        Assert.Equal(1, Count("GoogleIAB: purchase of boosterpack paid"));
        Assert.Equal(1070000, PlayerPrefs.GetInt(GameEnums.TotalMoney));
    }

    [Fact]
    public void TapAfterMoreGamesOpensReachesNoPageAndClosesIt()
    {
        Player.Start("MenuPage");
        Do("click MenuMg");
        Assert.True(IntegerAdsManager.Instance.IsMoreGamesShowing);

        // While more games shows, a tap only closes it and opens no panel; the next tap works.
        Do("click MenuPlay", "wait 1.5");
        Assert.False(IntegerAdsManager.Instance.IsMoreGamesShowing);
        Assert.Null(Player.Find("SLTitle"));

        Do("click MenuPlay", "wait 1.5");
        Assert.Equal(1, Alpha("SLTitle"), 3);
    }
}

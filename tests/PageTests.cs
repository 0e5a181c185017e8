/*
 * Drives scene scripts through the GameTest harness. Each test seeds static game state and
 * PlayerPrefs, starts a scene with Player.Start, then issues "load", "wait" and "click" commands
 * through Do. It then checks the last loaded scene, object texts and alphas, and how many times a
 * log line appeared.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The loading scenes, the end-of-level pages and the crash page in a level.
/// </summary>
public class PageTests : GameTest
{
    [Fact]
    public void LoadingLoadsTheNamedSceneAndReportsAnUnknownOne()
    {
        Loading.levelName = "EVREREL";
        Player.Start("Loading");
        Assert.Equal("EVREREL", LastScene());

        // A name missing from the build settings must only log Unity's error once, and must leave
        // the Loading scene and its object in place.
        Loading.levelName = "level21";
        Do("load Loading", "wait 0.1");
        Assert.Equal(1, Count("Level 'level21' couldn't be loaded because it has not been added to the build settings."));
        Assert.Equal("Loading", LastScene());
        Assert.True(Get("Loading"));
    }

    [Fact]
    public void SpinnerCyclesItsDotsTurnsAndFades()
    {
        Player.Start("BribeviaLoading");
        TextMesh text = Get("loadingTxt").GetComponent<TextMesh>();
        Assert.Equal("Loading.", text.text);
        // The spinner starts turned to 357 degrees. The dots then change at about 0.98 s, 1.48 s
        // and 1.98 s, wrapping back to one dot.
        Assert.Equal(357, Get("BribeviaLoading").transform.localEulerAngles.z, 3);

        Do("wait 0.98");
        Assert.Equal("Loading..", text.text);
        Assert.Equal(0, Alpha("timuzlogo"), 3);
        Do("wait 0.5");
        Assert.Equal("Loading...", text.text);
        Assert.Equal(0, Alpha("plystore"), 3);
        Do("wait 0.5");
        Assert.Equal("Loading.", text.text);

        // The logos stay fully transparent through the first second. By about 3 s the logo is
        // between 0.2 and 0.3 alpha, and at about 4.1 s it reaches 0.5.
        Do("wait 1");
        Assert.InRange(Alpha("timuzlogo"), 0.2f, 0.3f);
        Do("wait 1.1");
        Assert.Equal(0.5, Alpha("timuzlogo"), 3);
    }

    [Fact]
    public void LevelCompleteBanksTheLevelAndUnlocksTheNext()
    {
        PlayerPrefs.SetInt(GameEnums.TotalMoney, 1000);
        MenuPage.lvlscore = 200;
        MenuPage.lvlStarsScore = 30;
        AutoCam.revtime = 70;
        MenuPage.currentLevel = 3;
        Player.Start("LevelCompletPage");

        // Money lands on the same 5230 shown as the total score. With revtime 70 the time bonus
        // shows as 2000.
        Assert.Equal(5230, PlayerPrefs.GetInt(GameEnums.TotalMoney));
        // Completing level 3 advances currentLevel to 4 and raises the unlocked count to 4.
        Assert.Equal(4, MenuPage.currentLevel);
        Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
        Assert.Equal("200", Get("lvlScoreTxt").guiText.text);
        Assert.Equal("30", Get("ringsScoreTxt").guiText.text);
        Assert.Equal("2000", Get("timeBonusScoreTxt").guiText.text);
        Assert.Equal("5230", Get("totalScoreTxt").guiText.text);
        Assert.Equal(1, Count("ad: LEVEL_COMPLETE"));

        // Replaying an earlier level must not lower the stored unlocked count: it stays 4, not 2.
        MenuPage.currentLevel = 1;
        Do("load LevelCompletPage");
        Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
    }

    [Fact]
    public void LevelCompleteButtonsLeadToTheirScenes()
    {
        MenuPage.currentLevel = 3;
        Player.Start("LevelCompletPage");
        Do("click RetryBtn", "wait 0.1");
        Assert.Equal("level3", LastScene());

        Do("load LevelCompletPage", "click HomeBtn", "wait 0.1");
        Assert.Equal("MenuPage", LastScene());
        // Home must clear both flags, so the menu opens on its default page.
        Assert.False(MenuPage.fromlvlsPage || MenuPage.fromStorePage);

        // Next and Store both load MenuPage but must land on different panels. After 1.5 s, Next
        // shows SLTitle fully opaque. Store shows BC40 instead, with no SLTitle at all.
        Do("load LevelCompletPage", "click NextBtn", "wait 1.5");
        Assert.Equal("MenuPage", LastScene());
        Assert.Equal(1, Alpha("SLTitle"), 3);

        Do("load LevelCompletPage", "click StoreBtn", "wait 1.5");
        Assert.Equal("MenuPage", LastScene());
        Assert.Equal(1, Alpha("BC40"), 3);
        Assert.Null(Player.Find("SLTitle"));
    }

    [Fact]
    public void LevelFailedBanksTheScoreShowsItAfterASecondAndLeads()
    {
        PlayerPrefs.SetInt(GameEnums.TotalMoney, 1000);
        MenuPage.lvlscore = 150;
        MenuPage.currentLevel = 5;
        Player.Start("LevelFailedPage");
        // 1000 + 150 = 1150: the level score is banked as soon as the page starts.
        Assert.Equal(1150, PlayerPrefs.GetInt(GameEnums.TotalMoney));
        Assert.Equal(1, Count("ad: LEVEL_FAIL"));
        Assert.False(Get("lvlScores").activeSelf);
        // The score panel stays hidden for exactly one second: still off at 0.9 s, on at 1.0 s.
        Do("wait 0.9");
        Assert.False(Get("lvlScores").activeSelf);
        Do("wait 0.1");
        Assert.True(Get("lvlScores").activeSelf);
        Assert.Equal("150", Get("lvlScoreTxt").guiText.text);

        Do("click RetryBtn", "wait 0.1");
        Assert.Equal("level5", LastScene());
        Do("load LevelFailedPage", "click HomeBtn", "wait 0.1");
        Assert.Equal("MenuPage", LastScene());
    }

    [Fact]
    public void GameWonBanksTheScoreAndGoesHome()
    {
        PlayerPrefs.SetInt(GameEnums.TotalMoney, 1000);
        MenuPage.lvlscore = 300;
        AutoCam.revtime = 90;
        Player.Start("GameWinPage");
        Assert.Equal(1300, PlayerPrefs.GetInt(GameEnums.TotalMoney));
        // With revtime 90 the bonus shows as 3000, yet money rises only by the 300 level score.
        Assert.Equal("3000", Get("timeBonusScoreTxt").guiText.text);

        Do("click HomeBtn", "wait 0.1");
        // Going home resets lvlscore to 0.
        Assert.Equal(0, MenuPage.lvlscore);
        Assert.Equal("MenuPage", LastScene());
    }

    [Fact]
    public void CrashSlidesThePanelsInOnceShowsOneAdThenPauses()
    {
        MenuPage.currentLevel = 3;
        Player.Start("level3");
        // The targets are placed so the slide has known end points: 0.8 for the upper panel and
        // 0.2 for the lower one.
        Get("pageupmainposs").transform.position = new Vector3(0.5f, 0.8f, 0);
        Get("pagedownmainposs").transform.position = new Vector3(0.5f, 0.2f, 0);
        LevelFail.levelFailBool = true;

        Do("wait 0.5");
        // Halfway through, the upper panel is between 0.6 and 0.7 and the game still runs. By 1.1
        // s both panels have arrived, the ad has been shown once, time is frozen, and the flag is
        // cleared so the slide does not repeat.
        Assert.InRange(Get("crashUp").transform.position.y, 0.6f, 0.7f);
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.6");
        Assert.Equal(0.8, Get("crashUp").transform.position.y, 3);
        Assert.Equal(0.2, Get("crashDown").transform.position.y, 3);
        Assert.Equal(1, Count("ad: LEVEL_FAIL"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(LevelFail.levelFailBool);

        // Retry restores timeScale to 1 and reloads level3, which makes its second load in this
        // test.
        Do("click RetryBtns", "wait 0.02");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2, Count("scene level3"));

        Do("click HomeBtns", "wait 0.1");
        Assert.Equal("MenuPage", LastScene());
    }
}

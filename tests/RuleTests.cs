/*
 * Covers the rules under the end-to-end flows: lock rules for levels and tractors, escape over
 * dialogs, best and total scoring, power-bar hits, ignored collisions, the barrier, pause flags
 * and an empty ad request. Each test starts from the same reset menu.
 */
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on, related cases grouped.</summary>
public class RuleTests : PlayerTest
{
    /// <summary>
    /// A lock is the Lock texture enabled together with its text. An open entry has empty text.
    /// </summary>
    private static void AssertLocked(bool locked, string lockText)
    {
        Assert.Equal(locked, Part<GUITexture>("Lock").enabled);
        Assert.Equal(lockText, Text("LockTxt"));
    }

    /// <summary>
    /// The ground's name is built from levelSelected. The 2.5 second wait is how long lost luggage
    /// takes to go.
    /// </summary>
    private static void LoseAllItems()
    {
        for (int i = 1; i <= 10; i++)
            Run("collide item" + i + " Level" + StaticVarriables.levelSelected + "_T1(Clone)");
        Run("wait 2.5");
    }

    [Fact]
    public void LevelLockReadsTheLevelBeforeGoingNextAndLevelMinusTwoGoingPrev()
    {
        // Going next, level 2 reads scores1 = 10 and opens, and level 3 reads scores2 = 9 and
        // locks. Going back from 5, level 4 reads scores3 = 50 and opens, and level 3 locks again.
        PlayerPrefs.SetInt("scores1", 10);
        PlayerPrefs.SetInt("scores2", 9);
        PlayerPrefs.SetInt("scores3", 50);
        Run("tap PlayBtn", "tap NextBtn");
        AssertLocked(false, "");
        Run("tap NextBtn");
        AssertLocked(true, "Complete level 2 \nand \nget min 10 scores to unlock");
        Run("tap SelectBtn");
        Assert.False(Find("TractorSelection(Clone)"));
        Run("tap NextBtn", "tap NextBtn");
        Assert.Equal("Level-5", Text("LevelTxt"));
        Run("tap PrevBtn");
        AssertLocked(false, "");
        Run("tap PrevBtn");
        AssertLocked(true, "Complete level 2 \nand \nget min 10 scores to unlock");
        Run("tap PrevBtn", "tap SelectBtn");
        Assert.Equal(2, StaticVarriables.levelSelected);
        Assert.True(Find("TractorSelection(Clone)"));
    }

    [Theory]
    [InlineData(2, 120)]
    [InlineData(3, 180)]
    [InlineData(4, 250)]
    [InlineData(5, 350)]
    public void TractorOpensAtItsThresholdGoingNextAndPrev(int tractor, int threshold)
    {
        // One point below the threshold, the lock text names both numbers. At the threshold the
        // test steps away and back so the screen reads tscores again. Tractor 5 is last, so it
        // steps back first.
        PlayerPrefs.SetInt("tscores", threshold - 1);
        Run("tap PlayBtn", "tap SelectBtn");
        for (int t = 1; t < tractor; t++)
            Run("tap NextBtn");
        AssertLocked(true, "Total Scores: " + (threshold - 1) + "\nYou should have at least " + threshold + " scores to unlock");
        Run("tap SelectBtn");
        Assert.False(Find("tractor"));

        PlayerPrefs.SetInt("tscores", threshold);
        Run(tractor < 5 ? "tap NextBtn" : "tap PrevBtn", tractor < 5 ? "tap PrevBtn" : "tap NextBtn");
        AssertLocked(false, "");
        Run("tap SelectBtn", "wait 0.1");
        Assert.Equal("tractor" + tractor, Part<SpriteRenderer>("tractor").sprite.name);
    }

    [Fact]
    public void TractorScreenOpensUnlockedAfterALockedTractor()
    {
        // Escaping from locked tractor 2 and returning reopens on tractor 1, unlocked.
        Run("tap PlayBtn", "tap SelectBtn", "tap NextBtn", "key escape", "tap SelectBtn", "wait 0.1");
        Assert.Equal("Tractor-1", Text("TractorTxt"));
        AssertLocked(false, "");
        Run("tap SelectBtn");
        Assert.True(Find("tractor"));
    }

    [Fact]
    public void EscapeOpensNoExitDialogOverAboutAndTheExitDialogBlocksTheMenu()
    {
        // Once the about page is tapped shut, escape opens the dialog, and that dialog takes the
        // next Play and About taps.
        Run("tap AboutBtn", "wait 0.1", "key escape");
        Assert.False(Find("ExitDialog(Clone)"));
        Run("tap AboutPage(Clone)", "key escape", "wait 0.1", "tap PlayBtn", "tap AboutBtn");
        Assert.False(Find("LevelSelection(Clone)") || Find("AboutPage(Clone)"));
    }

    [Fact]
    public void BestAndTotalRiseOnlyWhenBeaten()
    {
        // A finish of 100 beats the best of 90, so the total grows by the 10 gained, from 200 to
        // 210. The repeated entry adds nothing, and a later 90 is saved only as the last score.
        PlayerPrefs.SetInt("scores1", 90);
        PlayerPrefs.SetInt("tscores", 200);
        StartLevel(1);
        Run("enter Godown tractor", "enter Godown tractor");
        Assert.Equal((100, 210), (PlayerPrefs.GetInt("scores1"), PlayerPrefs.GetInt("tscores")));
        Assert.Equal(1, Count("LevelCompleteDialog(Clone)"));
        Run("tap RetryBtn", "wait 0.1", "collide item1 Level1_T1(Clone)", "wait 2.5", "enter Godown tractor");
        Assert.Equal((90, 100, 210), (PlayerPrefs.GetInt("scores"), PlayerPrefs.GetInt("scores1"), PlayerPrefs.GetInt("tscores")));
    }

    [Fact]
    public void FinishWithNoItemLeftIsOhNoAndOpensNoNextLevel()
    {
        // Losing every item scores 0 while the best stays 100. On level 2 the same loss keeps
        // NextLevel at 2.
        StartLevel(1);
        Run("enter Godown tractor", "tap RetryBtn", "wait 0.1");
        LoseAllItems();
        Run("enter Godown tractor", "wait 0.1");
        Assert.Equal("Oh no!", Text("CongratTxt"));
        Assert.Equal("Items: 0/10\n\nTotal Score: 0 \nGet min 10 scores to complete level", Text("ItemsTxt"));
        Assert.Equal((0, 100), (PlayerPrefs.GetInt("scores"), PlayerPrefs.GetInt("scores1")));

        Run("tap MainMenuBtn", "tap PlayBtn", "tap NextBtn");
        Assert.Equal("", Text("LockTxt"));
        Run("tap SelectBtn", "tap SelectBtn", "wait 0.1");
        LoseAllItems();
        Run("enter Godown tractor", "tap NextLevelBtn");
        Assert.Equal(2, StaticVarriables.levelSelected);
        Assert.True(Find("LevelCompleteDialog(Clone)"));
    }

    [Fact]
    public void NextLevelStopsAtLevelFive()
    {
        for (int n = 1; n <= 4; n++)
            PlayerPrefs.SetInt("scores" + n, 10);
        StartLevel(5);
        Run("enter Godown tractor", "tap NextLevelBtn");
        Assert.Equal(5, StaticVarriables.levelSelected);
        Assert.True(Find("LevelCompleteDialog(Clone)"));
    }

    [Fact]
    public void EachCartHitCutsThePowerBarOnceAndTheLastBlowsUpOnce()
    {
        StartLevel(1);
        // The bar loses 0.05 per hit from 0.3: 0.25 after the first hit and 0.05 after the fifth.
        // The sixth hit gives one blast and one failed dialog.
        for (int hit = 1; hit <= 5; hit++)
        {
            Run("collide tractor Cart", "wait 0.1");
            Assert.Equal(0.3f - 0.05f * hit, Find("Power").transform.localScale.x, 3);
        }
        Assert.True(Find("tractor"));
        Run("collide tractor Cart", "wait 3");
        Assert.False(Find("tractor"));
        Assert.Equal((1, 1), (Count("TractorBlast(Clone)"), Count("LevelFailedDialog(Clone)")));
    }

    [Fact]
    public void CollisionsWithOtherObjectsDoNothing()
    {
        StartLevel(1);
        // The cart is neither ground nor tractor, so nothing is lost and the bar stays at 0.3.
        Run("collide item3 Cart", "collide tractor_top Cart", "collide EndLevel Cart", "enter Godown Cart", "wait 3");
        Assert.True(Find("item3"));
        Assert.True(Part<HingeJoint2D>("chain_link").enabled);
        Assert.Equal(0.3f, Find("Power").transform.localScale.x);
        Assert.False(Find("LevelCompleteDialog(Clone)"));
    }

    [Fact]
    public void BarrierIsPlacedAgainWhereTheTractorStopsNext()
    {
        StartLevel(1);
        // Once the tractor stops, the barrier is placed 30 units behind it.
        Run("speed 10", "wait 1");
        Assert.False(Find("StopReversing(Clone)"));
        Run("speed 0", "wait 0.1");
        Assert.Equal(Find("tractor").transform.position.x - 30, Find("StopReversing(Clone)").transform.position.x, 3);
    }

    [Fact]
    public void PauseFlagsAndTimeScaleFollowPauseResumeRetryAndMenu()
    {
        StartLevel(1);
        // Escape adds no second pause dialog. Resume and MainMenu clear the pause, a win sets it
        // again and Retry clears it.
        Run("tap GamePauseBtn", "key escape", "wait 0.1");
        Assert.Equal((true, true, 0f), (StaticVarriables.isGamespaused, StaticVarriables.tSoundOnOff, Time.timeScale));
        Assert.Equal(1, Count("GamePauseDialog(Clone)"));
        Run("tap PlayBtn", "wait 0.1");
        Assert.Equal((false, false, 1f), (StaticVarriables.isGamespaused, StaticVarriables.tSoundOnOff, Time.timeScale));
        Run("tap GamePauseBtn", "tap MainMenuBtn");
        Assert.Equal((false, 1f), (StaticVarriables.isGamespaused, Time.timeScale));
        Assert.False(Find("GamePauseDialog(Clone)"));

        StartLevel(1);
        Run("enter Godown tractor");
        Assert.Equal((true, 0f), (StaticVarriables.isGamespaused, Time.timeScale));
        Run("tap RetryBtn");
        Assert.Equal((false, 1f), (StaticVarriables.isGamespaused, Time.timeScale));
    }

    [Fact]
    public void BuildAdRequestSendsNoUnsetOptionalValues()
    {
        // Only the request agent is filled, and birthday, gender and the child-directed flag stay
        // null.
        NativeAdRequest native = NativeAdRequest.From(Utils.BuildAdRequest(new AdRequest()));
        Assert.Empty(native.Keywords);
        Assert.Empty(native.TestDevices);
        Assert.Empty(native.Extras);
        Assert.Equal((null, null, null), (native.Birthday, native.Gender, native.ChildDirected));
        Assert.Equal("unity-3.0.3", native.RequestAgent);
    }
}

/*
 * Drives the game end to end with the player's commands through PlayerTest.Run, and each test
 * begins at the reset main menu that the base constructor loads. Assert.True(Find(...)) goes
 * through Object's bool conversion, so it fails when the object is missing or destroyed. Results
 * come from transforms, GUI text, components, PlayerPrefs, StaticVarriables flags and the console
 * text captured in output, where Debug.Log lines land.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using UnityEngine;
using Xunit;

/// <summary>One short test a job of JOBS.md, driven through the player's commands.</summary>
public class JobTests : PlayerTest
{
    /// <summary>
    /// The baseline is read before any wait. After half a second the items must have moved right,
    /// the about button must be more opaque and its scale must be above 1.
    /// </summary>
    [Fact]
    public void StartShowsTheMainMenuAndAnimatesIt()
    {
        foreach (string name in new[] { "PlayBtn", "LikeBtn", "AboutBtn", "RateUsBtn", "SoundBtn", "logo" })
            Assert.True(Find(name), name);
        float items = Find("items").transform.position.x, alpha = Part<SpriteRenderer>("menu_about_btn").color.a;
        Run("wait 0.5");
        Assert.True(Find("items").transform.position.x > items);
        Assert.True(Part<SpriteRenderer>("menu_about_btn").color.a > alpha);
        Assert.True(Find("menu_about_btn").transform.localScale.x > 1);
    }

    /// <summary>
    /// One tap and a tenth of a second replace the scene's menu with the level screen at level 1,
    /// with LevelImage1 scaled past 0.3.
    /// </summary>
    [Fact]
    public void PlayOpensLevelSelection()
    {
        Run("tap PlayBtn", "wait 0.1");
        Assert.False(Find("MainMenu"));
        Assert.True(Find("LevelSelection(Clone)"));
        Assert.Equal("Level-1", Text("LevelTxt"));
        Assert.True(Find("LevelImage1").transform.localScale.x > 0.3f);
    }

    /// <summary>
    /// Both buttons log through Debug.Log into output, so each page is checked by its logged
    /// OpenURL line.
    /// </summary>
    [Fact]
    public void LikeAndRateUsOpenTheirPages()
    {
        Run("tap LikeBtn", "tap RateUsBtn");
        Assert.Contains("OpenURL market://details?id=com.pridatro.farm.tractor.simulator", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=PridaTro", output.ToString());
    }

    /// <summary>
    /// While the page is open the flag is set, and a PlayBtn tap only closes the page and clears
    /// the flag.
    /// </summary>
    [Fact]
    public void AboutPageBlocksTheMenuAndClosesOnATap()
    {
        Run("tap AboutBtn", "wait 0.1");
        Assert.True(Find("AboutPage(Clone)"));
        Assert.True(StaticVarriables.aboutPage);
        Run("tap PlayBtn");
        Assert.False(Find("LevelSelection(Clone)"));
        Assert.False(Find("AboutPage(Clone)"));
        Assert.False(StaticVarriables.aboutPage);
    }

    [Fact]
    public void SoundButtonTogglesMusicClicksAndEngine()
    {
        Run("wait 0.1");
        // The base constructor nulls the click sound, and by this wait it is set again. Stopping
        // it here means isPlaying after the second tap can only come from that tap.
        StaticVarriables.clickSound.Stop();
        Run("tap SoundBtn");
        Assert.False(StaticVarriables.psoundOnOff);
        Assert.Equal("sound_off", Part<GUITexture>("SoundBtn").texture.name);
        Assert.False(StaticVarriables.clickSound.isPlaying);
        Run("tap SoundBtn");
        Assert.True(StaticVarriables.psoundOnOff);
        Assert.True(StaticVarriables.clickSound.isPlaying);

        // Inside a level the same button also stops the tractor's engine sound.
        StartLevel(1);
        Assert.True(Part<AudioSource>("tractor").isPlaying);
        Run("tap SoundBtn", "wait 0.1");
        Assert.False(Part<AudioSource>("tractor").isPlaying);
    }

    /// <summary>
    /// Each escape steps back one screen. On the menu, two more escapes must leave exactly one exit
    /// dialog.
    /// </summary>
    [Fact]
    public void EscapeStepsBackToTheExitDialog()
    {
        Run("tap PlayBtn", "tap SelectBtn", "key escape");
        Assert.False(Find("TractorSelection(Clone)"));
        Assert.True(Find("LevelSelection(Clone)"));
        Run("key escape");
        Assert.True(Find("MainMenu(Clone)"));
        Run("key escape", "key escape");
        Assert.Equal(1, Count("ExitDialog(Clone)"));
    }

    [Fact]
    public void ExitDialogNoClosesYesQuits()
    {
        // No clears isExitDialog. Yes quits, and this shows as Run returning false.
        Run("key escape", "wait 0.1", "tap NoBtn");
        Assert.False(Find("ExitDialog(Clone)"));
        Assert.False(StaticVarriables.isExitDialog);
        Assert.False(Run("key escape", "wait 0.1", "tap YesBtn"));
    }

    /// <summary>
    /// With no saved scores level 2 is locked and Select does nothing there. Level 1 opens the
    /// tractor screen at Tractor-1.
    /// </summary>
    [Fact]
    public void LevelSelectionStepsAndLocks()
    {
        Run("tap PlayBtn", "tap NextBtn");
        Assert.Equal("Level-2", Text("LevelTxt"));
        Assert.Equal("Complete level 1 \nand \nget min 10 scores to unlock", Text("LockTxt"));
        Assert.True(Part<GUITexture>("Lock").enabled);
        Run("tap SelectBtn");
        Assert.False(Find("TractorSelection(Clone)"));
        Run("tap PrevBtn", "tap SelectBtn", "wait 0.1");
        Assert.True(Find("TractorSelection(Clone)"));
        Assert.Equal("Tractor-1", Text("TractorTxt"));
    }

    [Fact]
    public void TractorSelectionLocksOnTotalScores()
    {
        // A total of 100 is short of tractor 2's 120, so selecting it spawns no tractor, while
        // tractor 1 still starts.
        PlayerPrefs.SetInt("tscores", 100);
        Run("tap PlayBtn", "tap SelectBtn", "tap NextBtn");
        Assert.Equal("Tractor-2", Text("TractorTxt"));
        Assert.Equal("Total Scores: 100\nYou should have at least 120 scores to unlock", Text("LockTxt"));
        Run("tap SelectBtn");
        Assert.False(Find("tractor"));
        Run("tap PrevBtn", "tap SelectBtn");
        Assert.True(Find("tractor"));
    }

    [Fact]
    public void LevelStartBuildsTheLevelAndHud()
    {
        // scores1 = 10 opens level 2 and tscores = 120 opens tractor 2. The HUD shows level 2's
        // best of 30, and the sprites are numbered by level and tractor.
        PlayerPrefs.SetInt("scores1", 10);
        PlayerPrefs.SetInt("scores2", 30);
        PlayerPrefs.SetInt("tscores", 120);
        StartLevel(2, 2);
        Assert.True(Find("Level2_T1(Clone)") && Find("Level2_Varriables(Clone)") && Find("LevelComponents(Clone)"));
        Assert.False(Find("MainMenuCamera"));
        Assert.Equal("Level-2", Text("LevelTxt"));
        Assert.Equal("Scores:30", Text("ScoreTxt"));
        Assert.Equal("bg2", Part<SpriteRenderer>("bg").sprite.name);
        Assert.Equal("tractor2", Part<SpriteRenderer>("tractor").sprite.name);
        Assert.True(Part<AudioSource>("tractor").isPlaying);
    }

    [Fact]
    public void KeyboardAndTouchDriveTheWheels()
    {
        StartLevel(1);
        WheelJoint2D[] wheels = Find("tractor").GetComponents<WheelJoint2D>();
        // Axis 1 gives every wheel speed -1000 and torque 30, so forward is the negative speed.
        // After the axis is released for a second, the first wheel keeps torque 0.1 and the second
        // keeps 1.
        Run("mouse on", "axis 1", "wait 0.5");
        Assert.All(wheels, wheel => Assert.Equal((-1000f, 30f), (wheel.motor.motorSpeed, wheel.motor.maxMotorTorque)));
        Assert.True(Part<AudioSource>("tractor").pitch > 1.2f && Part<ParticleSystem>("smoke").startSpeed > 2);
        Run("axis -1");
        Assert.All(wheels, wheel => Assert.Equal(1000f, wheel.motor.motorSpeed));
        Run("axis 0", "wait 1");
        Assert.Equal((0f, 0.1f, 0f, 1f), (wheels[0].motor.motorSpeed, wheels[0].motor.maxMotorTorque, wheels[1].motor.motorSpeed, wheels[1].motor.maxMotorTorque));
        Assert.True(Part<AudioSource>("tractor").pitch < 1.2f && Part<ParticleSystem>("smoke").startSpeed < 1);

        // With mouse off, holding left gives +1000 and holding right gives -1000.
        Run("mouse off", "hold left");
        Assert.All(wheels, wheel => Assert.Equal(1000f, wheel.motor.motorSpeed));
        Run("hold right", "wait 0.5");
        Assert.All(wheels, wheel => Assert.Equal(-1000f, wheel.motor.motorSpeed));
        Run("release", "wait 0.1");
        Assert.Equal(0f, wheels[0].motor.motorSpeed);
    }

    [Fact]
    public void StopReversingBarrierStaysBehindUntilTheTractorIsBack()
    {
        StartLevel(1);
        // Reversing leaves the barrier at x -30, which is 30 behind the start at 0. Going forward,
        // it is still there at one second and gone half a second later.
        Run("speed -6", "wait 1");
        Assert.Equal(-30f, Find("StopReversing(Clone)").transform.position.x, 3);
        Assert.True(Find("tractor").transform.position.x < -5);
        Run("speed 5", "wait 1");
        Assert.True(Find("StopReversing(Clone)"));
        Run("wait 0.5");
        Assert.False(Find("StopReversing(Clone)"));
    }

    [Fact]
    public void CameraFollowsZoomsAndPauses()
    {
        StartLevel(1);
        // The camera sits 2 units ahead of the tractor, rounded to whole units. The background
        // tracks the view, so size 10 gives scale 4.5.
        Run("speed 12", "wait 2");
        Camera camera = Part<Camera>("LevelCamera");
        Assert.True(camera.orthographicSize > 9.9f);
        Assert.Equal(Find("tractor").transform.position.x + 2, camera.transform.position.x, 0);
        Assert.Equal(camera.orthographicSize * 0.45f, Find("bg").transform.localScale.x, 3);
        Run("speed 0", "wait 0.5");
        float size = camera.orthographicSize;
        Assert.True(size < 9.9f && size > 8);
        Run("key escape");
        Assert.True(Find("GamePauseDialog(Clone)"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void DamageDrainsThePowerBarToABlast()
    {
        StartLevel(1);
        // One cart hit takes the bar from 0.3 to 0.25. A roof hit on the ground breaks the chain
        // and swaps the tractor for a blast. The failed dialog follows two seconds later.
        Run("collide tractor Cart", "wait 0.5");
        Assert.Equal(0.25f, Find("Power").transform.localScale.x, 3);
        Run("collide tractor_top Level1_T1(Clone)", "wait 0.5");
        Assert.False(Part<HingeJoint2D>("chain_link").enabled);
        Assert.False(Find("tractor"));
        Assert.True(Find("TractorBlast(Clone)"));
        Assert.True(Part<AudioSource>("LevelComponents(Clone)").isPlaying);
        Assert.False(Find("LevelFailedDialog(Clone)"));
        Run("wait 2");
        Assert.True(Find("LevelFailedDialog(Clone)"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LuggageOnTheGroundIsLost()
    {
        StartLevel(1);
        // Luggage on the ground is still there at 1.5 seconds and gone by 2.5.
        Run("collide item3 Level1_T1(Clone)", "wait 1.5");
        Assert.True(Find("item3"));
        Run("wait 1");
        Assert.False(Find("item3"));
    }

    [Fact]
    public void FinishScoresTheItemsLeft()
    {
        StartLevel(1);
        // Nine of ten items give 90 at 10 per item. This is saved as the last score, level 1's
        // best and the total.
        Run("collide item3 Level1_T1(Clone)", "wait 2.5", "enter Godown tractor", "wait 0.1");
        Assert.Equal((90, 90, 90), (PlayerPrefs.GetInt("scores"), PlayerPrefs.GetInt("scores1"), PlayerPrefs.GetInt("tscores")));
        Assert.Equal("Congratulation!", Text("CongratTxt"));
        Assert.Equal("Items: 9/10\n\nTotal Scores: 90", Text("ItemsTxt"));
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("Ad shown: AdMob interstitial", output.ToString());
        Run("collide EndLevel tractor");
        Assert.True(Part<Rigidbody2D>("tractor").isKinematic);
    }

    [Fact]
    public void LevelCompleteDialogButtons()
    {
        StartLevel(1);
        // NextLevel saves Level = 2 and swaps in level 2. Retry rebuilds it, and Exit then No then
        // MainMenu leaves the level.
        Run("enter Godown tractor", "tap NextLevelBtn", "wait 0.1");
        Assert.Equal(2, StaticVarriables.levelSelected);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.True(Find("Level2_Varriables(Clone)") && !Find("Level1_Varriables(Clone)"));
        Run("enter Godown tractor", "tap RetryBtn", "wait 0.1");
        Assert.True(Find("Level2_Varriables(Clone)") && !Find("LevelCompleteDialog(Clone)"));
        Run("enter Godown tractor", "tap ExitBtn", "wait 0.1");
        Assert.True(Find("ExitDialog(Clone)"));
        Run("tap NoBtn", "tap MainMenuBtn");
        Assert.True(Find("MainMenu(Clone)") && !Find("Level2_Varriables(Clone)"));
    }

    [Fact]
    public void LevelFailedDialogButtonsAndAd()
    {
        StartLevel(1);
        // Three seconds after a roof hit the failed dialog is up, with a Heyzap ad logged.
        Run("collide tractor_top Level1_T1(Clone)", "wait 3");
        Assert.Contains("Ad shown: Heyzap interstitial", output.ToString());
        Run("tap RetryBtn", "wait 0.1");
        Assert.True(Find("tractor") && !Find("LevelFailedDialog(Clone)"));
        Run("collide tractor_top Level1_T1(Clone)", "wait 3", "tap MainMenuBtn");
        Assert.True(Find("MainMenu(Clone)") && !Find("tractor"));
    }

    [Fact]
    public void HudPausesAndRetries()
    {
        StartLevel(1);
        Run("tap GamePauseBtn", "wait 0.1");
        Assert.True(Find("GamePauseDialog(Clone)"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(Part<AudioSource>("tractor").isPlaying);
        // After resuming and driving, Retry returns the tractor to x 0.
        Run("tap PlayBtn", "speed 3", "wait 1", "tap RetryBtn", "wait 0.1");
        Assert.Equal(0, Find("tractor").transform.position.x);
    }

    [Fact]
    public void PauseDialogButtons()
    {
        StartLevel(1);
        // These taps log the Unity Ads line and the developer page, and hide the pause dialog's Bg
        // while the exit dialog is up.
        Run("tap GamePauseBtn", "tap HowToPlayBtn", "tap ExitBtn", "wait 0.1");
        Assert.Contains("Ad shown: Unity Ads", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=PridaTro", output.ToString());
        Assert.False(Part<GUITexture>("Bg").enabled);
        Run("tap NoBtn", "tap PlayBtn");
        Assert.False(Find("GamePauseDialog(Clone)"));
        Assert.Equal(1, Time.timeScale);
        Run("tap GamePauseBtn", "tap MainMenuBtn");
        Assert.True(Find("MainMenu(Clone)"));
    }

    [Fact]
    public void MouseClicksWorkTheButtons()
    {
        // Restarts with the first argument true and repeats the button flows with click instead of
        // tap.
        Player.Start(true, null);
        Run("wait 0.1", "click SoundBtn");
        Assert.False(StaticVarriables.psoundOnOff);
        Run("click SoundBtn", "tap PlayBtn", "click NextBtn", "click PrevBtn", "click SelectBtn", "click SelectBtn", "wait 0.1", "click GamePauseBtn", "click PlayBtn");
        Assert.True(Find("tractor") && !Find("GamePauseDialog(Clone)"));
        Run("enter Godown tractor", "click RetryBtn", "collide tractor_top Level1_T1(Clone)", "wait 3", "click RetryBtn");
        Assert.True(Find("tractor") && !Find("LevelFailedDialog(Clone)"));
        Run("click GamePauseBtn", "click ExitBtn", "click NoBtn");
        Assert.False(Find("ExitDialog(Clone)"));
    }

    [Fact]
    public void ShowAdButtonShowsTheZonesAd()
    {
        // The stub's GUI.Button answers by matching the label that this command presses.
        Run("gui Show ad");
        Assert.Contains("Ad shown: Unity Ads, zone defaultZone", output.ToString());
    }

    [Fact]
    public void BuildAdRequestFillsTheNativeRequest()
    {
        // Keywords and devices arrive in order, the birthday as year, month and day, and Female as
        // 2.
        AdRequest request = new AdRequest { Birthday = new DateTime(1990, 4, 5), Gender = Gender.Female, TagForChildDirectedTreatment = true };
        request.Keywords.Add("farm");
        request.Keywords.Add("tractor");
        request.TestDevices.Add("device1");
        request.Extras["color"] = "green";
        NativeAdRequest native = NativeAdRequest.From(Utils.BuildAdRequest(request));
        Assert.Equal(new[] { "farm", "tractor" }, native.Keywords);
        Assert.Equal(new[] { "device1" }, native.TestDevices);
        Assert.Equal((1990, 4, 5), native.Birthday);
        Assert.Equal(2, native.Gender);
        Assert.True(native.ChildDirected);
        Assert.Equal("green", native.Extras["color"]);
        Assert.Equal("unity-3.0.3", native.RequestAgent);
    }

    [Fact]
    public void ProgressSurvivesARestart()
    {
        // A restart on the same file keeps the best of 100 and leaves level 2 open. The file is
        // deleted even when an assertion fails.
        string file = Path.GetTempFileName();
        try
        {
            Player.Start(false, file);
            StartLevel(1);
            Run("enter Godown tractor");
            Player.Start(false, file);
            Assert.Equal(100, PlayerPrefs.GetInt("scores1"));
            Run("tap PlayBtn", "tap NextBtn");
            Assert.Equal("", Text("LockTxt"));
        }
        finally
        {
            File.Delete(file);
        }
    }
}

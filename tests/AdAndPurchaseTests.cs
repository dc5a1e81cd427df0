/*
 * Checks the ad bridge and the locket economy by driving the game through Game and reading its
 * log. Each ad call appears in the log as the SDK prefix, the call name and its arguments, and
 * Calls counts those lines since the last Start. CrashWithLifeOn brings a run to the life menu,
 * where the extra life is taken either with lockets or with a video. The other tests cover coin
 * videos, interstitials gated on AdsisReady, and purchase handlers that add lockets when called
 * directly but refuse when clicked.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Issue 6: the ad bridge, extra life, rewarded coins and purchase handlers.</summary>
public class AdAndPurchaseTests
{
    /// <summary>
    /// Prefix that every logged ad call starts with; Activity is the argument logged in place of
    /// the current activity.
    /// </summary>
    const string Sdk = "com.brirevio.superad.SuperADManager.";
    const string Activity = "com.unity3d.player.UnityPlayer.currentActivity";

    /// <summary>
    /// Matching prefix, name and opening parenthesis together keeps "Ins(" from also counting
    /// "loadIns(", because the prefix must sit right before the name.
    /// </summary>
    static int Calls(string call) => Regex.Matches(Game.LogText(), Regex.Escape(Sdk + call + "(")).Count;

    [Fact]
    public void BridgeForwardsEveryCallWithTheActivity()
    {
        Game.Start("Easy");
        string log = Game.LogText();
        Assert.Contains(Sdk + "setListener(" + Activity + ", GameController)", log);
        Assert.Contains(Sdk + "init(" + Activity + ")", log);
        Assert.Contains(Sdk + "login(" + Activity + ")", log);
        // The bridge is a singleton: the same instance comes back after the scene load below, and
        // only one SuperADManager object exists.
        var ads = com.brirevio.ad.BrireVioAds.getInstance();
        ads.exit();
        ads.loadInterstitialAds();
        ads.interstitialAds();
        Game.Run("pause", "resume", "scene Hard");
        log = Game.LogText();
        foreach (var call in new[] { "exit", "loadIns", "Ins", "onPause", "onResume" })
            Assert.Contains(Sdk + call + "(" + Activity + ")", log);
        Assert.Same(ads, com.brirevio.ad.BrireVioAds.getInstance());
        Assert.Single(Engine.Objects, g => g.name == "SuperADManager");
    }

    /// <summary>
    /// Seventy frames take the run past its first second, when the life option turns on, so a block
    /// at the player's spot opens the life menu instead of ending the run.
    /// </summary>
    static GameManager CrashWithLifeOn()
    {
        Game.Start("Easy");
        Game.Run("click GameController TimeToPlay", "frames 70");
        Pools.Spawn("BlockLevel1", 0, -3);
        Game.Run("frames 2");
        var gm = Game.Manager;
        Assert.True(gm.LifeMenu.activeSelf);
        return gm;
    }

    [Fact]
    public void ExtraLifeIsBoughtWithFiftyLocketsOrAVideo()
    {
        var gm = CrashWithLifeOn();
        Game.Run("click GameController LifehisBought", "frames 1");
        Assert.True(gm.LifeMenu.activeSelf);   // no lockets yet
        // Purchase40 adds 200 lockets, so a life bought at 50 leaves 150, which is also saved to
        // prefs at once.
        gm.Purchase40();
        Game.Run("click GameController LifehisBought");
        Assert.Equal(150, gm.Lockets);
        Assert.Equal(150, PlayerPrefs.GetFloat("Lockets"));
        Assert.False(gm.LifeMenu.activeSelf);
        Assert.True(gm.GameCountdown.activeSelf && gm.NewLife);
        Assert.Equal(1f, Time.timeScale);
        Pools.Spawn("BlockLevel1", 0, -3);   // passes through the new life
        Game.Run("frames 100");
        Assert.False(gm.gameOver || gm.LifeMenu.activeSelf);
        // After 210 frames in all, the new-life window has closed again.
        Game.Run("frames 110");
        Assert.False(gm.NewLife);

        gm = CrashWithLifeOn();
        // The life video is requested with argument 2 and the coin video with 1; one frame later
        // the video plays and grants the life without taking any lockets.
        Game.Run("click GameController ExtraLifeAd", "frames 1");
        Assert.Contains(Sdk + "loadVideo(" + Activity + ", 2)", Game.LogText());
        Game.Run("frames 1");
        Assert.Equal(1, Calls("video"));
        Assert.True(gm.NewLife && !gm.LifeMenu.activeSelf);
        Assert.Equal(0, gm.Lockets);
        // A coin video after the life video gives its own 10 lockets and does not grant the life
        // again.
        Game.Run("frames 250", "click GameController PlayAdtoGainCoins", "frames 2");   // a coin video after the life video
        Assert.Equal(10, gm.Lockets);
        Assert.False(gm.NewLife);
    }

    [Fact]
    public void RewardedVideoAndRewardsAddTenLocketsEach()
    {
        Game.Start("Menu");
        var gm = Game.Manager;
        Game.Run("click GameController PlayAdtoGainCoins", "frames 2");
        Assert.Contains(Sdk + "loadVideo(" + Activity + ", 1)", Game.LogText());
        Assert.Equal(10, gm.Lockets);
        Assert.Equal(10, PlayerPrefs.GetFloat("Lockets"));
        Game.Run("click GameController AddRewardCoins", "click GameController AddRewardLockets");
        Assert.Equal(30, gm.Lockets);
        Assert.Equal(30, PlayerPrefs.GetFloat("Lockets"));
    }

    [Fact]
    public void ShowAdPlaysAnInterstitialWhenReadyAndReloads()
    {
        Game.Start("Easy");
        Game.Run("frames 160");   // ads are ready from the third second
        var gm = Game.Manager;
        Assert.True(gm.AdsisReady);
        // Counted against a baseline so that interstitials shown earlier in the run do not disturb
        // the check.
        int shown = Calls("Ins");
        Game.Run("click GameController ShowAd", "frames 1");
        Assert.Equal(shown + 1, Calls("Ins"));
        // ShowAd also reloads the scene, so the manager found afterwards is a new object.
        Assert.NotSame(gm, Game.Manager);

        gm = Game.Manager;
        // Readiness does not carry into the reloaded scene, so the second ShowAd shows nothing but
        // still reloads.
        Assert.False(gm.AdsisReady);
        Game.Run("click GameController ShowAd", "frames 1");
        Assert.Equal(shown + 1, Calls("Ins"));
        Assert.NotSame(gm, Game.Manager);
    }

    [Fact]
    public void PaidPurchasesAddTheirLocketsButTheStoreTakesNoPaymentAndTheStoreMenuOpensAndCloses()
    {
        Game.Start("Menu");
        var gm = Game.Manager;
        // Worked totals: 0 + 200 = 200, then + 500 = 700, then + 1500 = 2200.
        gm.Purchase40();
        Assert.Equal(200, gm.Lockets);
        gm.Purchase100();
        Assert.Equal(700, gm.Lockets);
        gm.Purchase250();
        Assert.Equal(2200, gm.Lockets);
        Assert.Equal(2200, PlayerPrefs.GetFloat("Lockets"));

        // Through the click path each handler returns this refusal and also logs it, leaving both
        // lockets and prefs unchanged.
        foreach (string button in new[] { "Purchase40", "Purchase100", "Purchase250" })
            Assert.Equal("store: " + button + " was not paid; this store takes no payment", Program.Run("click GameController " + button));
        Assert.Equal(2200, gm.Lockets);
        Assert.Equal(2200, PlayerPrefs.GetFloat("Lockets"));
        Assert.Contains("store: Purchase250 was not paid", Game.LogText());

        Game.Run("click GameController ShowIAP");
        Assert.True(gm.IAPMenu.activeSelf);
        Game.Run("click GameController CloseIAp");
        Assert.False(gm.IAPMenu.activeSelf);
    }
}

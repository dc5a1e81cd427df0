/*
 * Covers the shop, menu buttons, info screens, sound settings, captions, and objects that outlive
 * scene loads. Lockets are added by calling the Purchase handlers directly and spent through Shop
 * buttons clicked by command. Game.Restart reloads a scene while keeping the saved prefs, which is
 * how the tests check that upgrades, worn icons, sound and scores come back at the next start.
 * Looks and Worn read the player's visible icons and the per-icon prefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Issue 4: the shop, menus, info screens, sound and captions.</summary>
public class ShopAndMenuTests
{
    [Fact]
    public void UpgradesChargeEachLevelsPriceAndComeBackAtTheNextStart()
    {
        Game.Start("Menu");
        var shop = Game.Get<Shop>("Shop");
        var pc = Game.Player;
        // With no lockets the upgrade is refused and stays at level 1.
        Game.Run("click Shop UpgradeMinime");
        Assert.Equal(1, shop.MiniMeupgrades);   // too few lockets
        Assert.False(shop.MinimeStars[0].activeSelf);

        // 1500 + 200 = 1700. Four clicks take BigMe and GunMe from level 1 to 5, and two clicks
        // take the breaker to 3; at 500 + 500 + 150 that leaves 550.
        Game.Manager.Purchase250();
        Game.Manager.Purchase40();   // 1700 lockets
        for (int i = 0; i < 4; i++)
            Game.Run("click Shop UpgradeBigme", "click Shop UpgradeGunme");
        Game.Run("click Shop UpgradeBlockBreaker", "click Shop UpgradeBlockBreaker");
        Assert.Equal(1700 - 500 - 500 - 150, Game.Manager.Lockets);
        Assert.Equal(5, shop.BigMeupgrades);
        Assert.Equal("MAX", shop.Bigmeprice.text);
        Assert.True(shop.BigmeStars.All(s => s.activeSelf));
        // Each BigMe level adds one second: 3 at level 1 and 7 at level 5.
        Assert.Equal(3f + 4, pc.BigMeSec);
        Assert.Equal(5, shop.GunMeupgrades);
        Assert.Equal(0.26f, pc.FireRate, 3);   // levels 4 and 5 shorten the gap
        Assert.Equal(3, shop.BlockBreakupgrades);
        Assert.Equal("150", shop.Blockbreakprice.text);
        Assert.Equal(550, PlayerPrefs.GetFloat("Lockets"));

        // After a restart the shop rebuilds its levels, prices and stars from prefs, and the
        // player's BigMe time comes back with them.
        Game.Restart("Menu");
        shop = Game.Get<Shop>("Shop");
        Assert.Equal(5, shop.BigMeupgrades);
        Assert.Equal("MAX", shop.Bigmeprice.text);
        Assert.True(shop.GunmeStars.All(s => s.activeSelf));
        Assert.Equal("150", shop.Blockbreakprice.text);
        Assert.True(shop.BlockbreakStars[1].activeSelf && !shop.BlockbreakStars[2].activeSelf);
        Assert.Equal(7f, Game.Player.BigMeSec);
    }

    [Fact]
    public void AnUpgradeBoughtDuringARunOutlivesTheCrash()
    {
        Game.Start("Easy");
        Game.Manager.Purchase40();
        // An upgrade bought mid-run survives the crash and the restart, returning as level 2
        // priced 100.
        Game.Run("click Shop UpgradeMinime", "click GameController TimeToPlay", "frames 10");
        Pools.Spawn("BlockLevel1", 0, -3);
        Game.Run("frames 80");
        Assert.True(Game.Manager.RestartMenu.activeSelf);
        Game.Restart("Easy");
        Assert.Equal(2, Game.Get<Shop>("Shop").MiniMeupgrades);
        Assert.Equal("100", Game.Get<Shop>("Shop").Minimeprice.text);
    }

    /// <summary>
    /// Indices of the player's active icon looks; BuyIcon3 shows as index 2.
    /// </summary>
    static int[] Looks(PlayerController pc) => Enumerable.Range(0, pc.PlayerIcons.Length).Where(i => pc.PlayerIcons[i].activeSelf).ToArray();

    /// <summary>
    /// Sum of the Icon1 to Icon18 prefs, which is how many icons are saved as worn.
    /// </summary>
    static int Worn() => Enumerable.Range(1, 18).Sum(n => PlayerPrefs.GetInt("Icon" + n));

    [Fact]
    public void IconsAreBoughtOnceWornOneAtATimeAndWornFromTheNextStart()
    {
        Game.Start("Menu");
        var shop = Game.Get<Shop>("Shop");
        Game.Manager.Purchase250();
        // IConPrices fills the price captions: icon 3 costs 150, icon 7 costs 250 and icon 10
        // costs 300.
        Game.Run("click Shop IConPrices");
        Assert.Equal("150", shop.IconPricestext[2].text);
        Game.Run("click Shop BuyIcon3");
        Assert.Equal(1500 - 150, Game.Manager.Lockets);
        Assert.True(shop._icon3 && shop._Icon3);
        var pc = Game.Player;
        Assert.Equal(new[] { 2 }, Looks(pc));
        Game.Run("click Shop BuyIcon7");   // the player follows the shop in the same scene
        Assert.Equal(1350 - 250, Game.Manager.Lockets);
        Assert.Equal(new[] { 6 }, Looks(pc));
        Assert.False(pc.rend.enabled || pc.MainPlayer.enabled);
        // The number of the worn icon is saved as ActivePlayer.
        Assert.Equal(7, PlayerPrefs.GetFloat("ActivePlayer"));
        Game.Run("click Shop BuyIcon10");
        Assert.Equal(1100 - 300, Game.Manager.Lockets);
        Assert.False(shop._Icon7);
        // Lockets below icon 7's price show that wearing an owned icon costs nothing.
        Game.Manager.Lockets = 200;
        Game.Run("click Shop BuyIcon7");   // owned: worn for free, below its price of 250
        Assert.True(shop._Icon7 && !shop._Icon10);
        Assert.Equal(new[] { 6 }, Looks(pc));
        Game.Run("click Shop BuyIcon3", "frames 1");
        Assert.Equal(200, Game.Manager.Lockets);
        Assert.True(shop._Icon3 && !shop._Icon7);
        // Only one icon is saved as worn at a time.
        Assert.Equal(1, Worn());

        Game.Restart("Menu");
        shop = Game.Get<Shop>("Shop");
        pc = Game.Player;
        Assert.Equal(new[] { 2 }, Looks(pc));
        // After the restart the player wears icon 3 again, PlayerIconAmount is 3, and the plain
        // look is off.
        Assert.Equal(3, pc.PlayerIconAmount);
        Assert.False(pc.MainPlayer.enabled);
        // Owned icons hide their price tag. Icon 10, owned but not worn, keeps its dark and colour
        // backgrounds, while the worn icon 3 has no dark one.
        Assert.False(shop.IconMoney[2].activeSelf || shop.IconMoney[9].activeSelf);
        Assert.True(shop.IconMoney[0].activeSelf);
        Assert.False(shop.IconBlackBG[2].activeSelf);   // owned and worn
        Assert.True(shop.IconBlackBG[9].activeSelf && shop.IconColourBG[9].activeSelf);   // owned

        // OriginalPlayer takes off any icon and clears the worn prefs, so after the restart the
        // plain look is back.
        Game.Run("click Shop OriginalPlayer");
        Assert.True(pc.rend.enabled && pc.MainPlayer.enabled);
        Assert.Empty(Looks(pc));
        Game.Run("click Shop BuyIcon10", "click Shop OriginalPlayer");
        Assert.Equal(0, Worn());
        Game.Restart("Menu");
        Assert.False(Game.Get<Shop>("Shop")._Icon10);
        Assert.True(Game.Player.MainPlayer.enabled && !Game.Player.PlayerIcons[2].activeSelf);
    }

    [Fact]
    public void MenuButtonsShowHideAndMoveBetweenScenes()
    {
        Game.Start("Easy");
        var gm = Game.Manager;
        // Pausing stops time and shows an interstitial, which is logged as an Ins call.
        Game.Run("click GameController ShowPauseMenu");
        Assert.True(gm.PauseMenu.activeSelf && gm.Pausemenu);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("SuperADManager.Ins(", Game.LogText());
        Game.Run("click GameController HidePauseMenu");
        Assert.False(gm.PauseMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // Each show or hide button toggles its screen, and some swap places with the restart menu
        // or the start menu.
        Game.Run("click GameController ShowRestartMenu");
        Assert.True(gm.RestartMenu.activeSelf && gm.Restartmenu && !gm.Playerobject.activeSelf);
        Game.Run("click GameController ShowStartMenu");
        Assert.True(gm.StartMenu.activeSelf && !gm.RestartMenu.activeSelf);
        Game.Run("click GameController HideStartMenu");
        Assert.True(!gm.StartMenu.activeSelf && gm.RestartMenu.activeSelf);
        Game.Run("click GameController ShowShopMenu");
        Assert.True(gm.Upgrademenuscreen.activeSelf && gm.mainMenu);
        Game.Run("click GameController ShowShopMenuMainMenu");
        Assert.True(gm.ShopMenu.activeSelf && !gm.RestartMenu.activeSelf);
        Game.Run("click GameController HideShopMenu");
        Assert.True(!gm.ShopMenu.activeSelf && gm.RestartMenu.activeSelf);
        foreach (var (show, close, screen) in new[] { ("ShowUpgradescreen", "CloseUpgradescreen", gm.Upgrademenuscreen),
                 ("ShowIconsscreen", "CloseIconsscreen", gm.IconsMenuScreen), ("ShowDifficultyLevel", "CloseDifficultyLevel", gm.DifficultyMenu),
                 ("ShowMissionsMenu", "CloseMissiomMenu", gm.MissionStartScreen) })
        {
            Game.Run("click GameController " + show);
            Assert.True(screen.activeSelf);
            Game.Run("click GameController " + close);
            Assert.False(screen.activeSelf);
        }

        // RestartGame reloads the scene with a new manager and saves the music volume on the way.
        gm._BGMusic.volume = 0.5f;
        Game.Run("click GameController RestartGame", "frames 1");
        Assert.NotSame(gm, Game.Manager);
        Assert.Equal("Easy", SceneManager.GetActiveScene().name);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("musicVolume"));
        Game.Run("click GameController FromGametoMenu", "frames 1");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void InfoScreensPageAndTheFirstTimeScreensShowOnce()
    {
        Game.Start("Menu");
        var gm = Game.Manager;
        // Info pages go forward with each page hiding the previous one, and the close buttons step
        // back one page; the missions button is hidden while paging.
        Game.Run("click GameController PowerUpinfoScreen", "click GameController PowerUpinfoScreenClose");
        Assert.True(!gm.PowerUpinfo.activeSelf && gm.MissionsButton.activeSelf);
        Game.Run("click GameController PowerUpinfoScreen", "click GameController PowerUpinfoScreenpage2", "click GameController PowerUpinfoScreenpage3");
        Assert.True(gm.PowerUpinfo3.activeSelf && !gm.PowerUpinfo2.activeSelf && !gm.PowerUpinfo.activeSelf && !gm.MissionsButton.activeSelf);
        Game.Run("click GameController PowerUpinfoScreenpage3Close");
        Assert.True(gm.PowerUpinfo2.activeSelf && !gm.PowerUpinfo3.activeSelf);
        Game.Run("click GameController PowerUpinfoScreenpage2Close");
        Assert.True(gm.PowerUpinfo.activeSelf && !gm.PowerUpinfo2.activeSelf);
        Game.Run("click GameController PowerUpinfoScreenpagesClose");
        Assert.True(!gm.PowerUpinfo.activeSelf && gm.MissionsButton.activeSelf);
        // The score multiplier info screen stops time while it is open.
        Game.Run("click GameController ScoreMultiplierinfoScreen");
        Assert.True(gm.ScoreMultiplierinfo.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Game.Run("click GameController ScoreMultiplierinfoScreenClose");
        Assert.False(gm.ScoreMultiplierinfo.activeSelf);

        // Each first-time screen opens with time stopped and closes with time restored; a second
        // show in the same run does nothing.
        foreach (var (show, close, screen) in new[] { ("LocketinfoScreen", "LocketinfoScreenClose", gm.Locketinfo),
                 ("BlockhitinfoScreen", "BlockhitinfoScreenClose", gm.BlockHitInfo), ("MiniMehitinfoScreen", "MiniMeinfoScreenClose", gm.MiniMeInfo),
                 ("BigMehitinfoScreen", "BigMeinfoScreenClose", gm.BigMeInfo), ("GunMehitinfoScreen", "GunMeinfoScreenClose", gm.GunMeInfo),
                 ("BlockbreakerhitinfoScreen", "BlockBreakerinfoScreenClose", gm.BlockBreakerInfo) })
        {
            Game.Run("click GameController " + show);
            Assert.True(screen.activeSelf);
            Assert.Equal(0f, Time.timeScale);
            Game.Run("click GameController " + close);
            Assert.False(screen.activeSelf);
            Assert.Equal(1f, Time.timeScale);
            Game.Run("click GameController " + show);
            Assert.False(screen.activeSelf);
        }
    }

    [Fact]
    public void SoundSettingsAreSavedAndRestoredAtTheNextStart()
    {
        Game.Start("Menu");
        // Muting saves soundon as 0; at the next start in Easy, music and effects volumes are zero
        // and nothing plays.
        Game.Run("click GameController MuteSound");
        var gm = Game.Manager;
        Assert.True(gm.Mute.activeSelf && !gm.Playsound.activeSelf && !gm._BGMusic.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("soundon"));
        Game.Restart("Easy");
        gm = Game.Manager;
        Assert.Equal(0f, gm._BGMusic.volume);
        Assert.Equal(0f, gm._SFX[3].volume);
        Assert.False(gm.soundisOn || gm._BGMusic.isPlaying || gm.SFXisOn);
        Assert.True(gm.Mute.activeSelf);

        // PlaySound sets an effect back to 0.4 at once, and the next start restores sound from the
        // saved setting.
        Game.Run("click GameController PlaySound");
        Assert.Equal(0.4f, gm._SFX[1].volume);
        Game.Restart("Menu");
        gm = Game.Manager;
        Assert.Equal(90f, gm._BGMusic.volume);
        Assert.Equal(100f, gm._SFX[0].volume);
        Assert.True(gm.soundisOn && gm._BGMusic.isPlaying && gm.SFXisOn && gm.Playsound.activeSelf);
    }

    [Fact]
    public void MenuShowsTheSavedScoresAndEachSceneItsCaptions()
    {
        Game.Start("Menu");
        // The high score of 123.7 is shown as 123, and the 200 lockets appear in the menu.
        PlayerPrefs.SetFloat("HIGHSCORE", 123.7f);
        Game.Manager.Purchase40();
        Game.Restart("Menu");
        var gm = Game.Manager;
        Game.Run("frames 1");
        Assert.Equal("123", gm.ScoreText.text);
        Assert.Equal("200", gm.MenuGwapText.text);
        Assert.Equal("最高分数: 123", Game.Get<ParseXML>("GameController").Highscore.text);
        Assert.Equal("快速 模式", Game.Get<ParseXML>("GameController").MiniGames.text);
        // Captions are set per scene: the game-over caption in both run scenes, the level-complete
        // caption in the missions, and the block caption only in mission 2.
        foreach (var scene in new[] { "Easy", "Hard" })
        {
            Game.Restart(scene);
            Assert.Equal("游戏结束", Game.Get<ParseXML>("GameController").GameOver.text);
        }
        foreach (var scene in new[] { "MiniGwap1", "MiniGwap2", "MiniGwap3" })
        {
            Game.Restart(scene);
            Assert.Equal("完成关卡", Game.Get<ParseXML>("GameController").LevelComplete.text);
            Assert.Equal(scene == "MiniGwap2" ? "块" : "", Game.Get<ParseXML>("GameController").CollectableBlock.text);
        }
    }

    [Fact]
    public void MusicLivesThroughSceneLoadsAndASecondCopyGoes()
    {
        Game.Start("Menu");
        // Both objects kept across scene loads stay single after loading Easy and again after
        // returning to Menu, where a new copy is created and then removed.
        Game.Run("scene Easy");
        Assert.Single(Engine.Objects, g => g.name == "DontDestroy");
        Assert.Single(Engine.Objects, g => g.name == "Donotdestroy");
        Game.Run("scene Menu", "frames 1");
        Assert.Single(Engine.Objects, g => g.name == "DontDestroy");
        Assert.Single(Engine.Objects, g => g.name == "Donotdestroy");
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Game.Start("Menu");
        // Each link button logs an OpenURL with the address held in its own field.
        Game.Run("click launchURL urlLinkOrWeb", "click LinktoRate RateMe");
        string log = Game.LogText();
        Assert.Contains("OpenURL " + Game.Get<launchURL>("launchURL").URL, log);
        Assert.Contains("OpenURL " + Game.Get<LinktoRate>("LinktoRate").GooglePlayURL, log);
    }
}

/*
 * Checks the scene flow from the menu and the three missions. Play starts a mission, clicks the
 * start screen's ExtraLife button and waits out the countdown until the block spawner runs. Crash
 * then drops a block on the player and expects the fail screen with no reward. Each mission test
 * wins once, checking the locket reward and the saved MiniGwapLevels, and then crashes a fresh
 * run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Issue 5: the scene flow and the three missions.</summary>
public class MissionTests
{
    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        // Each button must reach its scene, shown by the active scene name and a BlockSpawner
        // being present; MainMenu leads back to Menu.
        foreach (var (button, scene) in new[] { ("EasyLevel", "Easy"), ("HardLevel", "Hard"), ("PlayGame", "Easy"),
                 ("Mission1", "MiniGwap1"), ("Mission2", "MiniGwap2"), ("Mission3", "MiniGwap3") })
        {
            Game.Start("Menu");
            Game.Run("click GameController " + button, "frames 1");
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
            Assert.NotNull(Game.Object("BlockSpawner"));
            Game.Run("click GameController MainMenu", "frames 1");
            Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        }
    }

    [Fact]
    public void PlayMissionOpensMissionsByTheSavedLevel()
    {
        // With nothing saved, the first mission is open and the other two are locked. Raising
        // MiniGwapLevels and restarting unlocks one more each time, and opening the screen leaves
        // the saved value unchanged.
        Game.Start("Menu");
        Game.Run("click GameController PlayMission");
        var gm = Game.Manager;
        Assert.True(gm.MiniGwapLevelIcon[0].activeSelf && gm.MiniGwaapLevelLockedIcon[0].activeSelf && gm.MiniGwaapLevelLockedIcon[1].activeSelf);
        PlayerPrefs.SetFloat("MiniGwapLevels", 1);
        Game.Restart("Menu");
        gm = Game.Manager;
        Game.Run("click GameController PlayMission");
        Assert.True(gm.MiniGwapLevelIcon[1].activeSelf && !gm.MiniGwaapLevelLockedIcon[0].activeSelf && gm.MiniGwaapLevelLockedIcon[1].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetFloat("MiniGwapLevels"));
        PlayerPrefs.SetFloat("MiniGwapLevels", 2);
        Game.Restart("Menu");
        gm = Game.Manager;
        Game.Run("click GameController PlayMission");
        Assert.True(gm.MiniGwapLevelIcon[2].activeSelf && !gm.MiniGwapLevelIcon[1].activeSelf && !gm.MiniGwaapLevelLockedIcon[1].activeSelf);
    }

    /// <summary>The mission screen's play button, then the countdown to TimeToPlay.</summary>
    static GameManager Play(string mission)
    {
        Game.Start(mission);
        var gm = Game.Manager;
        Assert.True(gm.MissionStartScreen.activeSelf);
        Game.Run("click GameController ExtraLife");
        Assert.False(gm.MissionStartScreen.activeSelf);
        Assert.True(gm.GameCountdown.activeSelf);
        // 205 frames, a little over four seconds, cover the countdown.
        Game.Run("frames 205");
        Assert.True(gm._blockSpawner.activeSelf);
        return gm;
    }

    static void Crash(GameManager gm)
    {
        Pools.Spawn("BlockLevel1", 0, -3);
        // Sixty frames let the crash's slow motion finish on the fail screen.
        Game.Run("frames 60");
        Assert.True(gm.LevelFailed[0].activeSelf);
        Assert.False(gm._blockSpawner.activeSelf);
        Assert.Equal(0, gm.Lockets);
    }

    [Fact]
    public void MissionOneLastsSixtySecondsAndPaysOnce()
    {
        Game.Start("MiniGwap1");
        // The mission and reward captions are already set when the scene starts, before Play.
        Assert.Equal("最后 60 秒", Game.Manager.MissionText.text);
        Assert.Equal("奖励 : 100 筹码", Game.Manager.GwapRewardText.text);
        var gm = Play("MiniGwap1");
        Assert.Equal(60, gm.Timer);
        gm.NewLife = true;   // blocks pass the player while the clock runs
        // With the timer lowered to 3, 200 frames run the clock out and the win screen shows; a
        // further second pays the 100 lockets and saves level 1.
        gm.Timer = 3;
        Game.Run("frames 200");
        Assert.Equal("0", gm.TimerText.text);
        Assert.True(gm.LevelCompleted[0].activeSelf);
        Game.Run("frames 50");
        Assert.Equal(100, gm.Lockets);
        Assert.Equal(1, PlayerPrefs.GetFloat("MiniGwapLevels"));

        Crash(Play("MiniGwap1"));
    }

    [Fact]
    public void MissionTwoCountsBrokenBlocksAndFailsWhenTimeRunsOut()
    {
        var gm = Play("MiniGwap2");
        Assert.Equal("破坏 500 障碍在 120 秒", gm.MissionText.text);
        // At 499 broken, two BlockLevel2 blocks smashed by the breaker in one step give 501, which
        // still completes. The saved level becomes 2 even though mission 1 was never won in this
        // test.
        gm.BlocksDestroyed = 499;
        Pools.Spawn("Blockbreaker", 0, -3);
        Game.Run("frames 2");
        Pools.Spawn("BlockLevel2", 0, -3);
        Pools.Spawn("BlockLevel2", 0.2f, -3);   // two broken in one step: 501
        Game.Run("frames 2");
        Assert.Equal("501", gm.CollectableCounterText.text);
        Assert.True(gm.LevelCompleted[0].activeSelf);
        Game.Run("frames 20");
        Assert.Equal(200, gm.Lockets);
        Assert.Equal(2, PlayerPrefs.GetFloat("MiniGwapLevels"));

        gm = Play("MiniGwap2");
        gm.NewLife = true;
        // When the clock runs out, mission 2 fails with no reward and no saved level.
        gm.Timer = 1;
        Game.Run("frames 200");
        Assert.True(gm.LevelFailed[0].activeSelf);
        Assert.False(gm.LevelCompleted[0].activeSelf);
        Assert.Equal(0, gm.Lockets);
        Assert.Equal(0, PlayerPrefs.GetFloat("MiniGwapLevels"));

        Crash(Play("MiniGwap2"));
    }

    [Fact]
    public void MissionThreeIsSurvivedWithoutSizePowerUpsAndPaysOnce()
    {
        var gm = Play("MiniGwap3");
        Assert.Equal("奖励 : 350 筹码", gm.GwapRewardText.text);
        // Bigme is refused in this mission.
        Pools.Spawn("Bigme", 0, -3);
        Game.Run("frames 2");
        Assert.False(Game.Player.BigMe);
        gm.NewLife = true;
        gm.Timer = 2;
        Game.Run("frames 200");
        Assert.True(gm.LevelCompleted[0].activeSelf);
        Assert.False(gm.LevelFailed[0].activeSelf);
        Assert.Equal(350, gm.Lockets);
        // Mission 3 saves level 3 along with its 350 lockets.
        Assert.Equal(3, PlayerPrefs.GetFloat("MiniGwapLevels"));

        // The slow motion's short fixed step outlives the mission; the next scene still plays at normal speed.
        Game.Run("click GameController MainMenu", "frames 1", "click GameController EasyLevel", "frames 1", "click GameController TimeToPlay", "frames 1");
        // The first row after TimeToPlay must fall 2 units in one second, the normal Easy speed.
        var block = Pools.Active("BlockLevel1")[0];
        float y = block.transform.position.y;
        Game.Run("frames 50");
        Assert.Equal(y - 2f, block.transform.position.y, 1);

        Crash(Play("MiniGwap3"));
    }
}

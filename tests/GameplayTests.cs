using System.Linq;
using EZCameraShake;
using UnityEngine;
using Xunit;

/// <summary>Issue 3: the jobs of a run in Easy and Hard.</summary>
public class GameplayTests
{
    static GameManager StartRun(string scene = "Easy")
    {
        Game.Start(scene);
        Game.Run("click GameController TimeToPlay");
        return Game.Manager;
    }

    [Fact]
    public void HeldAxesMoveThePlayerWithinTheMap()
    {
        Game.Start("Easy");
        Game.Run("hold 1 1", "frames 60");
        Assert.Equal(new Vector3(2.5f, 4f, 0), Game.Object("Player").transform.position);
        Game.Run("hold -1 -1", "frames 100");
        Assert.Equal(new Vector3(-2.5f, -4.5f, 0), Game.Object("Player").transform.position);
    }

    [Fact]
    public void RowsLeaveOneLaneOpenFallAtTheLevelSpeedAndFollowTheTier()
    {
        var gm = StartRun();
        Game.Run("frames 1");
        var row = Pools.Active("BlockLevel1");
        Assert.Equal(4, row.Count);
        Assert.Equal(4, row.Select(b => b.transform.position.x).Distinct().Count());
        Assert.All(row, b => Assert.Equal(6f, b.transform.position.y, 3));
        Game.Run("frames 50");
        Assert.Equal(4f, row[0].transform.position.y, 1);   // level 1 in Easy: 2 units a second

        gm.DifficultyLevel = 10;
        gm.ScoreToNextLevel = 100000;
        gm.NewLife = true;   // blocks pass through the player meanwhile
        Game.Run("frames 60");
        Assert.NotEmpty(Pools.Active("BlockLevel3"));
        Assert.Equal(-0.03f, Pools.Active("BlockLevel3")[0].GetComponent<Block>().speed);
        Assert.Equal(0.6f, Game.Get<BlockSpawner>("BlockSpawner").Timebetweenwaves);

        Game.Run("frames 200");   // past the locket (2 s) and power-up (5 s) timers
        Assert.Contains(Engine.Objects, g => g.name == "Lockets(Clone)");
        Assert.Contains(Engine.Objects, g => g.GetComponent<Block>() != null && g.tag == "PowerUp" && g.name.EndsWith("(Clone)"));
    }

    [Fact]
    public void CrashEndsTheRunOrStopsTimeForTheLifeMenu()
    {
        var gm = StartRun();
        Game.Run("frames 20");   // Life is still off in the first second
        Pools.Spawn("BlockLevel1", 0, -3);
        Game.Run("frames 2");
        Assert.NotEmpty(Pools.Active("PlayerExplosion"));
        Assert.True(gm.gameOver);
        Assert.Equal(0.1f, Time.timeScale, 3);   // slow motion
        Game.Run("frames 60");
        Assert.True(gm.RestartMenu.activeSelf);
        Assert.False(gm._blockSpawner.activeSelf || gm._PowerUpSpawner.activeSelf || gm._LocketSpawner.activeSelf);
        Assert.Equal(gm.score, PlayerPrefs.GetFloat("HIGHSCORE"));

        gm = StartRun();
        PlayerPrefs.SetFloat("HIGHSCORE", 1000);
        Game.Run("frames 70");   // Life is on from the first second
        Pools.Spawn("BlockLevel1", 0, -3);
        Game.Run("frames 2");
        Assert.True(gm.LifeMenu.activeSelf);
        Assert.False(gm.gameOver);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1000, PlayerPrefs.GetFloat("HIGHSCORE"));
    }

    [Fact]
    public void LevelsFollowTheScoreAndTheirMilestonesCallAds()
    {
        var gm = StartRun();
        gm.NewLife = true;
        Game.Run("frames 130");   // 4 a second reaches 10
        Assert.Equal(2, gm.DifficultyLevel);
        Assert.Equal("2/20", gm.LevelUpText.text);
        Assert.Equal(387, gm.ScoreToNextLevel);

        gm.score = 387;
        Game.Run("frames 1");
        Assert.Equal(3, gm.DifficultyLevel);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("SuperADManager.loadIns(com.unity3d.player.UnityPlayer.currentActivity)", Game.LogText());
        Assert.Contains("SuperADManager.Ins(com.unity3d.player.UnityPlayer.currentActivity)", Game.LogText());

        gm.DifficultyLevel = 5;
        gm.score = gm.ScoreToNextLevel;
        Game.Run("frames 1");
        Assert.Equal(6, gm.DifficultyLevel);
        Assert.Equal(1f, Time.timeScale);   // ExtraLife from level 6
        Assert.True(gm.NewLife && gm.GameCountdown.activeSelf);
        float before = gm.score;
        Game.Run("frames 50");
        Assert.Equal(before + 5, gm.score, 1);   // 5 a second from level 6
        Assert.Equal(0.8f, Game.Get<BlockSpawner>("BlockSpawner").Timebetweenwaves);
        Assert.All(Pools.Active("BlockLevel2"), b => Assert.Equal(-0.045f, b.GetComponent<Block>().speed));

        gm = StartRun("Hard");
        gm.score = 10;
        Game.Run("frames 1");
        Assert.Equal("2/30", gm.LevelUpText.text);
    }

    [Fact]
    public void MultiplierLineScoresWhileThePlayerIsInIt()
    {
        var gm = StartRun();
        gm.NewLife = true;
        gm.ScoreToNextLevel = 100000;
        Game.Run("frames 1");
        Assert.False(gm.ScoremultiplierLine.activeSelf);
        gm.DifficultyLevel = 3;
        Game.Run("frames 1");
        Assert.True(gm.ScoremultiplierLine.activeSelf);

        float before = gm.score;
        Game.Run("put Player 0 1", "frames 1");
        Assert.True(gm.scoreMultplier);
        Assert.True(gm.score >= before + 10);
        before = gm.score;
        Game.Run("frames 50");
        Assert.Equal(before + 20, gm.score, 1);   // ScoreMultiplierValue a second
        Game.Run("put Player 0 -3", "frames 1");
        Assert.False(gm.scoreMultplier);
    }

    [Fact]
    public void LocketsCountScoreAndShowTheirInfoOnce()
    {
        var gm = StartRun();
        Game.Run("frames 5");
        float before = gm.score;
        var locket = Pools.Spawn("Lockets", 0, -3);
        Game.Run("frames 1");
        Assert.False(locket.activeSelf);
        Assert.Equal(1, gm.Lockets);
        Assert.Equal("1", gm.LocketText.text);
        Assert.Equal(1, PlayerPrefs.GetFloat("Lockets"));
        Assert.InRange(gm.score - before, 15f, 15.5f);   // 10 + 5 at level 1, and 4 a second
        Assert.NotEmpty(Pools.Active("BasicExplosion"));

        Pools.Spawn("UltimateLocket", 0, -3);
        Game.Run("frames 1");
        Assert.Equal(51, gm.Lockets);
        Assert.NotEmpty(Pools.Active("UltimateLocketHit"));

        Pools.Spawn("Lockets", 0, -3).GetComponent<Collider2D>().isTrigger = false;
        Game.Run("frames 1");
        Assert.True(gm.Locketinfo.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(52, gm.Lockets);
    }
}

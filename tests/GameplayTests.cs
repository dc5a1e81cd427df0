/*
 * Exercises the mechanics of a run through the Game harness: movement and map bounds, block rows
 * and their tiered speeds, crashes, level milestones, the multiplier line, lockets, the four
 * power-ups, kill zones and tuning buttons. Most tests push state by setting GameManager fields
 * such as DifficultyLevel, ScoreToNextLevel or NewLife directly, then advance frames. Fifty frames
 * stand for one second of game time throughout. Blocks and pickups are placed with Pools.Spawn at
 * (0, -3), the player's spot, so that they collide within the next frames.
 */
using System.Linq;
using EZCameraShake;
using UnityEngine;
using Xunit;

/// <summary>Issue 3: the jobs of a run in Easy and Hard.</summary>
public class GameplayTests
{
    /// <summary>
    /// Starts a scene, clicks TimeToPlay so the spawners run, and returns that scene's manager.
    /// </summary>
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
        // Sixty frames of holding both axes push the player to the top-right bound (2.5, 4); the
        // opposite hold stops at (-2.5, -4.5), so the vertical bounds differ.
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
        // A row is four blocks at four different x positions, so one lane stays open.
        Assert.Equal(4, row.Count);
        Assert.Equal(4, row.Select(b => b.transform.position.x).Distinct().Count());
        Assert.All(row, b => Assert.Equal(6f, b.transform.position.y, 3));
        Game.Run("frames 50");
        Assert.Equal(4f, row[0].transform.position.y, 1);   // level 1 in Easy: 2 units a second

        // Level 10 with an unreachable next threshold pins the tier: rows switch to BlockLevel3 at
        // speed -0.03 with 0.6 s between waves.
        gm.DifficultyLevel = 10;
        gm.ScoreToNextLevel = 100000;
        gm.NewLife = true;   // blocks pass through the player meanwhile
        Game.Run("frames 60");
        Assert.NotEmpty(Pools.Active("BlockLevel3"));
        Assert.Equal(-0.03f, Pools.Active("BlockLevel3")[0].GetComponent<Block>().speed);
        Assert.Equal(0.6f, Game.Get<BlockSpawner>("BlockSpawner").Timebetweenwaves);

        Game.Run("frames 200");   // past the locket (2 s) and power-up (5 s) timers
        Assert.Contains(Engine.Objects, g => g.name == "Lockets(Clone)");
        // Power-ups are found by tag because they carry the same Block component as the blocks.
        Assert.Contains(Engine.Objects, g => g.GetComponent<Block>() != null && g.tag == "PowerUp" && g.name.EndsWith("(Clone)"));

        gm = StartRun("Hard");
        // Hard at level 17 shortens the gap to 0.55 s.
        gm.DifficultyLevel = 17;
        gm.ScoreToNextLevel = 100000;
        Game.Run("frames 1");
        Assert.Equal(0.55f, Game.Get<BlockSpawner>("BlockSpawner").Timebetweenwaves);   // a row about every half second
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
        // After 60 frames of slow motion the restart menu is open and all three spawners are off.
        // With prefs empty at start, the run's score becomes the saved HIGHSCORE.
        Game.Run("frames 60");
        Assert.True(gm.RestartMenu.activeSelf);
        Assert.False(gm._blockSpawner.activeSelf || gm._PowerUpSpawner.activeSelf || gm._LocketSpawner.activeSelf);
        Assert.Equal(gm.score, PlayerPrefs.GetFloat("HIGHSCORE"));

        gm = StartRun();
        // A preset high score of 1000 shows that opening the life menu saves no score; time stays
        // at 0 until the player chooses.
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
        // From level 2 in Easy the next threshold is 387, and the caption reads 2/20; Hard's
        // caption below reads 2/30.
        Assert.Equal(387, gm.ScoreToNextLevel);

        // Reaching the threshold promotes on the next frame, and level 3 loads and shows an
        // interstitial, both of which are logged.
        gm.score = 387;
        Game.Run("frames 1");
        Assert.Equal(3, gm.DifficultyLevel);
        Assert.Contains("SuperADManager.loadIns(com.unity3d.player.UnityPlayer.currentActivity)", Game.LogText());
        Assert.Contains("SuperADManager.Ins(com.unity3d.player.UnityPlayer.currentActivity)", Game.LogText());
        AssertRunGoesOn(gm);   // ExtraLife after the level-3 interstitial

        // A threshold hit from level 5 gives level 6, which grants an extra life at once: NewLife
        // and the countdown are on while time keeps running.
        gm.DifficultyLevel = 5;
        gm.score = gm.ScoreToNextLevel;
        Game.Run("frames 1");
        Assert.Equal(6, gm.DifficultyLevel);
        Assert.Equal(1f, Time.timeScale);   // ExtraLife from level 6
        Assert.True(gm.NewLife && gm.GameCountdown.activeSelf);
        float before = gm.score;
        Game.Run("frames 50");
        Assert.Equal(before + 5, gm.score, 1);   // 5 a second from level 6
        // Level 6 also sets 0.8 s between waves and a speed of -0.045 for BlockLevel2 rows.
        Assert.Equal(0.8f, Game.Get<BlockSpawner>("BlockSpawner").Timebetweenwaves);
        Assert.All(Pools.Active("BlockLevel2"), b => Assert.Equal(-0.045f, b.GetComponent<Block>().speed));

        gm = StartRun("Hard");
        // A score of 10 in Hard reaches level 2, as in Easy.
        gm.score = 10;
        Game.Run("frames 1");
        Assert.Equal("2/30", gm.LevelUpText.text);
        gm.score = gm.ScoreToNextLevel;
        Game.Run("frames 1");
        Assert.Equal(3, gm.DifficultyLevel);
        AssertRunGoesOn(gm);
    }

    /// <summary>
    /// Shared check that a milestone left time running: the score must grow over one second.
    /// </summary>
    static void AssertRunGoesOn(GameManager gm)
    {
        Assert.Equal(1f, Time.timeScale);
        float before = gm.score;
        Game.Run("frames 50");
        Assert.True(gm.score > before);
    }

    [Fact]
    public void MultiplierLineScoresWhileThePlayerIsInIt()
    {
        var gm = StartRun();
        // NewLife lets blocks pass and the huge threshold stops level-ups, so the multiplier line
        // is tested on its own; it appears only from level 3.
        gm.NewLife = true;
        gm.ScoreToNextLevel = 100000;
        Game.Run("frames 1");
        Assert.False(gm.ScoremultiplierLine.activeSelf);
        gm.DifficultyLevel = 3;
        Game.Run("frames 1");
        Assert.True(gm.ScoremultiplierLine.activeSelf);

        float before = gm.score;
        // Entering the line at y 1 adds at least 10 at once, then 20 a second while inside; moving
        // back to y -3 ends the bonus.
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
        // Five frames give the run some score, so the locket's own gain can be measured against
        // it.
        Game.Run("frames 5");
        float before = gm.score;
        var locket = Pools.Spawn("Lockets", 0, -3);
        Game.Run("frames 1");
        Assert.False(locket.activeSelf);
        Assert.Equal(1, gm.Lockets);
        Assert.Equal("1", gm.LocketText.text);
        Assert.Equal(1, PlayerPrefs.GetFloat("Lockets"));
        Assert.InRange(gm.score - before, 5f, 5.5f);   // 5 at level 1, and 4 a second
        Assert.NotEmpty(Pools.Active("BasicExplosion"));
        Game.Run("frames 1");
        before = gm.score;
        // The locket switched itself off on pickup, so the pool hands the same object back.
        Assert.Same(locket, Pools.Spawn("Lockets", 0, -3));
        Game.Run("frames 1");
        Assert.InRange(gm.score - before, 5f, 5.5f);   // the same pooled locket scores the same

        // An UltimateLocket adds 50: the two regular lockets plus 50 make 52.
        Pools.Spawn("UltimateLocket", 0, -3);
        Game.Run("frames 1");
        Assert.Equal(52, gm.Lockets);
        Assert.NotEmpty(Pools.Active("UltimateLocketHit"));

        // With isTrigger off the pickup makes a collision contact instead of a trigger one; this
        // opens Locketinfo and stops time, while the locket still counts, giving 53.
        Pools.Spawn("Lockets", 0, -3).GetComponent<Collider2D>().isTrigger = false;
        Game.Run("frames 1");
        Assert.True(gm.Locketinfo.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(53, gm.Lockets);
    }

    [Fact]
    public void PowerUpsChangeThePlayerForTheirSecondsAndCancelEachOther()
    {
        // No TimeToPlay here: pickups placed by hand act without the spawners.
        Game.Start("Easy");
        var gm = Game.Manager;
        var pc = Game.Player;
        var camera = Game.Object("Main Camera").transform;
        Vector3 rest = camera.localPosition;
        Pools.Spawn("Minime", 0, -3);
        Game.Run("frames 2");
        Assert.True(pc.MiniMe && pc.Powerupboarders[0].activeSelf && pc.MiniMeSprites[0].activeSelf);
        Assert.False(pc.rend.enabled || pc.MainPlayer.enabled);
        Assert.True(gm._SFX[0].isPlaying);
        // The pickup scores level 1's band of 5; the second pickup below brings the total to 10.
        Assert.Equal(5, gm.score);   // level 1's band
        Assert.NotEqual(rest, camera.localPosition);
        var icon = Game.Get<PowerUpIcons>("PowerUpIcons").PowerUpIcon[0];
        Assert.True(icon.activeSelf);
        Game.Run("frames 50");
        // The timer fill has dropped to 0.6–0.7 after a second, and by 160 frames the power-up has
        // ended and the normal look is back.
        Assert.InRange(Game.Get<UnityEngine.UI.Image>("MiniMeTimer").fillAmount, 0.6f, 0.7f);
        Game.Run("frames 110");
        Assert.False(pc.MiniMe || pc.MiniMeSprites[0].activeSelf || icon.activeSelf || pc.Powerupboarders[0].activeSelf);
        Assert.True(pc.rend.enabled && pc.MainPlayer.enabled);

        // Switching the breaker flag on by hand shows that a later size power-up cancels it as
        // well as MiniMe.
        pc.BlockBreakerDestroy = true;
        Pools.Spawn("Minime", 0, -3);   // the same pooled pickup again
        Game.Run("frames 2");
        Assert.Equal(10, gm.score);
        Pools.Spawn("Bigme", 0, -3);   // reaches the small look, a child with its own box
        Game.Run("frames 2");
        Assert.True(pc.BigMe && pc.BigMeSprites[0].activeSelf);
        Assert.False(pc.MiniMe || pc.BlockBreakerDestroy);

        // Size power-ups are ignored in MiniGwap3, so this pickup changes nothing.
        Game.Start("MiniGwap3");
        pc = Game.Player;
        Pools.Spawn("Minime", 0, -3);
        Game.Run("frames 2");
        Assert.False(pc.MiniMe || pc.Powerupboarders[0].activeSelf || pc.MiniMeSprites[0].activeSelf);
    }

    [Fact]
    public void BoltsFromTheGunBreakBlocksAndGoOnLocketsAgainAndAgain()
    {
        Game.Start("Easy");
        var gm = Game.Manager;
        var pc = Game.Player;
        // A short GunOnSec lets the gun end within the test, and the locket at (0, 3) sits in the
        // bolts' path above the player.
        pc.GunOnSec = 0.5f;
        var locket = Pools.Spawn("Lockets", 0, 3);
        Pools.Spawn("Gunme", 0, -3);
        Game.Run("frames 2");
        Assert.True(pc.GunOn);
        Assert.Single(Pools.Active("Bolts"));
        Game.Run("frames 30");
        Assert.True(locket.activeSelf);   // the first bolt went on the locket
        Assert.Equal(0, gm.Lockets);
        // After 30 frames two bolt objects exist, and bolts hitting the locket have not collected
        // it.
        Assert.Equal(2, Engine.Objects.Count(g => g.name == "Bolts(Clone)"));
        Game.Run("frames 150");   // the gun is off and its last bolt timed out
        Assert.False(pc.GunOn);
        // The locket is switched off so that the second volley meets only the block.
        locket.SetActive(false);

        var block = Pools.Spawn("BlockLevel1", 0, 4);
        pc.GunOnSec = 3f;
        Pools.Spawn("Gunme", 0, -3);   // the same pooled bolts fire again
        bool hitsShown = false;
        // Stepping one frame at a time catches the block's hit counter showing 1 before it breaks,
        // and checks that reused bolts come back with their colliders enabled.
        for (int i = 0; i < 60 && block.activeSelf; i++)
        {
            Game.Run("frames 1");
            hitsShown |= block.GetComponent<Block>().blockhit.text == "1" && block.GetComponent<Block>().BlockLivestext.activeSelf;
            Assert.All(Pools.Active("Bolts"), bolt => Assert.True(bolt.GetComponent<Collider2D>().enabled));
        }
        Assert.True(hitsShown);
        Assert.False(block.activeSelf);
        // A block broken by bolts counts toward BlocksDestroyed and leaves a BlockHit effect.
        Assert.Equal(1, gm.BlocksDestroyed);
        Assert.NotEmpty(Pools.Active("BlockHit"));
    }

    [Fact]
    public void BreakerBreaksBlocksUntilItsTimeEnds()
    {
        Game.Start("Easy");
        var gm = Game.Manager;
        var pc = Game.Player;
        // The breaker sets the flag on both the player and the manager; a block touching the
        // player then breaks for 10 points with no crash.
        Pools.Spawn("Blockbreaker", 0, -3);
        Game.Run("frames 2");
        Assert.True(pc.BlockBreakerDestroy && gm.BlockBreaker && pc.BlockBreakSprites[0].activeSelf);
        float before = gm.score;
        var block = Pools.Spawn("BlockLevel1", 0, -3);
        Game.Run("frames 2");
        Assert.False(block.activeSelf);
        Assert.False(gm.gameOver);
        Assert.Equal(before + 10, gm.score);
        Assert.NotEmpty(Pools.Active("BlockerBreakerExplosion"));
        Assert.True(gm._SFX[3].isPlaying);

        // After three more seconds the breaker has ended, and a block crashes the player again,
        // ending the run or opening the life menu.
        Game.Run("frames 150");
        Assert.False(pc.BlockBreakerDestroy || gm.BlockBreaker);
        Pools.Spawn("BlockLevel1", 0, -3);
        Game.Run("frames 2");
        Assert.True(gm.gameOver || gm.LifeMenu.activeSelf);
    }

    [Fact]
    public void KillZonesSwitchOffWhatEntersAndAllButBlocksThatLeave()
    {
        Game.Start("Easy");
        // At y -8 both objects are inside the lower kill zone and switch off.
        var block = Pools.Spawn("BlockLevel1", 0, -8);
        var locket = Pools.Spawn("Lockets", 1.2f, -8);
        Game.Run("frames 2");
        Assert.False(block.activeSelf || locket.activeSelf);

        var zone = Game.Get<Boundary>("Boundary");
        // With the zone disabled, both objects sit inside it. After re-enabling, moving them out
        // tests the exit rule: the locket switches off but the block stays.
        zone.enabled = false;
        block = Pools.Spawn("BlockLevel1", 0, -8);
        locket = Pools.Spawn("Lockets", 1.2f, -8);
        Game.Run("frames 2");
        zone.enabled = true;
        block.transform.position = new Vector3(0, 0, 0);
        locket.transform.position = new Vector3(1.2f, 0, 0);
        Game.Run("frames 1");
        Assert.True(block.activeSelf);
        Assert.False(locket.activeSelf);
    }

    [Fact]
    public void SpaceKeyAndTuningCallsMoveSpeedAndSpawnTimes()
    {
        var gm = StartRun();
        Game.Run("frames 2");
        var block = Pools.Active("BlockLevel1")[0].GetComponent<Block>();
        Game.Run("key space");
        // Space sets the speed of blocks already falling to -0.025.
        Assert.Equal(-0.025f, block.speed, 4);

        var blocks = Game.Get<BlockSpawner>("BlockSpawner");
        float next = blocks.timeToSpawn;
        // SpawnTimeIncrease lowers timeToSpawn by 0.005, and the between-waves button at level 2
        // sets the gap to 3.45.
        Game.Run("click BlockSpawner SpawnTimeIncrease");
        Assert.Equal(next - 0.005f, blocks.timeToSpawn, 4);
        gm.DifficultyLevel = 2;
        Game.Run("click BlockSpawner SpawnTimeBetweenWavesIncrease");
        Assert.Equal(3.45f, blocks.Timebetweenwaves);
        var powerUps = Game.Get<PowerUpSpawner>("PowerUpSpawner");
        next = powerUps.timeToSpawn;
        float gap = powerUps.Timebetweenwaves;
        // Each power-up button lowers its timer by 0.05.
        Game.Run("click PowerUpSpawner PowerUpSpawnTimeIncrease", "click PowerUpSpawner PowerUpSpawnTimeBetweenWavesIncrease");
        Assert.Equal(next - 0.05f, powerUps.timeToSpawn, 4);
        Assert.Equal(gap - 0.05f, powerUps.Timebetweenwaves, 4);

        var rig = Game.Get<CameraShake>("CameraRig");
        // A direct Shake offsets the rig at once, and the rig is back at zero after 10 frames.
        rig.StartCoroutine(rig.Shake(0.1f, 0.5f));
        Assert.NotEqual(Vector3.zero, rig.transform.localPosition);
        Game.Run("frames 10");
        Assert.Equal(Vector3.zero, rig.transform.localPosition);
    }
}

/*
 * Smoke tests for the start and scoring of a run, the object pool, and the camera shake, each
 * starting from a fresh Easy scene.
 */
using EZCameraShake;
using UnityEngine;
using Xunit;

/// <summary>Issue 2: the build, the start and the own missing code.</summary>
public class RunTests
{
    [Fact]
    public void RunStartsAndScores()
    {
        Game.Start("Easy");
        // The score shown must be above zero after one second and keep rising after another.
        Game.Run("put Player -3 -4", "click GameController TimeToPlay", "frames 50");
        var gm = Game.Manager;
        Assert.True(gm._blockSpawner.activeSelf && gm._PowerUpSpawner.activeSelf && gm._LocketSpawner.activeSelf);
        int first = int.Parse(gm.ScoreText.text);
        Game.Run("frames 50");
        Assert.True(int.Parse(gm.ScoreText.text) > first && first > 0);
    }

    [Fact]
    public void PoolHandsOutReusesAndGrows()
    {
        Game.Start("Easy");
        // A pulled object stays active until switched off, so a second pull gives a new one; once
        // the first is off, it is handed out again.
        GameObject first = ObjectPoolManager.PullObject("BasicExplosion");
        GameObject second = ObjectPoolManager.PullObject("BasicExplosion");
        Assert.True(first.activeSelf && second.activeSelf);
        Assert.NotSame(first, second);
        first.SetActive(false);
        Assert.Same(first, ObjectPoolManager.PullObject("BasicExplosion"));

        // A pool created inactive, given only a name and then activated has no source object, so
        // pulling from it throws NoPoolSourcesException.
        var empty = new GameObject("Empty pool");
        empty.SetActive(false);
        empty.AddComponent<ObjectPool>().PoolName = "Empty";
        empty.SetActive(true);
        Assert.Throws<NoPoolSourcesException>(() => ObjectPoolManager.PullObject("Empty"));
    }

    [Fact]
    public void ShakeMovesTheCameraAndItComesBackToRest()
    {
        Game.Start("Easy");
        Game.Run("frames 2");
        Transform camera = Game.Object("Main Camera").transform;
        Vector3 rest = camera.localPosition;
        // Short fade times make the camera move within three frames and return to its rest
        // position, with zero rotation, 30 frames later.
        CameraShaker.Instance.ShakeOnce(1f, 1f, 0.1f, 0.1f);
        Game.Run("frames 3");
        Assert.NotEqual(rest, camera.localPosition);
        Game.Run("frames 30");
        Assert.Equal(rest, camera.localPosition);
        Assert.Equal(Vector3.zero, camera.localEulerAngles);
    }
}

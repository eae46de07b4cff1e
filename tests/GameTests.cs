/*
 * Exercises the game only through Example.Run's text reports. The constructor resets the static
 * lives, score and timeScale, which Build leaves as they are, and then rebuilds the scene so that
 * each test starts from a fresh game. Assertions match parts of the report, such as velocity,
 * facing, Animator parameters, icons and score.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        Lives.CurrentLives = 3;
        Score.points = 0;
        Time.timeScale = 1;
        Example.Build();
    }

    /// <summary>
    /// Runs every line in order but returns only the last report.
    /// </summary>
    static string Run(params string[] lines) => System.Array.ConvertAll(lines, Example.Run)[^1];

    [Fact]
    public void Walking()
    {
        // Axis -0.5 times the player's speed of 5 gives -2.5.
        Assert.Contains("vx=-2.5 facing=1 [Death, False] [Death2, False] [Speed, 0.5]", Run("axis -0.5"));
        Assert.Contains("facing=-1", Run("axis 1", "axis -0.005"));
    }

    [Fact]
    public void FiremenDie()
    {
        var anim = Example.All<Movement>()[0].anim;
        Run("wait 5.1", "hit Citizen Player");
        Assert.StartsWith("[Death, True] [Death2, True]", string.Join(" ", anim.parameters));
    }

    [Fact]
    public void Spawning()
    {
        // The first citizen appears between 4.9 s and 5.1 s, at the spawn height of 8.
        Assert.DoesNotContain("citizen", Run("wait 4.9"));
        Run("wait 0.2");
        Assert.Equal(8f, Assert.Single(Example.All<Citizen>()).transform.position.y);
        Run("wait 6.8");
        Assert.Single(Example.All<Citizen>());
        // The second citizen arrives between 11.9 s and 12.1 s in total.
        Run("wait 0.2");
        Assert.Equal(2, Example.All<Citizen>().Count);
    }

    [Fact]
    public void Trampoline()
    {
        Run("wait 5.1");
        Assert.Contains($"x = {Example.All<Citizen>()[0].speed}, y = 1", Run("hit Citizen Trampoline"));
    }

    [Fact]
    public void LostCitizen()
    {
        Run("wait 5.1");
        var citizen = Example.All<Citizen>()[0];
        // For 0.9 s after the loss no icon shows. At 1.0 s angel1 appears.
        Assert.Contains("dead=True icons=0000", Run("hit Citizen Kill", "wait 0.9"));
        Assert.Contains("icons=1000", Run("wait 0.1"));
        Assert.True(citizen.isDead);
    }

    [Fact]
    public void Rescue()
    {
        Assert.Contains("Score: 1", Run("wait 5.1", "enter Citizen Goal"));
        Assert.Contains("icons=1000 Score: 1", Run("wait 7", "hit Citizen Kill", "wait 1"));
    }

    [Fact]
    public void GameOver()
    {
        Run("wait 7", "hit Citizen Kill", "wait 7", "hit Citizen Kill", "wait 7", "hit Citizen Kill");
        // Three lost citizens light every icon and stop time.
        Assert.EndsWith("icons=1111 Score: 0 timeScale=0", Run("wait 10"));
    }
}

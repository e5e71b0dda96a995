/*
 * Each test sends text commands through Program.Run and checks the returned status line, so it
 * depends on that line's exact format; the constructor resets Time.time and sends "hit Goal",
 * which the second test shows yields the new-game state.
 */
using UnityEngine;
using Xunit;
using static Program;

// The engine's state is static: one class, each test from a new game at time 0.
public class Tests
{
    public Tests()
    {
        Time.time = 0;
        Run("hit Goal");
    }

    [Fact]
    public void WalkSwaysAfterTheTitleAndWaitsForTheDrink()
    {
        // "hold 1" runs ten held frames of 0.1 seconds each.
        Assert.StartsWith("player (0.00, 0.00, 10.00) yaw -35.0", Run("hold 1"));
        Run("start");
        Assert.Null(GameObject.Find("Canvas"));
        Assert.Equal("player (-0.98, 0.00, 11.74) yaw -25.0 level 0 beer (0.00, 1.00, 20.00) anim [speed, 1]", Run("hold 1"));
        Assert.Matches(@"\[speed, 0] \[idle, [012]]$", Run("release"));
        Assert.Matches(@"level 1 beer \(0.00, 1.00, 30.00\) .* \[drink, True]$", Run("hit Beer(Clone)"));
        Assert.StartsWith("player (-0.98, 0.00, 11.74) yaw 17.0", Run("hold 1"));
        Run("event DoneDrinking");
        Assert.StartsWith("player (-0.05, 0.00, 13.50) yaw 37.0", Run("hold 1"));
    }

    [Fact]
    public void CanalRestartsAtTheLastBeerGoalStartsOverModelIdles()
    {
        const string newGame = "player (0.00, 0.00, 10.00) yaw 0.0 level 0 beer (0.00, 1.00, 20.00) anim ";
        Assert.Equal(newGame, Run("hit Station3"));
        // Four hits on the current beer clone, asserted next as level 4 with no beer left in the
        // scene.
        for (int beer = 1; beer <= 4; beer++) Run("hit Beer(Clone)");
        Assert.StartsWith("player (0.00, 0.00, 50.00) yaw 0.0 level 4 beer none", Run("hit Canal"));
        Assert.Equal(newGame, Run("hit Goal"));
        Assert.Matches(@"anim \[idle, [012]]$", Run("event RandIdle"));
    }
}

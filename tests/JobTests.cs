/*
 * Plays frames of the real scene through Program.Play and checks paddle movement, goal scoring and
 * the start popup in each frame's printed line.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the engine's static state, so they run one at a time.
public class JobTests
{
    private readonly Program game = new Program();

    [Theory]
    [InlineData("w a", "s d", "red (-0.10, 0.10) blue (0.00, 0.00)")]
    [InlineData("upArrow leftArrow", "downArrow rightArrow", "red (0.00, 0.00) blue (-0.10, 0.10)")]
    public void EachPaddleMovesOnItsOwnKeysAndStopsOnRelease(string upLeft, string downRight, string moved)
    {
        // The first frame wakes the new objects before any key is held.
        game.Play("");
        Assert.Contains(moved, game.Play(upLeft));
        // The opposite keys move the paddle back by the same step, so it returns to the origin.
        Assert.Contains("red (0.00, 0.00) blue (0.00, 0.00)", game.Play(downRight));
        Assert.Contains("red (0.00, 0.00) blue (0.00, 0.00)", game.Play(""));
    }

    [Theory]
    [InlineData("Goal", "Player1: 0 Player2: 1")]
    [InlineData("Goal_for_Player2", "Player1: 1 Player2: 0")]
    public void EachGoalScoresTheBallOnceAFrame(string goal, string scores)
    {
        GameObject target = goal == "Goal" ? game.goal : game.goalForPlayer2;
        // A collision with a paddle instead of the ball must leave both scores at zero.
        target.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = game.red });
        Assert.Contains("ball (0.00, 0.00) Player1: 0 Player2: 0", game.Play(""));
        // The goal word twice gives two collisions in one frame, yet the score rises by only one.
        Assert.Contains("ball (969.00, 532.81) " + scores, game.Play(goal + " " + goal));
        Assert.Contains(scores, game.Play(""));
    }

    [Fact]
    public void PopupIsShownAtTheStartAndGoneAfterDisplayTime()
    {
        // Plays 1 to 299 still show the popup, and the 300th Step destroys it.
        for (int frame = 1; frame < 300; frame++)
        {
            Assert.EndsWith("popup shown", game.Play(""));
        }
        Assert.EndsWith("popup gone", game.Play(""));
    }

    [Fact]
    public void PopupWithoutObjectLogsAWarning()
    {
        new GameObject("ShowImage").AddComponent<ShowImage>();
        TextWriter console = Console.Out, output = new StringWriter();
        Console.SetOut(output);
        Host.Step();
        // The console is restored before asserting, so a failed assert does not leave output
        // captured.
        Console.SetOut(console);
        Assert.Contains("Popup object is not assigned!", output.ToString());
    }
}

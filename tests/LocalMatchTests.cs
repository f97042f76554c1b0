/*
 * Checks the basic match flow on the TestMark and TestShoot scenes. Play.Start loads the stadium,
 * "local" creates the match with its 22 players, "frames" advances it, "over" stops it, and the
 * F1, F2 and F3 keys back up, restore and replay it. Positions are read through getBallPos and
 * GetPlayer, and progress through FrameCount.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

// A match through the engine, shown by TestMatch.
public class LocalMatchTests
{
    [Fact]
    public void StartLoadsTheStadiumThenTheTestSceneBesideIt()
    {
        var match = Play.Start("TestMark");
        // The stadium scene s1 is the active scene, lines_01 is found, and the camera controller
        // is on before any match exists.
        Assert.Equal("s1", SceneManager.GetActiveScene().name);
        Assert.True(match.enabled);
        Assert.True(Camera.main.GetComponent<CameraController>().enabled);
        Assert.NotNull(GameObject.Find("lines_01"));
        Play.NoErrors();
    }

    [Fact]
    public void LocalMatchBuildsThePlayersAtTheirFormationPositions()
    {
        var match = Play.Start("TestMark", "local", "frames 60");
        Assert.Contains(Host.Log, line => line.Contains("match created") && line.Contains("TestMark"));
        // Running 60 frames gives about 30 match frames, roughly half as many.
        Assert.InRange(match.FrameCount, 29, 31);
        Play.Near(new Vector3(0, 0.11f, 0), match.getBallPos(), 0.01f);
        Play.Near(new Vector3(-50, 0, 0), match.GetPlayer(0, 0).position);
        Play.Near(new Vector3(-40, 0, -24), match.GetPlayer(0, 1).position);
        Play.Near(new Vector3(-4, 0, 12), match.GetPlayer(0, 10).position);
        Play.Near(new Vector3(40, 0, 24), match.GetPlayer(1, 1).position);
        // Player (1, 5) starts out in move_blend_l.
        Assert.Equal("move_blend_l", match.GetPlayerAnimName(1, 5));
        // an animation the engine gives at a time is shown at that time
        match.SetPlayerAnimation(1, 5, "kickout_gk_far", 0.5f, false);
        Assert.Equal(0.5f, match.GetPlayerAnimTime(1, 5, "kickout_gk_far"), 3);
        match.SetPlayerAnimation(1, 6, "move_hold_ball_blend", 0.5f, false);
        Assert.Equal(0.5f, match.GetPlayerAnimTime(1, 6, "move_hold_ball_blend"), 3);
        Assert.Equal(22, match.GetComponentsInChildren<PlayerDebugInfo>().Length);
        Play.NoErrors();
    }

    [Fact]
    public void OverStopsTheMatch()
    {
        var match = Play.Start("TestMark", "local", "frames 10", "over");
        // After "over", further frames leave FrameCount unchanged, and TestLocalMatch is disabled.
        int frame = match.FrameCount;
        Play.Run("frames 30");
        Assert.Equal(frame, match.FrameCount);
        Assert.False(match.GetComponent<TestLocalMatch>().enabled);
        Play.NoErrors();
    }

    [Fact]
    public void F1BacksUpF2RestoresF3Replays()
    {
        // F1, pressed after 20 frames, takes the backup. Clicking button 0 at (-40, 0, 5) sends
        // player (0, 0) there over 300 frames. F2 then puts the player back at (-50, 0, 0), with
        // FrameCount between 10 and 13, close to where the backup was taken.
        var match = Play.Start("TestMark", "local", "frames 20", "key F1", "click 0 -40 0 5", "frames 300");
        Play.Near(new Vector3(-40, 0, 5), match.GetPlayer(0, 0).position);
        Play.Run("key F2");
        Play.Near(new Vector3(-50, 0, 0), match.GetPlayer(0, 0).position);
        Assert.InRange(match.FrameCount, 10, 13);

        Play.Run("click 0 -40 0 5", "frames 300");
        int frame = match.FrameCount;
        // F3 replays from an earlier point: FrameCount drops by 100 to 160, and the player is away
        // from the clicked spot.
        Play.Run("key F3");
        Assert.InRange(match.FrameCount, frame - 160, frame - 100);
        Assert.NotEqual(new Vector3(-40, 0, 5), match.GetPlayer(0, 0).position);
        Play.NoErrors();
    }

    [Fact]
    public void LabelsLookAtBallAndTheCameraFollowsTheBall()
    {
        // In TestShoot a label shows only the number, and player (1, 3) looks at (0, 1, 0), above
        // the ball's start at the origin, with a small weight.
        var match = Play.Start("TestShoot", "local", "frames 4");
        Assert.Equal("7", match.GetPlayer(0, 7).Find("id7").GetComponent<TextMesh>().text);
        var animator = match.GetPlayer(1, 3).GetComponentInChildren<Animator>();
        Assert.Equal(new Vector3(0, 1, 0), animator.lookAtPosition);
        Assert.InRange(animator.lookAtWeight, 0.01f, 0.5f);

        // Button 0 moves the ball to the clicked point, and the camera sits 30 m above it and 30 m
        // behind it along z.
        Play.Run("click 0 10 0 -5", "frames 4");
        Play.Near(new Vector3(10, 0.11f, -5), match.getBallPos(), 0.2f);
        Play.Near(match.getBallPos() + new Vector3(0, 30, -30), Camera.main.transform.position);
        Play.NoErrors();
    }

    [Fact]
    public void FramesBeforeAMatchDoNothing()
    {
        // Without "local" there is no match: FrameCount stays 0, and no player debug objects
        // exist.
        var match = Play.Start("TestMark", "frames 10");
        Assert.Equal(0, match.FrameCount);
        Assert.Empty(match.GetComponentsInChildren<PlayerDebugInfo>());
        Play.NoErrors();
    }
}

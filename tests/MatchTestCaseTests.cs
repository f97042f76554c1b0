/*
 * Plays whole-match scenes as text commands and checks what the engine, camera and input
 * components did. Each test starts a case with Play.Start and advances it with "frames n" before
 * reading anything. It reads values the local engine recorded through TryGetValue, the enabled
 * flags of camera and input components, transforms and the host log. Play.Near compares positions
 * by distance with a default tolerance of 0.1, and Play.NoErrors fails on any log line starting
 * with "Exception". Command order matters, because every assertion sees only the frames that ran
 * before it.
 */
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

// The whole-match test cases: TestKickoff, TestKickoffTest with the score panel, the hero-time ball input, ComputeScore.
public class MatchTestCaseTests
{
    /// <summary>
    /// Hands back the match's TestLocalMatch as a TestMatchExecutor, so the tests can query the
    /// values the local engine recorded by key through TryGetValue.
    /// </summary>
    static TestMatchExecutor Engine(TestMatch match)
    {
        return match.GetComponent<TestLocalMatch>();
    }

    static bool[] SlideRanges(TestMatch match)
    {
        // Enumerating a Transform yields only its direct children, in hierarchy order. activeSelf
        // ignores the parents' state. The tests expect exactly two such children.
        return match.transform.Cast<Transform>().Where(c => c.name.StartsWith("slideRange")).Select(c => c.gameObject.activeSelf).ToArray();
    }

    [Fact]
    public void KickoffSendsTheFormationsAndManualControlSwitchesTheCameras()
    {
        // "local" selects the engine that Engine reads. Ten frames are enough for the kickoff to
        // have sent both formations.
        var match = Play.Start("TestKickoff", "local", "frames 10");
        int code;
        Assert.True(Engine(match).TryGetValue("formation1", out code));
        // The code is compared as a whole integer. The later change to team 0's settings must
        // produce a different one.
        Assert.Equal(0xA06C1B, code);
        // Before manual control, the automatic CameraController drives the main camera, while the
        // hero camera and the ball-destination input stay off.
        var cam = Camera.main.gameObject;
        Assert.True(cam.GetComponent<CameraController>().enabled);
        Assert.False(cam.GetComponent<ScoreHeroCamera>().enabled);
        Assert.False(match.GetComponent<BallDestInput>().enabled);

        // FC_343, defence line high, narrow: rows at x = -37, -19, -1, columns 9 m apart
        Play.Run("set TestKickoff.formation0 FC_343", "set TestKickoff.defenceLine0 1", "set TestKickoff.formationWith0 -1", "frames 600");
        // The 600 frames let the players walk to the new shape before the 0.1 m tolerance applies.
        Assert.True(Engine(match).TryGetValue("formation0", out code));
        Assert.Equal(0xE06C0E, code);
        Play.Near(new Vector3(-37, 0, -9), match.GetPlayer(0, 1).position);
        Play.Near(new Vector3(-19, 0, 18), match.GetPlayer(0, 7).position);
        Play.Near(new Vector3(-1, 0, 9), match.GetPlayer(0, 10).position);
        // Team 1's player stays on its own spot, so team 0's settings affect only team 0.
        Play.Near(new Vector3(40, 0, 24), match.GetPlayer(1, 1).position);

        // Two frames suffice for the swap. The hero camera also narrows the main camera's field of
        // view to 25.
        Play.Run("set TestKickoff.manualControl true", "frames 2");
        Assert.True(match.GetComponent<BallDestInput>().enabled);
        Assert.True(cam.GetComponent<ScoreHeroCamera>().enabled);
        Assert.False(cam.GetComponent<CameraController>().enabled);
        Assert.Equal(25, Camera.main.fieldOfView);

        // Turning the flag off reverses every component, so the switch works in both directions.
        Play.Run("set TestKickoff.manualControl false", "frames 2");
        Assert.False(match.GetComponent<BallDestInput>().enabled);
        Assert.False(cam.GetComponent<ScoreHeroCamera>().enabled);
        Assert.True(cam.GetComponent<CameraController>().enabled);
        Play.NoErrors();
    }

    [Fact]
    public void ScorePanelShowsTheScoresAroundTheTargetAndPausesTheMatch()
    {
        // "button Score" opens the panel after 60 frames of play, and two frames later the engine
        // has recorded the score parameters.
        var match = Play.Start("TestKickoffTest", "local", "frames 60", "button Score", "frames 2");
        var engine = Engine(match);
        int team, player;
        Vector3 pos;
        float range, interval;
        Assert.True(engine.TryGetValue("get_score_team", out team));
        Assert.True(engine.TryGetValue("get_score_player", out player));
        // The target player must be the ball's closest player, given as a (team, player) pair.
        Assert.Equal(match.GetBallClosestPlayer(), new System.Collections.Generic.KeyValuePair<int, int>(team, player));
        Assert.True(engine.TryGetValue("score_pos", out pos));
        Assert.True(engine.TryGetValue("score_range", out range));
        Assert.True(engine.TryGetValue("score_interval", out interval));
        Play.Near(new Vector3(30, 0, 0), pos, 0.01f);
        Assert.Equal(6f, range);
        // The interval is compared to 4 decimal places.
        Assert.Equal(1.1f, interval, 4);

        // 11 x 11 dots from the target - (6, 0, 6); 100 - 2 x the distance to the +x goal
        var score = TestBed.Find("DisplayScore").First().transform;
        // 121 is 11 x 11. Eleven points at 1.1 m steps span 0 to 11 m, which fits in the 12 m
        // covered by range 6 either side.
        var target = score.Find("ScoreTarget");
        Assert.Equal(121, target.childCount);
        // The corner dot sits at the target (30, 0, 0) minus (6, 0, 6), raised to y 0.2. By the
        // 100 - 2d rule, its label 41 puts it about 29.5 m from the goal.
        Play.Near(new Vector3(24, 0.2f, -6), target.GetChild(0).position, 0.01f);
        Assert.Equal("41", target.GetChild(0).GetComponentInChildren<TextMesh>().text);
        // The panel's own ball marker must sit on the match ball within 0.01.
        Play.Near(match.getBallPos(), score.Find("ball").position, 0.01f);

        // Ctrl+click moves the target, and reopening the panel rebuilds the grid there. The corner
        // becomes (20, 10) - (6, 6) = (14, 4), and its label of 22 means about 39 m from the goal.
        Play.Run("click left 20 0 10 ctrl", "button Score", "frames 2");
        Play.Near(new Vector3(20, 0.1f, 10), target.position);
        Play.Near(new Vector3(14, 0.2f, 4), target.GetChild(0).position);
        Assert.Equal("22", target.GetChild(0).GetComponentInChildren<TextMesh>().text);

        // Space presses the shown one of Pause / Resume
        Play.Run("key Space");
        // Paused, 30 frames leave FrameCount unchanged.
        int frame = match.FrameCount;
        Play.Run("frames 30");
        Assert.Equal(frame, match.FrameCount);
        Play.Run("key Space", "frames 30");
        // After Resume, 30 host frames move FrameCount by only 15 to 17, so the match counter is
        // expected to advance about once per two host frames.
        Assert.InRange(match.FrameCount, frame + 15, frame + 17);
        Play.NoErrors();
    }

    [Fact]
    public void HeroTimeKicksTheBallWhereTheStrokeEnds()
    {
        // Manual control is set before "local" so the match starts with the hero input already on.
        // 120 frames let it reach the waiting state.
        var match = Play.Start("TestKickoff", "set TestKickoff.manualControl true", "local", "frames 120");
        var input = match.GetComponent<BallDestInput>();
        // Waitinput true means a stroke is awaited, and both slide ranges are shown meanwhile.
        Assert.True(input.Waitinput);
        Assert.Equal(new[] { true, true }, SlideRanges(match));
        // the hero camera turned to look along the input direction (+x, to the goal team 0 attacks)
        Play.Near(new Vector3(-30, 11.04f, 0), Camera.main.transform.position);

        // The stroke starts on the ball at (0, 0.11, 0), passes (5, 0, 0) and ends at (10, 0, 0).
        // The destination is its last point.
        Play.Run("touch 0 0.11 0 5 0 0 10 0 0", "frames 2");
        Vector3 dest;
        float spin;
        bool shoot;
        Assert.True(Engine(match).TryGetValue("ball_dest", out dest));
        Play.Near(new Vector3(10, 0, 0), dest);
        Assert.True(Engine(match).TryGetValue("rotate_speed", out spin));
        Assert.True(Engine(match).TryGetValue("is_Shoot", out shoot));
        // A straight stroke gives zero spin to three decimals, and this one is not counted as a
        // shot.
        Assert.Equal(0, spin, 3);
        Assert.False(shoot);
        // Once a stroke is taken, the input stops waiting, the ranges hide and within two frames
        // the ball has moved past x 0.5.
        Assert.False(input.Waitinput);
        Assert.Equal(new[] { false, false }, SlideRanges(match));
        Assert.True(match.getBallPos().x > 0.5f);
        Play.NoErrors();
    }

    [Fact]
    public void ReleasesOutsideTheRangeOrAtTheBallBlinkAndFarTouchesSlideTheCamera()
    {
        var match = Play.Start("TestKickoff", "set TestKickoff.manualControl true", "local", "frames 120");
        var input = match.GetComponent<BallDestInput>();
        Vector3 dest;
        // The first stroke ends at (10, 0, 15), outside the range. The second stroke is released
        // at (0.3, 0, 0), beside the ball.
        foreach (var stroke in new[] { "touch 0 0.11 0 5 0 5 10 0 15", "touch 0 0.11 0 0.3 0 0" })
        {
            Play.Run(stroke, "frames 2");
            // The stroke is passed as the assertion message, so a failure names the stroke that
            // was wrongly accepted.
            Assert.False(Engine(match).TryGetValue("ball_dest", out dest), stroke);
            Assert.True(input.Waitinput);
            // A rejected stroke leaves the input waiting and the ball unmoved, but the ranges stay
            // hidden until the blink has run.
            Assert.Equal(new[] { false, false }, SlideRanges(match));
            Play.Near(new Vector3(0, 0.11f, 0), match.getBallPos(), 0.01f);
            Play.Run("frames 200");   // the blink is over
            Assert.Equal(new[] { true, true }, SlideRanges(match));
        }

        // a stroke far from the ball, right to left on screen: the camera swings about the ball, once also after
        // manual control went off and on again
        Play.Run("set TestKickoff.manualControl false", "frames 2", "set TestKickoff.manualControl true", "frames 120");
        // The stroke runs from (20, 0, 5) to (20, 0, -5), far from the ball, so it turns the
        // camera instead of kicking.
        Play.Run("touch 20 0 5 20 0 0 20 0 -5", "frames 10");
        Assert.False(Engine(match).TryGetValue("ball_dest", out dest));
        // The camera yaw must land between 70 and 80 degrees, and the ball must stay on the spot.
        Assert.InRange(Camera.main.transform.eulerAngles.y, 70, 80);
        Play.Near(new Vector3(0, 0.11f, 0), match.getBallPos(), 0.01f);
        Play.NoErrors();
    }

    [Fact]
    public void FailedRestoresTheInputGoalEndsItAndTheLastStepReplays()
    {
        // a curved stroke spins the ball, which goes out beside the goal: failed, the input comes back 2 s later
        var match = Play.Start("TestKickoff", "set TestKickoff.manualControl true", "local", "frames 120", "touch 0 0.11 0 5 0 1 10 0 0");
        var input = match.GetComponent<BallDestInput>();
        float spin;
        Assert.True(Engine(match).TryGetValue("rotate_speed", out spin));
        Assert.NotEqual(0, spin, 3);
        // After 200 frames the curled ball has gone out and the engine reports "failed".
        Play.Run("frames 200");
        bool flag;
        Assert.True(Engine(match).TryGetValue("failed", out flag) && flag);
        // 130 more frames cover the wait. The ball is back on the spot and the input is enabled
        // and waiting again.
        Play.Run("frames 130");
        Play.Near(new Vector3(0, 0.11f, 0), match.getBallPos(), 0.01f);
        Assert.True(input.Waitinput && input.enabled);
        Assert.Equal(new[] { true, true }, SlideRanges(match));

        // straight on: a goal ends the input
        Play.Run("touch 0 0.11 0 5 0 0 10 0 0", "frames 300");
        Assert.True(Engine(match).TryGetValue("goal", out flag) && flag);
        Assert.False(input.enabled);

        // RestoreToLastStep puts the ball back and waits for input even though the goal had
        // switched the input off.
        input.RestoreToLastStep();
        Play.Run("frames 2");
        Play.Near(new Vector3(0, 0.11f, 0), match.getBallPos(), 0.01f);
        Assert.True(input.Waitinput);
        // ReplayLastStep re-kicks the stored stroke without a new touch, so four frames later the
        // ball is 1 to 5 m along +x.
        input.ReplayLastStep();
        Play.Run("frames 4");
        Assert.InRange(match.getBallPos().x, 1, 5);
        Assert.False(input.Waitinput);
        Play.NoErrors();
    }

    [Fact]
    public void ComputeScoreColoursAGridAroundThePlayerByTheBestScoreTeammate()
    {
        // "call" invokes ComputeScoreAroundPlayer directly, and two frames later its dots exist as
        // children of the ComputeScore object.
        var match = Play.Start("TestKickoff", "local", "frames 60", "call ComputeScore.ComputeScoreAroundPlayer", "frames 2");
        var compute = TestBed.Find("ComputeScore").First().transform;
        // The palette is a private instance field, so it is read by reflection to compare the
        // exact colours used.
        var colors = (Color[])typeof(ComputeScore).GetField("colors", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .GetValue(compute.GetComponent<ComputeScore>());
        // player 10 of team 0 at (-4, 0, 12): a 60 x 60 grid from (-10, 6) by 0.2 m
        Assert.Equal(3600, compute.childCount);
        // The first dot is the player's (-4, 12) minus 6 on each axis. The last dot adds 59 steps
        // of 0.2: -10 + 11.8 = 1.8 and 6 + 11.8 = 17.8. The dots sit at y 0.1.
        Play.Near(new Vector3(-10, 0.1f, 6), compute.GetChild(0).position, 0.01f);
        Play.Near(new Vector3(1.8f, 0.1f, 17.8f), compute.GetChild(3599).position, 0.01f);
        // the ball's closest player is 9; its teammate nearest the goal, wherever 10 stands in the grid, is 10
        Assert.Equal(9, match.GetBallClosestPlayer().Value);
        // Every dot takes palette entry 10, the teammate the colouring picks for each grid cell.
        Assert.All(compute.Cast<Transform>(), d => Assert.Equal(colors[10], d.GetComponent<MeshRenderer>().material.color));
        Play.Near(new Vector3(-4, 0, 12), match.GetPlayer(0, 10).position);
        // Each of team 0's eleven debug cubes uses the palette entry of its own index, which ties
        // the dot colours to a player.
        for (int i = 0; i < 11; i++)
        {
            Assert.Equal(colors[i], match.GetPlayer(0, i).GetComponent<PlayerDebugInfo>().CubeColor);
        }
        Play.NoErrors();
    }
}

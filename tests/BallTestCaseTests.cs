/*
 * Drives the ball test scenes with Play scripts of frames, clicks, touches and inspector settings,
 * then checks the ball's position, scene objects and the values the engine reports through
 * TestLocalMatch.TryGetValue. Each test begins with Play.Start on a scene plus "local", which
 * creates the match, and ends with Play.NoErrors. Vec, Float and Bool fail the test when a key was
 * never set. The bare TryGetValue calls are used where a key is polled or where its absence is the
 * expected result. PassesThrough steps the host one frame at a time through Host.Step rather than
 * Play.Run, and it stops on the first frame that comes close enough.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;

// The ball test cases: TestBall, TestShoot, TestPass, TestTackle, TestTouch, TestGoalKeep.
public class BallTestCaseTests
{
    /// <summary>
    /// Looked up again on every use, through the TestLocalMatch component of the object named
    /// "Match".
    /// </summary>
    static TestMatchExecutor Engine { get { return GameObject.Find("Match").GetComponent<TestLocalMatch>(); } }

    /// <summary>
    /// Returns the value the engine recorded under key, or fails with "&lt;key&gt; not set" when
    /// none was recorded; Float and Bool below do the same for their types.
    /// </summary>
    static Vector3 Vec(string key)
    {
        Vector3 v;
        Assert.True(Engine.TryGetValue(key, out v), key + " not set");
        return v;
    }

    static float Float(string key)
    {
        float v;
        Assert.True(Engine.TryGetValue(key, out v), key + " not set");
        return v;
    }

    static bool Bool(string key)
    {
        bool v;
        Assert.True(Engine.TryGetValue(key, out v), key + " not set");
        return v;
    }

    // Steps frames until the shown ball passes the point (between two of its positions).
    static void PassesThrough(TestMatch match, Vector3 point, float tolerance = 0.15f)
    {
        // Each frame's travel from last to the new position is taken as a segment and the point is
        // measured against it, so a fast ball that jumps past the point between two frames still
        // counts.
        var last = match.getBallPos();
        float nearest = float.MaxValue;
        // Ends on the first frame within tolerance or after 600 frames, whichever comes first.
        for (int i = 0; i < 600 && nearest > tolerance; i++)
        {
            Host.Step(1);
            var seg = match.getBallPos() - last;
            // t projects the point onto the segment and is clamped to [0, 1], so the nearest point
            // stays on the segment. For last (0,0,0), new (2,0,0) and point (1,0.1,0), t = 2 / 4 =
            // 0.5 and the distance is 0.1, within the default 0.15. A frame without movement skips
            // the division and measures from last.
            float t = seg.sqrMagnitude > 0 ? Math.Max(0, Math.Min(1, Vector3.Dot(point - last, seg) / seg.sqrMagnitude)) : 0;
            nearest = Math.Min(nearest, (last + seg * t - point).magnitude);
            last = match.getBallPos();
        }
        Assert.True(nearest <= tolerance, "the ball missed " + point + " by " + nearest);
    }

    [Fact]
    public void TestBallClickPlacesRightClickKicksThroughTheScaledPointAndRollingMoves()
    {
        // TestBall's left click puts the ball onto the clicked ground point at height 0.11 within
        // two frames.
        var match = Play.Start("TestBall", "local", "frames 10", "set TestBall._FirstLandScale 0.5", "click left 10 0 5", "frames 2");
        Play.Near(new Vector3(10, 0.11f, 5), match.getBallPos(), 0.01f);
        // The camera controller is off while TestBall runs; "over" at the end turns it back on.
        Assert.False(Camera.main.GetComponent<CameraController>().enabled);
        Assert.Equal(10, match.GetBall().GetComponent<TrailRenderer>().time);

        Play.Run("click right 30 0 5");
        // _FirstLandScale 0.5 scales the right click's offset from the ball: with the ball at x 10
        // and the click at x 30, the landing point is 10 + 0.5 × 20 = 20, which is what
        // touch_right reports.
        Play.Near(new Vector3(20, 0.11f, 5), Vec("touch_right"), 0.01f);
        Assert.Equal(1, Float("y/xz-tan"));
        Assert.Equal(25, Float("InitSpeed"));
        Assert.True(Bool("UseSpeed"));
        PassesThrough(match, new Vector3(20, 0.11f, 5));

        // Polls one frame at a time, for up to 600 frames, until the engine reports rolling as
        // true.
        bool rolling = false;
        for (int i = 0; i < 600 && !rolling; i++)
        {
            Play.Run("frames 1");
            Engine.TryGetValue("rolling", out rolling);
        }
        Play.Run("frames 2");
        // RollingMark lies on the ground on the kick's line z 5, beyond the first landing at x 20
        // and not ahead of the ball.
        var mark = GameObject.Find("RollingMark").transform.position;
        Assert.Equal(0, mark.y);
        Assert.InRange(mark.x, 20.5f, match.getBallPos().x);
        Assert.Equal(5, mark.z, 1);

        Play.Run("over");
        Assert.True(Camera.main.GetComponent<CameraController>().enabled);
        Play.NoErrors();
    }

    [Fact]
    public void TestBallShootCurvesWithTheInspectorsSpinAndAirResistanceReachesTheEngine()
    {
        // OnShoot is called directly; after 60 frames the default air resistance of 0.06 leaves
        // the ball 15 to 20 m along x.
        var match = Play.Start("TestBall", "local", "frames 10", "call TestBall.OnShoot", "frames 60");
        var far = match.getBallPos();
        Assert.Equal(0.06f, Float("PARAM_BALL_AirResistance"), 4);
        Assert.InRange(far.x, 15, 20);
        Assert.InRange(far.z, -10, -1);   // spin 30 about up curves it

        // The left click at the origin puts the ball back for the second shot, and with air
        // resistance 0.5 that shot must stop at least 2 m short of the first.
        Play.Run("set TestBall.AirResistance 0.5", "click left 0 0 0", "call TestBall.OnShoot", "frames 60");
        Assert.Equal(0.5f, Float("PARAM_BALL_AirResistance"), 4);
        Assert.InRange(match.getBallPos().x, 5, far.x - 2);
        Play.NoErrors();
    }

    [Fact]
    public void TestBallSlideStrokeKicksFromFirstToLastPointButTwoPointsKickNothing()
    {
        // In slide mode a two-point stroke kicks nothing: the ball stays at the origin and the
        // engine never receives a target.
        var match = Play.Start("TestBall", "local", "frames 10", "set TestBall.SlideMode true", "touch -10 0 0 10 0 0", "frames 20");
        Play.Near(new Vector3(0, 0.11f, 0), match.getBallPos(), 0.01f);
        Assert.False(Engine.TryGetValue("target", out Vector3 none));

        // A three-point stroke bent through (0, 0, 4) sends start and target at its first and last
        // points, along with a nonzero spin and bananaShoot, and the ball then crosses the target.
        Play.Run("touch -10 0 0 0 0 4 10 0 0");
        Play.Near(new Vector3(-10, 0.11f, 0), Vec("start"), 0.2f);
        Play.Near(new Vector3(10, 0.11f, 0), Vec("target"), 0.2f);
        Assert.NotEqual(0, Float("rotate_speed"));
        Assert.True(Bool("bananaShoot"));
        PassesThrough(match, Vec("target"));
        Play.NoErrors();
    }

    [Fact]
    public void TestShootPlacesTheBallSendsThePlayersDestinationAndShoots()
    {
        // A plain left click places the ball; ctrl+left sends the player's destination and sets
        // Mark 0.01 above the ground.
        var match = Play.Start("TestShoot", "local", "frames 10", "click left 20 0 5", "frames 2");
        Play.Near(new Vector3(20, 0.11f, 5), match.getBallPos(), 0.01f);

        Play.Run("click left 15 0 -5 ctrl");
        Play.Near(new Vector3(15, 0, -5), Vec("destination"), 0.01f);
        Play.Near(new Vector3(15, 0.01f, -5), GameObject.Find("Mark").transform.position, 0.01f);
        // A middle click moves Mark to the new point and leaves LastMark on the old one; over 200
        // frames player (0, 0) runs more than 10 m away from (-50, 0, 0).
        Play.Run("click middle 10 0 -8", "frames 200");
        Play.Near(new Vector3(15, 0.01f, -5), GameObject.Find("LastMark").transform.position, 0.01f);
        Play.Near(new Vector3(10, 0.01f, -8), GameObject.Find("Mark").transform.position, 0.01f);
        Assert.True((match.GetPlayer(0, 0).position - new Vector3(-50, 0, 0)).magnitude > 10);

        // The inspector's ShootType, ShootPower and ShootPosZ reach the engine with the right
        // click, and the ball crosses the clicked point at ball height.
        Play.Run("set TestShoot.ShootType 2", "set TestShoot.ShootPower 0.5", "set TestShoot.ShootPosZ 1.5", "click right 30 0 0");
        Engine.TryGetValue("shootType", out int type);
        Assert.Equal(2, type);
        Assert.Equal(0.5f, Float("shootPower"));
        Assert.Equal(1.5f, Float("shootPosZ"));
        Assert.Equal(1, Float("animationSpeed"));
        PassesThrough(match, new Vector3(30, 0.11f, 0));
        Play.NoErrors();
    }

    // TestPass starts with the ball at rest in front of the goal its fixed camera shows.
    [Fact]
    public void TestPassRightClickPassesToTheClickAndLeftClickPlacesWhileTheBallMoves()
    {
        // The stroke starts at the ball's rest point (44, 0, -6), and because it ends on the goal
        // it passes the ball through its last point.
        var match = Play.Start("TestPass", "local", "frames 10", "touch 44 0 -6 47 0 -4 50 0 -2");
        Assert.Equal(new Vector3(42, 10, -20), Camera.main.transform.position);
        Assert.DoesNotContain(match.GetComponentsInChildren<Transform>(), t => t.name.StartsWith("slideRange"));
        PassesThrough(match, new Vector3(50, 0.11f, -2));

        Play.Run("click left 49 0 -4 ctrl");
        Play.Near(new Vector3(49, 0.01f, -4), GameObject.Find("Mark").transform.position, 0.01f);
        // The right click sends touch_right raised to 1.5 m as a high pass, while touch_dest comes
        // from the ctrl-click's Mark rather than from the right click.
        Play.Run("click right 48 0 2");
        Play.Near(new Vector3(48, 1.5f, 2), Vec("touch_right"), 0.01f);
        Assert.True(Bool("highpass"));
        Assert.True(Bool("shoot_pass"));
        Play.Near(new Vector3(49, 0.01f, -4), Vec("touch_dest"), 0.01f);
        PassesThrough(match, new Vector3(48, 1.5f, 2));

        // A left click re-places the ball even while it is still travelling from the pass.
        Play.Run("click left 46 0 -2", "frames 4");
        Play.Near(new Vector3(46, 0.11f, -2), match.getBallPos(), 0.01f);
        Play.NoErrors();
    }

    [Fact]
    public void TestPassClicksAndAStrokeOffTheGoalDoNothingWhileBallDestInputWaits()
    {
        var match = Play.Start("TestPass", "local", "frames 10");
        // Waitinput is already true once TestPass starts. None of the clicks, the ctrl-click or
        // the stroke leading away from the goal changes anything: the ball stays at its rest
        // point, Mark stays at (51, 0.01, -3), and neither touch_right nor ball_dest is sent.
        Assert.True(match.GetComponent<BallDestInput>().Waitinput);
        Play.Run("click left 48 0 -2", "click left 46 0 -5 ctrl", "click right 48 0 0", "touch 44 0 -6 42 0 -3 40 0 0", "frames 4");
        Play.Near(new Vector3(44, 0.11f, -6), match.getBallPos(), 0.01f);
        Play.Near(new Vector3(51, 0.01f, -3), GameObject.Find("Mark").transform.position, 0.01f);
        Assert.False(Engine.TryGetValue("touch_right", out Vector3 none));
        Assert.False(Engine.TryGetValue("ball_dest", out none));
        Play.NoErrors();
    }

    [Fact]
    public void TestTacklePlacesAtTheInspectorsHeightKicksAndLiftsOnChange()
    {
        // Setting _height moves the resting ball to that height, and a later left click keeps that
        // height.
        var match = Play.Start("TestTackle", "local", "frames 10", "set TestTackle._height 1.2", "frames 2");
        Play.Near(new Vector3(0, 1.2f, 0), match.getBallPos(), 0.01f);
        Play.Run("click left 10 0 5", "frames 2");
        Play.Near(new Vector3(10, 1.2f, 5), match.getBallPos(), 0.01f);
        // The right-click kick still crosses its target at ball height 0.11, not at _height.
        Play.Run("click right 20 0 5");
        PassesThrough(match, new Vector3(20, 0.11f, 5));
        // Changing _height 20 frames after the kick lifts the ball to 0.8, and the ball then holds
        // still there for 10 frames.
        Play.Run("frames 20", "set TestTackle._height 0.8", "frames 2");
        var ball = match.getBallPos();
        Assert.Equal(0.8f, ball.y, 2);
        Play.Run("frames 10");
        Play.Near(ball, match.getBallPos(), 0.01f);
        Play.NoErrors();
    }

    [Fact]
    public void TestTouchPlacesRunsTouchesAndSendsItsBallSettings()
    {
        // On start, TestTouch narrows the camera to a 30 degree field of view, which "over" sets
        // back to 60. It also sends its own values and TestBallSetting's, and sends them again
        // within two frames when a field changes.
        var match = Play.Start("TestTouch", "local", "frames 10");
        Assert.Equal(30, Camera.main.fieldOfView);
        Assert.False(Bool("auto_test"));
        Assert.Equal(20, Float("ball_speed"));
        Assert.True(Bool("use_pass"));
        Assert.True(Bool("auto_update"));
        Play.Run("set TestTouch._AutoTestRunTouch true", "set TestBallSetting._speed 30", "frames 2");
        Assert.True(Bool("auto_test"));
        Assert.Equal(30, Float("ball_speed"));

        Play.Run("click left 10 0 5", "click left 0 0 -5 ctrl", "frames 2");
        Play.Near(new Vector3(10, 0.11f, 5), match.getBallPos(), 0.01f);
        Play.Near(new Vector3(0, 0, -5), Vec("run_destination"), 0.01f);
        // Ctrl+right click only sets Mark. The plain right click that follows sends start_touch at
        // the click, yet the ball crosses the Mark's point (20, 0.11, 0).
        Play.Run("click right 20 0 0 ctrl");
        Play.Near(new Vector3(20, 0.01f, 0), GameObject.Find("Mark").transform.position, 0.01f);
        Play.Run("click right 12 0 3");
        Play.Near(new Vector3(12, 0, 3), Vec("start_touch"), 0.01f);
        PassesThrough(match, new Vector3(20, 0.11f, 0));

        // The drag moves player (0, 10) to the drag's end.
        Play.Run("drag -4 0 12 0 0 8");
        Play.Near(new Vector3(0, 0, 8), match.GetPlayer(0, 10).position, 0.01f);
        Play.Run("over");
        Assert.Equal(60, Camera.main.fieldOfView);
        Play.NoErrors();
    }

    [Fact]
    public void TestGoalKeepAutoShootSendsTheGridAndColoursItByTheResults()
    {
        // FastMode is switched on before AutoShoot; two frames later the engine holds the shot's
        // start point, the grid size, and the ball and keeper positions.
        var match = Play.Start("TestGoalKeep", "local", "frames 10", "click left 47 0 0", "set FastMode.isOn true", "button AutoShoot", "frames 2");
        Play.Near(new Vector3(52.395f, 0, -3.65f), Vec("startPos"), 0.01f);
        Engine.TryGetValue("horGridCount", out int hor);
        Engine.TryGetValue("verGridCount", out int ver);
        Assert.Equal(27, hor);   // ceil(8 / 0.3): the goal plane's 7.3 m rounded up
        Assert.Equal(10, ver);
        Play.Near(new Vector3(47, 0.11f, 0), Vec("ballPos"), 0.01f);
        var keeper = Vec("keeperPos");
        Assert.InRange(keeper.x, 51, 51.3f);   // in front of the goal line, on the ball's line to the goal's middle
        Assert.Equal(0, keeper.z, 3);
        Assert.True(Bool("fastMode"));

        var cubes = Host.Drawn.Where(d => d.Kind == "Cube").ToList();
        // AutoShoot draws one Cube per grid cell, 27 × 10 = 270 in all. Green cubes must lie
        // within 2.5 m of the point one metre above the keeper, at least one cube but not all must
        // be green, and the rest must be red.
        Assert.Equal(hor * ver, cubes.Count);
        var saved = cubes.Where(c => c.Color == Color.green).Select(c => c.Points[0]).ToList();
        Assert.InRange(saved.Count, 1, cubes.Count - 1);
        Assert.All(saved, p => Assert.True((p - keeper - Vector3.up).magnitude <= 2.5f));
        Assert.All(cubes.Where(c => c.Color != Color.green), c => Assert.Equal(Color.red, c.Color));
        Assert.Equal(4, Host.Drawn.Count(d => d.Kind == "Line" && d.Color == Color.blue));
        Play.NoErrors();
    }

    [Fact]
    public void TestGoalKeepClickPlacesTheBallMovesTheCameraAndRightClickShoots()
    {
        // A left click at (40, 0, 0) places the ball. It also moves the camera 30 m behind the
        // ball along x and raises it to 3 + tan(0.2617994) × 30 ≈ 3 + 0.268 × 30 ≈ 11.04 m.
        var match = Play.Start("TestGoalKeep", "local", "frames 10", "click left 40 0 0", "frames 2");
        Play.Near(new Vector3(40, 0.11f, 0), match.getBallPos(), 0.01f);
        Play.Near(new Vector3(10, 3 + Mathf.Tan(0.2617994f) * 30, 0), Camera.main.transform.position, 0.01f);
        Assert.Equal(22, match.GetComponent<TestBallSetting>()._speed, 3);   // 12 m from goal
        Assert.Equal(22, Float("ball_speed"), 3);

        // a collider at the scene's root on the way to the ground is passed over
        var post = new GameObject("post");
        post.transform.position = new Vector3(45, 0.5f, 0);
        post.AddComponent<BoxCollider>();
        Play.Run("click left 47 0 0");
        Assert.Equal(20, match.GetComponent<TestBallSetting>()._speed, 3);   // nearer than 10 m counts as 10

        // The right click at (52.4, 1, 2) is sent as shoot_dest and puts Mark there, turned 90
        // degrees about z; the ball then passes that point.
        Play.Run("click right 52.4 1 2");
        Play.Near(new Vector3(52.4f, 1, 2), Vec("shoot_dest"), 0.01f);
        var mark = GameObject.Find("Mark").transform;
        Play.Near(new Vector3(52.4f, 1, 2), mark.position, 0.01f);
        Assert.Equal(90, mark.eulerAngles.z, 1);
        PassesThrough(match, new Vector3(52.4f, 1, 2));
        Play.NoErrors();
    }
}

/*
 * Drives single-player test cases and editor helpers through Play commands and checks where
 * players and markers end up. Clicks and ctrl+clicks set or jump to targets, and "set" changes
 * inspector fields. Key holds steer the dribbler, and drags with a slider move and turn players in
 * TestTouch. Markers are read by name through Pos, and components a case adds are expected gone
 * after "over". TestMatch's debug output is checked through player LineRenderers, Host.Drawn
 * entries and the text that Play.Run returns.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

// The test cases that run the test player (TestMark, TestPress, TestFreeMove, TestDribble), dragging, and TestMatch's debug lines.
public class PlayerTestCaseTests
{
    /// <summary>
    /// GameObject.Find returns only active objects, so Pos fails if the marker is hidden or
    /// destroyed.
    /// </summary>
    static Vector3 Pos(string name) { return GameObject.Find(name).transform.position; }

    /// <summary>
    /// The theory runs the same click behaviour once for each case name.
    /// </summary>
    [Theory]
    [InlineData("TestMark")]
    [InlineData("TestPress")]
    public void ClickRunsTheTestPlayerAndMovesTheMarksCtrlClickResets(string testCase)
    {
        // 300 frames let the test player walk to the click at (-40, 0, 5).
        var match = Play.Start(testCase, "local", "frames 60", "click left -40 0 5", "frames 300");
        Play.Near(new Vector3(-40, 0, 5), match.GetPlayer(0, 0).position);
        // The heading after arrival is compared in whole degrees.
        Assert.Equal(63, match.GetPlayer(0, 0).eulerAngles.y, 0);
        // The Mark is drawn 0.01 above the ground at the clicked point.
        Play.Near(new Vector3(-40, 0.01f, 5), Pos("Mark"));

        // A new click moves Mark and leaves the old target on LastMark. After 10 frames the player
        // has only started towards it, 0.3 to 2 m from the old point.
        Play.Run("click left -30 0 -5", "frames 10");
        Play.Near(new Vector3(-30, 0.01f, -5), Pos("Mark"));
        Play.Near(new Vector3(-40, 0.01f, 5), Pos("LastMark"));
        Assert.InRange((match.GetPlayer(0, 0).position - new Vector3(-40, 0, 5)).magnitude, 0.3f, 2);

        // ctrl+click: the test player is put there at once; the marks stay
        Play.Run("click left -20 0 10 ctrl", "frames 2");
        // Ctrl+click places the player at once instead of setting a target.
        Play.Near(new Vector3(-20, 0, 10), match.GetPlayer(0, 0).position);
        Play.Near(new Vector3(-30, 0.01f, -5), Pos("Mark"));

        // a click off the pitch hits nothing and sends nothing
        Play.Run("click left 0 0 60", "frames 60");
        // z 60 is off the pitch, so the player and the Mark keep their previous places even after
        // 60 frames.
        Play.Near(new Vector3(-20, 0, 10), match.GetPlayer(0, 0).position);
        Play.Near(new Vector3(-30, 0.01f, -5), Pos("Mark"));
        Play.NoErrors();
    }

    [Fact]
    public void FreeMoveTakesSpeedStrafeAndFaceToBallFromTheInspector()
    {
        // TestFreeMove adds a TrailRenderer to the test player.
        var match = Play.Start("TestFreeMove", "local", "frames 4");
        var test = match.GetPlayer(0, 0);
        Assert.NotNull(test.GetComponent<TrailRenderer>());

        // The three "set" commands change the case's inspector fields before the click, so the run
        // uses them.
        Play.Run("set TestFreeMove._speed 2", "set TestFreeMove._strafe true", "set TestFreeMove._facetoball true",
            "click left -45 0 5", "frames 60");
        bool strafe;
        Assert.True(match.GetComponent<TestLocalMatch>().TryGetValue("strafe", out strafe) && strafe);
        // 2 m/s for about a second, facing the ball at the centre spot, not the run
        Assert.InRange((test.position - new Vector3(-50, 0, 0)).magnitude, 1.8f, 2.4f);
        // Atan2(-x, -z) is the yaw pointing from the player to the origin, which is where the ball
        // is expected. The comparison is in whole degrees.
        Assert.Equal(Mathf.Atan2(-test.position.x, -test.position.z) * Mathf.Rad2Deg, test.eulerAngles.y, 0);

        Play.Run("set TestFreeMove._facetoball false", "frames 300", "click left -45 0 10", "frames 60");
        // With facing the ball off, a yaw of 0 means the player faces +z.
        Assert.Equal(0, test.eulerAngles.y, 0);

        // "over" ends the case and removes the trail it added.
        Play.Run("over", "frames 2");
        Assert.Null(test.GetComponent<TrailRenderer>());
        Play.NoErrors();
    }

    [Fact]
    public void DribbleRunsByArrowKeysClicksAndRandomTargets()
    {
        // Dribbling uses the hold-ball blend animation, and LastMark is visible from the start.
        var match = Play.Start("TestDribble", "local", "frames 4");
        var test = match.GetPlayer(0, 0);
        Assert.Equal("move_hold_ball_blend", match.GetPlayerAnimName(0, 0));
        Assert.True(GameObject.Find("LastMark").activeSelf);

        // about a second each: up at 8 m/s, stopping on release; right with shift at 10; down with ctrl at 5
        Play.Run("hold UpArrow", "frames 59", "release UpArrow", "frames 30");
        // About 8 m/s for roughly a second carries the player from z 0 to near 8, facing +z, and
        // it stops once the key is released.
        Play.Near(new Vector3(-50, 0, 8), test.position, 0.5f);
        Assert.Equal(0, test.eulerAngles.y, 0);
        Play.Run("hold LeftShift", "hold RightArrow", "frames 58", "release RightArrow", "release LeftShift");
        // Shift doubles nothing but raises the speed to 10, so x goes from -50 to about -40.
        Play.Near(new Vector3(-40, 0, 8), test.position, 0.5f);
        // Continuous: it keeps going (at the normal speed) after the keys are released
        Play.Run("set TestDribble.Continuous true", "hold LeftControl", "hold DownArrow", "frames 58", "release DownArrow", "release LeftControl");
        // Ctrl lowers the speed to 5, so z drops from 8 to about 3.
        Play.Near(new Vector3(-40, 0, 3), test.position, 0.5f);
        Play.Run("frames 60");
        // In continuous mode it keeps going at the normal 8 m/s for the next second: 3 - 8 = -5.
        Play.Near(new Vector3(-40, 0, -5), test.position, 0.5f);
        Play.Run("set TestDribble.Continuous false", "key UpArrow");

        var from = test.position;
        // A click gives the dribbler a target. It arrives within 120 frames and keeps the
        // hold-ball animation.
        Play.Run("click left -35 0 -10", "frames 120");
        Play.Near(new Vector3(-35, 0, -10), test.position);
        Play.Near(new Vector3(-35, 0.01f, -10), Pos("Mark"));
        Assert.Equal("move_hold_ball_blend", match.GetPlayerAnimName(0, 0));

        // Random dribbling moves the current target to LastMark and picks a new Mark 1.7 to 6.1 m
        // away.
        Play.Run("set TestDribble.RandomDribble true", "frames 2");
        var target = Pos("Mark");
        Play.Near(new Vector3(-35, 0.01f, -10), Pos("LastMark"));
        Assert.InRange((target - new Vector3(-35, 0.01f, -10)).magnitude, 1.7f, 6.1f);
        // After 240 frames a further target has been chosen, and the player is within 6.1 m of it.
        Play.Run("frames 240");
        Assert.NotEqual(target, Pos("Mark"));
        Assert.InRange((test.position - Pos("Mark")).magnitude, 0, 6.1f);

        // "over" destroys LastMark, so the name no longer resolves.
        Play.Run("over");
        Assert.Null(GameObject.Find("LastMark"));
        Play.NoErrors();
    }

    [Fact]
    public void DragPlayerMovesAPlayerOrTheBallAndTurnsItByTheSlider()
    {
        // TestTouch enables DragPlayer.
        var match = Play.Start("TestTouch", "local", "frames 4");
        var drag = match.GetComponent<DragPlayer>();
        // turning before anything was dragged does nothing
        Play.Run("set FaceAngle.value 45", "frames 2");
        Assert.Equal(90, match.GetPlayer(0, 7).eulerAngles.y, 0);

        // The drag starts on player 7 at (-22, 0, 12) and drops it at (-15, 0, 5). It is then
        // remembered as lastPlayer, and the text shows its current yaw.
        Play.Run("drag -22 0 12 -15 0 5", "frames 2");
        var player = match.GetPlayer(0, 7);
        Play.Near(new Vector3(-15, 0, 5), player.position);
        Assert.Equal(-1, drag.selectteam);
        Assert.Equal(7, drag.lastPlayer);
        Assert.Equal("90", GameObject.Find("FaceAngleText").GetComponent<Text>().text);
        Assert.True(match.GetBall().GetComponent<BoxCollider>().enabled);

        // The slider now turns the last dragged player and updates the text, without moving it.
        Play.Run("set FaceAngle.value 200", "frames 4");
        Assert.Equal(200, player.eulerAngles.y, 0);
        Assert.Equal("200", GameObject.Find("FaceAngleText").GetComponent<Text>().text);
        Play.Near(new Vector3(-15, 0, 5), player.position);

        // A drag starting on the ball moves the ball and clears lastPlayer to -1, so later slider
        // moves turn no player.
        Play.Run("drag 0 0.11 0 5 0.11 -3", "frames 2");
        Play.Near(new Vector3(5, 0.11f, -3), match.getBallPos(), 0.2f);
        Assert.Equal(-1, drag.lastPlayer);
        Play.NoErrors();
    }

    [Fact]
    public void DragDoesNothingWhereTheTestCaseDidNotEnableIt()
    {
        // TestFreeMove leaves DragPlayer off, so the same drag leaves player 7 at its starting
        // point.
        var match = Play.Start("TestFreeMove", "local", "frames 4", "drag -22 0 12 -15 0 5", "frames 2");
        Play.Near(new Vector3(-22, 0, 12), match.GetPlayer(0, 7).position);
        Assert.False(match.GetComponent<DragPlayer>().enabled);
        Play.NoErrors();
    }

    [Fact]
    public void DebugInfoShowsReceiverPresserBallPathAndBoxLines()
    {
        var match = Play.Start("TestDribble", "local", "frames 4");
        // team 0 holds the ball: its receiver (magenta line to its place); team 1 presses (red line to the ball)
        Assert.Equal(6, match.GetReceiver(0));
        Play.Near(new Vector3(-22, 0, -12), match.GetReceiveTar(0));
        Assert.Equal(-1, match.GetPresser(0));
        Assert.Equal(-1, match.GetReceiver(1));
        Assert.Equal(9, match.GetPresser(1));
        var receiverLine = match.GetPlayer(0, 6).GetComponent<LineRenderer>();
        var presserLine = match.GetPlayer(1, 9).GetComponent<LineRenderer>();
        Assert.True(receiverLine.enabled && presserLine.enabled);
        Assert.Equal(Color.magenta, receiverLine.startColor);
        Assert.Equal(Color.red, presserLine.startColor);
        // The presser line's second point is the press target.
        Play.Near(match.GetPressTar(1), presserLine.GetPosition(1));
        // Players without a role keep their line disabled.
        Assert.False(match.GetPlayer(0, 5).GetComponent<LineRenderer>().enabled);

        // Hiding the lines leaves the roles assigned.
        Play.Run("set TestMatch._showLine false", "frames 2");
        Assert.False(presserLine.enabled);
        Assert.Equal(9, match.GetPresser(1));

        // Entries are joined with " | " in the DebugBox text, which appears in the output that
        // Play.Run returns for "print".
        match.AddDebugInfo("first");
        match.AddDebugInfo("second");
        Assert.Contains("DebugBox \"first | second\"", Play.Run("print"));
        Play.NoErrors();
    }

    [Fact]
    public void ShowLineDrawsTheKickedBallsPath()
    {
        // A right click in TestTouch kicks the ball towards (10, 0, 5).
        var match = Play.Start("TestTouch", "local", "frames 4", "click right 10 0 5");
        var path = Host.Drawn.Where(d => d.Kind == "DebugLine").ToList();
        // The path is drawn as 59 segments. It starts ahead of the ball in x and ends more than 10
        // m further on.
        Assert.Equal(59, path.Count);
        Assert.True(path[0].Points[0].x > match.getBallPos().x && path[58].Points[1].x > path[0].Points[1].x + 10);
        // Turning the lines off clears every DebugLine entry.
        Play.Run("set TestMatch._showLine false", "frames 2");
        Assert.DoesNotContain(Host.Drawn, d => d.Kind == "DebugLine");
        Play.NoErrors();
    }
}

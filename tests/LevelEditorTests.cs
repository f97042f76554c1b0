/*
 * Runs the level editor scene through Play scripts and checks both the scene and the LevelData the
 * editor keeps. That data is written as a level asset under the current directory and read back by
 * a later Play.Start. The constructor gives each test a fresh temporary folder as the current
 * directory, so the relative level paths land there; Dispose restores the previous directory and
 * deletes the folder with everything in it. Drags start on a player's starting spot, such as (-22,
 * 0, -12) for player (0, 6), to pick that player. Drawn matches a shape by its first two recorded
 * points; for a WireCube the second point is its size (3, 0.1, 3).
 */
using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

// The level editor (LevelEditor) and the level test (TestLevel); each test writes its levels in a folder of its own.
public class LevelEditorTests : IDisposable
{
    /// <summary>
    /// Kept so Dispose can return to it, since the current directory is shared by the whole
    /// process.
    /// </summary>
    readonly string _home = Directory.GetCurrentDirectory();
    /// <summary>
    /// Holds a new GUID per instance, and xUnit builds a new instance for each test, so each test
    /// writes into its own folder.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "levels-" + Guid.NewGuid().ToString("N"));

    public LevelEditorTests()
    {
        Directory.CreateDirectory(_dir);
        Directory.SetCurrentDirectory(_dir);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_home);
        Directory.Delete(_dir, true);
    }

    static LevelEditor Editor(TestMatch match) { return match.GetComponent<LevelEditor>(); }

    /// <summary>
    /// Takes the first component of type T among those TestBed.Find returns for the name; First
    /// throws when there is none, which fails the test.
    /// </summary>
    static T UI<T>(string name) where T : Component { return TestBed.Find(name).OfType<T>().First(); }

    /// <summary>
    /// Reads the editor's stored state for a player rather than the scene object, so the tests can
    /// check that an edit reached the level data.
    /// </summary>
    static PlayerState Level(TestMatch match, int team, int player) { return Editor(match).LevelData.teams[team].players[player]; }

    static bool Drawn(string kind, Vector3 from, Vector3 to)
    {
        return Host.Drawn.Any(d => d.Kind == kind && (d.Points[0] - from).magnitude < 0.1f && (d.Points[1] - to).magnitude < 0.1f);
    }

    [Fact]
    public void EditorStartWritesLevel1FromTheMatchAndLoadsIt()
    {
        // Starting the editor writes Level1.asset from the match as created, lists it in the
        // Levels dropdown and stores it as levelname; the camera looks straight down.
        var match = Play.Start("LevelEditor", "local", "frames 2");
        Assert.True(File.Exists("Assets/Resources/Levels/Level1.asset"));
        Play.Near(Vector3.down, Camera.main.transform.forward, 0.01f);
        Assert.Equal(new[] { "Level1" }, UI<Dropdown>("Levels").options.Select(o => o.text));
        Assert.Equal(new[] { "Formation", "Wall", "Stay", "Runto" }, UI<Dropdown>("Roles").options.Select(o => o.text));
        Assert.Contains(UI<Dropdown>("Animations").options, o => o.text == "KICKOUT_GK_FAR");
        Assert.Equal("Level1", PlayerPrefs.GetString("levelname"));

        // the level holds the match as the engine made it, and the players stand there
        Play.Near(new Vector3(-22, 0, -24), Level(match, 0, 5).position);
        // Team 0 faces 90 degrees and team 1 the opposite way, 270.
        Assert.Equal(90, Level(match, 0, 5).angle, 1);
        Assert.Equal(270, Level(match, 1, 5).angle, 1);
        Play.Near(new Vector3(0, 0.11f, 0), Editor(match).LevelData.ballPosition, 0.01f);
        Play.Run("frames 60");
        Play.Near(new Vector3(-22, 0, -24), match.GetPlayer(0, 5).position);
        Play.NoErrors();
    }

    [Fact]
    public void DragMovesAPlayerOrTheBallAndTheSliderTurnsIt()
    {
        // FaceAngle is set after the first drag and turns player (0, 6), the one just dragged; the
        // later drag of the ball from the origin keeps the ball's height of 0.11.
        var match = Play.Start("LevelEditor", "local", "frames 2", "drag -22 0 -12 -10 0 10", "set FaceAngle.value 45",
            "drag 0 0 0 5 0 5", "frames 2");
        Play.Near(new Vector3(-10, 0, 10), match.GetPlayer(0, 6).position);
        Assert.Equal(45, match.GetPlayer(0, 6).eulerAngles.y, 1);
        Play.Near(new Vector3(5, 0.11f, 5), match.getBallPos());
        Play.NoErrors();
    }

    [Fact]
    public void RoleModeGivesRolesAndTargets()
    {
        // Roles.value indexes the options Formation, Wall, Stay and Runto, so 2 means Stay and 3
        // means Runto. A drag in role mode gives the player at its start the current role and
        // makes the drag's end its target, while a drag from the ball sets the level's ballTarget.
        var match = Play.Start("LevelEditor", "local", "frames 2", "set RoleMode.isOn true", "set Roles.value 2",
            "drag -22 0 -12 -15 0 -5", "set Roles.value 3", "drag -22 0 12 -10 0 20", "click left -40 0 12", "drag 0 0 0 10 0 5", "frames 2");
        Assert.Equal(LevelEditor.Mode.EDIT_ROLE_MODE, Editor(match).EditorMode);
        Assert.Equal(RoleType.ROLE_STAY, Level(match, 0, 6).roleType);
        Play.Near(new Vector3(-15, 0, -5), Level(match, 0, 6).target);
        Assert.Equal(RoleType.ROLE_RUNTO, Level(match, 0, 7).roleType);
        Play.Near(new Vector3(10, 0, 5), Editor(match).LevelData.ballTarget);
        // a click gives the role; without a target for Runto the target stays where the player was clicked
        Assert.Equal(RoleType.ROLE_RUNTO, Level(match, 0, 3).roleType);
        var target = Level(match, 0, 3).target;
        Play.Near(new Vector3(-40, 0, 12), new Vector3(target.x, 0, target.z), 0.5f);
        Assert.Equal(RoleType.ROLE_FORMATION, Level(match, 0, 5).roleType);

        // Each label shows the player's number and role name, and each target gets a line from the
        // player's spot to that target.
        Assert.Equal("6 Stay", match.GetPlayer(0, 6).Find("id6").GetComponent<TextMesh>().text);
        Assert.Equal("5 Formation", match.GetPlayer(0, 5).Find("id5").GetComponent<TextMesh>().text);
        Assert.True(Drawn("Line", new Vector3(-22, 0, -12), new Vector3(-15, 0, -5)));
        Assert.True(Drawn("Line", new Vector3(-22, 0, 12), new Vector3(-10, 0, 20)));
        Play.NoErrors();
    }

    [Fact]
    public void RoleModeWithoutAFormationObjectShowsTheRoles()
    {
        // The Formation object is untagged before "local", so the editor has none. Role labels
        // still update, and 22 spheres are drawn, as many as there are players.
        var match = Play.Start("LevelEditor", "set Formation.tag Untagged", "local", "frames 2", "set RoleMode.isOn true",
            "drag -22 0 -12 -15 0 -5", "frames 2");
        Assert.Equal("5 Formation", match.GetPlayer(0, 5).Find("id5").GetComponent<TextMesh>().text);
        Assert.Equal(22, Host.Drawn.Count(d => d.Kind == "Sphere"));
        Play.NoErrors();
    }

    [Fact]
    public void AnimationModeSetsAnAnimationAndItsTime()
    {
        // Clicking player (0, 6) in animation mode selects it and moves the camera so that the
        // player lies 15 m ahead along the camera's view.
        var match = Play.Start("LevelEditor", "local", "frames 2", "set AnimationMode.isOn true", "click left -22 0 -12", "frames 2");
        var editor = Editor(match);
        Assert.Equal(0, editor.EditAnimTeam);
        Assert.Equal(6, editor.EditAnimPlayer);
        Play.Near(match.GetPlayer(0, 6).position, Camera.main.transform.position + Camera.main.transform.forward * 15);

        int kickout = UI<Dropdown>("Animations").options.FindIndex(o => o.text == "KICKOUT_GK_FAR");
        Play.Run("set Animations.value " + kickout);
        var slider = UI<Slider>("AnimTimeSlider");
        // The slider's maximum is 2.266667, and its value starts 0.25 below 1.133333, which is
        // exactly half of that maximum.
        Assert.Equal(2.266667f, slider.maxValue, 3);
        Assert.Equal(1.133333f - 0.25f, slider.value, 3);
        Assert.Equal("kickout_gk_far", Level(match, 0, 6).animation);
        var engine = match.GetComponent<TestLocalMatch>();
        int anim;
        float start;
        // The engine receives the animation as one less than its dropdown index, while the level
        // stores the option's name in lower case.
        Assert.True(engine.TryGetValue("setAnimation_0_6", out anim));
        Assert.Equal(kickout - 1, anim);

        Play.Run("set AnimTimeSlider.value 1");
        Assert.True(engine.TryGetValue("setAnimationStartTime_0_6", out start));
        Assert.Equal(1f, start, 3);
        // past the touch time the slider goes back to it, and that value is sent
        Play.Run("set AnimTimeSlider.value 2");
        Assert.Equal(1.133333f, slider.value, 3);
        engine.TryGetValue("setAnimationStartTime_0_6", out start);
        Assert.Equal(1.133333f, start, 3);

        // ClearAnimationSelect sets the selected team back to -1, turns players' colliders back on
        // (player (1, 4)'s is checked) and returns the camera to (0, 100, 0).
        Play.Run("call LevelEditor.ClearAnimationSelect", "frames 2");
        Assert.Equal(-1, editor.EditAnimTeam);
        Assert.True(match.GetPlayer(1, 4).GetComponent<BoxCollider>().enabled);
        Play.Near(new Vector3(0, 100, 0), Camera.main.transform.position);
        Play.NoErrors();
    }

    [Fact]
    public void PassModeSetsTheBestReceiver()
    {
        // A pass-mode drag from player (0, 6) onto (-4, 0, 12) makes player 10 the best receiver.
        var match = Play.Start("LevelEditor", "local", "frames 2", "set PassMode.isOn true", "drag -22 0 -12 -4 0 12", "frames 2");
        Assert.Equal(10, Level(match, 0, 6).bestReceiver);
        // The ray stops 3 m short of the end point: dir (18, 0, 24) is 30 m long, so the ray ends
        // 27 m along it, at (-5.8, 0, 9.6).
        var dir = new Vector3(18, 0, 24);
        Assert.True(Drawn("Ray", new Vector3(-22, 0, -12), new Vector3(-22, 0, -12) + dir - dir.normalized * 3));
        // onto no teammate: no receiver
        Play.Run("drag -22 0 -12 -30 0 0", "frames 2");
        Assert.Equal(-1, Level(match, 0, 6).bestReceiver);
        Play.NoErrors();
    }

    [Fact]
    public void LookAtBallResetAndSaveThenANewRunLoadsItBack()
    {
        // ResetToFormationPos puts the dragged player back both in the scene and in the level
        // data.
        var match = Play.Start("LevelEditor", "local", "frames 2", "drag -22 0 -12 -10 0 10", "call LevelEditor.ResetToFormationPos", "frames 2");
        Play.Near(new Vector3(-22, 0, -12), match.GetPlayer(0, 6).position);
        Play.Near(new Vector3(-22, 0, -12), Level(match, 0, 6).position);

        // LookAtBall turns players toward the ball at (5, 0, 5). For player (1, 3) at (40, 0, -12)
        // the yaw is atan2(-35, 17) ≈ -64.1 degrees, which reads back as 295.9 because eulerAngles
        // lie between 0 and 360. Save then writes the level.
        Play.Run("drag -22 0 -12 -10 0 10", "drag 0 0 0 5 0 5", "frames 2", "call LevelEditor.LookAtBall", "frames 2", "call LevelEditor.Save");
        float facing = match.GetPlayer(1, 3).eulerAngles.y;
        Assert.Equal(Mathf.Atan2(5 - 40, 5 + 12) * Mathf.Rad2Deg + 360, facing, 1);

        // A new Play.Start in the same folder loads the saved level, so the moved player, the ball
        // and the facing all come back.
        match = Play.Start("LevelEditor", "local", "frames 60");
        Play.Near(new Vector3(-10, 0, 10), match.GetPlayer(0, 6).position);
        Play.Near(new Vector3(5, 0.11f, 5), match.getBallPos());
        Assert.Equal(facing, match.GetPlayer(1, 3).eulerAngles.y, 1);
        Play.NoErrors();
    }

    [Fact]
    public void LoadTakesTheLastEditedLevelOrElseLevel1()
    {
        // CreateNewLevel adds Level2, and setting Levels.value to 1 picks it for Load.
        Play.Start("LevelEditor", "local", "frames 2", "drag -22 0 -12 -10 0 10", "frames 2", "call LevelEditor.CreateNewLevel",
            "set Levels.value 1", "call LevelEditor.Load");
        Assert.Equal(new[] { "Level1", "Level2" }, UI<Dropdown>("Levels").options.Select(o => o.text));

        // a new run reopens the level last loaded
        var match = Play.Start("LevelEditor", "local", "frames 2");
        Assert.Equal(1, UI<Dropdown>("Levels").value);
        // Level2 holds player (0, 6) at the spot it was dragged to before Level2 was created.
        Play.Near(new Vector3(-10, 0, 10), match.GetPlayer(0, 6).position);

        match = Play.Start("LevelEditor");
        // levelname is set after the scene starts but before "local", so the editor is given a
        // name with no level file in this folder. It falls back to Level1, stores that name and
        // shows Level1's layout.
        PlayerPrefs.SetString("levelname", "Level9");
        Play.Run("local", "frames 2");
        Assert.Equal("Level1", PlayerPrefs.GetString("levelname"));
        Play.Near(new Vector3(-22, 0, -12), match.GetPlayer(0, 6).position);
        Play.NoErrors();
    }

    [Fact]
    public void TestLevelPlaysTheEditorsLevelThenGoesBack()
    {
        // Player (0, 7) gets Runto with target (-10, 0, 20); "over" ends the editor's match, and
        // enabling TestLevel turns the editor off.
        var match = Play.Start("LevelEditor", "local", "frames 2", "set RoleMode.isOn true", "set Roles.value 3",
            "drag -22 0 12 -10 0 20", "over", "set TestLevel.enabled true");
        Assert.False(Editor(match).enabled);
        // Playing the level for 240 frames takes player 7 to its target while player 6 stays at
        // its spot; the engine reports manual control, and the score display and ScoreHeroCamera
        // are on.
        Play.Run("local", "frames 240");
        Play.Near(new Vector3(-10, 0, 20), match.GetPlayer(0, 7).position);
        Play.Near(new Vector3(-22, 0, -12), match.GetPlayer(0, 6).position);
        bool manual;
        Assert.True(match.GetComponent<TestLocalMatch>().TryGetValue("manualControl", out manual) && manual);
        Assert.True(GameObject.Find("DisplayScore").activeSelf);
        Assert.True(Camera.main.GetComponent<ScoreHeroCamera>().enabled);

        // "over" returns to the editor, turns TestLevel off and removes DisplayScore.
        Play.Run("over", "frames 2");
        Assert.True(Editor(match).enabled);
        Assert.False(match.GetComponent<TestLevel>().enabled);
        Assert.Null(GameObject.Find("DisplayScore"));
        Play.NoErrors();
    }

    [Fact]
    public void FormationViewDrawsTheFormationAndFollowsItsChange()
    {
        // With FormationView on, a 3 × 0.1 × 3 wire cube is drawn at each of the 22 formation
        // positions, and no role spheres are drawn.
        var match = Play.Start("LevelEditor", "local", "frames 2", "set DrawFormation.FormationView true", "frames 2");
        Assert.Equal(22, Host.Drawn.Count(d => d.Kind == "WireCube"));
        Assert.True(Drawn("WireCube", new Vector3(-22, 0, -24), new Vector3(3, 0.1f, 3)));
        Assert.DoesNotContain(Host.Drawn, d => d.Kind == "Sphere");

        // The tactics are changed in code, so OnValidate is sent by hand for the editor to pick
        // them up. Player 5's home then moves from (-22, 0, -24) to (-19, 0, -12), and within 600
        // frames the player walks there.
        var level = Editor(match).LevelData.teams[0].tactics;
        level.formation.formation = Formation.FormationCode.FC_433_N;
        level.defenceLine = 1;
        Host.SendMessage(Editor(match), "OnValidate");
        Play.Run("frames 2");
        var formation = GameObject.FindGameObjectWithTag("Formation").GetComponent<DrawFormation>();
        var home5 = formation.GetFormation(0, 5);
        Play.Near(new Vector3(-19, 0, -12), home5);
        Assert.True(Drawn("WireCube", home5, new Vector3(3, 0.1f, 3)));
        Play.Run("frames 600");
        Play.Near(home5, match.GetPlayer(0, 5).position);

        // the selected player's line to its formation position
        Play.Run("set DrawFormation.FormationView false", "drag -19 0 -12 0 0 30", "frames 2");
        Assert.True(Drawn("Line", match.GetPlayer(0, 5).position, home5));
        Play.NoErrors();
    }
}

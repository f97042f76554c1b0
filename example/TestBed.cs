/*
 * Builds the stadium and test scenes in code and records every object it makes, so that Find can
 * search them by component type name or object name. Play resets the Host, registers both scene
 * builders, loads the test scene and steps four frames. The test scene's builder creates the UI
 * objects and the Match components, then the level editor or the test case component chosen by
 * name. It fills private fields through reflection and wires UI events with persistent listeners.
 * The stadium builder runs only when the Host loads that scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;

namespace Example
{
    // Unity's scene files are not written: the two scenes are built here, in code.
    public static class TestBed
    {
        /// <summary>
        /// Scene names used to register and load the scenes with the Host.
        /// </summary>
        public const string Stadium = "s1";
        public const string Test = "test";

        /// <summary>
        /// Every object Make created, in creation order; objects that scripts create themselves are
        /// not in it.
        /// </summary>
        static readonly List<GameObject> _objects = new List<GameObject>();

        public static string ProjectRoot
        {
            get
            {
                var dir = AppContext.BaseDirectory;
                // Walks up from the build output folder to the first folder that contains
                // src/Assembly-CSharp.csproj; if there is none, dir ends as null and Path.Combine
                // throws ArgumentNullException.
                while (dir != null && !File.Exists(Path.Combine(dir, "src", "Assembly-CSharp.csproj")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "src");
            }
        }

        // Loads the test scene with the named test case, as Unity's play mode does, until the match is ready.
        public static TestMatch Play(string testCase)
        {
            // The Host and the object list are cleared before registering, so each Play starts
            // from an empty world.
            Host.Reset();
            _objects.Clear();
            Host.SetProjectRoot(ProjectRoot);
            Host.RegisterScene(Stadium, "Scenes/stadiums/s1", BuildStadium);
            // The lambda captures testCase, so the builder adds the test case this call asked for.
            Host.RegisterScene(Test, "Assets/Scenes/test.unity", () => BuildTest(testCase));
            Host.LoadScene(Test);
            // The Match is looked up by name only after these four frames.
            Host.Step(4);
            return GameObject.Find("Match").GetComponent<TestMatch>();
        }

        /// <summary>
        /// An object made inactive keeps its children inactive in the hierarchy even though they
        /// are made active, as with the children of LevelEditorUI.
        /// </summary>
        static GameObject Make(string name, Transform parent = null, bool active = true)
        {
            var go = new GameObject(name);
            if (parent != null)
            {
                go.transform.parent = parent;
            }
            go.SetActive(active);
            _objects.Add(go);
            return go;
        }

        /// <summary>
        /// Sets a field of any visibility on the target's runtime type and returns the target as T,
        /// or null if it is not a T; private fields declared in base classes are not found by this
        /// lookup.
        /// </summary>
        static T Field<T>(object target, string field, object value) where T : class
        {
            var f = target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            f.SetValue(target, value);
            return target as T;
        }

        static void BuildStadium()
        {
            var cam = Make("Main Camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            // The camera sits 30 up and 30 back and looks at the origin.
            cam.transform.position = new Vector3(0, 30, -30);
            cam.transform.LookAt(Vector3.zero);

            var lines = Make("lines_01");
            lines.AddComponent<MeshFilter>().mesh.bounds = new Bounds(Vector3.zero, new Vector3(52.4f, 68f, 0f));

            var clickPlane = Make("ClickPlane");
            // The ground box is 120 by 80 and 1 tall, centred at y -0.5, so its top face lies at y
            // 0.
            var ground = Make("ground", clickPlane.transform).AddComponent<BoxCollider>();
            ground.center = new Vector3(0, -0.5f, 0);
            ground.size = new Vector3(120, 1, 80);
            var oppGoal = Make("oppGoal", clickPlane.transform);
            // Centred at x 53.4 with width 2, the goal box spans x 52.4 to 54.4; centred at y 1.19
            // with height 2.38, it spans y 0 to 2.38.
            oppGoal.transform.position = new Vector3(53.4f, 1.19f, 0);
            oppGoal.AddComponent<BoxCollider>().size = new Vector3(2, 2.38f, 7.3f);

            var goalPlane = Make("goalPlane");
            // goalPlane is a thin slab on x 52.4, the near face of oppGoal's box, with the same
            // height and depth.
            goalPlane.transform.position = new Vector3(52.4f, 1.19f, 0);
            goalPlane.transform.localScale = new Vector3(0.01f, 2.38f, 7.3f);
            goalPlane.AddComponent<MeshRenderer>();
        }

        static void BuildTest(string testCase)
        {
            Make("LoadTestStadium").AddComponent<LoadTestStadium>();

            Make("Mark");
            var lastMark = Make("LastMark");
            Make("RollingMark");
            var formation = Make("Formation");
            formation.tag = "Formation";
            formation.AddComponent<DrawFormation>();

            // the UI the test cases look up
            var faceAngle = Make("FaceAngle");
            var faceSlider = faceAngle.AddComponent<Slider>();
            faceSlider.minValue = 0;
            faceSlider.maxValue = 360;
            var faceText = Make("FaceAngleText", faceAngle.transform);
            faceText.AddComponent<Text>();
            var faceValueText = faceText.AddComponent<SliderValueToText>();
            faceValueText.sliderUI = faceSlider;

            var debugBox = Make("DebugBox");
            debugBox.AddComponent<Text>();
            var debugInfo = debugBox.AddComponent<DisplayDebugInfo>();

            var editorUI = Make("LevelEditorUI", null, false);
            var animTime = Make("AnimTimeSlider", editorUI.transform).AddComponent<Slider>();
            Make("Levels", editorUI.transform).AddComponent<Dropdown>();
            var roles = Make("Roles", editorUI.transform).AddComponent<Dropdown>();
            var roleMode = Make("RoleMode", editorUI.transform).AddComponent<Toggle>();
            var animationMode = Make("AnimationMode", editorUI.transform).AddComponent<Toggle>();
            var animations = Make("Animations", editorUI.transform).AddComponent<Dropdown>();
            var passMode = Make("PassMode", editorUI.transform).AddComponent<Toggle>();

            var scorePanel = Make("ScorePanel", null, false);
            Make("ScoreType", scorePanel.transform).AddComponent<Dropdown>();
            Make("Score", scorePanel.transform).AddComponent<Button>();
            var pause = Make("Pause", scorePanel.transform);
            var resume = Make("Resume", scorePanel.transform);
            // Pause and Resume hide themselves and show each other; both start active, inside the
            // inactive ScorePanel.
            Host.AddPersistentListener(pause.AddComponent<Button>().onClick, () => { pause.SetActive(false); resume.SetActive(true); });
            Host.AddPersistentListener(resume.AddComponent<Button>().onClick, () => { resume.SetActive(false); pause.SetActive(true); });
            var score = Make("DisplayScore", null, false);
            Make("ball", score.transform).AddComponent<MeshRenderer>();
            Make("ScoreTarget", score.transform).transform.position = new Vector3(30, 0.1f, 0);
            Field<DisplayScore>(score.AddComponent<DisplayScore>(), "_ui", scorePanel);

            var matchPanel = Make("MatchPanel", null, false);
            var ballPanel = Make("BallPanel", null, false);
            var autoShoot = Make("AutoShoot", null, false).AddComponent<Button>();
            var fastMode = Make("FastMode", null, false).AddComponent<Toggle>();

            var match = Make("Match");
            // The match components start disabled and are left for the test case or a later
            // command to enable.
            match.AddComponent<TestMatch>().enabled = false;
            Field<TestMatch>(match.GetComponent<TestMatch>(), "_debugBox", debugInfo);
            match.AddComponent<TestLocalMatch>().enabled = false;
            match.AddComponent<TestRemoteMatch>().enabled = false;
            var drag = match.AddComponent<DragPlayer>();
            drag._slider = faceAngle;
            drag.enabled = false;
            // One slider change reaches both listeners, the player's face angle and the value
            // text.
            Host.AddPersistentListener(faceSlider.onValueChanged, drag.ChangeFaceAngle);
            Host.AddPersistentListener(faceSlider.onValueChanged, faceValueText.ShowSliderValue);

            var compute = Make("ComputeScore").AddComponent<ComputeScore>();
            Field<ComputeScore>(compute, "_match", match);
            Field<ComputeScore>(compute, "colors", new[] { Color.red, Color.green, Color.blue, Color.yellow, Color.magenta, Color.cyan,
                Color.white, Color.gray, Color.black, new Color(1, 0.5f, 0), new Color(0.5f, 0, 1) });

            // LevelEditor and TestLevel are not looked up as types: both get a LevelEditor wired
            // to the editor UI, and the TestLevel component is enabled only for "TestLevel".
            bool editor = testCase == "LevelEditor" || testCase == "TestLevel";
            if (editor)
            {
                var editorCase = Field<LevelEditor>(match.AddComponent<LevelEditor>(), "_ui", editorUI);
                Host.AddPersistentListener(roleMode.onValueChanged, editorCase.SwitchRoleMode);
                Host.AddPersistentListener(animationMode.onValueChanged, editorCase.SwitchAnimationMode);
                Host.AddPersistentListener(passMode.onValueChanged, editorCase.SwitchPassMode);
                Host.AddPersistentListener(roles.onValueChanged, editorCase.SetRoleType);
                Host.AddPersistentListener(animations.onValueChanged, editorCase.ChangeAnimation);
                Host.AddPersistentListener(animTime.onValueChanged, editorCase.ChangeAnimationTime);
                var level = match.AddComponent<TestLevel>();
                Field<TestLevel>(level, "ui", matchPanel);
                Field<TestLevel>(level, "_score", score);
                level.enabled = testCase == "TestLevel";
                return;
            }
            // Any other name must resolve through Assembly.GetType in the assembly that defines
            // TestCase, including its namespace if it has one, and the type must derive from
            // TestCase.
            var type = typeof(TestCase).Assembly.GetType(testCase);
            if (type == null || !typeof(TestCase).IsAssignableFrom(type))
            {
                throw new ArgumentException("no test case named " + testCase);
            }
            var test = match.AddComponent(type);
            // Only the fields this type has are filled; the others are skipped.
            foreach (var f in new[] { "_ui", "_score", "_lastmark", "autoShoot", "fastMode" })
            {
                var field = type.GetField(f, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (field == null)
                {
                    continue;
                }
                // _ui gets BallPanel for TestBall and MatchPanel for every other test case; the
                // other names each map to their own object.
                object value = f == "_score" ? score : f == "_lastmark" ? lastMark : f == "autoShoot" ? autoShoot : f == "fastMode" ? (object)fastMode :
                    type == typeof(TestBall) ? ballPanel : matchPanel;
                field.SetValue(test, value);
            }
        }

        // Every component of the given type name, or else of the object of that name (children of the built objects too).
        public static IEnumerable<Component> Find(string name)
        {
            // A component matches its own type name or any base type name, so a name like
            // MonoBehaviour matches broadly.
            var found = new List<Component>();
            foreach (var go in _objects)
            {
                // Destroyed objects test false and are skipped.
                if (!go)
                {
                    continue;
                }
                foreach (var c in go.GetComponents<Component>())
                {
                    for (var t = c.GetType(); t != null; t = t.BaseType)
                    {
                        if (t.Name == name)
                        {
                            found.Add(c);
                            break;
                        }
                    }
                }
            }
            // Object names are tried only when no type matched, and then every component of every
            // object with that name is returned.
            if (found.Count == 0)
            {
                foreach (var go in _objects)
                {
                    if (go && go.name == name)
                    {
                        found.AddRange(go.GetComponents<Component>());
                    }
                }
            }
            return found;
        }
    }
}

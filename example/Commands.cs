/*
 * Turns one typed command line into input and frame steps on the Host, or into reflection on the
 * scene's components, and returns the text to print. Run splits the line on spaces, dispatches on
 * the first word, and then scans the Host log for entries added since the previous call. _logSeen
 * carries that scan position from one call to the next, so each logged exception is reported once.
 * World points given on the command line are projected through Camera.main, and any point that
 * lands off screen is rejected. Set, Call and Press find members or buttons through TestBed.Find.
 * Print reads private TestMatch fields by reflection to describe the match.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;

namespace Example
{
    // The editor's buttons, inspector and game view, as typed commands; each returns what it shows.
    public static class Commands
    {
        /// <summary>
        /// Matches instance members of every visibility; static members are never found with these
        /// flags.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Index of the first Host.Log entry not yet scanned; it survives between Run calls.
        /// </summary>
        static int _logSeen;

        /// <summary>
        /// Looked up by name on every access rather than cached.
        /// </summary>
        static TestMatch Match { get { return GameObject.Find("Match").GetComponent<TestMatch>(); } }

        public static string Run(string line)
        {
            // Runs of spaces give no empty words, so "frames  3" parses like "frames 3"; an empty
            // line would fail at w[0], which Program filters out beforehand.
            var w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var output = new StringBuilder();
            switch (w[0])
            {
                case "local": Match.StartLocal(); break;
                case "remote": Match.StartRemote(); break;
                case "over": Match.OnMatchOver(); break;
                case "frames": Host.Step(int.Parse(w[1])); break;
                case "click": Click(w); break;
                case "drag": Drag(Vec(w, 1), Vec(w, 4)); break;
                // A tap takes two frames: the key is down for one frame and up in the next.
                case "key": Host.KeyDown(Key(w[1])); Host.Step(1); Host.KeyUp(Key(w[1])); Host.Step(1); break;
                // hold and release are split so that any number of frames can pass while the key
                // stays down.
                case "hold": Host.KeyDown(Key(w[1])); Host.Step(1); break;
                case "release": Host.KeyUp(Key(w[1])); Host.Step(1); break;
                case "touch": Touch(w); break;
                // The remaining words are joined again, so a Vector3 value such as "1 2 3" reaches
                // Set as one string.
                case "set": output.AppendLine(Set(w[1], string.Join(" ", w.Skip(2)))); break;
                case "call": Call(w[1]); break;
                case "button": Press(w[1]); break;
                case "print": Print(output); break;
                // Throwing here skips the log scan below, so exceptions already logged are printed
                // by the next command that succeeds.
                default: throw new ArgumentException("unknown command " + w[0]);
            }
            // what the frames threw, as Unity's console would show it
            for (; _logSeen < Host.Log.Count; _logSeen++)
            {
                // Only entries starting with "Exception" are echoed, but every entry is counted as
                // seen.
                if (Host.Log[_logSeen].StartsWith("Exception"))
                {
                    output.AppendLine(Host.Log[_logSeen]);
                }
            }
            return output.ToString();
        }

        /// <summary>
        /// The invariant culture makes "1.5" parse the same whatever the machine's locale.
        /// </summary>
        static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        /// <summary>
        /// Reads three consecutive words from index i; for example, "drag 1 0 2 5 0 2" gives Vec(w,
        /// 1) = (1, 0, 2) and Vec(w, 4) = (5, 0, 2).
        /// </summary>
        static Vector3 Vec(string[] w, int i) { return new Vector3(F(w[i]), F(w[i + 1]), F(w[i + 2])); }

        /// <summary>
        /// Case-insensitive, so "space" and "Space" give the same KeyCode.
        /// </summary>
        static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

        static Vector3 Screen(Vector3 world)
        {
            var p = Camera.main.WorldToScreenPoint(world);
            // Rejects points behind the camera (z <= 0) and points outside the pixel rectangle, so
            // no command presses where the point is not visible.
            if (p.z <= 0 || p.x < 0 || p.y < 0 || p.x > UnityEngine.Screen.width || p.y > UnityEngine.Screen.height)
            {
                throw new ArgumentException(world + " is not on screen");
            }
            // Depth is dropped because mouse and touch positions are two-dimensional.
            return new Vector3(p.x, p.y, 0);
        }

        // click BUTTON x y z [ctrl]: press where the world point shows on screen, release a frame later
        static void Click(string[] w)
        {
            // left, right and middle map to 0, 1 and 2; any other word must be the button number
            // itself.
            int button = w[1] == "left" ? 0 : w[1] == "right" ? 1 : w[1] == "middle" ? 2 : int.Parse(w[1]);
            // w[5] is the word after the three coordinates in w[2..4].
            bool ctrl = w.Length > 5 && w[5] == "ctrl";
            Host.SetMousePosition(Screen(Vec(w, 2)));
            // Control goes down before the press and comes up only after the release frame, so
            // both frames see it held.
            if (ctrl)
            {
                Host.KeyDown(KeyCode.LeftControl);
            }
            Host.MouseDown(button);
            Host.Step(1);
            Host.MouseUp(button);
            Host.Step(1);
            if (ctrl)
            {
                Host.KeyUp(KeyCode.LeftControl);
            }
        }

        static void Drag(Vector3 from, Vector3 to)
        {
            Host.SetMousePosition(Screen(from));
            Host.MouseDown(0);
            Host.Step(1);
            // Moves through the points at 1/4, 2/4, 3/4 and 4/4 of the way, so the last step lands
            // exactly on the target; from (0,0,0) to (8,0,0) the mouse visits x = 2, 4, 6, 8. With
            // the press and release frames, a drag takes six frames.
            for (int i = 1; i <= 4; i++)
            {
                Host.SetMousePosition(Screen(Vector3.Lerp(from, to, i / 4f)));
                Host.Step(1);
            }
            Host.MouseUp(0);
            Host.Step(1);
        }

        // touch x y z ...: began at the first point, moved through every point, ended at the last;
        // each phase lasts one frame, as in Unity, a frame that runs an AI frame (some scripts read touches there)
        static void Touch(string[] w)
        {
            var points = new List<Vector3>();
            // Only complete triples are read; one or two trailing words are ignored. With no
            // complete triple, points is empty and points[0] throws.
            for (int i = 1; i + 2 < w.Length; i += 3)
            {
                points.Add(Screen(Vec(w, i)));
            }
            TouchFrame(TouchPhase.Began, points[0]);
            // The first point gets Moved after Began as well, so a one-point touch is Began,
            // Moved, Ended, all at the same spot.
            foreach (var p in points)
            {
                TouchFrame(TouchPhase.Moved, p);
            }
            TouchFrame(TouchPhase.Ended, points[points.Count - 1]);
        }

        static void TouchFrame(TouchPhase phase, Vector3 screen)
        {
            // Steps at most eight frames while waiting for a frame that runs the AI; if none
            // comes, the touch is sent anyway.
            for (int i = 0; i < 8 && !AiFrameNext(); i++)
            {
                Host.Step(1);
            }
            Host.Touch(phase, screen);
            Host.Step(1);
        }

        // Whether TestMatch runs an AI frame in the next frame (its Update's rule).
        static bool AiFrameNext()
        {
            var m = Match;
            var timer = (float)typeof(TestMatch).GetField("_timer", Any).GetValue(m);
            // True before startFrame, in ByFrame mode, or when the accumulated _timer plus this
            // frame's deltaTime reaches one AI period; with _AiFPS 10 the period is 0.1 s, and a
            // timer of 0.07 plus 0.0333 gives 1.03 periods, which truncates to 1, so the result is
            // true.
            return m.FrameCount < m.startFrame || m.updateMode == TestMatch.UpdateMode.ByFrame || (int)((timer + Time.deltaTime) / (1.0f / m._AiFPS)) > 0;
        }

        static MemberInfo Member(string path, out Component target)
        {
            var parts = path.Split('.');
            // Searches the components found by type name or object name, and the first one that
            // has the member wins.
            foreach (var c in TestBed.Find(parts[0]))
            {
                // Reflection with these flags does not return private members declared in base
                // classes, so FindInBase walks the base types with DeclaredOnly to reach them.
                // When a method is overloaded, the first overload is taken.
                var m = c.GetType().GetMember(parts[1], MemberTypes.Field | MemberTypes.Property | MemberTypes.Method, Any).FirstOrDefault()
                    ?? FindInBase(c.GetType(), parts[1]);
                if (m != null)
                {
                    target = c;
                    return m;
                }
            }
            throw new ArgumentException("nothing named " + path);
        }

        static MemberInfo FindInBase(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var m = t.GetMember(name, MemberTypes.Field | MemberTypes.Property | MemberTypes.Method, Any | BindingFlags.DeclaredOnly).FirstOrDefault();
                if (m != null)
                {
                    return m;
                }
            }
            return null;
        }

        // set Component.field value: an inspector change, then OnValidate
        static string Set(string path, string text)
        {
            Component target;
            var member = Member(path, out target);
            var field = member as FieldInfo;
            var prop = member as PropertyInfo;
            var type = field != null ? field.FieldType : prop.PropertyType;
            object value;
            if (type == typeof(Vector3))
            {
                // Vector3 text takes spaces or commas as separators; "1, 2.5,3" gives (1, 2.5, 3).
                value = Vec(text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries), 0);
            }
            else if (type.IsEnum)
            {
                // Enum names are matched case-insensitively.
                value = Enum.Parse(type, text, true);
            }
            else
            {
                // Every other type goes through Convert.ChangeType with the invariant culture, so
                // "0.25" becomes a float and "true" becomes a bool.
                value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            if (field != null)
            {
                field.SetValue(target, value);
            }
            else
            {
                prop.SetValue(target, value);
            }
            // No frame is stepped here, so effects that wait for Update only show after a later
            // frames command.
            Host.SendMessage(target, "OnValidate");
            return path + " = " + value;
        }

        // call Component.Method: a UI event's handler
        static void Call(string path)
        {
            // Invoked with no arguments, so only parameterless methods can be called this way, and
            // no frame is stepped.
            Component target;
            ((MethodInfo)Member(path, out target)).Invoke(target, null);
        }

        // button NAME: a click on a UI button, which only a shown one takes
        static void Press(string name)
        {
            // The first Button among the components found; First throws if there is none.
            var button = TestBed.Find(name).OfType<Button>().First();
            if (!button.gameObject.activeInHierarchy)
            {
                throw new ArgumentException(name + " is not shown");
            }
            // Listeners run immediately, inside this command, with no frame stepped.
            button.onClick.Invoke();
        }

        static string P(Vector3 v) { return v.ToString(); }

        static void Print(StringBuilder o)
        {
            var match = Match;
            // The ball is listed only when GetBall returns an object that tests true.
            o.AppendLine("frame " + match.FrameCount + (match.GetBall() ? "  ball " + P(match.GetBall().position) : ""));
            // _players is a team-by-player grid; players are printed only when the grid exists and
            // its first cell is set.
            var info = typeof(TestMatch).GetField("_players", Any).GetValue(match) as Transform[,];
            if (info != null && info[0, 0])
            {
                for (int t = 0; t < info.GetLength(0); t++)
                {
                    for (int p = 0; p < info.GetLength(1); p++)
                    {
                        var player = info[t, p];
                        var debug = player.GetComponent<PlayerDebugInfo>();
                        var line = player.GetComponent<LineRenderer>();
                        // Each player line gives the position, the yaw to whole degrees, the
                        // animation, the text of the child "id"+p, and then, if present, the
                        // commands, a trail, and an enabled line renderer's colour and second
                        // point.
                        o.AppendFormat("{0} {1} facing {2:F0} anim {3} label \"{4}\"{5}{6}{7}\n", player.name, P(player.position), player.eulerAngles.y,
                            match.GetPlayerAnimName(t, p), player.Find("id" + p).GetComponent<TextMesh>().text,
                            debug.commands != null ? " command " + string.Join(" / ", debug.commands) : "",
                            player.GetComponent<TrailRenderer>() ? " trail" : "",
                            line && line.enabled ? " line " + line.startColor + " to " + P(line.GetPosition(1)) : "");
                    }
                }
                // Look-at values are read from the first home player's Animator, which holds what
                // the last SetLookAtWeight and SetLookAtPosition calls stored.
                var animator = info[0, 0].GetComponentInChildren<Animator>();
                o.AppendFormat("home 0 looks at {0} weight {1:F2}\n", P(animator.lookAtPosition), animator.lookAtWeight);
                for (int t = 0; t < 2; t++)
                {
                    o.AppendFormat("team {0}: receiver {1} -> {2}, presser {3} -> {4}\n", t, match.GetReceiver(t), P(match.GetReceiveTar(t)),
                        match.GetPresser(t), P(match.GetPressTar(t)));
                }
            }
            // A name that GameObject.Find does not return prints as hidden.
            foreach (var name in new[] { "Mark", "LastMark", "RollingMark" })
            {
                var mark = GameObject.Find(name);
                o.AppendLine(mark ? name + " " + P(mark.transform.position) + " rotated " + P(mark.transform.eulerAngles) : name + " hidden");
            }
            // Only slideRange transforms below the Match object are listed.
            foreach (var range in match.GetComponentsInChildren<Transform>().Where(c => c.name.StartsWith("slideRange")))
            {
                o.AppendLine("slideRange at " + P(range.position) + " yaw " + range.eulerAngles.y.ToString("F0", CultureInfo.InvariantCulture));
            }
            if (match.GetBall() && match.GetBall().GetComponent<TrailRenderer>())
            {
                o.AppendLine("ball trail " + match.GetBall().GetComponent<TrailRenderer>().time + " s");
            }
            var cam = Camera.main;
            // Names whichever of CameraController and ScoreHeroCamera is present and enabled on
            // the main camera.
            o.AppendFormat("camera {0} rotated {1} fov {2}{3}{4}\n", P(cam.transform.position), P(cam.transform.eulerAngles), cam.fieldOfView,
                cam.GetComponent<CameraController>() && cam.GetComponent<CameraController>().enabled ? " CameraController" : "",
                cam.GetComponent<ScoreHeroCamera>() && cam.GetComponent<ScoreHeroCamera>().enabled ? " ScoreHeroCamera" : "");
            // Lists Text, Dropdown, Slider and Toggle components in that order and skips those
            // that are not active in the hierarchy. Line breaks in Text become " | " so that each
            // entry stays on one line.
            foreach (var c in TestBed.Find("Text").Concat(TestBed.Find("Dropdown")).Concat(TestBed.Find("Slider")).Concat(TestBed.Find("Toggle")))
            {
                if (!c.gameObject.activeInHierarchy)
                {
                    continue;
                }
                var text = c is Text ? "\"" + ((Text)c).text.Replace("\n", " | ") + "\"" :
                    c is Dropdown ? "[" + string.Join(", ", ((Dropdown)c).options.Select(op => op.text)) + "] value " + ((Dropdown)c).value :
                    c is Slider ? "value " + ((Slider)c).value + " of " + ((Slider)c).maxValue : "isOn " + ((Toggle)c).isOn;
                o.AppendLine(c.name + " " + text);
            }
            var score = GameObject.Find("DisplayScore");
            if (score)
            {
                o.AppendLine("score ball at " + P(score.transform.Find("ball").position));
            }
            foreach (var root in new[] { "ScoreTarget", "ComputeScore" })
            {
                // The first component found gives the root; its direct children are the dots. At
                // most twelve dots are shown, each as its TextMesh text, or as its material colour
                // when it has no TextMesh.
                var go = TestBed.Find(root).FirstOrDefault();
                if (go && go.transform.childCount > 0)
                {
                    var dots = go.transform.Cast<Transform>().ToList();
                    o.AppendFormat("{0}: {1} dots, first at {2}: {3}\n", root, dots.Count, P(dots[0].position), string.Join(" ", dots.Take(12).Select(d =>
                        d.GetComponentInChildren<TextMesh>() ? d.GetComponentInChildren<TextMesh>().text : d.GetComponent<MeshRenderer>().material.color.ToString())));
                }
            }
            // Groups Host.Drawn by kind and colour, then prints each group's count and the points
            // of at most three of its items, joined with '-'.
            foreach (var group in Host.Drawn.GroupBy(d => d.Kind + " " + d.Color))
            {
                o.AppendFormat("drawn {0} x{1}: {2}\n", group.Key, group.Count(), string.Join(" ", group.Take(3).Select(d => string.Join("-", d.Points.Select(P)))));
            }
        }
    }
}

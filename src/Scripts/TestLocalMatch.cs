/*
 * Runs the match AI in-process through the static AI API and mirrors its state into the TestMatch
 * scene. Awake routes AI logging to the Unity console and gives the AI a file reader, and OnEnable
 * creates the match from the seed and match type, reads the team sizes and builds the scene. Each
 * UpdateFrame pushes every player's current animation state to the AI, advances it one step, then
 * copies the frame counter, ball and player poses and animations back into TestMatch. The other
 * overrides forward parameter reads and writes and snapshot slots straight to AI.
 */
using System;
using System.Threading;
using System.IO;
using System.Text;
using SoccerMatchAI;
using UnityEngine;

public class TestLocalMatch : TestMatchExecutor {
	private TestMatch _testMatch;

	void Awake () {
		_testMatch = GetComponent<TestMatch> ();
		AI.SetLogger (
			delegate(string message) {
				Debug.Log(message);
			});
		AI.SetFileReader (ReadFile);
	}

	void OnEnable() {
		// The value AI.Create returns is stored as the seed in use.
		_testMatch.workSeed = AI.Create (_testMatch.seed, _testMatch.MatchType);
		_testMatch.teamCount = AI.TeamCount ();
		_testMatch.teamPlayerCount = AI.TeamPlayerCount ();
		// teamCount and teamPlayerCount must be set before CreateMatch, because it sizes every
		// per-player array from them.
		_testMatch.CreateMatch ();
	}

	void ReadFile(string filename) {
		var bytes = ReadResourceFile (filename);
		// The string holds one char per byte, so its Length equals the file's byte count.
		AI.ReadFileCallback (bytes, bytes.Length);
	}

	public static string ReadResourceFile(string filename) {
		var path = Path.Combine(Application.streamingAssetsPath, filename);
		byte[] bytes;
		// Paths containing "://" are read through WWW, polling every 10 ms until the download
		// finishes and blocking the calling thread meanwhile; plain paths are read from disk
		// directly.
		if (path.Contains ("://")) {
			var www = new WWW(path);
			while(!www.isDone) {
				Thread.Sleep (10);
			}
			bytes = www.bytes;
			www.Dispose();
		} else {
			bytes = File.ReadAllBytes(path);
		}
		// Each byte becomes the char with the same code (0 to 255), with no UTF-8 decoding, so
		// multi-byte characters come out as separate chars.
		var builder = new StringBuilder(bytes.Length);
		for (var i = 0; i < bytes.Length; ++i) {
			builder.Append((char)bytes[i]);
		}
		return builder.ToString();
	}

	public override void UpdateFrame() {
		for (var i = 0; i < _testMatch.teamCount; ++i) {
			for (var j = 0; j < _testMatch.teamPlayerCount; ++j) {
				// Before a player's first animation is applied its stored name is null, so an
				// empty string is sent; GetPlayerAnimTotalTime then reports the current state's
				// length without a name check.
				var name = _testMatch.GetPlayerAnimName (i, j) ?? string.Empty;
				AI.SetPlayerAnimationInfo (i, j, name, _testMatch.GetPlayerAnimTotalTime (i, j, name), _testMatch.GetPlayerAnimTime (i, j, name));
			}
		}
		AI.Update ();
		_testMatch.FrameCount = AI.Frame ();

		int ballCatcher = AI.BallCapture ();
		_testMatch.SetBallCapture (ballCatcher);

		// p and r4 are reused for the ball and for every player's position, rotation and velocity.
		// SetBallPos ignores the position while the ball is captured.
		float[] p = new float[3];
		AI.BallPos (p);
		_testMatch.SetBallPos (p);

		float[] r4 = new float[4];
		AI.BallRotation (r4);
		_testMatch.SetBallRotate (r4);

		for (var i = 0; i < _testMatch.teamCount; ++i) {
			for (var j = 0; j < _testMatch.teamPlayerCount; ++j) {
				AI.PlayerPos (i, j, p);
				_testMatch.SetPlayerPos (i, j, p);

				AI.PlayerRotation (i, j, r4);
				_testMatch.SetPlayerRotation (i, j, r4);

				AI.PlayerVelocity (i, j, p);
				_testMatch.SetPlayerVelocity (i, j, p);

				unsafe {
					// The AI writes the animation name into this 256-byte buffer as a
					// null-terminated string, and new string(sbyte*) reads it up to that
					// terminator.
					sbyte[] pad = new sbyte[256];
					fixed(sbyte* sbytefixed = pad) {
					float time = 0.0f;
					bool forced = false;
					AI.PlayerAnimation(i, j, sbytefixed, ref time, ref forced);
					string name = new string(sbytefixed);
					_testMatch.SetPlayerAnimation (i, j, name, time, forced);
					// The animation state is sent again after SetPlayerAnimation so the AI sees
					// the animator as it stands after this step.
					AI.SetPlayerAnimationInfo (i, j, name, _testMatch.GetPlayerAnimTotalTime (i, j, name), _testMatch.GetPlayerAnimTime (i, j, name));
				}
			}
		}
		}
	}

	public override void SetVector(string param, params double[] vals) {
		AI.SetVector(param, vals);
	}
	
	public override void SetFloat(string param, double val) {
		AI.SetFloat(param, val);
	}
	
	public override void SetInteger(string param, int val) {
		AI.SetInteger (param, val);
	}
	
	public override void SetBoolean(string param, bool val) {
		AI.SetBool(param, val);
	}

	public override System.Collections.Generic.List<Vector3> BallFuturePoses (int size) {
		float[] xs = new float[size];
		float[] ys = new float[size];
		float[] zs = new float[size];
		// The AI returns how many samples it filled; only that many entries are turned into
		// vectors.
		var count = AI.BallFuturePoses (size, xs, ys, zs);
		var list = new System.Collections.Generic.List<Vector3> ();
		for (int i = 0; i < count; i++) {
			list.Add(new Vector3(xs[i], ys[i], zs[i]));
		}
		return list;
	}

	public override bool TryGetValue (string key, out Vector3 vec) {
		float[] xyz = new float[3];
		if (AI.TryGetVector(key, xyz)) {
			vec.x = xyz[0];
			vec.y = xyz[1];
			vec.z = xyz[2];
			return true;
		} else {
			// When the key is missing, the caller gets a zero vector.
			vec = new Vector3();
			return false;
		}
	}

	public override bool TryGetValue (string key, out int v) {
		// A ref argument needs an initial value, so 0 is what goes in before the AI call.
		v = 0;
		return AI.TryGetInteger (key, ref v);
	}

	public override bool TryGetValue (string key, out float v) {
		v = 0f;
		return AI.TryGetFloat (key, ref v);
	}

	public override bool TryGetValue (string key, out bool v) {
		v = false;
		return AI.TryGetBoolean (key, ref v);
	}

	public override bool TryGetValue (string key, bool[] bs) {
		return AI.TryGetBooleans (key, bs);
	}





	public override void Backup(int id) {
		AI.Backup (id);
	}
	
	public override void Restore(int id) {
		AI.Restore (id);
	}


	public override bool GetBestScore (int team, int player, out int id)
	{
		// id starts at -1 before the AI gets a chance to set it.
		id = -1;
		return AI.GetBestscorePlayer (team, player, ref id);
	}


	public override void SetPlayerPosition (int team, int player, Vector3 pos)
	{
		AI.SetPlayerPos (team, player, pos.ToArray());
	}
}

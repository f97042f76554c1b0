/*
 * Shows a soccer match in Unity and runs its frame loop on top of a pluggable backend, either the
 * in-process AI or a remote one, through the TestMatchExecutor contract. StartLocal or StartRemote
 * chooses the backend and enables its component, and the local one then calls CreateMatch to build
 * the grid of player objects and animators. Update turns elapsed time, a pending fast-forward, or
 * one-per-frame mode into a number of steps and calls the executor's UpdateFrame for each step.
 * UpdateFrame writes the results back through the setters here, which drive the manually ticked
 * animators and keep a held ball at its carrier. Every 30 AI frames a snapshot goes into one of
 * five rotating slots, and F1, F2 and F3 save, restore and loop a replay over them.
 */
using System;
using match;
using UnityEngine;
using System.Collections.Generic;
using SoccerMatchAI;
using System.Linq;

/// <summary>
/// Contract that TestMatch uses to drive a match backend: advance one step, read and write named
/// parameters, and save or restore numbered snapshots.
/// </summary>
public abstract class TestMatchExecutor : MonoBehaviour {
	public abstract void Backup(int id);
	public abstract void Restore(int id);
	public abstract void SetVector(string param, params double[] vals);
	public abstract void SetFloat(string param, double val);
	public abstract void SetInteger(string param, int val);
	public abstract void SetBoolean(string param, bool val);
	public abstract bool TryGetValue(string key, out Vector3 vec);
	public abstract bool TryGetValue(string key, out int v);
	public abstract bool TryGetValue(string key, out float v);
	public abstract bool TryGetValue(string key, out bool v);
	public abstract bool TryGetValue(string key, bool[] bs);
	public abstract List<Vector3> BallFuturePoses (int size);
	public abstract void UpdateFrame();
public abstract bool GetBestScore(int team, int player, out int id);
public abstract void SetPlayerPosition(int team, int player, Vector3 pos);
}
public class TestMatch : MonoBehaviour {
	Transform _ball;
	Transform[,] _players;
	Animator[,] _animators;
	/// <summary>
	/// The time last passed to SetPlayerAnimation for each player, compared on the next call to
	/// tell whether the AI moved the clip forward.
	/// </summary>
	float[,] _lastAnimTime;
	/// <summary>
	/// Read back by GetPlayerAnimName so the executor can report each player's current animation to
	/// the AI.
	/// </summary>
	string[,] _lastAnimName;
	PlayerDebugInfo[,] _playerDebugInfos;
	/// <summary>
	/// Transform of the player holding the ball, or null when nobody holds it.
	/// </summary>
	Transform _capturer;

	/// <summary>
	/// Packed team and player id of the ball holder, or -1 when nobody holds it.
	/// </summary>
	int _ballCapture = -1;
	[SerializeField]
	[Range(30, 240)]
	public int _AiFPS = 30;
	[SerializeField]public int FrameCount;
	[SerializeField]
	[Header("-1表示随机，0+表示固定种子")]
	public int seed = -1;
	[SerializeField]
	public int workSeed = -1;
	[SerializeField]
	public int startFrame;
	[HideInInspector]
	public int teamCount = 2;
	[HideInInspector]
	public int teamPlayerCount = 11;
	[SerializeField]
	public UpdateMode updateMode = UpdateMode.ByTime;

	/// <summary>
	/// Frame at which replay was started; reaching it again rewinds, so the replay loops.
	/// </summary>
	int _replayEndFrame = -1;
	TestMatchExecutor _executor;

	/// <summary>
	/// Time left over after taking whole AI steps, carried into the next Update.
	/// </summary>
	float _timer = 0.0f;

	[SerializeField]
	bool _replayMode;
	[SerializeField]
	public bool _showLine = true;
	[SerializeField]
	DisplayDebugInfo _debugBox;

	private string _matchType;


	public string MatchType {
		get {
			return _matchType;
		}
		set {
			_matchType = value;
			if (OnMatchTypeChanged != null) {
				OnMatchTypeChanged (_matchType);
			}
		}
	}

	/// <summary>
	/// These four arrays hold one entry per team for two teams, filled in by DrawDebugInfo.
	/// </summary>
	int[] _receiver = { -1, -1 };
	Vector3[] _receiveTar = new Vector3[2];
	int[] _presser = { -1, -1 };
	Vector3[] _pressTar = new Vector3[2];

	public event Action<float> OnUpdateFrame;

	/// <summary>
	/// Snapshots go to slots 1 to 5 in rotation, one every 30 frames; slot 0 is only written
	/// manually with F1.
	/// </summary>
	const int backupInterval = 30;
	const int backCount = 5;
	public event Action<string> OnMatchStart;
	public event Action<string> OnMatchTypeChanged;
	public event Action OnMatchOverEvent;

	Vector3 convertPos(params float[] poses) {
		// poses needs at least three elements (x, y, z).
		return new Vector3 (poses [0], poses [1], poses [2]);
	}


	public void SetBallPos(params float[] poses) {
		// While the ball is held, its position comes from the holder's Dummy_ball child in
		// SetPlayerAnimation instead.
		if (_ballCapture != -1) {
			return;
		}
		Vector3 pos = convertPos (poses);
		_ball.position = pos;
	}

	public Vector3 getBallPos() {
		return _ball.position;
	}

	public void SetBallRotate(params float[] quat) {
		_ball.rotation = new Quaternion (quat [0], quat [1], quat [2], quat [3]);
	}

	public void SetBallCapture(int capture) {
		if (_ballCapture == capture) {
			return;
		}
		_ballCapture = capture;
		if (capture == -1) {
			_capturer = null;
		} else {
			// The team is in the high 16 bits and the player in the low 16 bits, e.g. 0x00010003
			// gives team 1, player 3.
			int teamid = (capture >> 16) & 0xffff;
			int playerid = capture & 0xffff;
			_capturer = _players [teamid, playerid];
		}
	}

	public void SetPlayerPos (int team, int playerid, params float[] poses) {
		Vector3 pos = convertPos (poses);
		_players [team, playerid].position = pos;
	}

	public void SetPlayerRotation (int team, int playerid, params float[] quat) {
		_players [team, playerid].rotation = new Quaternion (quat [0], quat [1], quat [2], quat [3]);
	}

	bool _noAnimBlend = false;

	/// <summary>
	/// Tick each player's animator, which is disabled and only moves when these calls update it,
	/// and keep the ball on its carrier.
	/// </summary>
	public void SetPlayerAnimation(int team, int playerid, string animName, float time, bool forceApplyTime) {
		AnimationInfo info;
		// Names missing from AnimationInfo.Table are ignored completely, so the last name, time
		// and ball position stay as they were.
		if (!AnimationInfo.Table.TryGetValue (animName, out info)) {
			return;
		}
		if(_noAnimBlend) {
			//播放指定动画，并设置时间
			_animators[team, playerid].PlayInFixedTime (animName, 0, time);
			_animators[team, playerid].Update (0f);
		} else if (!info.blendTree) {
			float transitionDurationNormalized = 0.05f;
			// The crossfade is capped at 0.15 s and stays 0.05 s shorter than the clip, e.g. a 0.1
			// s clip gets a 0.05 s fade.
			float crossFadeDuration = Mathf.Min(info.length - transitionDurationNormalized, 0.15f);
			// Plain clips restart from time 0 on every call, then the animator is moved forward by
			// the AI's time for the clip.
			_animators[team, playerid].CrossFadeInFixedTime (animName, crossFadeDuration, 0, 0);
			_animators[team, playerid].Update (time);
		} else if (_playerDebugInfos[team, playerid].animName != animName) {
			if (_animators[team, playerid].IsInTransition(0)) {
				//假如正在过渡动画中，必须强制切换动画
				_animators[team, playerid].PlayInFixedTime (animName, 0, time);
				_animators[team, playerid].Update(0f);
			} else {
				if(_playerDebugInfos[team, playerid].animName == "stand_dribble_ll"|| _playerDebugInfos[team, playerid].animName == "stand_dribble_45_ll" ||
					_playerDebugInfos[team, playerid].animName == "stand_dribble_90_ll" || _playerDebugInfos[team, playerid].animName == "stand_dribble_135_ll") {
					if(animName == "move_blend_l") {
						_animators[team, playerid].CrossFade(animName, 0.5f, 0, 0.25f);
					} else {
						_animators[team, playerid].CrossFadeInFixedTime (animName, 0.15f, 0, 0);
					}
				} else {
					_animators[team, playerid].CrossFadeInFixedTime (animName, 0.15f, 0, 0);
				}
				_animators[team, playerid].Update(time);
			}
		} else {
			// For the same blend tree, a changed time either jumps straight to it when forced or
			// moves the animator forward by one AI step; an unchanged time updates by 0 to refresh
			// the pose without moving it on.
			if (_lastAnimTime[team, playerid] != time) {
				if (forceApplyTime) {
					//设置指定动作的时间点（如攻击动作指定触球时间点）
					_animators[team, playerid].PlayInFixedTime (animName, 0, time);
					_animators[team, playerid].Update(0f);
				} else {
					_animators[team, playerid].Update(1.0f / _AiFPS);
				}
			} else {
				_animators[team, playerid].Update(0f);
			}
		}


		_lastAnimTime [team, playerid] = time;
		_lastAnimName [team, playerid] = animName;

		// This name is what the blend-tree branch above compares against on the next call.
		_playerDebugInfos [team, playerid].animName = animName;

		if (_players [team, playerid] == _capturer) {
			Vector3 dummyBallPos = _capturer.FindInChildren ("Dummy_ball").position;
			// For mirrored clips, the ball offset is taken into the player's local space and its x
			// is negated, which reflects it across the player's forward axis.
			if (info.mirror) {
				var ballCapturerLocalPos = Quaternion.Inverse (_capturer.rotation) * (dummyBallPos - _capturer.position);
				ballCapturerLocalPos.x = -ballCapturerLocalPos.x;
				_ball.position = _capturer.position + _capturer.rotation * ballCapturerLocalPos;
			} else {
				_ball.position = dummyBallPos;
			}
		}
	}

	/**
     * 用速度和方向计算动画
     */
	public void SetPlayerVelocity (int team, int playerid, params float[] speed) {
		// Projects the world velocity onto the player's forward and right axes, e.g. with identity
		// rotation a velocity of (3,0,4) gives vertical 4 and horizontal 3. Each call moves the
		// animator parameters 15% of the way toward the new values, or all the way just after a
		// restore.
		Vector3 velocity = convertPos (speed);
		Vector3 vec = _players [team, playerid].rotation * Vector3.forward;
		Vector3 hec = _players [team, playerid].rotation * Vector3.right;

		float vert = Vector3.Dot (velocity, vec);
		float hor = Vector3.Dot (velocity, hec);
		float oldvert = _animators [team, playerid].GetFloat ("VerticalSpeed");
		float oldhor = _animators [team, playerid].GetFloat ("HorizontalSpeed");
		_animators [team, playerid].SetFloat ("VerticalSpeed", Mathf.Lerp (oldvert, vert, _noAnimBlend ? 1.0f : 0.15f));
		_animators [team, playerid].SetFloat ("HorizontalSpeed", Mathf.Lerp (oldhor, hor, _noAnimBlend ? 1.0f : 0.15f));
	}

	public void SetPlayerCommand (int team, int playerid, string command) { 
		// One debug command per line of the given text.
		_playerDebugInfos [team, playerid].commands = command.Split('\n');
	}

	public Transform GetBall() {
		return _ball;
	}

	public Transform GetPlayer(int team, int playerid) {
		return _players [team, playerid];
	}

	public string GetPlayerAnimName(int team, int playerid) {
		return _lastAnimName [team, playerid];
	}

	public float GetPlayerAnimTotalTime(int team, int playerid, string checkName = null) {
		// Returns the current state's length only when checkName is null or empty or matches the
		// current state, and 0 otherwise, for example during a switch to another state.
		var state = _animators [team, playerid].GetCurrentAnimatorStateInfo (0);
		if (string.IsNullOrEmpty (checkName) || state.IsName(checkName)) {
			return state.length;
		}
		return 0f;
	}

	public float GetAnimTotalTime(string animName) {
		// Clips missing from AnimationInfo.Table are treated as 1 second long.
		float totalTime = 1.0f;
		AnimationInfo info;
		if (AnimationInfo.Table.TryGetValue (animName, out info)) {
			totalTime = info.length;
		}
		return totalTime; 
	}

	public float GetPlayerAnimTime(int team, int playerid, string checkName = null) {
		// normalizedTime keeps growing on looping states, so this can exceed the length, e.g. a 2
		// s state at 1.5 gives 3.
		return GetPlayerAnimTotalTime(team, playerid, checkName) * _animators [team, playerid].GetCurrentAnimatorStateInfo (0).normalizedTime;
	}






	bool _Running = true;

	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.runInBackground = true;
		Application.targetFrameRate = 60;

		GameObject o = GameObject.Find ("lines_01");
		Vector3 scale = o.transform.localScale;
		Vector3 size = o.GetComponent<MeshFilter> ().mesh.bounds.size;
		float outX = size.x * 2 * scale.x;
		float outZ = size.y * scale.y;


		// The ball is created here, and CreateMatch relies on _ball already existing.
		GameObject ball = GameObject.Instantiate (Resources.Load<GameObject> ("ball"), transform);
		_ball = ball.transform;

		BoxCollider col = ball.AddComponent<BoxCollider> ();
		col.size = new Vector3 (2, 6, 2);
	}
		
	// Update is called once per frame
	void Update () {
		if (_executor == null || !_Running) {
			return;
		}
		int step = 0;
		if (FrameCount < startFrame) {
			// The fast-forward is capped at 20 steps per rendered frame to keep each frame short.
			step = Math.Min (startFrame - FrameCount, 20);
		} else if (updateMode == UpdateMode.ByTime) {
			var duration = 1.0f / _AiFPS;
			_timer += Time.deltaTime;
			// Whole steps are taken and the remainder is kept, e.g. at 30 FPS with 0.05 s elapsed:
			// one step, with about 0.0167 s carried over.
			step = (int)(_timer / duration);
			_timer = _timer - step * duration;
		} else {
			step = 1;
		}
		while (step-- > 0) {
			_executor.UpdateFrame ();
			if (OnUpdateFrame != null) {
				OnUpdateFrame (1.0f / _AiFPS);
			}
			if (_noAnimBlend)
				_noAnimBlend = false;

			DrawDebugInfo ();
		}
		if (Input.GetKeyDown (KeyCode.F1)) {
			_executor.Backup (0);
		}
		if (Input.GetKeyDown (KeyCode.F2)) {
			Restore (0);
		}
		if (!_replayMode) {
			// The slot rotates as FrameCount/30 % 5 + 1, e.g. frame 90 goes to slot 4. The check
			// runs each rendered frame, so a frame that does not advance writes the same slot
			// again.
			if(FrameCount % backupInterval == 0) {
				var id = FrameCount / backupInterval % backCount + 1;
				_executor.Backup (id);
			}
		} else {
			if(_replayEndFrame == FrameCount) {
				restore5sBefore ();
			}
		}

		if (Input.GetKeyDown (KeyCode.F3)) {
			// Replay rewinds first and then records the end frame; FrameCount only changes on the
			// next UpdateFrame, so the end is the frame before the rewind.
			_replayMode = !_replayMode;
			if (_replayMode) {
				restore5sBefore ();
				_replayEndFrame = FrameCount;
			}
		}
	}

	void restore5sBefore() {
		if (FrameCount < 150) {
			Restore (1);
		} else {
			// Chooses the oldest of the five slots, written 120 to 149 frames earlier; e.g. frame
			// 200 gives slot 3, saved at frame 60. Below 150 frames, slot 1 (the frame-0 snapshot)
			// is used.
			var id = (FrameCount / backupInterval + 1) % backCount + 1;
			Restore (id);
		}
	}

	public void Restore(int backupid) {
		// The next step snaps animations and speed parameters to the restored state instead of
		// blending from the old pose.
		_noAnimBlend = true;
		_executor.Restore (backupid);
	}

	public void CreateMatch() {
		
		// The executor must already be set, which StartLocal and StartRemote do before enabling
		// their component.
		_executor.SetInteger (MatchSetting.PARAM_AI_UPDATE_FPS.ToString(), _AiFPS);
		if (_players != null) {
			foreach (Transform trans in _players) {
				DestroyObject (trans.gameObject);
			}
		}
		FrameCount = 0;
		_replayMode = false;
		SetBallCapture (-1);

		_players = new Transform[teamCount, teamPlayerCount];
		_animators = new Animator[teamCount, teamPlayerCount];
		_lastAnimTime = new float[teamCount, teamPlayerCount];
		_lastAnimName = new string[teamCount, teamPlayerCount];
		_playerDebugInfos = new PlayerDebugInfo[teamCount, teamPlayerCount];

		// create the players
		for (int i = 0; i < teamCount; ++i) {
			for (int j = 0; j < teamPlayerCount; ++j) {
				GameObject playerInfo = GameObject.Instantiate (Resources.Load<GameObject> ("PlayerInfo"), transform);
				// Team 0 uses player0 models and team 1 uses player1 models, with the goalkeeper
				// variant for index 0.
				string animatorFile = i == 0 ? (j == 0 ? "player0_gk" : "player0" ): (j == 0 ? "player1_gk" : "player1");
				GameObject playerModel = GameObject.Instantiate (Resources.Load<GameObject>(animatorFile), playerInfo.transform);
				playerInfo.name = string.Format (i == 0 ? "home {0}" : "away {0}", j);
				var animator = playerModel.GetComponent<Animator>();
				if (animator != null) {
					animator.fireEvents = false;
					// Disabled animators only advance through the explicit Update calls in
					// SetPlayerAnimation, which keeps them in step with the AI.
					animator.enabled = false;
					animator.applyRootMotion = false;
					_animators [i, j] = animator;
				}
				if (j != 0) {
					// Outfield indexes 3, 6 and 9 get long hair, the other outfield players short
					// hair, and keepers neither.
					if (j % 3 == 0) {
						playerModel.transform.Find ("hair_long").gameObject.SetActive (true);
					} else {
						playerModel.transform.Find ("hair_short").gameObject.SetActive (true);
					}
				}
				PlayerDebugInfo info = playerInfo.AddComponent<PlayerDebugInfo> ();
				info.setID(j);
				info.TeamId = i;
				info.CubeColor = i == 0 ? Color.red : Color.blue;
				_playerDebugInfos [i, j] = info;
				_players [i, j] = playerInfo.transform;

				PlayerLookAtBall lookAtBall = playerModel.AddComponent<PlayerLookAtBall> ();
				lookAtBall.target = _ball;
			}
		}

		//放到最上面，不挡住视线，在播放慢动作时能看到球
		_ball.SetSiblingIndex (transform.childCount - 1);
		if (OnMatchStart != null) {
			OnMatchStart (MatchType);
		}
		_Running = true;
	}

	public void StartLocal() {
		// _executor is set before the component is enabled, because enabling the local executor
		// calls CreateMatch, which uses it.
		_executor = GetComponent<TestLocalMatch> ();
		gameObject.GetComponent<TestRemoteMatch> ().enabled = false;
		gameObject.GetComponent<TestLocalMatch> ().enabled = true;
	}

	public void StartRemote() {
		_executor = GetComponent<TestRemoteMatch> ();	
		gameObject.GetComponent<TestLocalMatch> ().enabled = false;
		gameObject.GetComponent<TestRemoteMatch> ().enabled = true;
	}

	public void OnMatchOver() {
		gameObject.GetComponent<TestLocalMatch> ().enabled = false;
		gameObject.GetComponent<TestRemoteMatch> ().enabled = false;
		// Without an executor, Update returns at once, so the simulation stops.
		_executor = null;
		if (OnMatchOverEvent != null) {
			OnMatchOverEvent ();
		}
	}

	public enum UpdateMode {
		ByTime = 0,
		ByFrame = 1
	}

	void OnValidate () {
		// After an Inspector edit, the AI FPS is sent again to the first enabled executor, if
		// there is one.
		if (GetComponents<TestMatchExecutor> ().Count (c => c.enabled) > 0) {
			GetComponents<TestMatchExecutor> ().First(c => c.enabled).SetInteger (MatchSetting.PARAM_AI_UPDATE_FPS.ToString(), _AiFPS);
		}
	}

	public bool IsClickPlayer(Transform f, out int team, out int player) {
		// A click on the ball reports team 0, player -1.
		if (_ball == f) {
			team = 0;
			player = -1;
			return true;
		}
		for (int i = 0; i < _players.GetLength(0); ++i) {
			for (int j = 0; j < _players.GetLength(1); ++j) {
				if (_players [i, j] == f) {
					team = i;
					player = j;
					return true;
				}
			}
		}
		team = player = -1;
		return false;
	}

	public void refreshTouchPlayerCollisionBox() {
		foreach (Transform p in _players) {
			BoxCollider col = p.GetComponent<BoxCollider> ();
			// Only players more than 3 units from the ball keep a collider, and the ball's own
			// collider is switched off.
			col.enabled = (_ball.position - p.position).magnitude > 3;
			col.size = new Vector3 (2, 1, 2);
			col.center = new Vector3 (0, 1.8f, 0);
		}
		_ball.GetComponent<BoxCollider> ().enabled = false;
	}

	public void DisablePlayerCollisionBoxNearBall() {
		var ballPos = _ball.position;
		for (int j = 0; j < _players.GetLength (1); j++) {
			// Team 0 players keep colliders only beyond 7 units from the ball; every team 1
			// collider is disabled.
			var player = _players [0, j];
			player.GetComponent<BoxCollider> ().enabled = (player.position - ballPos).magnitude > 7;
		}
		for (int j = 0; j < _players.GetLength (1); j++) {
			var player = _players [1, j];
			player.GetComponent<BoxCollider> ().enabled = false;
		}
	}

	public void AddDebugInfo(string text) {
		_debugBox.AddLine (text);
	}

	public int GetReceiver(int team) {
		return _receiver [team];
	}

	public int GetPresser(int team) {
		return _presser [team];
	}

	public Vector3 GetReceiveTar(int team) {
		return _receiveTar [team];
	}
	public Vector3 GetPressTar(int team) {
		return _pressTar [team];
	}

	void DrawDebugInfo () {
		for (int t = 0; t < teamCount; ++t) {
			// Failed integer reads are reset to -1, meaning no receiver or presser for that team.
			if (!_executor.TryGetValue ("receiver_" + t, out _receiver [t])) {
				_receiver [t] = -1;
			}
			_executor.TryGetValue ("receive_target_" + t, out _receiveTar [t]);
			if (!_executor.TryGetValue ("presser_" + t, out _presser [t])) {
				_presser [t] = -1;
			}
			_executor.TryGetValue ("press_target_" + t, out _pressTar [t]);
		}
		if (_showLine) {
			// Asks for _AiFPS*2 samples, about two seconds of AI frames, and draws each segment
			// for one AI step.
			var poses = _executor.BallFuturePoses (_AiFPS * 2);
			for (int i = 1; i < poses.Count; ++i) {
				Debug.DrawLine (poses [i - 1], poses [i], Color.yellow, 1.0f / _AiFPS);
			}
		}
	}

	public KeyValuePair<int, int> GetBallClosestPlayer () {
		Vector3 ballPos = getBallPos();
		// Compares squared distances from an initial bound of 10000 (100 units); when no player is
		// closer, team 0, player 0 is returned.
		var dis = 10000.0f;
		int p = 0;
		int t = 0;
		for (int i = 0; i < teamCount; i++) {
			for (int j = 0; j < teamPlayerCount; j++) {
				Vector3 playerPos = _players [i, j].position;
				var playerDis = (playerPos - ballPos).sqrMagnitude;
				if (playerDis < dis) {
					dis = playerDis;
					t = i;
					p = j;
				}
			}
		}
		return new KeyValuePair<int, int>(t, p);
	}

	internal void Pause () {
		_Running = false;
	}

	internal void Resume () {
		_Running = true;
	}
}

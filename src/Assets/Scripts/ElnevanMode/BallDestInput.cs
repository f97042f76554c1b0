/*
 * Runs a touch-driven loop for aiming a kick. EnterFrame is hooked onto TestMatch.OnUpdateFrame
 * and reads the executor's need_ball_dest, failed and goal flags each frame. When input is
 * requested, it places two range markers 45 degrees either side of the suggested direction and
 * calls Backup with LAST_INPUT_BACKUP. UpdateInput then runs a touch state machine. A touch that
 * starts far from the ball on screen slides the camera; one that starts near it records a gesture
 * and, on release, raycasts for a kick target. A target inside the cone writes ball_dest,
 * rotate_speed and is_Shoot to the executor, while one outside it makes the markers blink. The
 * negative backup ids are passed to _testMatch.Restore to retry after a failure, go back to before
 * the previous kick, or replay the last one.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
//足球的输入
public class BallDestInput : BaseMatchCompo
{
    /// <summary>
    /// Touch steps: INPUT_NONE while no destination is requested, WAITING_INPUT until a touch
    /// begins, then SLIDE_CAMERA or KICK_BALL until that touch ends or is cancelled.
    /// </summary>
    public enum INPUT_STATE
    {
        INPUT_NONE,
        WAITING_INPUT,
        SLIDE_CAMERA,
        KICK_BALL,
    }

    /// <summary>
    /// Raised when the executor reports failed, as the two-second countdown to restoring
    /// LAST_INPUT_BACKUP starts.
    /// </summary>
    public event System.Action OnRestoreLastInput;
    /// <summary>
    /// Raised when the executor reports goal; the component then disables itself.
    /// </summary>
    public event System.Action OnGameOver;
    /// <summary>
    /// Receives the first touch's horizontal delta in pixels on each frame of a camera slide,
    /// including the frame it ends.
    /// </summary>
    public event System.Action<float> OnSlideCamera;
    /// <summary>
    /// Raised after an accepted kick target has been written to the executor.
    /// </summary>
    public event System.Action OnInputBallKick;

    /// <summary>
    /// Two marker instances placed at the ball and turned to the two edges of the allowed kick
    /// cone.
    /// </summary>
    GameObject[] _slideRange;
    GameObject _clickPlane;
    GameObject _touchTrack;

    /// <summary>
    /// Half-width in degrees of the cone around _inputdir that a kick heading must fall inside;
    /// also each marker's offset from _inputdir.
    /// </summary>
    const float slideAngle = 45;

    /// <summary>
    /// Backup ids: the state when input was last requested, the state just before the previous
    /// accepted kick, and the state right after the last accepted kick.
    /// </summary>
    const int LAST_INPUT_BACKUP = -1;
    const int LAST_LAST_INPUT_BACKUP = -2;
    const int AFTER_LAST_INPUT_BACKUP = -3;
    /// <summary>
    /// Set when a kick is accepted, so the AFTER_LAST_INPUT_BACKUP backup is taken on the next
    /// EnterFrame, after the new values have been written.
    /// </summary>
    private bool _backupAfterInput;
    [HideInInspector]
    public bool Waitinput;
    INPUT_STATE _inputStep;
    private Vector2 _lastTouch;
    /// <summary>
    /// Centre of the allowed heading in degrees, converted from radians; same convention as
    /// Atan2(x, z), so 0 points along +z and 90 along +x.
    /// </summary>
    [HideInInspector]
    public float _inputdir;
    /// <summary>
    /// Seconds left before the failure restore; negative means none is pending, and EnterFrame does
    /// nothing else while it counts down.
    /// </summary>
    float _delayRestore = -1;
    /// <summary>
    /// Direction centre of the previous accepted kick, put back by RestoreToLastStep.
    /// </summary>
    float _lastInputDir;

    /// <summary>
    /// Frames of marker blinking left: 90 after a rejected target, -1 once markers are placed.
    /// </summary>
    int _blinkLine;
    /// <summary>
    /// Tells the next EnterFrame to place the markers again after a restore, using the restored
    /// ball position.
    /// </summary>
    private bool _resetupHeroTime;

    /// <summary>
    /// Screen positions sampled while a kick touch moves; GetArcNormalizedAngle reads them to get
    /// spin.
    /// </summary>
    List<Vector2> gestures = new List<Vector2>();

    public override void OnEnable()
    {
        base.OnEnable();
        Waitinput = false;
        _inputStep = INPUT_STATE.INPUT_NONE;

        _slideRange = new GameObject[2];

        for (int i = 0; i < _slideRange.Length; i++)
        {
            _slideRange[i] = Instantiate(Resources.Load<GameObject>("slideRange"), transform);
            _slideRange[i].SetActive(false);
        }
        // Single throws unless exactly one child collider is named oppGoal; that collider stays
        // off while this component is enabled and is switched back on in OnDisable.
        _clickPlane = GameObject.Find("ClickPlane");
        var childColliders = _clickPlane.GetComponentsInChildren<BoxCollider>();
        childColliders.Single(c => c.name.Equals("oppGoal")).enabled = false;

        _touchTrack = Instantiate(Resources.Load<GameObject>("TouchTrack"), transform);

        // EnterFrame is driven by TestMatch's frame event rather than Update, and it stops when
        // OnDisable unsubscribes it.
        GetComponent<TestMatch>().OnUpdateFrame += EnterFrame;
    }

    public override void OnDisable()
    {
        foreach (var go in _slideRange)
        {
            Destroy(go);
        }

        Destroy(_touchTrack);

        // Unity's object check also fails for a destroyed ClickPlane, in which case re-enabling
        // oppGoal is skipped.
        if (_clickPlane)
        {
            var childColliders = _clickPlane.GetComponentsInChildren<BoxCollider>();
            childColliders.Single(c => c.name.Equals("oppGoal")).enabled = true;
        }
        var testMatch = GetComponent<TestMatch>();
        if (testMatch != null)
            testMatch.OnUpdateFrame -= EnterFrame;
    }

    /// <summary>
    /// Order matters: a pending restore blocks everything else. Otherwise, when not waiting, the
    /// flags are polled, where failed starts the countdown and goal ends input. Deferred marker
    /// setup and backup then run before touch handling and blinking.
    /// </summary>
    void EnterFrame(float deltaT)
    {
        if(_tester == null)
        {
            return;
        }
        if (_delayRestore >= 0)
        {
            _delayRestore -= deltaT;
            if (_delayRestore <= 0)
            {
                // With _delayRestore at 2, about two seconds of deltaT pass before the state saved
                // when input was requested comes back and input reopens.
                RestoreInputState(LAST_INPUT_BACKUP);
            }
            return;
        }
        if (!Waitinput)
        {
            _tester.TryGetValue("need_ball_dest", out Waitinput);
            // When the request arrives, the backup is taken after the markers are placed, and a
            // later failure returns to this point.
            if (Waitinput)
            {
                _tester.TryGetValue("dest_dir_center", out _inputdir);
                // Example: a dest_dir_center of 1.5708 rad becomes about 90 degrees, which is +x
                // here.
                _inputdir *= Mathf.Rad2Deg;
                SetupHeroTime(_testMatch.getBallPos());
                _inputStep = INPUT_STATE.WAITING_INPUT;
                _tester.Backup(LAST_INPUT_BACKUP);
            }
            bool failed = false;
            if(_tester.TryGetValue("failed", out failed) && failed)
            {
                _delayRestore = 2;
                if (OnRestoreLastInput != null)
                {
                    OnRestoreLastInput();
                }
                return;
            }
            var goal = false;
            if(_tester.TryGetValue("goal", out goal) && goal)
            {
                if(OnGameOver != null)
                {
                    OnGameOver();
                }
                // Disabling runs OnDisable, which destroys the markers and the touch track and
                // unhooks EnterFrame, so nothing further happens after a goal.
                enabled = false;
                return;
            }
        }
        if (_resetupHeroTime)
        {
            _resetupHeroTime = false;
            SetupHeroTime(_testMatch.getBallPos());
        }

        if (_backupAfterInput)
        {
            _backupAfterInput = false;
            _tester.Backup(AFTER_LAST_INPUT_BACKUP);
        }

        UpdateInput();
        UpdateBlink();
    }

    /// <summary>
    /// Restores the given backup and reopens input at WAITING_INPUT; placing the markers is
    /// deferred through _resetupHeroTime to the next EnterFrame.
    /// </summary>
    private void RestoreInputState(int backupid)
    {
        _testMatch.Restore(backupid);
        Waitinput = true;
        _inputStep = INPUT_STATE.WAITING_INPUT;
        _resetupHeroTime = true;
    }

    void UpdateInput()
    {
        // Only the first touch is read; with no touch the current step simply carries over to the
        // next frame.
        if (Input.touchCount == 0)
        {
            return;
        }
        Touch touch = Input.GetTouch(0);
        switch(_inputStep)
        {
            case INPUT_STATE.WAITING_INPUT:
                if(touch.phase == TouchPhase.Began)
                {
                    gestures.Clear();
                    var ballpos = Camera.main.WorldToScreenPoint(_testMatch.getBallPos());
                    var vec = (Vector2)ballpos - touch.position;

                    // A touch starting farther than (width + height) / 20 pixels from the ball's
                    // screen point slides the camera; on 1920x1080 that threshold is 150 pixels
                    // (integer division).
                    var movecamera = vec.magnitude > (Screen.width + Screen.height) / 20;
                    _inputStep = movecamera ? INPUT_STATE.SLIDE_CAMERA : INPUT_STATE.KICK_BALL;
                    if (!movecamera)
                    {
                        _touchTrack.SetActive(true);
                    }

                }
                break;
            case INPUT_STATE.SLIDE_CAMERA:
                if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    _inputStep = INPUT_STATE.WAITING_INPUT;
                }
                if (OnSlideCamera != null)
                {
                    OnSlideCamera(touch.deltaPosition.x);
                }

                break;
            case INPUT_STATE.KICK_BALL:
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    RaycastHit clickhit;
                    clickhit = new RaycastHit();
                    _inputStep = INPUT_STATE.WAITING_INPUT;
                    _touchTrack.SetActive(false);
                    var bHit = false;
                    // RaycastAll returns hits in no set order; an object whose name contains ball
                    // is never accepted as the target.
                    var hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(touch.position));
                    if(hits.Length == 0)
                    {
                        return;
                    }
                    if (hits.Length == 1)
                    {
                        if(hits[0].transform.name.Contains("ball"))
                            bHit = false;
                        else
                        {
                            bHit = true;
                            clickhit = hits[0];
                        }
                    }
                    else
                    {
                        // The nearest non-ball hit is taken; if every hit is a ball,
                        // FirstOrDefault gives a default RaycastHit with a null transform, which
                        // leaves bHit false.
                        clickhit = hits.OrderBy(h => h.distance).FirstOrDefault(h => !h.transform.name.Contains("ball"));
                        bHit = clickhit.transform != null;
                    }
                    if (bHit)
                    {
                        var pos = _testMatch.getBallPos();
                        // The offset is flattened to the ground plane so that Atan2(x, z) gives a
                        // heading in the same convention as _inputdir.
                        var diff = clickhit.point - pos;
                        diff.y = 0;
                        var dir = Mathf.Atan2(diff.x, diff.z);
                        var diff2dest = Mathf.DeltaAngle(dir * Mathf.Rad2Deg, _inputdir);
                        // Rejected when the target is under 0.5 units from the ball or at least 45
                        // degrees off centre; with centre 90, a heading of 130 differs by 40 and
                        // passes, while 140 fails. A rejection stays in WAITING_INPUT and blinks
                        // for 90 frames.
                        if(diff.magnitude < 0.5f || Mathf.Abs(diff2dest) >= slideAngle)
                        {
                            _blinkLine = 90;
                        }
                        else
                        {
                            // Taken before the new values are written, so RestoreToLastStep
                            // returns to just before this kick.
                            _tester.Backup(LAST_LAST_INPUT_BACKUP);
                            _lastInputDir = _inputdir;
                            _tester.SetVector("ball_dest",
                                           new double[]
                                           {
                                            clickhit.point.x,
                                            clickhit.point.y,
                                            clickhit.point.z
                                           }
                                );
                            // The gesture factor lies in -1..1, so rotate_speed lies in -40..40.
                            var scale = GetArcNormalizedAngle(gestures);
                            _tester.SetFloat("rotate_speed", scale * 40);
                            // is_Shoot is true when the hit object's name contains goal in any
                            // letter case.
                            _tester.SetBoolean("is_Shoot", clickhit.transform.name.ToLower().Contains("goal"));
                            Waitinput = false;
                            _inputStep = INPUT_STATE.INPUT_NONE;
                            _backupAfterInput = true;
                            for (int i = 0; i < _slideRange.Length; i++)
                            {
                                _slideRange[i].SetActive(false);
                            }
                            if (OnInputBallKick != null)
                            {
                                OnInputBallKick();
                            }
                        }
                        _touchTrack.SetActive(false);
                    }

                }
                else if (touch.phase == TouchPhase.Moved)
                {
                    // Samples are read from Input.mousePosition; a sample equal to the previous
                    // one is not added.
                    if (gestures.Count == 0)
                    {
                        gestures.Add(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                    }
                    else
                    {

                        Vector2 pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                        if (!gestures.Last().Equals(pos))
                        {
                            gestures.Add(pos);
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Measures how curved the gesture is. It takes the chord from the first to the last sample,
    /// uses the sample farthest from it as the apex, and finds the angle at the apex between the
    /// two ends. That angle is clamped to 90..160 and mapped so that 90 gives 1 and 160 gives 0.
    /// The sign depends on which side of the chord the apex lies. Fewer than three samples return
    /// 0. Example: ends (0,0) and (10,0) with apex (5,5) give 90 degrees; the line value is -50, so
    /// the result is +1.
    /// </summary>
    public static float GetArcNormalizedAngle(List<Vector2> ges)
    {
        if (ges.Count <= 2) return 0;

        var beginPoint = ges.First();
        var endPoint = ges.Last();
        var center = Vector2.zero;

        // a, b and c define the chord line a*x + b*y + c = 0 through both end samples.
        float a = endPoint.y - beginPoint.y;
        float b = beginPoint.x - endPoint.x;
        float c = endPoint.x * beginPoint.y - beginPoint.x * endPoint.y;

        Func<Vector2, double> distanceToLine = p =>
        {
            return Math.Abs(a * p.x + b * p.y + c) / Math.Sqrt(a * a + b * b);
        };

        int centerIndex = 0;
        double maxDistance = -1;
        for (int i = 1; i < ges.Count; i++)
        {
            double distance = distanceToLine(ges[i]);
            if (distance > maxDistance)
            {
                centerIndex = i;
                maxDistance = distance;
            }
        }

        center = ges[centerIndex];

        var toBegin = beginPoint - center;
        var toEnd = endPoint - center;

        var angle = Vector2.Angle(toBegin, toEnd);

        // An apex angle of 120 gives a scale of 1 - 30/70, about 0.57.
        angle = Mathf.Clamp(angle, 90, 160);

        var scale = 1 - (angle - 90)/70;

        scale *= -Mathf.Sign(a * center.x + b * center.y + c);

        return scale;
    }

    /// <summary>
    /// Sets both markers 0.02 above the ground at the ball, turned to _inputdir - 45 and _inputdir
    /// + 45. It also stops any blinking and asks TestMatch to turn off player collision boxes near
    /// the ball.
    /// </summary>
    private void SetupHeroTime(Vector3 ball)
    {
        for (int i = 0; i < _slideRange.Length; i++)
        {
            _slideRange[i].SetActive(true);
            _slideRange[i].transform.position = new Vector3(ball.x, 0.02f, ball.z);
            _slideRange[i].transform.eulerAngles = new Vector3(-90, _inputdir + (i == 0 ? -slideAngle : slideAngle), 0);
        }

        _blinkLine = -1;
        _testMatch.DisablePlayerCollisionBoxNearBall();
    }

    private void UpdateBlink()
    {
        // Counts down once per frame while waiting. Markers show for 15 of every 30 frames, and a
        // 90-frame blink ends on a visible frame (0 % 30 < 15). At -1 the markers are left as they
        // are.
        if(_inputStep == INPUT_STATE.WAITING_INPUT && _blinkLine-- >0)
        {
            for (int i = 0; i < _slideRange.Length; i++)
            {
                _slideRange[i].SetActive(_blinkLine % 30 < 15);
            }
        }
    }

    /// <summary>
    /// Returns to just before the previous accepted kick and puts back that kick's direction
    /// centre. It then takes a new LAST_INPUT_BACKUP so a later failure returns to this point.
    /// </summary>
    public void RestoreToLastStep()
    {
        RestoreInputState(LAST_LAST_INPUT_BACKUP);
        _inputdir = _lastInputDir;
        _tester.Backup(LAST_INPUT_BACKUP);
    }

    /// <summary>
    /// Restores the state right after the last accepted kick and closes input, so EnterFrame goes
    /// back to polling the executor.
    /// </summary>
    public void ReplayLastStep()
    {
        _testMatch.Restore(AFTER_LAST_INPUT_BACKUP);
        Waitinput = false;
        _inputStep = INPUT_STATE.INPUT_NONE;
    }
}

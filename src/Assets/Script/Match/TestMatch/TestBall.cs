/*
 * Turns mouse clicks or touch swipes into ball-physics test shots, writing named vectors, floats
 * and flags to the active executor. Enabling registers the match type and shows the UI and a
 * touch-trail object, and disabling hides and destroys them. Update reads input only while the
 * base class holds an executor, which is between match start and match over. At match start the
 * physics parameters are pushed, the camera controller is switched off, a trail is added to the
 * ball and a rolling-state component is enabled. Match over turns the camera controller back on.
 */
using match;
using UnityEngine;
using System.Timers;
using System;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class TestBall : TestCase
{
    [SerializeField]
    GameObject _ui;

    [Header("click 'shoot' button")]
    [SerializeField]
    Vector3 _shootSpeed = new Vector3(20, 8, 0);

    [SerializeField]
    Vector3 _rotateAxis = new Vector3(0, 1, 0);

    [SerializeField, Range(-70, 70)]
    int _rotateSpeed = 30;

    [SerializeField, Range(-10, 10)]
    float _tangentY = 1;

    [SerializeField, Range(-2, 2)]
    float _clickRotateSpeed = 1;

    [SerializeField, Range(0, 1)]
    float _FirstLandScale = 1;

    [SerializeField]
    public bool SlideMode;
    /// <summary>
    /// Child instance of the TouchTrack prefab, shown only while a swipe is in progress; created in
    /// OnEnable and destroyed in OnDisable.
    /// </summary>
    GameObject _touchTrack;
    bool slide = false;

    /// <summary>
    /// Screen points of the current swipe in order, with consecutive duplicates skipped, so the
    /// first and last entries are the swipe's ends.
    /// </summary>
    List<Vector2> gestures = new List<Vector2>();

    /// <summary>
    /// OnValidate sends each of these values under the name of its MatchSetting member, so
    /// inspector edits reach a running match.
    /// </summary>
    [Header("物理参数实时生效")]
    [SerializeField]
    double CollisionReduceA = 24.95;

    [SerializeField]
    double CollisionReduceB = 25;

    [SerializeField]
    double AirResistance = 0.06;

    [SerializeField]
    double BananaRatio = 0.02;

    [SerializeField]
    double RollingResistance = 1;
    void OnEnable()
    {
        // MatchType is set on every enable, but the base class subscribes its event handlers only
        // on the first call, so re-enabling adds no duplicate handlers.
        RegisterType("TestBallEngine");

        _ui.SetActive(true);
        _touchTrack = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>("TouchTrack"), transform);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (!object.Equals(_ui, null))
        {
            _ui.SetActive(false);
        }
        if (_touchTrack != null)
        {
            GameObject.Destroy(_touchTrack);
        }
    }

    [Header("right click to shoot")]
    public bool UseSpeed = true;

    [Range(5, 100)]
    public float InitSpeed = 25;
    void Update()
    {
        // _tester is set only between match start and match over, so input outside a match is
        // ignored.
        if (_tester == null)
        {
            return;
        }
        // The three touch checks below test different phases of the same touch, so at most one
        // acts per frame; the return at the end keeps mouse clicks from being handled in slide
        // mode.
        if (SlideMode)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    gestures.Clear();
                    slide = true;
                    _touchTrack.SetActive(true);
                }
            }
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    _touchTrack.SetActive(false);
                    // A swipe needs at least three recorded points for the arc angle, and shorter
                    // swipes are dropped without a shot.
                    if (gestures.Count < 3)
                    {
                        return;
                    }
                    RaycastHit begin, end;
                    var p1 = Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(gestures.First().x, gestures.First().y)), out begin);
                    var p2 = Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(gestures.Last().x, gestures.Last().y)), out end);
                    if (p1 && p2)
                    {
                        // The normalized arc angle is scaled by 40 into the spin rate, so an angle
                        // of 0.5 gives a rotate_speed of 20.
                        var angle = BallDestInput.GetArcNormalizedAngle(gestures);
                        Debug.Log("angle:" + angle);
                        _tester.SetVector("shoot_speed", _shootSpeed.x, _shootSpeed.y, _shootSpeed.z);
                        _tester.SetVector("rotate_axis", _rotateAxis.x, _rotateAxis.y, _rotateAxis.z);
                        _tester.SetFloat("rotate_speed", angle*40);
                        // Heights are clamped to at least 0.11, so a hit on a lower surface still
                        // gives a start or target at 0.11.
                        float leftPosY = Mathf.Max(begin.point.y, 0.11f);
                        _tester.SetVector("start", begin.point.x, leftPosY, begin.point.z);
                        float rightPosY = Mathf.Max(end.point.y, 0.11f);
                        _tester.SetVector("target", end.point.x, rightPosY, end.point.z);
                        _tester.SetBoolean("bananaShoot", true);
                    }
                }
            }
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    if (gestures.Count == 0)
                    {
                        // Points are read from Input.mousePosition, not from the touch itself.
                        gestures.Add(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                    }
                    else
                    {
                        var t = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                        if (!gestures.Last().Equals(t))
                        {
                            gestures.Add(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                        }
                    }
                }
            }
            return;
        }
        if (_tester != null)
        {
            // Either button triggers a raycast, but a click over a UI element is ignored, so
            // pressing a button such as shoot does not also place a target.
            if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
            {
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    RaycastHit rayHit;
                    if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out rayHit))
                    {
                        float posY = Mathf.Max(rayHit.point.y, 0.11f);
                        if (Input.GetMouseButtonDown(0))
                        {
                            _tester.SetVector("touch_left", rayHit.point.x, posY, rayHit.point.z);
                        }
                        else if (Input.GetMouseButtonDown(1))
                        {
                            Vector3 ballPos = _testMatch.getBallPos();
                            // The landing point moves along the line from the ball toward the hit
                            // by _FirstLandScale: a ball at (0,0,0), a hit at (10,0,20) and a
                            // scale of 0.5 give (5,0,10). Its height is then replaced by the
                            // clamped hit height.
                            Vector3 landPos = ballPos + (rayHit.point - ballPos) * _FirstLandScale;
                            _tester.SetVector("touch_right", landPos.x, posY, landPos.z);
                            _tester.SetFloat("y/xz-tan", _tangentY);
                            _tester.SetFloat("rotate", _clickRotateSpeed);

                            _tester.SetBoolean("UseSpeed", UseSpeed);
                            _tester.SetFloat("InitSpeed", InitSpeed);
                        }

                        // The Mark object is placed 0.01 above the hit point and turned 90 degrees
                        // about z when the hit is higher than 0.1, otherwise it stays unrotated.
                        var mark = GameObject.Find("Mark").transform;

                        mark.position = rayHit.point + new Vector3(0, 0.01f, 0);
                        if (rayHit.point.y > 0.1f)
                        {
                            mark.rotation = Quaternion.Euler(0, 0, 90);
                        }
                        else
                        {
                            mark.rotation = Quaternion.identity;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Button handler that sends the inspector's fixed speed, axis and spin, then the shoot flag;
    /// it expects a running match, because it uses _tester directly.
    /// </summary>
    public void OnShoot()
    {
        _tester.SetVector("shoot_speed", _shootSpeed.x, _shootSpeed.y, _shootSpeed.z);
        _tester.SetVector("rotate_axis", _rotateAxis.x, _rotateAxis.y, _rotateAxis.z);
        _tester.SetFloat("rotate_speed", _rotateSpeed);
        _tester.SetBoolean("shoot", true);
    }

    private delegate void setPhysicsSetting(MatchSetting type, double value);

    /// <summary>
    /// Unity calls this when an inspector value changes, and it also runs at match start. Each
    /// setting is sent as a float named after its MatchSetting member, and nothing is sent while no
    /// match is running.
    /// </summary>
    void OnValidate()
    {
        if (_tester != null)
        {
            setPhysicsSetting setPhysics = (MatchSetting type, double value) =>
            {
                _tester.SetFloat(type.ToString(), value);
            };
            setPhysics(MatchSetting.PARAM_BALL_CollisionReduceA, CollisionReduceA);
            setPhysics(MatchSetting.PARAM_BALL_CollisionReduceB, CollisionReduceB);
            setPhysics(MatchSetting.PARAM_BALL_AirResistance, AirResistance);
            setPhysics(MatchSetting.PARAM_BALL_BananaRatio, BananaRatio);
            setPhysics(MatchSetting.PARAM_BALL_RollingResistance, RollingResistance);
        }
    }

    public void OnAnimatorIK(int layerIndex)
    {
    }

    public override void OnMatchStart()
    {
        OnValidate();
        GameObject.Find("Main Camera").GetComponent<CameraController>().enabled = false;
        var ball = GameObject.FindGameObjectWithTag("Ball");
        // The trail is added only when the ball has none, so later match starts reuse it; it is
        // 0.05 wide and lasts 10 seconds.
        if (ball != null && ball.GetComponent<TrailRenderer>() == null)
        {
            TrailRenderer trail = ball.AddComponent<TrailRenderer>();
            trail.widthMultiplier = 0.05f;
            trail.time = 10;
        }
        // Enabling it through the base helper means it is switched off again at match over.
        enableComponent<BallRollingState>();
    }

    public override void OnMatchOver()
    {
        GameObject.Find("Main Camera").GetComponent<CameraController>().enabled = true;
    }
}

/*
 * Moves Camera.main around the ball at lengthPos2Lookat on the ground plane, raised so it looks
 * down about 15 degrees at a point 3 units above the ball's ground position. OnEnable subscribes
 * to BallDestInput's slide and kick events, and OnDisable unsubscribes and restores the field of
 * view. While auto-moving, position, look point and orbit angle ease toward their targets each
 * LateUpdate. A kick restarts easing; a slide stops it and turns the orbit by hand, kept within 45
 * degrees of the angle opposite the input direction.
 */
using UnityEngine;

public class ScoreHeroCamera : MonoBehaviour
{
#pragma warning disable 649
    [SerializeField]
    [Range(10, 50)]
    private float lengthPos2Lookat = 30;
#pragma warning restore 649
    private TestMatch _testMatch;
    private BallDestInput ballDestInput;
    private float oldfov;

    private Vector3 _lastPos = new Vector3(0f, 11f, 30.0f);
    private Vector3 _lastLookat;

    private float _direction;

    private bool _autoMoving = false;
    private bool _resetInitialPosition = false;

    void OnEnable()
    {
        oldfov = GetComponent<Camera>().fieldOfView;
        // Landscape screens get 25 degrees, portrait 42.
        GetComponent<Camera>().fieldOfView = Screen.width > Screen.height ? 25 : 42;

        // Needs a GameObject named Match carrying TestMatch.
        _testMatch = GameObject.Find("Match").GetComponent<TestMatch>();
        ballDestInput = _testMatch.GetComponent<BallDestInput>();
        ballDestInput.OnSlideCamera += OnSlideCamera;
        ballDestInput.OnInputBallKick += OnInputBallKick;
        this._autoMoving = true;
        // Makes the first LateUpdate snap to the target instead of easing.
        this._resetInitialPosition = true;
    }

    void OnDisable()
    {
        GetComponent<Camera>().fieldOfView = oldfov;
        ballDestInput.OnSlideCamera -= OnSlideCamera;
        ballDestInput.OnInputBallKick -= OnInputBallKick;
    }

    void OnInputBallKick()
    {
        _autoMoving = true;
    }

    void LateUpdate()
    {
        Vector3 lookat = _testMatch.getBallPos();
        lookat.y = 0;
        // Direction 0 puts the camera on the +z side of the ball and 90 on the +x side.
        Vector3 transpos = lookat + new Vector3(Mathf.Sin(_direction * Mathf.Deg2Rad), 0, Mathf.Cos(_direction * Mathf.Deg2Rad)) * lengthPos2Lookat;

        lookat.y = 3;
        // With distance 30, tan 15 is about 0.268, so the height is 3 + 8.04, about 11.04.
        transpos.y = lookat.y + Mathf.Tan(15 * Mathf.Deg2Rad) * lengthPos2Lookat;
        // Lerp fraction per frame; an _AiFPS of 30 gives about 0.27.
        float percent = 8f / _testMatch._AiFPS;

        if (_resetInitialPosition)
        {
            _lastPos = transpos;
            _lastLookat = lookat;
            _resetInitialPosition = false;
        }
        else if (_autoMoving)
        {
            _lastPos = Vector3.Lerp(_lastPos, transpos, percent);
            _lastLookat = Vector3.Lerp(_lastLookat, lookat, percent);
        }
        else
        {
            _lastPos = transpos;
            _lastLookat = lookat;
        }

        Camera.main.transform.position = _lastPos;
        Camera.main.transform.LookAt(_lastLookat);
        if (_autoMoving)
        {
            float dis_lookat = (_lastLookat - lookat).magnitude;

            // Turning starts only once the look point is within 4 units of the ball.
            if (ballDestInput.Waitinput && dis_lookat < 4)
            {
                _direction = Mathf.LerpAngle(_direction, TargetDirection, percent);
            }
            // Auto-moving ends only when the angle and the look point have both settled within
            // 0.01.
            if (ballDestInput.Waitinput && Mathf.Abs(Mathf.DeltaAngle(_direction, TargetDirection)) < 0.01f && dis_lookat < 0.01f)
            {
                _autoMoving = false;
            }
        }
    }

    float TargetDirection
    {
        get
        {
            // Opposite the input direction, so the camera sits behind the aim.
            return ballDestInput._inputdir - 180.0f;
        }
    }
    void OnSlideCamera(float deltaX)
    {
        if (_autoMoving)
        {
            _autoMoving = false;
        }

        if (deltaX != 0)
        {
            // A drag across the full screen width turns 60 degrees; a positive deltaX lowers the
            // angle.
            float dir = _direction - deltaX / Screen.width * 60;

            if (Mathf.Abs(Mathf.DeltaAngle(dir, TargetDirection)) > 45)
            {
                // Beyond 45 degrees the step is dropped: the current angle, unwrapped around
                // TargetDirection, is clamped to within 45 degrees either side.
                dir = TargetDirection + Mathf.DeltaAngle(TargetDirection, _direction);
                dir = Mathf.Clamp(dir, TargetDirection - 45, TargetDirection + 45);
            }

            _direction = dir;
        }
    }
}

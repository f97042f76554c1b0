/*
 * Drives a test player's dribble from input. Each frame, arrow keys and modifier keys set a move
 * direction and speed, a left click sets a destination where the mouse ray hits, and an optional
 * random mode keeps picking nearby targets. All three paths send values to _tester by name and
 * move the Mark and LastMark scene objects to show the current and previous target.
 */
using UnityEngine;

public class TestDribble : TestCase
{
    /// <summary>
    /// Indexed by the speed keys: Shift picks element 0, Control element 2 and no modifier element
    /// 1, so the array needs at least three entries.
    /// </summary>
    [Range(0, 10)]
    public float[] Speeds = { 10, 8, 5 };

    [Header("Keep dribble, will not stop")]
    public bool Continuous = false;

    public bool RandomDribble = false;
    /// <summary>
    /// Null means random mode picks a new target on its next frame.
    /// </summary>
    Vector3? _randomTarget = null;
    [SerializeField]
    GameObject _lastmark;

    Vector3 _dir = Vector3.zero;
    float _speed = 5;

    private System.Collections.Generic.Dictionary<KeyCode, Vector3> _dirKeys = new System.Collections.Generic.Dictionary<KeyCode, Vector3>
        {
            {KeyCode.LeftArrow, Vector3.left },
            {KeyCode.RightArrow, Vector3.right },
            {KeyCode.UpArrow, Vector3.forward },
            {KeyCode.DownArrow, Vector3.back }
        };

    private System.Collections.Generic.Dictionary<KeyCode, int> _speedKeys = new System.Collections.Generic.Dictionary<KeyCode, int>
        {
            {KeyCode.LeftShift, 0 },
            {KeyCode.RightShift, 0 },
            {KeyCode.LeftControl, 2 },
            {KeyCode.RightControl, 2 },
        };
    void OnEnable()
    {
        RegisterType("TestDribble");
    }

    void Update()
    {
        if (_tester == null)
        {
            return;
        }
        // Held arrows are summed, so opposite keys cancel to zero and adjacent keys give an
        // unnormalized diagonal, e.g. Up+Right is (1,0,1).
        var oldDir = _dir;
        _dir = Vector3.zero;
        foreach (var kvp in _dirKeys)
        {
            if (Input.GetKey(kvp.Key))
            {
                _dir += kvp.Value;
            }
        }
        var oldSpeed = _speed;
        _speed = Speeds[1];
        foreach (var kvp in _speedKeys)
        {
            if (Input.GetKey(kvp.Key))
            {
                _speed = Speeds[kvp.Value];
            }
        }
        // With Continuous on, releasing all arrows keeps the last direction instead of stopping.
        if (Continuous && _dir.x == 0 && _dir.z == 0)
        {
            _dir = oldDir;
        }
        // The tester is only updated when direction or speed changed since the previous frame.
        if (oldDir != _dir || oldSpeed != _speed)
        {
            _tester.SetVector("moveDir", _dir.x, _dir.y, _dir.z);
            _tester.SetFloat("speed", _speed);
        }

        RaycastHit rayHit;
        // A click on any collider sends the speed and the hit point as the destination, and
        // LastMark takes Mark's old position.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out rayHit))
        {
            _tester.SetFloat("speed", _speed);
            _tester.SetVector("destination", rayHit.point.x, rayHit.point.y, rayHit.point.z);
            var mark = GameObject.Find("Mark").transform;
            var lastmark = GameObject.Find("LastMark").transform;
            lastmark.position = mark.position;
            // Mark moves only when the hit is at ground height, so clicks on raised colliders
            // leave it in place.
            if (rayHit.point.y <= float.Epsilon)
            {
                mark.position = rayHit.point + new Vector3(0, 0.01f, 0);
                mark.rotation = Quaternion.identity;
            }
        }

        if (RandomDribble)
        {
            var player = _testMatch.GetPlayer(0, 0);//test player
            var pos = player.position;
            var calc = true;
            if (_randomTarget.HasValue)
            {
                // A new target is chosen only when there is none yet or the player is within 1.5
                // units of it.
                calc = (_randomTarget.Value - pos).magnitude < 1.5f;
            }
            if (calc)
            {
                _randomTarget = pos;
                // The target is the player position plus a forward offset of 1.8 to 6 units turned
                // by a random yaw, e.g. 4 units at 90 degrees lands 4 units along +x.
                Vector3 rand = new Vector3(0, 0, UnityEngine.Random.Range(1.8f, 6));
                var randQuat = Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), Vector3.up);
                rand = randQuat * rand;
                _randomTarget = _randomTarget + rand;
                _tester.SetFloat("speed", _speed);
                _tester.SetVector("destination", _randomTarget.Value.x, _randomTarget.Value.y, _randomTarget.Value.z);
                var mark = GameObject.Find("Mark").transform;
                var lastmark = GameObject.Find("LastMark").transform;
                lastmark.position = mark.position;
                mark.position = _randomTarget.Value + new Vector3(0, 0.01f, 0);
                mark.rotation = Quaternion.identity;
            }
        }
        else
        {
            // Clearing the target makes random mode pick a fresh one as soon as it is re-enabled.
            _randomTarget = null;
        }
    }

    void OnValidate()
    {

    }

    public override void OnMatchStart()
    {
        // _lastmark must be assigned in the inspector, and it is shown only while a match runs.
        _lastmark.SetActive(true);
    }

    public override void OnMatchOver()
    {
        _lastmark.SetActive(false);
    }
}

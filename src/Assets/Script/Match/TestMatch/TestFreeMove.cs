/*
 * Moves the test player with mouse clicks: each left click on a collider sends the hit point as
 * the destination. The inspector's speed, strafe and face-to-ball settings are sent to _tester by
 * name. Match start also applies them and gives the player a trail, which match end removes.
 */
using UnityEngine;

public class TestFreeMove : TestCase
{
    [SerializeField]
    bool _strafe;
    [SerializeField]
    bool _facetoball;
    [SerializeField, Range(0, 10)]
    float _speed = 5;

    void OnEnable()
    {
        RegisterType("TestFreeMove");
    }

    void Update()
    {
        RaycastHit rayHit;
        if (_tester != null && Input.GetMouseButtonDown(0) &&
            Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out rayHit))
        {
            _tester.SetVector("destination", rayHit.point.x, rayHit.point.y, rayHit.point.z);
        }
    }

    /// <summary>
    /// Unity calls this when inspector values change, so edits made during a match apply at once.
    /// </summary>
    void OnValidate()
    {
        if (_tester != null)
        {
            _tester.SetFloat("speed", _speed);
            _tester.SetBoolean("strafe", _strafe);
            _tester.SetBoolean("facetoball", _facetoball);
        }
    }

    public override void OnMatchStart()
    {
        OnValidate();
        var player = _testMatch.GetPlayer(0, 0).gameObject;
        // The trail is added only when none exists, so repeated starts don't stack components. It
        // keeps 10 seconds of path.
        if (player != null && player.GetComponent<TrailRenderer>() == null)
        {
            var trail = player.AddComponent<TrailRenderer>();
            trail.widthMultiplier = 0.05f;
            trail.time = 10;
        }
    }

    public override void OnMatchOver()
    {
        base.OnMatchOver();
        var player = _testMatch.GetPlayer(0, 0).gameObject;
        if (player != null)
        {
            GameObject.Destroy(player.GetComponent<TrailRenderer>());
        }
    }
}

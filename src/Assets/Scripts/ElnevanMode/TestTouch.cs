/*
 * Test case that uses the mouse to drive touch tests. On match start it sets the main camera FOV
 * to 30, restored on match over, sends auto_test, and enables TestBallSetting and DragPlayer. A
 * left click first offers the hit object to DragPlayer; otherwise a hit at ground level sets
 * ball_pos, or run_destination with Left Ctrl held. A right click sends start_touch, or with Left
 * Ctrl held sends touch_destination and moves the Mark object to the hit.
 */
using UnityEngine;

public class TestTouch : TestCase
{
    [Header("Click set ball")]
    [Header("Ctrl+Click set run target")]
    [Header("Right Click start touchball")]
    [Header("Ctrl+Right Click set touch desition")]
    [SerializeField] bool _AutoTestRunTouch;
    Transform _marker;

    DragPlayer dragComp;

    private float oldFOV;

    void OnEnable()
    {
        RegisterType("TestTouch");
        // A scene object named Mark must exist; its transform is reused for every
        // touch_destination.
        _marker = GameObject.Find("Mark").transform;
    }

	// Update is called once per frame
	void Update ()
    {
        if(_tester == null)
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                if(dragComp.checkPlayerClick(hit.transform))
                {
                    return;
                }
                // Only hits with y at or below float.Epsilon count, so a left click on a raised
                // collider sets nothing.
                if (hit.point.y <= float.Epsilon)
                {
                    if (Input.GetKey(KeyCode.LeftControl))
                        _tester.SetVector("run_destination",
                                new double[]
                                {
                                    hit.point.x,
                                    hit.point.y,
                                    hit.point.z
                                }
                        );
                    else
                        _tester.SetVector("ball_pos",
                                new double[]
                                {
                                    hit.point.x,
                                    hit.point.y,
                                    hit.point.z
                                }
                        );
                }
            }
        }
        else if (Input.GetMouseButtonDown(1))
        {
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                if (Input.GetKey(KeyCode.LeftControl))
                {
                    _tester.SetVector("touch_destination",
                            new double[]
                            {
                                hit.point.x,
                                hit.point.y,
                                hit.point.z
                            }
                        );

                    // Raised hits turn the marker 90 degrees about z; ground hits keep its default
                    // orientation.
                    if (hit.point.y > float.Epsilon)
                    {
                        _marker.rotation = Quaternion.Euler(0, 0, 90);
                    }
                    else
                    {
                        _marker.rotation = Quaternion.identity;
                    }
                    _marker.position = hit.point + new Vector3(0, 0.01f, 0);
                }
                else
                    _tester.SetVector("start_touch",
                            new double[]
                            {
                                hit.point.x,
                                hit.point.y,
                                hit.point.z
                            }
                        );
            }
        }
    }

    public override void OnMatchStart()
    {
        base.OnMatchStart();

        // The FOV saved here is put back in OnMatchOver.
        oldFOV = GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView;
        GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView = 30;

        _tester.SetBoolean("auto_test", _AutoTestRunTouch);
        enableComponent<TestBallSetting>();
        dragComp = enableComponent<DragPlayer>();
    }

    public override void OnMatchOver()
    {
        base.OnMatchOver();
        GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView = oldFOV;
    }

    /// <summary>
    /// Runs when the Inspector value changes and passes the new flag to an executor that is already
    /// set.
    /// </summary>
    void OnValidate()
    {
        if(_tester)
            _tester.SetBoolean("auto_test", _AutoTestRunTouch);
    }
}

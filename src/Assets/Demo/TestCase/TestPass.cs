/*
 * Turns mouse clicks into pass and shot commands for _tester. A left click on a spot that isn't a
 * player sends touch_left, or with LeftControl moves the Mark object. A right click sends
 * touch_right, the high-pass and shoot/pass flags, and Mark's position as touch_dest, so a Mark
 * placed earlier becomes the target. OnMatchStart enables the DragPlayer and BallDestInput
 * components that Update relies on and fixes the camera and Mark at set positions.
 */
using UnityEngine;
public class TestPass : TestCase
{
    private DragPlayer dragComp;
    private BallDestInput inputball;

    [SerializeField]
    private bool UseHighPass = true;

    [SerializeField, Range(0, 2.7f)]
    private float highPassHeight = 1.5f;

    [SerializeField]
    private bool ShootOrPass = true;    //true shoot，false pass

    void OnEnable()
    {
        RegisterType("TestPass");
    }

    void Update()
    {
        if (_tester == null)
        {
            return;
        }

        // While BallDestInput is waiting for input, clicks are left to it and nothing is sent from
        // here.
        if(inputball.Waitinput)
        {
            return;
        }

        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // Keeps the touch height at 0.11 or more: a ground hit at y 0 sends 0.11, a hit at
                // y 0.5 sends 0.5.
                var passHeight = Mathf.Max(0.11f, hit.point.y);
                if (Input.GetMouseButtonDown(0))
                {//left click
                    // Clicks on a player are handled by DragPlayer and produce no touch.
                    if (!dragComp.checkPlayerClick(hit.transform))
                    {
                        //test
                        if (Input.GetKey(KeyCode.LeftControl))
                        {
                            Transform mark = GameObject.Find("Mark").transform;
                            mark.position = hit.point + new Vector3(0.0f, 0.01f, 0.0f);
                            // Hits above 0.1 turn the mark 90 degrees about z; lower hits lay it
                            // flat.
                            if (hit.point.y > 0.1f)
                            {
                                mark.rotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 90.0f));
                            }
                            else
                            {
                                mark.rotation = Quaternion.identity;
                            }
                        }
                        else
                        {
                            _tester.SetVector("touch_left", new double[] { hit.point.x, passHeight, hit.point.z });
                        }
                    }
                }
                else
                {
                    // With UseHighPass the clicked height is replaced by highPassHeight, 1.5 by
                    // default.
                    _tester.SetVector("touch_right", new double[] { hit.point.x, UseHighPass ? highPassHeight : passHeight, hit.point.z });
                    _tester.SetBoolean("highpass", UseHighPass);
                    _tester.SetBoolean("shoot_pass", ShootOrPass);
                    var pos = GameObject.Find("Mark").transform.position;
                    _tester.SetVector("touch_dest", new double[] { pos.x, pos.y, pos.z });
                }
            }
        }
    }

    void OnValidate()
    {
        if (_tester != null)
        {

        }
    }

    public override void OnMatchStart()
    {
        base.OnMatchStart();
        dragComp = this.enableComponent<DragPlayer>();
        inputball = this.enableComponent<BallDestInput>();
        OnValidate();

        //目前摄像机写死
        GameObject.Find("Main Camera").GetComponent<CameraController>().enabled = false;
        Transform cam = GameObject.Find("Main Camera").GetComponent<Transform>();
        cam.position = new Vector3(42, 10, -20);
        cam.eulerAngles = new Vector3(35, 10, 0);
        Transform mark = GameObject.Find("Mark").transform;
        // Starting target, so a right click before any Ctrl-click still has a touch_dest.
        mark.position = new Vector3(51, 0.01f, -3);
    }
}

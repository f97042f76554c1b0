/*
 * Drives a goalkeeper test through the shared tester. The auto-shoot button sends the goal plane's
 * corner, the ball position, a computed keeper position, the options and the grid counts. It then
 * builds a grid of target cells over the goal plane. Each match frame, EnterFrame polls
 * "AutoShootResult" and colours the cells, which OnDrawGizmos draws. A left click on the ground
 * sets the ball position, moves the camera and sets the ball speed; a right click sets the shot
 * destination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TestGoalKeep : TestCase
{
    [SerializeField]
    public Button autoShoot;

    [SerializeField]
    public Toggle fastMode;

    [SerializeField]
    [Range(-70,70)]
    public float bananaAngle;

    TestMatch testMatch;
    TestBallSetting testBallSetting;


    /// <summary>
    /// Width and height of one target cell; both are 0.3, so the cell counts are the goal size
    /// divided by 0.3, rounded up.
    /// </summary>
    Vector2 gridSize = new Vector2(0.3f, 0.3f);

    Vector3 ballIniPos;

    bool shootOut = false;

    IEnumerator<Tuple<Vector3, int, int>> shootSequence;

    int horGridCount;

    int verGridCount;

    /// <summary>
    /// One flag per cell, flattened row by row: the index is row × horGridCount + column.
    /// </summary>
    bool[] results;

    bool get = false;

    void OnEnable()
    {
        RegisterType("TestGoalKeep");

        autoShoot.gameObject.SetActive(true);

        testMatch = GetComponent<TestMatch>();

        fastMode.gameObject.SetActive(true);

        if (testMatch != null)
        {
            // EnterFrame is only driven when a TestMatch sits on the same object; OnDisable
            // removes the same handler.
            testMatch.OnUpdateFrame += EnterFrame;
        }

        // Clearing first stops a second enable from adding the handler again, which would run
        // OnAutoShoot twice per click.
        autoShoot.onClick.RemoveAllListeners();
        autoShoot.onClick.AddListener(OnAutoShoot);
    }
    
    #region Auto shoot and viz

    /// <summary>
    /// A left click only counts when the hit collider's parent object has this name.
    /// </summary>
    const String groundColliderName = "ClickPlane";
    GameObject goalPlane;

    Vector3[,] targets;
    Color[,] colors;

    float testGoalWidth = 0;
    float testGoalHeight = 0;

    void OnAutoShoot()
    {
        if (_tester == null)
            return;

        if (goalPlane == null)
            goalPlane = GameObject.Find("goalPlane");
        var renderer = goalPlane.GetComponent<Renderer>();
        // Width comes from the plane's Z extent and height from its Y extent, each rounded up to a
        // whole unit; for example, extents.z 3.65 gives 7.3, then 8.
        testGoalWidth = Mathf.CeilToInt(renderer.bounds.extents.z * 2);
        testGoalHeight = Mathf.CeilToInt(renderer.bounds.extents.y * 2);

        // The lower corner of the bounds is where the grid starts; its rows rise in Y and its
        // columns run along +Z.
        Vector3 start = renderer.bounds.min;
  
        _tester.SetVector("startPos", new double[] { start.x, start.y, start.z });

        Vector3 ballPos = testMatch.getBallPos();
        _tester.SetVector("ballPos", new double[] { ballPos.x, ballPos.y, ballPos.z });

        Vector3 keeperPos = GetKeeperBestPos(ballPos);

        _tester.SetVector("keeperPos", new double[] { keeperPos.x, keeperPos.y, keeperPos.z });

        _tester.SetBoolean("fastMode", fastMode.isOn);
        _tester.SetFloat("bananaAngle", bananaAngle);

        // With a width of 8, 8 / 0.3 = 26.67, which rounds up to 27 columns.
        horGridCount = Mathf.CeilToInt(testGoalWidth / gridSize.x);
        verGridCount = Mathf.CeilToInt(testGoalHeight / gridSize.y);

        //传递射门的参数
        _tester.SetInteger("horGridCount", horGridCount);
        _tester.SetInteger("verGridCount", verGridCount);

        //传递网格大小
        _tester.SetFloat("gridWidth", gridSize.x);
        _tester.SetFloat("gridHeight", gridSize.y);

        results = new bool[verGridCount * horGridCount];
        for (int i = 0; i < results.Length; i++)
        {
            results[i] = false;
        }
        // This call must come after the counts above, because it sizes the targets and colors
        // arrays from them.
        GetAllTargetPos();

    }

    /// <summary>
    /// Does nothing until an auto shoot has allocated results; after that it checks the tester
    /// every frame.
    /// </summary>
    void EnterFrame(float deltaTime)
    {

        if(results != null && results.Length > 0)
        { 
            // When the tester reports a value, results is read as one outcome per cell.
            if( _tester.TryGetValue("AutoShootResult", results))
            {
                get = true;

                // These counts are recomputed from the stored goal size, so they match those from
                // OnAutoShoot while that size is unchanged.
                var horGridCount = Mathf.CeilToInt(testGoalWidth / gridSize.x);

                var verGridCount = Mathf.CeilToInt(testGoalHeight / gridSize.y);

                for (int i = 0; i < verGridCount; i++)
                {
                    for (int j = 0; j < horGridCount; j++)
                    {
                        // A true result gives green and false gives red; with 27 columns, row 2
                        // and column 5 read index 2 × 27 + 5 = 59.
                        colors[i, j] = results[i * horGridCount + j] ? Color.green : Color.red;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places the keeper on the line that splits the angle between the two posts. With the ball at
    /// (40,0,0), each post is 12.93 away and sin(half-angle) = 3.65/12.93 = 0.282. That gives
    /// 2.8/0.282 = 9.93, which stays within [12.93 − 5.45, 12.93]. The summed unit vectors have
    /// length 2 × 0.959, so the keeper lands at (49.52,0,0).
    /// </summary>
    Vector3 GetKeeperBestPos(Vector3 ballPos)
    {
        ballPos.y = 0;
        ballPos.x = Mathf.Clamp(ballPos.x, -Court.Size.x / 2, Court.Size.x / 2);

        // 球门固定
        float goalLineX = Court.Size.x / 2;
        Vector3 goalPostR = new Vector3(goalLineX, 0, Court.GoalSize.z / 2);
        Vector3 goalPostL = new Vector3(goalLineX, 0, -Court.GoalSize.z / 2);

        // 球到两个门柱的距离dR,dL
        Vector3 ballToPostR = goalPostR - ballPos;
        Vector3 ballToPostL = goalPostL - ballPos;
        float ballToPostR2 = ballToPostR.sqrMagnitude;
        float ballToPostL2 = ballToPostL.sqrMagnitude;
        float ballToPost = Mathf.Sqrt(Mathf.Min(ballToPostR2, ballToPostL2));

        // 通过内积求得门柱夹角的sin值
        ballToPostR.Normalize();
        ballToPostL.Normalize();
        float cos = Vector3.Dot(ballToPostR, ballToPostL);
        // This is the sine of half the angle the goal subtends; it is zero when both posts lie in
        // the same direction from the ball.
        float sin = Mathf.Sin(Mathf.Acos(cos) / 2);

        // 限定门将前后位置
        float goalAreaLength = Court.GoalAreaSize.x;
        float maxDist = ballToPost - goalAreaLength;

        // 调整门将距离，在进攻方球门射正的时候往里面走
        float penaltyRadius = 2.5f + 0.3f;    // 对方的射门会改变球的角度，因此适当增大一些半径
        // With sin at zero the distance becomes Clamp(0, maxDist, ballToPost), which is maxDist
        // when that is positive and 0 otherwise.
        float dist = Mathf.Clamp(sin > 0 ? penaltyRadius / sin : 0, maxDist, ballToPost);

        // 最终计算得到门将位置
        Vector3 keeperPos = ballPos + (ballToPostR + ballToPostL) * dist / 2;

        return keeperPos;
    }

    /// <summary>
    /// Unsubscribes EnterFrame and hides the two controls; the null checks let teardown run when
    /// those references are unset.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();

        TestMatch matchTester = GetComponent<TestMatch>();

        if (matchTester != null)
        {
            matchTester.OnUpdateFrame -= EnterFrame;
        }

        if (autoShoot != null)
            autoShoot.gameObject.SetActive(false);

        if(fastMode != null)
            fastMode.gameObject.SetActive(false);
        
    }

    #endregion

    #region control

    void Update()
    {
        if (_tester != null)
        {
            // Clicks over UI are ignored, so pressing the auto-shoot button does not also place
            // the ball or a shot.
            if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
                return;
            if (Input.GetMouseButtonDown(0))
            { //touch ground
                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                var hits = Physics.RaycastAll(ray);
                var result = hits.FirstOrDefault(h => h.transform.parent != null && h.transform.parent.name.Equals(groundColliderName));

                // FirstOrDefault yields default(RaycastHit) when no hit matches, so equality with
                // the default means there was no ground hit.
                if (!result.Equals(default(RaycastHit)))
                { // mark
                    Transform mark = GameObject.Find("Mark").transform;
                    if (result.point.y <= float.Epsilon)
                    {
                        mark.position = result.point + new Vector3(0.0f, 0.01f, 0.0f);
                        mark.rotation = Quaternion.identity;
                        _tester.SetVector("ball_pos", new double[]{ result.point.x, result.point.y, result.point.z });

                        var pos = result.point;
                        pos.y = 0;
                        // The camera sits 30 units back along the line from the point (52,0,0)
                        // through the ball. It is raised to 3 + tan 15° × 30 ≈ 11.04 and looks at
                        // a point 3 above the ball.
                        var dest = new Vector3(52, 0, 0);

                        var km = 30.0f;
                        var toward = (pos - dest).normalized;
                        var backpos = pos + toward * km;

                        pos.y = 3;
                        backpos.y = pos.y + Mathf.Tan(15 * Mathf.Deg2Rad) * km;
                        Camera.main.transform.position = backpos;
                        Camera.main.transform.LookAt(pos);

                        var dist = (dest - result.point).magnitude;
                        dist = Mathf.Clamp(dist, 10, 30);
                        // The distance to that point is clamped to 10–30 and maps linearly to a
                        // speed of 20–40; for example, 20 gives 30.
                        GetComponent<TestBallSetting>()._speed = 20 + 20 * (dist - 10) / 20;
                    }
                }
            }
            else if (Input.GetMouseButtonDown(1))
            { //Shoot
                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                var hits = Physics.RaycastAll(ray);
                var result = new RaycastHit();
                var hasResult = false;
                if (hits.Length == 0)
                {
                    return;
                }else if(hits.Length == 1)
                {
                    if (hits[0].transform.name.Contains("ball"))
                    {
                        hasResult = false;
                    }
                    else
                    {
                        hasResult = true;
                        result = hits[0];
                    }
                }
                else
                {
                    // The nearest hit whose name lacks "ball" is picked, so the ball cannot become
                    // the target; if every hit is a ball, transform is null and no result is
                    // taken.
                    result = hits.OrderBy(h => h.distance).FirstOrDefault(h => h.transform.name.Contains("ball") == false);
                    hasResult = result.transform != null;
                }

                if (hasResult)
                { // mark
                    Transform mark = GameObject.Find("Mark").transform;
                    // Raised hits turn the mark 90° about Z; ground hits keep whatever rotation it
                    // already has.
                    if (result.point.y > float.Epsilon)
                    {
                        mark.transform.rotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 90.0f));
                    }
                    mark.transform.position = result.point;
                    _tester.SetVector("shoot_dest", new double[] { result.point.x, result.point.y, result.point.z });
                    Debug.Log(result.point);
                }

            }
        }
    }

    #endregion

    /// <summary>
    /// viz
    /// </summary>
    public void GetAllTargetPos()
    {
        if (goalPlane == null)
            goalPlane = GameObject.Find("goalPlane");
        var renderer = goalPlane.GetComponent<Renderer>();
        testGoalWidth = Mathf.CeilToInt(renderer.bounds.extents.z * 2);
        testGoalHeight = Mathf.CeilToInt(renderer.bounds.extents.y * 2);
        // Both arrays take their size from the current grid counts, so these must be set before
        // this call.
        targets = new Vector3[verGridCount, horGridCount];
        colors = new Color[verGridCount, horGridCount];

        Vector3 start = renderer.bounds.min;

        for (int i = 0; i < verGridCount; i++)
        {
            for (int j = 0; j < horGridCount; j++)
            {
                var pos = new Vector3(start.x, start.y + i * gridSize.x, start.z + j * gridSize.y);
                targets[i, j] = pos;
                colors[i, j] = Color.green;
            }
        }
    }

    /// <summary>
    /// Draws nothing until GetAllTargetPos has built the targets; after that it draws every cell in
    /// its current colour.
    /// </summary>
    void OnDrawGizmos()
    {

        if (targets != null)
        {
            for (int i = 0; i < verGridCount; i++)
            {
                for (int j = 0; j < horGridCount; j++)
                {
                    Gizmos.color = colors[i, j];
                    Gizmos.DrawCube(targets[i, j], new Vector3(gridSize.x, gridSize.y, 1));
                }
            }
            //Debug
            var basePos = new Vector3(52, 0, 0);
            var basePosL = new Vector3(basePos.x, basePos.y, basePos.z - Court.GoalSize.z / 2);
            var basePosR = new Vector3(basePos.x, basePos.y, basePos.z + Court.GoalSize.z / 2);

            var basePosL2 = basePosL + new Vector3(0, Court.GoalSize.y, 0);
            var basePosR2 = basePosR + new Vector3(0, Court.GoalSize.y, 0);

            Gizmos.color = Color.blue;

            Gizmos.DrawLine(basePosL2, basePosR2);
            Gizmos.DrawLine(basePosL, basePosR);
            Gizmos.DrawLine(basePosL2, basePosL);
            Gizmos.DrawLine(basePosR2, basePosR);

        }

    }

    /// <summary>
    /// Sets up the ball with passing off, a speed of 20 and AutoUpdate off. It then turns off every
    /// CameraController on the main camera, so the fixed view set here is not moved by them.
    /// </summary>
    public override void OnMatchStart()
    {
        base.OnMatchStart();

        testBallSetting = this.enableComponent<TestBallSetting>();
        testBallSetting._usePass = false;
        testBallSetting._speed = 20;

        //捕获ball位置

        testBallSetting.AutoUpdate = false;

        //目前摄像机写死
        var cam = Camera.main.GetComponents<CameraController>();

        foreach(var c in cam)
        {
            c.enabled = false;
        }

        Camera.main.transform.position = new Vector3(0, 10, 0);
        Camera.main.transform.LookAt(new Vector3(50, 0, 0));
        Camera.main.fieldOfView = 20;
    }
}

/// <summary>
/// A mutable holder for three values; shootSequence uses it to pair a position with two integers.
/// </summary>
public class Tuple<T1, T2, T3>
{
    public Tuple() { }
    public Tuple(T1 item1, T2 item2,T3 item3)
    {
        Item1 = item1;
        Item2 = item2;
        Item3 = item3;
    }
    public T1 Item1 { get; set; }
    public T2 Item2 { get; set; }
    public T3 Item3 { get; set; }
}

/*
 * Sends shooting commands to _tester from mouse clicks. A left click places the ball as ballPos,
 * or with either Control key sets a player destination. A right click sends the inspector's shot
 * type, animation speed, power and ShootPosZ, followed by the clicked target as ballDdest, and a
 * middle click also sets a player destination. setPlayerDest keeps Mark and LastMark on the
 * current and previous target.
 */
using System;
using UnityEngine;

public class TestShoot : TestCase
{
    /// <summary>
    /// Passed on as a plain integer; the header lists what each of 0 to 5 selects.
    /// </summary>
    [Range(0, 5),Header("0：normal 1：lob 2:push 3:dive 4: slide 5 side ")]
    public int ShootType;

    [Range(-3.4f, 3.4f)]
    public float ShootPosZ;

    [Range(0,1)]
    public float ShootPower = 0.8f;

	[Range(1f,1.2f)]
	public float AnimationSpeed = 1f;

    void Start()
    {
        RegisterType("TestShoot");
    }

    // Update is called once per frame
    void Update()
    {
        if (_tester == null)
        {
            return;
        }

        if (Input.GetMouseButtonDown(0))
        {//left click
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if(Input.GetKey(KeyCode.LeftControl)|| Input.GetKey(KeyCode.RightControl))
                {
                    setPlayerDest(hit.point);
                }else
                    _tester.SetVector("ballPos", new double[] { hit.point.x, hit.point.y, hit.point.z });
            }
        }
        else if (Input.GetMouseButtonDown(1))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // All four shot settings are written in the same click as the target, so the
                // tester always has the current inspector values next to it.
                _tester.SetInteger("shootType", ShootType);
                _tester.SetFloat("animationSpeed", AnimationSpeed);
                _tester.SetFloat("shootPower", ShootPower);
                _tester.SetFloat("shootPosZ", ShootPosZ);
                _tester.SetVector("ballDdest", new double[] { hit.point.x, hit.point.y, hit.point.z });
            }
        }else if (Input.GetMouseButtonDown(2))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
                setPlayerDest(hit.point);
        }
    }

    void setPlayerDest(Vector3 pos)
    {
        var mark = GameObject.Find("Mark").transform;
        var lastmark = GameObject.Find("LastMark").transform;
        lastmark.position = mark.position;
        // Mark moves only for ground hits (y at or below float.Epsilon); for raised hits LastMark
        // still copies Mark and destination is still sent, so both markers end up in the same
        // place.
        if (pos.y <= float.Epsilon)
        {
            mark.position = pos + new Vector3(0.0f, 0.01f, 0.0f);
            mark.rotation = Quaternion.identity;
        }
        _tester.SetVector("destination", new double[] { pos.x, pos.y, pos.z });
    }
}

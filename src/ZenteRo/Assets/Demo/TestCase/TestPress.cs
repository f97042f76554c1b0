/*
 * Sends movement commands to _tester. A left click sends the speed and the clicked point as
 * destination and moves Mark there, keeping the old spot in LastMark. A left click with
 * LeftControl sends the point as reset instead.
 */
using System;
using UnityEngine;

public class TestPress : TestCase
{
    [SerializeField, Range(1.0f, 10.0f)]
    private float _speed = 5.0f;

    void OnEnable()
    {
        RegisterType("TestPress");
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
                //test玩家的reset
                if (Input.GetKey(KeyCode.LeftControl))
                {
                    _tester.SetVector("reset", new double[] { hit.point.x, hit.point.y, hit.point.z });
                    // Returning here skips speed, destination and the markers, so a reset leaves
                    // Mark where it was.
                    return;
                }
                _tester.SetFloat("speed", _speed);
                _tester.SetVector("destination", new double[] { hit.point.x, hit.point.y, hit.point.z });
                var mark = GameObject.Find("Mark").transform;
                var lastmark = GameObject.Find("LastMark").transform;
                lastmark.position = mark.position;
                // Only ground hits move Mark; for raised hits LastMark is still copied from Mark,
                // so both sit in the same place.
                if (hit.point.y <= float.Epsilon)
                {
                    mark.position = hit.point + new Vector3(0.0f, 0.01f, 0.0f);
                    mark.rotation = Quaternion.identity;
                }
            }
        }
    }
    
}

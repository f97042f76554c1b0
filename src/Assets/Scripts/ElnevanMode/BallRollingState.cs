/*
 * Each frame reads the executor's "rolling" flag and, when it turns from false to true, moves the
 * RollingMark object to the Ball-tagged object's position at height zero.
 */
using UnityEngine;

public class BallRollingState : BaseMatchCompo
{
    bool lastRolling_ = false;
	// Update is called once per frame
	void Update ()
    {
        if (_tester == null)
        {
            return;
        }
        var rolling = false;
        if (_tester.TryGetValue("rolling", out rolling))
        {
            if (!lastRolling_ && rolling)
            {
                var markCube = GameObject.Find("RollingMark").transform;
                var ballObj = GameObject.FindGameObjectWithTag("Ball");
                var ballPos = ballObj.transform.position;
                ballPos.y = 0;
                markCube.position = ballPos;
            }
            // Updated only when the key is present, so a missing key keeps the previous state.
            lastRolling_ = rolling;
        }
	}
}

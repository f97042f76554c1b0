/*
 * Lets a clicked object be dragged and then turned. TestTouch calls checkPlayerClick on mouse
 * down; it records the selection and disables the ball and player colliders so that drag raycasts
 * pass through them. While the button is held, Update sends setPosition_team_player with the grab
 * offset kept. On release, colliders come back, the selection moves to lastTeam and lastPlayer,
 * and a slider appears whose value ChangeFaceAngle sends as setAngle_team_player.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragPlayer : BaseMatchCompo
{
    public GameObject _slider;
    [HideInInspector]
    public int lastTeam = -1, lastPlayer = -1;
    [HideInInspector]
    public int selectteam = -1, selectplayer = -1;

    public Transform clickplayer;

    Vector3 _hitStart;
    Vector3 _objPos;

    // Update is called once per frame
    void Update()
    {
        if(_tester == null)
        {
            return;
        }
        RaycastHit hit;
        if(Input.GetMouseButton(0) && selectteam >= 0)
        {
            if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                // Keeps the grab offset: moving the cursor hit 2 units along x moves the target 2
                // units along x from where the object started.
                var dest = _objPos + (hit.point - _hitStart);

                // With selectplayer -1 the ball's current height is kept; otherwise the height
                // sent is 0.
                if (selectplayer == -1)
                {
                    _tester.SetVector(string.Format("setPosition_{0}_{1}", selectteam,selectplayer),
                        new double[] { dest.x, _testMatch.GetBall().position.y, dest.z });
                }
                else
                {
                    _tester.SetVector(string.Format("setPosition_{0}_{1}", selectteam, selectplayer),
                    new double[] { dest.x, 0, dest.z });
                }
            }
        }
        if (Input.GetMouseButtonUp(0) && selectteam >= 0)
        {
            EnableCollider(true);
            lastTeam = selectteam;
            lastPlayer = selectplayer;
            selectteam = -1;
            _slider.SetActive(true);
            var slider = _slider.GetComponent<Slider>();
            // The slider starts at the object's current yaw in degrees.
            slider.value = clickplayer.rotation.eulerAngles.y;
        }
    }

    public bool checkPlayerClick(Transform clickobj)
    {
        if (_testMatch.IsClickPlayer(clickobj, out selectteam, out selectplayer))
        {
            // Clearing lastTeam keeps ChangeFaceAngle from changing the previous selection during
            // the new drag.
            lastTeam = -1;
            clickplayer = clickobj;
            _objPos = clickplayer.position;
            EnableCollider(false);
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                _hitStart = hit.point;
            }
            return true;
        }
        return false;
    }

    void EnableCollider(bool enable)
    {
        _testMatch.GetBall().GetComponent<BoxCollider>().enabled = enable;
        for (int i = 0; i < _testMatch.teamCount; i++)
        {
            for (int j = 0; j < _testMatch.teamPlayerCount; j++)
            {
                _testMatch.GetPlayer(i, j).GetComponent<BoxCollider>().enabled = enable;
            }
        }
    }

    public void ChangeFaceAngle()
    {
        if (lastTeam < 0)
            return;
        var slider = _slider.GetComponent<Slider>();
        _tester.SetFloat(string.Format("setAngle_{0}_{1}", lastTeam, lastPlayer),
            slider.value);
    }
}

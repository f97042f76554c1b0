/*
 * Sends tackle test touches: a left click sends the clicked x and z with the inspector height as
 * touch_left, and a right click sends the full hit point as touch_right.
 */
using UnityEngine;

public class TestTackle : TestCase
{
    [SerializeField, Range(0.11f, 1.5f)]
    [Header("ball height on left click")]
    private float _height = 0.11f;

	void OnEnable()
	{
		RegisterType("TestTackle");
	}

    void Update()
	{
		if (_tester != null)
		{
			if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
			{
				var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit))
				{
					if (Input.GetMouseButtonDown(0))
					{
						// The height comes from _height rather than the hit point, e.g. 0.11 by
						// default.
						_tester.SetVector("touch_left", new double[] { hit.point.x, _height, hit.point.z });
					}
					else
					{
						_tester.SetVector("touch_right", new double[] { hit.point.x, hit.point.y, hit.point.z });
					}
				}
			}
		}
    }

	void OnValidate()
	{
		if (_tester != null)
		{
			// Changing _height in the inspector resends touch_left at the ball's current x and z,
			// so the new height applies without another click.
			var ballPos = _testMatch.getBallPos();
			_tester.SetVector("touch_left", new double[] { ballPos.x, _height, ballPos.z });
		}
	}

	/// <summary>
	/// Only turns off CameraController, leaving the camera wherever it was.
	/// </summary>
	public override void OnMatchStart()
    {
        //目前摄像机写死
        GameObject.Find("Main Camera").GetComponent<CameraController>().enabled = false;
    }
}

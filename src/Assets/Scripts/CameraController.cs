using UnityEngine;

// The default camera of "Main Camera": follows the ball (switched off for manual control).
public class CameraController : MonoBehaviour
{
    [SerializeField]
    Vector3 _offset = new Vector3(0, 30, -30);

    void LateUpdate()
    {
        var ball = GameObject.FindGameObjectWithTag("Ball");
        if (ball == null)
        {
            return;
        }
        transform.position = ball.transform.position + _offset;
        transform.LookAt(ball.transform);
    }
}

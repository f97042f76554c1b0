/*
 * Drives an Animator's look-at IK toward a target, raising the target's height to at least 1 and
 * weighting the look by horizontal distance and movement speed.
 */
using UnityEngine;

public class PlayerLookAtBall : MonoBehaviour
{
    public Transform target { get; set; }

    private Animator _animator;

	// Use this for initialization
	void Start () {
        // Cached here and checked for null in OnAnimatorIK, so a missing Animator simply disables
        // the look-at.
        _animator = GetComponent<Animator>();
	}
    // Update is called once per frame
    void Update () {

	}

    void OnAnimatorIK(int layerIndex)
    {
        if (_animator != null && target != null)
        {
            Vector3 targetPos = target.position;
            // Targets below height 1 are raised to 1.
            if (targetPos.y < 1)
            {
                targetPos.y = 1;
            }

            Vector3 direction = targetPos - transform.position;
            direction.y = 0;
            //lock target rotation
            float weight = Mathf.Min(direction.magnitude / 3.0f, 0.5f);

            //adjust ik weight by animation speed
       
            float vertical = _animator.GetFloat("VerticalSpeed");
            float horizontal = _animator.GetFloat("HorizontalSpeed");

            float speed = Mathf.Clamp(Mathf.Sqrt(vertical * vertical + horizontal *horizontal), 5, 10) ;
            weight = weight * (10 - speed) / 5.0f;

            _animator.SetLookAtWeight(weight, 1, 1, 1, 1);
            _animator.SetLookAtPosition(targetPos);
        }
    }
}

/*
 * Bobs its object vertically at speed units per second, starting upward and reversing once y
 * passes upLimit or downLimit, so it may overshoot a limit by one frame's step.
 */
using UnityEngine;

public class CannonBallControl : MonoBehaviour
{

    public float upLimit = 3;
    public float downLimit = -3;
    public float speed = 2;
    int direction = 1;
	
	// Update is called once per frame
	void Update () {

        if (transform.position.y > upLimit)
        {
            direction = -1;
        }
        else if (transform.position.y < downLimit)
        {
            direction = 1;
        }
        transform.Translate(Vector3.up * direction * speed * Time.deltaTime);

    }



}

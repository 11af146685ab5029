/*
 * Slides its object left and right at speed units per second, starting rightward and reversing
 * once x passes rightLimit or leftLimit.
 */
using UnityEngine;

public class ChainAndSawControl : MonoBehaviour
{

    public float rightLimit = 3;
    public float leftLimit = -3;
    public float speed = 2;
    int direction = 1;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Passing a limit only flips direction, so the object can end a frame a little past it.
        if (transform.position.x > rightLimit)
        {
            direction = -1;
        }
        else if (transform.position.x < leftLimit)
        {
            direction = 1;
        }
        transform.Translate(Vector3.right * direction * speed * Time.deltaTime);

    }

}

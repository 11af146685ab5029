/*
 * Turns its object about the z axis by half a degree each frame, starting from its placed angle,
 * with the sign set by the shared GameFunction.isRotationRight flag; the step is per frame, not
 * per second.
 */
using UnityEngine;

public class BackgroundAnimationControl : MonoBehaviour {
    public float LaserAngle;
    Vector3 eulerAngles;
  
    // Use this for initialization
    void Start () {
		eulerAngles = gameObject.transform.rotation.eulerAngles;
        LaserAngle = eulerAngles.z;
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, LaserAngle));
        if (GameFunction.isRotationRight == false) LaserAngle += 0.5f;
        if (GameFunction.isRotationRight == true) LaserAngle -= 0.5f;

    }


}

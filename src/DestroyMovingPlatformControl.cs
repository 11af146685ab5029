using UnityEngine;

/// <summary>
/// Trigger zone that removes any MovingPlatform object entering it.
/// </summary>
public class DestroyMovingPlatformControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "MovingPlatform")
        {
            Destroy(col.gameObject);


        }
    }
}

/*
 * Trigger that destroys a touching Target, spawns a death effect, shakes the camera and marks the
 * player dead, and blows up any touching MissileTrap.
 */
using UnityEngine;

public class SpikeControl : MonoBehaviour {

	public GameObject dead;

	public GameObject explore;

	void Start () {
	
	}


	void Update () {}
	

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Target") 
		{
			Instantiate (dead, col.transform.position, transform.rotation);
			Destroy (col.gameObject);

			ScreenShake.isshakeCamera = true;
			GameFunction.isPlayerDead = true;
		}

		if (col.tag == "MissileTrap") 
		{
			Instantiate (explore, col.transform.position, transform.rotation);
			Destroy (col.gameObject);
		}
	}
}

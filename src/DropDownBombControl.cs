/*
 * Handles a falling bomb's 2D trigger contacts: touching a Target kills the player, while touching
 * a missile trap, the ground or a laser trap makes it explode and split into four mini bombs.
 * Prefabs come from public fields, and static flags on ScreenShake, GameFunction and four
 * BombTrapControl classes pass the outcome to other scripts.
 */
using UnityEngine;

public class DropDownBombControl : MonoBehaviour {

    public GameObject dead, GroundExplore, explore,RIP;
    public GameObject MiniBombTrap;
    public GameObject MiniBombTrap2;
    public GameObject MiniBombTrap3;
    public GameObject MiniBombTrap4;

	// Use this for initialization
	void Start () {
	  
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Each branch compares the collider's single tag string, so at most one branch runs per
    /// contact; Start and Update are empty, so all behavior lives here.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col) {

        if (col.tag == "Target")
        {
            Instantiate(explore, transform.position, transform.rotation);
            Instantiate(dead, col.transform.position, transform.rotation);
            Destroy(col.gameObject);
            // Reading col.transform after Destroy still works because Unity defers destruction to
            // the end of the frame.
            Instantiate(RIP, col.transform.position, col.transform.rotation);
            ScreenShake.isshakeCamera = true;
            GameFunction.isPlayerDead = true;
            Destroy(this.gameObject);
        }

        if (col.tag == "MissileTrap") {
            Instantiate(explore, col.transform.position, transform.rotation);
            Instantiate(explore, transform.position, transform.rotation);
            Destroy(col.gameObject);
            // Self-destruction is deferred too, so the spawns below still read this bomb's
            // position.
            Destroy(this.gameObject);
            // Each static BombAngle is set just before its matching prefab spawns; the angles pair
            // up 180 degrees apart (10 with 190, 30 with 210).
            BombTrapControl.BombAngle = 10f;
            Instantiate(MiniBombTrap, transform.position , transform.rotation);
            BombTrapControl2.BombAngle = 190f;
            Instantiate(MiniBombTrap2, transform.position, transform.rotation);
            BombTrapControl3.BombAngle = 30f;
            Instantiate(MiniBombTrap3, transform.position, transform.rotation);
            BombTrapControl4.BombAngle = 210f;
            Instantiate(MiniBombTrap4, transform.position, transform.rotation);
        }

        if (col.tag == "GROUND")
        {
            // The ground flash sits at a fixed height of -3.2 under the bomb, e.g. a bomb at x 2.5
            // gives (2.5, -3.2, 0).
            Vector3 pos = new Vector3(0,-3.2f,0);
            pos.x = transform.position.x;
            Instantiate(GroundExplore, pos, transform.rotation);
            Destroy(this.gameObject);
            BombTrapControl.BombAngle = 10f;
            Instantiate(MiniBombTrap, transform.position, transform.rotation);
            BombTrapControl2.BombAngle = 190f;
            Instantiate(MiniBombTrap2, transform.position, transform.rotation);
            BombTrapControl3.BombAngle = 30f;
            Instantiate(MiniBombTrap3, transform.position, transform.rotation);
            BombTrapControl4.BombAngle = 210f;
            Instantiate(MiniBombTrap4, transform.position, transform.rotation);
        }
        // Unlike a missile trap, the laser trap is left in place.
        if (col.tag == "LaserTrap")
        {
            Instantiate(explore, transform.position, transform.rotation);
            Destroy(this.gameObject);
            BombTrapControl.BombAngle = 10f;
            Instantiate(MiniBombTrap, transform.position, transform.rotation);
            BombTrapControl2.BombAngle = 190f;
            Instantiate(MiniBombTrap2, transform.position, transform.rotation);
            BombTrapControl3.BombAngle = 30f;
            Instantiate(MiniBombTrap3, transform.position, transform.rotation);
            BombTrapControl4.BombAngle = 210f;
            Instantiate(MiniBombTrap4, transform.position, transform.rotation);
        }
    }
}

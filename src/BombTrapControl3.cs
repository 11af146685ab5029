/*
 * Launches a bomb whose path is computed by hand. Start turns Angle and the class-wide static
 * BombAngle into a direction of length Power. Each FixedUpdate steps it by that fixed velocity and
 * a downward speed that grows with flight time. Hitting ground, a MissileTrap or a Target ends the
 * flight.
 */
using UnityEngine;

public class BombTrapControl3 : MonoBehaviour
{
    Vector3 MoveSpeed;
    public float Power = 10f;
    public float Angle = 45f;
    public float Gravity = -10f;
    float dTime = 0;
    public static float BombAngle;
    Vector3 eulerAngles;
    public float LaserAngle;
    public float Time_Bomb;
    Rigidbody2D rb2d;
    private Vector3 GravitySpeed = Vector3.zero;
    public GameObject GroundExplore;
    public GameObject explore;
    public GameObject dead;
    public GameObject RIP;


    // Use this for initialization
    void Start()
    {
        // Euler(-Angle, ...) tilts forward upward by Angle; with Angle 45 and Power 10 the upward
        // part is about 7.07.
        MoveSpeed = Quaternion.Euler(new Vector3(-Angle, BombAngle, 0)) * Vector3.forward * Power;

        eulerAngles = gameObject.transform.rotation.eulerAngles;
        LaserAngle = eulerAngles.z;
        rb2d = gameObject.GetComponent<Rigidbody2D>();

    }
    // Update is called once per frame
    void Update()
    {
    }
    void FixedUpdate()
    {
        // The assignment updates dTime first, so even the first step already carries one fixed
        // step of gravity.
        GravitySpeed.y = Gravity * (dTime += Time.fixedDeltaTime);

        transform.Translate(MoveSpeed * Time.fixedDeltaTime);

        transform.Translate(GravitySpeed * Time.fixedDeltaTime);
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "GROUND")
        {

            Vector3 pos = new Vector3(0, -3.2f, 0);
            pos.x = transform.position.x;
            Instantiate(GroundExplore, pos, transform.rotation);
            Destroy(gameObject);

        }
        // Bomb and trap are both destroyed, and the explosion appears at the trap.
        if (col.tag == "MissileTrap")
        {


            Instantiate(explore, col.transform.position, transform.rotation);
            Destroy(col.gameObject);
            Destroy(gameObject);
        }
        if (col.tag == "Target")
        {

            Instantiate(explore, transform.position, transform.rotation);
            Instantiate(dead, col.transform.position, transform.rotation);
            Destroy(col.gameObject);
            Instantiate(RIP, col.transform.position, col.transform.rotation);
            ScreenShake.isshakeCamera = true;
            GameFunction.isPlayerDead = true;

            Destroy(gameObject);
        }
    }
}

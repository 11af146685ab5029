using UnityEngine;

/// <summary>
/// Laser like BigLaserControl, with a collider per animation frame. Every instance is also removed
/// once isCycleLaserEnd is set.
/// </summary>
public class CycleLaserControl : MonoBehaviour {
    [SerializeField]
    private PolygonCollider2D[] colliders;
    private int currentColliderIndex;
    public GameObject explore;
    public GameObject dead;
    public GameObject RIP;
    public float LaserAngle;
    Vector3 eulerAngles;
    public AudioClip impact;
    private AudioSource audio;
    /// <summary>
    /// Static, so setting it true destroys every cycle laser on its next frame.
    /// </summary>
    public static bool isCycleLaserEnd = false;
    // Use this for initialization
    void Start () {
        audio = gameObject.AddComponent<AudioSource>();
        audio.clip = impact;
        if (GamePause.isGamePause == false && audio.isPlaying == false && MenuControl.isGameSoundOn == true)
        {
            audio.Play();
        }
        // Each new laser clears the flag, which also cancels any end still pending for lasers that
        // have not yet run Update.
        isCycleLaserEnd = false;
        eulerAngles = gameObject.transform.rotation.eulerAngles;
        LaserAngle = eulerAngles.z;
	}

    /// <summary>
    /// Sound and the end check run every frame, so the sound also pauses while game time stands still.
    /// </summary>
    void Update()
    {
        if (GamePause.isGamePause == true && audio.isPlaying == true)
        {
            audio.Pause();
        }
        if (GamePause.isGamePause == false && audio.isPlaying == false && MenuControl.isGameSoundOn == true)
        {
            audio.UnPause();
        }
        if (MenuControl.isGameSoundOn == false)
        {
            audio.Stop();
        }

        if (isCycleLaserEnd == true)
        {
            Destroy(gameObject);
        }

    }

    void AnimationEnd()
    {
        Destroy(gameObject);
    }
    /// <summary>
    /// spriteNum must be a valid index into colliders. Only that collider stays enabled.
    /// </summary>
    public void SetColliderForSprite(int spriteNum)
    {
        colliders[currentColliderIndex].enabled = false;
        currentColliderIndex = spriteNum;
        colliders[currentColliderIndex].enabled = true;
    }
    /// <summary>
    /// Leaves no collider active, so the laser stops hitting.
    /// </summary>
    public void SetColliderForSprite2()
    {
        colliders[currentColliderIndex].enabled = false;
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "MissileTrap")
        {


            Instantiate(explore, col.transform.position, transform.rotation);

            Destroy(col.gameObject);
        }
        if (col.tag == "Target")
        {


            Instantiate(dead, col.transform.position, transform.rotation);
            // Destroy takes effect at the end of the frame, so col.transform is still valid for
            // RIP.
            Destroy(col.gameObject);
            Instantiate(RIP, col.transform.position, col.transform.rotation);
            GameFunction.isPlayerDead = true;
            ScreenShake.isshakeCamera = true;




        }

    }
}

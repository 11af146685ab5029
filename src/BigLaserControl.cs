/*
 * Runs a laser hazard that keeps at most one polygon collider of its array enabled, chosen through
 * SetColliderForSprite, and removes itself on AnimationEnd. Its impact sound follows the shared
 * pause and sound switches. A MissileTrap it touches explodes and is removed; a Target is replaced
 * by death and RIP effects, and the camera-shake and player-dead flags are raised.
 */
using UnityEngine;

public class BigLaserControl : MonoBehaviour
{
    [SerializeField]
    private PolygonCollider2D[] colliders;
    /// <summary>
    /// Starts at 0, so the first SetColliderForSprite call switches colliders[0] off before
    /// enabling the chosen one.
    /// </summary>
    private int currentColliderIndex;
    public GameObject explore;
    public GameObject dead;
    public GameObject RIP;
    public AudioClip impact;
    private AudioSource audio;
    // Use this for initialization
    void Start()
    {
        audio = gameObject.AddComponent<AudioSource>();
        audio.clip = impact;
        if (GamePause.isGamePause == false && audio.isPlaying == false && MenuControl.isGameSoundOn == true)
        {
            audio.Play();
        }
    }

    // Update is called once per frame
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
    }

    /// <summary>
    /// spriteNum must be a valid index into colliders; otherwise the old collider is already off
    /// when the access throws.
    /// </summary>
    public void SetColliderForSprite(int spriteNum)
    {
        colliders[currentColliderIndex].enabled = false;
        currentColliderIndex = spriteNum;
        colliders[currentColliderIndex].enabled = true;
    }
    public void SetColliderForSprite2()
    {
        colliders[currentColliderIndex].enabled = false;
    }
    void AnimationEnd()
    {
        Destroy(gameObject);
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


            // Destroy takes effect at the end of the frame, so col.transform is still readable for
            // the RIP placement below.
            Instantiate(dead, col.transform.position, transform.rotation);
            Destroy(col.gameObject);
            Instantiate(RIP, col.transform.position, col.transform.rotation);
            GameFunction.isPlayerDead = true;
            ScreenShake.isshakeCamera = true;

        }
    }
}        

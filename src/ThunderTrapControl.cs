/*
 * Short-lived trap that plays an impact sound and enables one polygon collider per animation
 * frame. A Target or MissileTrap it touches is destroyed with an effect, and a Target also leaves
 * a marker, flags the player dead and shakes the camera. Sound pauses with the shared pause flag
 * and stops when game sound is off.
 */
using UnityEngine;

public class ThunderTrapControl: MonoBehaviour 
{
	[SerializeField]
	private PolygonCollider2D[] colliders;
	
	private int currentColliderIndex;

	public GameObject explore2;

	public GameObject dead2;

	public GameObject RIP2;

	public AudioClip impact;

	private AudioSource audio;


	void Start ()
	{
		audio = gameObject.AddComponent<AudioSource>();

		audio.clip = impact;
		
		if (!GamePause.isGamePause && !audio.isPlaying && MenuControl.isGameSoundOn) 
		{
			audio.PlayDelayed(0.2f);
		}

	}

	void Update () 
	{
		if (GamePause.isGamePause && audio.isPlaying) 
		{
			audio.Pause();
		}
		
		// Goes on with a paused clip once the game resumes; one that has ended stays ended.
		if (!GamePause.isGamePause && !audio.isPlaying && MenuControl.isGameSoundOn) 
		{
			audio.UnPause();
		}

		if (!MenuControl.isGameSoundOn) 
		{
			audio.Stop();
		}

	}

	private void AnimationEnd()
	{
		// Removes the whole trap, including the AudioSource added at Start.
		Destroy(gameObject);
	}

	// This method will be called by the animation system when transition needs to be done
	public void SetColliderForSprite(int spriteNum)
	{
		// Disables the collider in use before switching, so one shape at most is enabled at a
		// time. spriteNum must index into colliders.
		colliders[currentColliderIndex].enabled = false;
		currentColliderIndex = spriteNum;
		
		colliders[currentColliderIndex].enabled = true;
	}

	public void SetColliderForSprite2()
	{
		// Disables the current collider without enabling another, leaving the trap with no enabled
		// shape.
		colliders[currentColliderIndex].enabled = false;
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "MissileTrap")
		{
			Instantiate (explore2, col.transform.position, transform.rotation);
			
			Destroy (col.gameObject);
		}
		
		if (col.tag == "Target")
		{
			Instantiate (dead2, col.transform.position, transform.rotation);

			Destroy (col.gameObject);

			Instantiate(RIP2, col.transform.position, col.transform.rotation);

			GameFunction.isPlayerDead = true;
			ScreenShake.isshakeCamera = true;

		}

	}
}

/*
 * Plays the impact clip once on spawn through an AudioSource added at runtime, then each frame
 * follows the global pause and sound-on flags.
 */
using UnityEngine;


public class ExploreSoundControl : MonoBehaviour
{
    public AudioClip impact;
    private AudioSource audio;


    // Use this for initialization
    void Start()
    {

        audio = gameObject.AddComponent<AudioSource>();
        audio.clip = impact;
        if (!GamePause.isGamePause && !audio.isPlaying && MenuControl.isGameSoundOn)
        {
            audio.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GamePause.isGamePause && audio.isPlaying)
        {
            audio.Pause();
        }

        if (!GamePause.isGamePause && !audio.isPlaying && MenuControl.isGameSoundOn)
        {
            audio.UnPause();
        }

        if (!MenuControl.isGameSoundOn)
        {
            // This Stop runs every frame while sound is off, after any UnPause above.
            audio.Stop();
        }
    }
}

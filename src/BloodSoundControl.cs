using UnityEngine;

/// <summary>
/// Plays the impact clip as soon as the object is created, following the pause and sound settings.
/// </summary>
public class BloodSoundControl : MonoBehaviour
{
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
        // The clip starts again whenever it ends while the game is unpaused and sound is on, so it
        // loops for the object's lifetime.
        if (GamePause.isGamePause == false && audio.isPlaying == false && MenuControl.isGameSoundOn == true)
        {
            audio.Play();
        }
        // Stop, not Pause, so turning sound back on restarts the clip from the beginning.
        if (MenuControl.isGameSoundOn == false)
        {
            audio.Stop();
        }
    }

}

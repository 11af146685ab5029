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
        // A paused clip goes on when the game resumes; one that has ended stays ended.
        if (GamePause.isGamePause == false && audio.isPlaying == false && MenuControl.isGameSoundOn == true)
        {
            audio.UnPause();
        }
        // Stop, not Pause, so turning sound back on does not bring the clip back.
        if (MenuControl.isGameSoundOn == false)
        {
            audio.Stop();
        }
    }

}

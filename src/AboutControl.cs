/*
 * Runs the About screen. It adds its own AudioSource for the menu music and keeps that music in
 * line with the shared MenuControl.isGameMusicOn switch every frame. It also rewrites the four
 * labels in English or Chinese from LanguageConntrol.languageNum. The Pause button and Back both
 * return to the Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class AboutControl : MonoBehaviour
{

    public AudioClip MenuBackGroundMusic;
    private AudioSource audio;
    public Text AboutText;
    public Text VersionText;
    public Text DeveloperText;
    public Text MusicText;
    // Use this for initialization
    void Start()
    {

        audio = gameObject.AddComponent<AudioSource>();
        audio.clip = MenuBackGroundMusic;
        if (!audio.isPlaying && MenuControl.isGameMusicOn) audio.Play();
    }

    // Update is called once per frame
    void Update()
    {
        // A non-looping clip stops when it ends, so this restarts it each time it finishes while
        // music is on.
        if (!audio.isPlaying && MenuControl.isGameMusicOn) audio.Play();
        
        if (!MenuControl.isGameMusicOn) audio.Pause();
      
        if (Input.GetButtonDown("Pause")) Application.LoadLevel("Menu");

        // Only 0 and 1 are handled; any other value leaves the labels as they were.
        if (LanguageConntrol.languageNum==0)
        {
            AboutText.text = "About";
            VersionText.text = "Version: v1.4";
            DeveloperText.text = "Developer: Lee Parker";
            MusicText.text = "Music: 'UberSplat' by Dana Brooks";
        }
        if (LanguageConntrol.languageNum == 1)
        {
            AboutText.text = "关于";
            VersionText.text = "版本: v1.4";
            DeveloperText.text = "开发者: Lee Parker";
            MusicText.text = "音乐: 'UberSplat' by Dana Brooks";
        }
    }

    public void Back()
    {
        Application.LoadLevel("Menu");
    }

    public void Link()
    {
        Application.OpenURL("http://soundimage.org/");
    }

}

using UnityEngine;

/// <summary>
/// Pause, resume, restart and menu buttons of MainScene. Pausing stops game time; the sound scripts
/// read isGamePause to pause their audio.
/// </summary>
public class GamePause : MonoBehaviour
{
    public static bool isGamePause;
    /// <summary>
    /// Counted across reloads; GameEnd shows a video once it passes 5 and clears it.
    /// </summary>
    public static int RestartClickCount;
    public GameObject PausePanel;

    // Update is called once per frame
    void Update()
    {
        // Update still runs at timeScale 0, so the Pause button also resumes.
        if (Input.GetButtonDown("Pause"))
        {
            if (isGamePause) Resume();
            else Pause();
        }
    }

    public void Pause()
    {
        Time.timeScale = 0;
        isGamePause = true;
        PausePanel.SetActive(true);
    }

    public void Resume()
    {
        Time.timeScale = 1;
        isGamePause = false;
        PausePanel.SetActive(false);
    }

    public void Restart()
    {
        RestartClickCount++;
        GameFunction.FinishedVideoAds = false;
        Time.timeScale = 1;
        Application.LoadLevel("MainScene");
    }

    public void Menu()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }
}

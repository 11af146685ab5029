using UnityEngine;

/// <summary>
/// Menu screen. Keeps the music, sound and game mode settings, static so the other scenes read
/// them, and opens the chosen scene.
/// </summary>
public class MenuControl : MonoBehaviour
{
    public static bool isGameMusicOn = true;
    public static bool isGameSoundOn = true;
    /// <summary>
    /// 1 is the full mode and 2 the missile mode.
    /// </summary>
    public static int GameModeType;

    public void FullMode()
    {
        GameModeType = 1;
        GameFunction.FinishedVideoAds = false;
        Application.LoadLevel("MainScene");
    }

    public void MissileMode()
    {
        GameModeType = 2;
        GameFunction.FinishedVideoAds = false;
        Application.LoadLevel("MainScene");
    }

    public void Music()
    {
        isGameMusicOn = !isGameMusicOn;
    }

    public void Sound()
    {
        isGameSoundOn = !isGameSoundOn;
    }

    public void About()
    {
        Application.LoadLevel("About");
    }

    public void BestHighScore()
    {
        Application.LoadLevel("BestHighScore");
    }
}

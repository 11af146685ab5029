/*
 * Shows the saved best times of the two modes, read once in Start from the PlayerPrefs keys
 * HighScore and HighScore2, with the title and labels in English or Chinese from
 * LanguageConntrol.languageNum; Pause or Back return to the Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class BestHighScoreControl : MonoBehaviour {
    public Text title;
    public Text FullModeBestScoreText;
    public Text MissileModeBestScoreText;
    public float HighScore;
	public float HighScore2;
  
    // Use this for initialization
    void Start () {
		// A mode with no saved time keeps whatever text its label has in the scene.
		if(PlayerPrefs.HasKey ("HighScore")){
			HighScore = PlayerPrefs.GetFloat ("HighScore");
			if (LanguageConntrol.languageNum == 0)
			{
				FullModeBestScoreText.text = "Full Mode Best High Score: " + HighScore.ToString() + " seconds";
			}
			if (LanguageConntrol.languageNum == 1)
			{
				FullModeBestScoreText.text = "全模式最高分: " + HighScore.ToString() + " 秒";
			}
		}
		if(PlayerPrefs.HasKey ("HighScore2")){
			HighScore2 = PlayerPrefs.GetFloat ("HighScore2");
			if (LanguageConntrol.languageNum == 0)
			{
				MissileModeBestScoreText.text = "Missile Mode Best High Score: " + HighScore2.ToString() + " seconds";
			}
			if (LanguageConntrol.languageNum == 1)
			{
				MissileModeBestScoreText.text = "导弹模式最高分 " + HighScore2.ToString() + " 秒";
			}

		}

		// Language is read only here in Start, so the screen must be reopened to show a change.
		if (LanguageConntrol.languageNum == 0)
		{
			title.text = "Best HighScores for each Mode";
		}
		if (LanguageConntrol.languageNum == 1)
		{
			title.text = "各模式最高分";
		}



	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetButtonDown("Pause")) Application.LoadLevel("Menu");

    }

    public void Back()
    {

        Application.LoadLevel("Menu");



    }



}

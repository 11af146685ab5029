/*
 * After the player dies, each frame swaps the control UI for the end screen and sets localized
 * game-over text.
 */
using UnityEngine;

using UnityEngine.UI;


public class GameEnd : MonoBehaviour {

    public GameObject UIEnd, UIControl;
    public Text bestscore;

    public Text GameOverText;
	// Use this for initialization
	void Start () {
        UIEnd.SetActive(false);
        UIControl.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {

        if (GameFunction.isPlayerDead) {
            UIEnd.SetActive(true);
            UIControl.SetActive(false);
            // Past five restart clicks (six or more), one video ad shows and the count resets to
            // 0.
            if (GamePause.RestartClickCount > 5) {
                AdManager.Instance.ShowVideo();
                GamePause.RestartClickCount = 0; 
            }
            // Only language numbers 0 and 1 set text; any other value leaves it unchanged.
            if (LanguageConntrol.languageNum == 0)
            {
                GameOverText.text = "GAME OVER";
            }
            if (LanguageConntrol.languageNum == 1)
            {
                GameOverText.text = "游戏结束";
            }
        }
        
	}
}

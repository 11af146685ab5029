/*
 * Offers a rewarded video to continue a run. Each frame it shows the continue button only while
 * the ad service is initialized and ready, and it localizes the warning and button text. ShowAd
 * plays the rewardedVideo placement, and HandleAdResult reports the outcome through
 * GameFunction.FinishedVideoAds. It loads MainScene after a completed view and shows the warning
 * after a failure.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI; 

public class UnityAdsControl : MonoBehaviour
{
    public GameObject WarningMessage;
    public GameObject ContinueButton;
    public Text WarningMessageText;
    public Text ContinueButtonText;
    public static  float continue_time = 0;
    
    void Update()
    {
        if (Advertisement.isInitialized && Advertisement.IsReady())
        {
            ContinueButton.SetActive(true);
        }
        if (!Advertisement.isInitialized ||!Advertisement.IsReady())
        {
            ContinueButton.SetActive(false);
        }
        if (LanguageConntrol.languageNum == 0)
        {
            WarningMessageText.text = "FAILED TO LOAD THE VIDEO!!! PLEASE CHECK YOUR INTERNET ACCESS";
            ContinueButtonText.text = "WATCH VIDEO TO CONTINUE?";
        }
        if (LanguageConntrol.languageNum == 1)
        {
            WarningMessageText.text = "无法加载视频！！！请检查网络连接";
            ContinueButtonText.text = "观看视频继续游戏?";
        }

    }


    /// <summary>
    /// If no ad is ready the call does nothing, and no warning is shown either.
    /// </summary>
    public void ShowAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show("rewardedVideo", new ShowOptions
            {
                resultCallback = HandleAdResult
            });
            // Hidden as soon as an ad starts, so a warning left from an earlier failure goes away.
            WarningMessage.SetActive(false);
        }
    }

    public void HandleAdResult(ShowResult result)
    {
        
        switch (result)
        {
            case ShowResult.Finished:
                Application.LoadLevel("MainScene");
                // FinishedVideoAds is static, so the true value is still there for code running
                // after the scene load.
                GameFunction.FinishedVideoAds = true;
                break;
            // A skipped ad leaves the warning hidden and does not reload the scene.
            case ShowResult.Skipped:
                GameFunction.FinishedVideoAds = false;
                break;
            case ShowResult.Failed:
                GameFunction.FinishedVideoAds = false;
                WarningMessage.SetActive(true);
                break;
        }

    }
    
}

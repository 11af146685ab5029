using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the video ad and the banner for the scripts that reach it through Instance.
/// </summary>
public class AdManager : MonoBehaviour
{
    public static AdManager Instance;
    public string gameId;

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // The service stays initialized across scene loads, so this runs once.
        if (!Advertisement.isInitialized) Advertisement.Initialize(gameId, false);
    }

    public void ShowVideo()
    {
        if (Advertisement.IsReady()) Advertisement.Show("video");
    }

    public void ShowBanner()
    {
        Advertisement.Banner.Show();
    }

    public void HiddenBanner()
    {
        Advertisement.Banner.Hide();
    }
}

// Stand-in for the Unity engine's ad service (UnityEngine.Advertisements): no network and no video.
// Initialize makes ads ready; Show prints the placement and calls the result callback with Finished
// at once; the banner only records whether it shows.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; internal set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        /// <summary>No video: prints the placement, as OpenURL prints its address.</summary>
        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Console.WriteLine("ad " + placementId);
            if (showOptions != null && showOptions.resultCallback != null)
                showOptions.resultCallback(ShowResult.Finished);
        }

        public static class Banner
        {
            public static bool isShowing { get; internal set; }

            public static void Show()
            {
                isShowing = true;
            }

            public static void Hide()
            {
                isShowing = false;
            }
        }
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}

// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): ad services are not rebuilt
// here (see Ads.cs). Ready once initialized while the network fills; a shown video stays on
// screen until the user closes it, which hands its ShowOptions the result they chose.
using System;
using Stubs;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized { get { return Ads.IsLoaded("Unity init"); } }

        public static void Initialize(string gameId)
        {
            Ads.Say("Unity Ads initialized with " + gameId);
            Ads.Load("Unity init");
        }

        public static bool IsReady() { return IsReady("video"); }
        public static bool IsReady(string placementId) { return isInitialized; }

        public static void Show() { Show("video", null); }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Ads.Show("Unity Ads " + placementId, choice => showOptions?.resultCallback?.Invoke(
                choice == "watch" ? ShowResult.Finished : choice == "skip" ? ShowResult.Skipped : ShowResult.Failed));
        }
    }
}

// Stand-in for the Heyzap SDK: ad services are not rebuilt here (see Ads.cs). The
// interstitial is available and shows once fetched (and is fetched again after it shows, as
// Heyzap does); the incentivized ad only once fetched, which the game never asks for.
using Stubs;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int options) { Ads.Say("Heyzap started with " + publisherId); }
    }

    public static class HZInterstitialAd
    {
        const string what = "Heyzap interstitial";
        public static void Fetch() { Ads.Load(what); }
        public static bool IsAvailable() { return Ads.IsLoaded(what); }

        public static void Show()
        {
            if (Ads.ShowLoaded(what, null)) Fetch();
        }
    }

    public static class HZIncentivizedAd
    {
        const string what = "Heyzap incentivized ad";
        public static bool IsAvailable() { return Ads.IsLoaded(what); }
        public static void Show() { Ads.ShowLoaded(what, null); }
    }
}

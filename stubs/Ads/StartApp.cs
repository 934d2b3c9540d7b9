// Stand-in for the StartApp SDK (StartAppWrapper): ad services are not rebuilt here (see
// Ads.cs). One ad is loaded at a time; a shown ad stays on screen until the user closes it,
// which tells its display listener that it was hidden.
using Stubs;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static string applicationId;
        const string what = "StartApp ad";

        public enum AdMode { AUTOMATIC, REWARDED_VIDEO }
        public enum BannerType { AUTOMATIC, STANDARD, THREED }
        public enum BannerPosition { BOTTOM, TOP }

        public interface AdEventListener
        {
            void onReceiveAd();
            void onFailedToReceiveAd();
        }

        public interface AdDisplayListener
        {
            void adHidden();
            void adDisplayed();
            void adClicked();
        }

        public interface VideoListener
        {
            void onVideoCompleted();
        }

        public static void init() { Ads.Say("StartApp initialized with " + applicationId); }

        public static void loadAd() { loadAd(AdMode.AUTOMATIC, null); }

        public static void loadAd(AdMode mode, AdEventListener listener)
        {
            if (Ads.Load(what)) listener?.onReceiveAd();
            else listener?.onFailedToReceiveAd();
        }

        public static void showAd() { showAd(null); }

        public static void showAd(AdDisplayListener listener)
        {
            if (Ads.ShowLoaded(what, choice => listener?.adHidden())) listener?.adDisplayed();
        }

        public static void showSplash() { Ads.Say("StartApp splash shown"); }

        public static void addBanner(BannerType type, BannerPosition position) { Ads.Banner("StartApp " + type + " banner " + position, true); }

        public static void removeBanner(BannerPosition position)
        {
            foreach (BannerType type in System.Enum.GetValues(typeof(BannerType)))
                if (Ads.Banners.Contains("StartApp " + type + " banner " + position)) Ads.Banner("StartApp " + type + " banner " + position, false);
        }
    }
}

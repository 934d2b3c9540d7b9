// Stand-in for the Google Mobile Ads (AdMob) SDK: ad services are not rebuilt here (see
// Ads.cs). Banners and native express views show when loaded; the interstitial and the
// rewarded video stay on screen until the user closes them, which fires OnAdClosed.
using System;
using Stubs;

namespace GoogleMobileAds.Api
{
    public enum Gender { Unknown, Male, Female }

    public enum AdPosition { TopLeft, TopRight, BottomLeft, BottomRight }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50), MediumRectangle = new AdSize(300, 250);
        /// <summary>
        /// Width and height are dropped in this stub, whereas the AdMob SDK's AdSize keeps them as
        /// its Width and Height.
        /// </summary>
        public AdSize(int width, int height) { }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            /// <summary>
            /// Each builder call in this stub ignores its argument, and Build returns an empty
            /// request, whereas the AdMob SDK's builder records test devices, keywords, gender,
            /// birthday, child tagging and extras into the request.
            /// </summary>
            public Builder AddTestDevice(string deviceId) { return this; }
            public Builder AddKeyword(string keyword) { return this; }
            public Builder SetGender(Gender gender) { return this; }
            public Builder SetBirthday(DateTime birthday) { return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { return this; }
            public Builder AddExtra(string key, string value) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    // The events every AdMob format raises.
    public abstract class AdMobAd
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        internal string what;

        internal void Load(bool banner = false)
        {
            if (Ads.Load(what, banner)) OnAdLoaded?.Invoke(this, EventArgs.Empty);
            else OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
        }

        internal void Show(Action<string> closing)
        {
            if (Ads.ShowLoaded(what, choice => { closing?.Invoke(choice); OnAdClosed?.Invoke(this, EventArgs.Empty); }))
                OnAdOpening?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerView : AdMobAd
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { what = "AdMob banner " + position; }
        public void LoadAd(AdRequest request) { Load(true); }
        public void Hide() { Ads.Banner(what, false); }
        public void Destroy() { Ads.Banner(what, false); }
    }

    public class NativeExpressAdView : BannerView
    {
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId, adSize, position) { what = "AdMob native express " + position; }
    }

    public class InterstitialAd : AdMobAd
    {
        public InterstitialAd(string adUnitId) { what = "AdMob interstitial"; }
        public void LoadAd(AdRequest request) { Load(); }
        public bool IsLoaded() { return Ads.IsLoaded(what); }
        public void Show() { Show(null); }
        public void Destroy() { Ads.Unload(what); }
    }

    public class RewardBasedVideoAd : AdMobAd
    {
        internal static RewardBasedVideoAd instance;
        public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        RewardBasedVideoAd() { what = "AdMob rewarded video"; }
        public void LoadAd(AdRequest request, string adUnitId) { Load(); }
        public bool IsLoaded() { return Ads.IsLoaded(what); }

        public void Show()
        {
            Show(choice =>
            {
                if (choice == "watch") OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            });
            if (Ads.OnScreen == what) OnAdStarted?.Invoke(this, EventArgs.Empty);
        }
    }
}

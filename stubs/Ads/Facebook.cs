// Stand-in for the Facebook Audience Network SDK (AudienceNetwork): ad services are not
// rebuilt here (see Ads.cs). The interstitial stays on screen until the user closes it, which
// fires InterstitialAdDidClose; the banner shows once loaded.
using System;
using Stubs;
using UnityEngine;

namespace AudienceNetwork
{
    public enum AdSize { BANNER_HEIGHT_50 }

    public static class AdSettings
    {
        public static void AddTestDevice(string deviceIdHash) { }
    }

    public class InterstitialAd : IDisposable
    {
        public Action InterstitialAdDidLoad, InterstitialAdWillLogImpression, InterstitialAdDidClick, InterstitialAdDidClose;
        public Action<string> InterstitialAdDidFailWithError;
        const string what = "Facebook interstitial";

        public InterstitialAd(string placementId) { }
        public void Register(GameObject gameObject) { }

        public void LoadAd()
        {
            if (Ads.Load(what)) InterstitialAdDidLoad?.Invoke();
            else InterstitialAdDidFailWithError?.Invoke("No fill");
        }

        public bool Show()
        {
            if (!Ads.ShowLoaded(what, choice => InterstitialAdDidClose?.Invoke())) return false;
            InterstitialAdWillLogImpression?.Invoke();
            return true;
        }

        public void Dispose() { }
    }

    public class AdView : IDisposable
    {
        public Action AdViewDidLoad, AdViewWillLogImpression, AdViewDidClick;
        public Action<string> AdViewDidFailWithError;
        const string what = "Facebook banner";

        public AdView(string placementId, AdSize size) { }
        public void Register(GameObject gameObject) { }

        public void LoadAd()
        {
            if (Ads.Fills(what)) AdViewDidLoad?.Invoke();
            else AdViewDidFailWithError?.Invoke("No fill");
        }

        public bool Show(double y)
        {
            Ads.Banner(what, true);
            return true;
        }

        public void Dispose() { Ads.Banner(what, false); }

        public static implicit operator bool(AdView adView) { return adView is object; }
    }
}

namespace AudienceNetwork.Utility
{
    public static class AdUtility
    {
        // The height of the device's screen, in pixels (a 1080 x 1920 phone).
        public static double height() { return 1920; }
    }
}

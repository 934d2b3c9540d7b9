/*
 * Checks the game's ad handling against the ad stubs. Each test boots a fresh game through Game,
 * drives time with Host.Run and Host.Frame, and then reads the ad that Stubs.Ads reports on screen
 * and the lines written to Out or Log. The splash tests check the timing of ad start-up, the
 * loading interstitial and the scene change. The placement theory switches networks off with
 * Stubs.Ads.Fill to walk each placement's fallback order. The button test presses every AdShow
 * method, and the last test checks the pause panel's self-hiding timer.
 */
using System;
using System.Linq;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Jobs 1, 13, 14 and 15: the splash's ad start-up, the ad buttons, the ad placements'
// network order and the action that runs once an ad is over (AdsTypeAndDefaultSetting).
public class AdTests : Game
{
    [Fact]
    public void Splash_StartsTheAdsShowsTheLoadingAdAt4sAndLoadsTheNextSceneAt6s()
    {
        // Both values are set before Boot, so the checks at 3.9 s show that the splash's start-up
        // reset the failed flag and emptied the stored ad type.
        AdsTypeAndDefaultSetting.islevelFailed = true;
        PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdsTypeAndDefaultSetting.Quit);
        Boot();
        // 3.9 s is just short of the 4 s mark, so every start-up result must already be in place
        // while no interstitial is up yet.
        Host.Run(3.9f);
        Assert.False(AdsTypeAndDefaultSetting.islevelFailed);
        Assert.Equal("", PlayerPrefs.GetString(AdsTypeAndDefaultSetting.playerprefkey));
        // Every placement id must read as its test value, in this order: AdMob's four, Facebook's
        // two, the two native ids, then StartApp's.
        Assert.Equal(new[] { "test-AdmobBannerIdTopLeft", "test-AdmobBannerIdBottomRight", "test-AdmobInterstitialId", "test-AdmobRewardBasedVideoId", "test-FacebookInterstitialId", "test-FacebookBannerId", "test-FacebookNativeIdLeft", "test-FacebookNativeIdRight", "test-StartappId" },
            new[] { AdsManager.AdmobBannerIdTopLeft, AdsManager.AdmobBannerIdBottmRight, AdsManager.AdmobInterstitialId, AdsManager.AdmobrewardBasedVideoId, AdsManager.FacebookInterstitialId, AdsManager.FacebookBannerId, NativeAdTest_Left.FacebookNativeIdLeft, NativeAdTest_Right.FacebookNativeIdRight, StartAppWrapper.applicationId });
        Assert.True(OnScreen("AdMob banner TopLeft"));
        Assert.True(Advertisement.isInitialized && AppLovin.HasPreloadedInterstitial() && AppLovin.IsIncentInterstitialReady());
        foreach (string started in new[] { "Heyzap started with test-HeyzapId", "StartApp ad loaded", "Facebook interstitial loaded", "AdMob interstitial loaded" })
            Assert.Contains(started, Out.ToString());
        Assert.Null(Stubs.Ads.OnScreen);
        // 3.9 + 0.2 = 4.1 s crosses the 4 s mark, which brings up the AdMob interstitial.
        Host.Run(0.2f);
        Assert.Equal("AdMob interstitial", Stubs.Ads.OnScreen);
        // At 5.9 s the scene is still the splash; the next 0.2 s crosses 6 s and loads Loading.
        Host.Run(1.8f);
        Assert.Equal("Splash", Host.SceneName);
        Host.Run(0.2f);
        Assert.Equal("Loading", Host.SceneName);
    }

    [Fact]
    public void Splash_WithRemoveadsShowsNoAdAndLoadsTheNextSceneAt2s()
    {
        // Removeads at 1 before Boot stands for a saved purchase: the scene must change at 2 s
        // instead of 6 s, and no Out line may carry the [ad] prefix.
        PlayerPrefs.SetInt("Removeads", 1);
        Boot();
        Host.Run(1.9f);
        Assert.Equal("Splash", Host.SceneName);
        Host.Run(0.2f);
        Assert.Equal("Loading", Host.SceneName);
        Assert.DoesNotContain("[ad]", Out.ToString());
    }

    [Fact]
    public void ClosingTheLoadingAdOnTheSplashLoadsTheNextSceneAndReloadsTheAd()
    {
        Boot();
        // 4.1 s is past the 4 s interstitial but short of the 6 s change, so the scene change seen
        // below can only come from closing the ad.
        Host.Run(4.1f);
        Stubs.Ads.Close("watch");
        Host.Frame();
        Assert.Equal("Loading", Host.SceneName);
        // The AdsManager must still be live after the scene load; a destroyed one compares equal
        // to null.
        Assert.True(Script<AdsManager>() != null);
        // Exactly two loaded lines are expected: one from start-up and one from the reload after
        // the close.
        Assert.Equal(2, Out.ToString().Split('\n').Count(l => l == "[ad] AdMob interstitial loaded"));
    }

    // Each placement shows the first network that fills; its action (garage back to the Menu,
    // quit, level failed, or just the stored ad type used up) runs at once, or when the
    // AdMob or Facebook interstitial that it showed is closed.
    [Theory]
    [InlineData("back", "", "Unity Ads video", true)]
    [InlineData("back", "Unity", "Facebook interstitial", false)]
    [InlineData("back", "Unity Facebook", "StartApp ad", true)]
    [InlineData("quit", "", "Unity Ads video", true)]
    [InlineData("quit", "Unity", "Facebook interstitial", false)]
    [InlineData("quit", "Unity Facebook", "Heyzap interstitial", true)]
    [InlineData("quit", "Unity Facebook Heyzap", "AppLovin interstitial", true)]
    [InlineData("pause", "Unity", "AdMob interstitial", false)]
    [InlineData("pause", "Unity AdMob", "Facebook interstitial", false)]
    [InlineData("pause", "Unity AdMob Facebook", "Heyzap interstitial", true)]
    [InlineData("pause", "Unity AdMob Facebook Heyzap AppLovin", "StartApp ad", true)]
    [InlineData("failed", "", "Unity Ads video", true)]
    [InlineData("failed", "Unity", "AdMob interstitial", false)]
    [InlineData("failed", "Unity AdMob Facebook", "Heyzap interstitial", true)]
    [InlineData("failed", "Unity AdMob Facebook Heyzap", "AppLovin interstitial", true)]
    public void AdPlacement_ShowsTheFirstNetworkThatFillsThenRunsItsAction(string placement, string noFill, string shown, bool actsAtOnce)
    {
        // Each listed network is told not to fill, so the placement falls through to the next
        // network in its order; for example, pause with Unity and AdMob off lands on Facebook.
        foreach (string network in noFill.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Stubs.Ads.Fill(network, false);
        Open("Shop");
        // acted reads each placement's visible effect: back returns to Menu, quit sets
        // Host.Quitting, pause empties the stored ad type without quitting, and failed sets
        // islevelFailed.
        Func<bool> acted = placement == "back" ? () => Host.SceneName == "Menu"
            : placement == "quit" ? () => Host.Quitting
            : placement == "pause" ? () => PlayerPrefs.GetString(AdsTypeAndDefaultSetting.playerprefkey) == "" && !Host.Quitting
            : () => AdsTypeAndDefaultSetting.islevelFailed;
        if (placement == "back") AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.GarageSelectionBack);
        else if (placement == "failed") AdsManager.Instance.ShowLevelFailedAds();
        else AdsManager.Instance.ShowLevelPauseCompleteQuitAds(placement == "quit" ? AdsTypeAndDefaultSetting.Quit : "LevelPause");
        Host.Frame();
        Assert.Equal(shown, Stubs.Ads.OnScreen);
        // actsAtOnce is false exactly in the AdMob and Facebook interstitial rows, whose action
        // waits for the close below.
        Assert.Equal(actsAtOnce, acted());
        Stubs.Ads.Close("watch");
        Host.Frame();
        // After the close, every placement must have acted, whichever network showed.
        Assert.True(acted());
    }

    [Fact]
    public void AdButtons_ForwardToTheAdsManager()
    {
        Open("Shop");
        // Each row gives the show method, the hide method, and the banner name that Stubs.Ads
        // lists while that banner is up.
        foreach (string[] b in new[] {
            new[] { "ShowAdmobBannerAtLeft", "HideAdmobBannerAtLeft", "AdMob banner BottomLeft" },
            new[] { "ShowAdmobBannerAtRight", "HideAdmobBannerAtRight", "AdMob banner BottomRight" },
            new[] { "ShowBanner", "HideBanner", "AdMob banner TopLeft" },
            new[] { "ShowAdmobNativeExpressAdViewAtAtBottomLeft", "HideAdmobNativeExpressAdViewAtAtBottomLeft", "AdMob native express BottomLeft" },
            new[] { "ShowStartAppThreedBannerAtTop", "HideStartAppBannerAtTop", "StartApp THREED banner TOP" },
            new[] { "ShowFacebookBanner", "HideFacebookBanner", "Facebook banner" } })
        {
            Press("AdShow", b[0]);
            Assert.True(OnScreen(b[2]), b[2]);
            Press("AdShow", b[1]);
            Assert.False(OnScreen(b[2]), b[2]);
        }
        // These are full-screen ads: each must be the one on screen, and it is then closed as
        // watched so that the next one can show.
        foreach (string[] b in new[] {
            new[] { "ShowInterstitial", "AdMob interstitial" }, new[] { "ShowUnityRewardedVideo", "Unity Ads rewardedVideo" },
            new[] { "ShowAppLovinRewardedVideo", "AppLovin rewarded video" }, new[] { "ShowHeyzapAds", "Heyzap interstitial" },
            new[] { "ShowFacebookInterstitial", "Facebook interstitial" }, new[] { "ShowStartAppRewardedVideo", "StartApp ad" },
            new[] { "ShowAdmobRewardBasedVideo", "AdMob rewarded video" } })
        {
            Press("AdShow", b[0]);
            Assert.Equal(b[1], Stubs.Ads.OnScreen);
            Stubs.Ads.Close("watch");
        }
        // The AdMob rewarded video, closed as watched, must log its reward handler with an amount
        // of 1.
        Assert.Contains("HandleRewardBasedVideoRewarded event received for 1 reward", Log.ToString());
        // ShowLevelPause pressed in the Shop must land on the Menu; the Splash button after it
        // must reload the splash.
        Press("AdShow", "ShowLevelPause");
        Assert.Equal("Menu", Host.SceneName);
        Press("AdShow", "Splash");
        Assert.Equal("Splash", Host.SceneName);
    }

    [Fact]
    public void PausePanel_HidesItself5sAfterItIsShownWhileAdsPrefIs0()
    {
        Open("Menu");
        PlayerPrefs.SetInt("Ads", 1);
        Obj("pausepanel").SetActive(true);
        Host.Run(6);
        Assert.True(Shown("pausepanel"));
        PlayerPrefs.SetInt("Ads", 0);
        Host.Run(3);
        // Hiding the panel for a frame and showing it again restarts the count from that moment,
        // so the 4.9 s and 5.1 s checks bracket 5 s from the second show, not from when Ads became
        // 0.
        Obj("pausepanel").SetActive(false);
        Host.Frame();
        Obj("pausepanel").SetActive(true);
        Host.Run(4.9f);
        Assert.True(Shown("pausepanel"));
        Host.Run(0.2f);
        Assert.False(Shown("pausepanel"));
    }
}

// Stand-in for the AppLovin SDK: ad services are not rebuilt here (see Ads.cs). Ads show once
// preloaded; events reach the listener object by SendMessage("onAppLovinEventReceived").
using Stubs;
using UnityEngine;

public static class AppLovin
{
    static string listener;
    const string interstitial = "AppLovin interstitial", rewarded = "AppLovin rewarded video";

    public static void SetUnityAdListener(string gameObjectName) { listener = gameObjectName; }
    public static void SetSdkKey(string sdkKey) { Ads.Say("AppLovin sdk key " + sdkKey); }
    public static void InitializeSdk() { Ads.Say("AppLovin initialized"); }

    public static void PreloadInterstitial() { Send(Ads.Load(interstitial) ? "LOADEDINTER" : "LOADINTERFAILED"); }
    public static bool HasPreloadedInterstitial() { return Ads.IsLoaded(interstitial); }
    public static void ShowInterstitial() { Ads.ShowLoaded(interstitial, choice => Send("HIDDENINTER")); }

    public static void LoadRewardedInterstitial() { Send(Ads.Load(rewarded) ? "LOADEDREWARDED" : "LOADREWARDEDFAILED"); }
    public static bool IsIncentInterstitialReady() { return Ads.IsLoaded(rewarded); }
    public static void ShowRewardedInterstitial() { Ads.ShowLoaded(rewarded, choice => Send("HIDDENREWARDED")); }

    static void Send(string message)
    {
        GameObject target = GameObject.Find(listener ?? "");
        if (target != null) target.SendMessage("onAppLovinEventReceived", message);
    }
}

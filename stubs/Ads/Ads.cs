// The screen and the fill shared by the ad SDK stand-ins of this folder (Unity Ads, AdMob,
// Facebook Audience Network, StartApp, Heyzap, AppLovin): ad services are not rebuilt here.
// Each call prints what it shows, hides or loads; a load fills and fires its loaded callback;
// a shown interstitial or video stays on screen until the user closes it (Close), which fires
// its closed callback. Tests may switch a network's fill off to walk the game's fallback order.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Stubs
{
    public static class Ads
    {
        static readonly HashSet<string> loaded = new HashSet<string>(), noFill = new HashSet<string>();
        static Action<string> closed;

        // The banners and views on screen, and the interstitial or video on screen, if any.
        public static readonly HashSet<string> Banners = new HashSet<string>();
        public static string OnScreen { get; private set; }

        public static void Fill(string network, bool on)
        {
            if (on) noFill.Remove(network); else noFill.Add(network);
        }

        // The user closes the ad on screen: "watch" (to the end), "skip" or "fail".
        public static void Close(string choice)
        {
            if (OnScreen == null)
            {
                Say("no ad on screen");
                return;
            }
            Action<string> then = closed;
            Say(OnScreen + " closed (" + choice + ")");
            OnScreen = null;
            closed = null;
            try { then?.Invoke(choice); }
            catch (Exception e) { Host.Fail("ad closed", e); }
        }

        internal static void Reset()
        {
            loaded.Clear(); noFill.Clear(); Banners.Clear();
            OnScreen = null;
            closed = null;
            GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
        }

        internal static void Say(string line) { Host.Out.WriteLine("[ad] " + line); }

        internal static bool Fills(string what) { return !noFill.Contains(what.Split(' ')[0]); }

        // Loads an ad ("Network kind"): true when the network fills it. A banner is shown
        // at once, the others are kept until shown.
        internal static bool Load(string what, bool banner = false)
        {
            if (!Fills(what)) Say(what + ": no fill");
            else if (banner) Banner(what, true);
            else if (loaded.Add(what)) Say(what + " loaded");
            return Fills(what);
        }

        internal static void Unload(string what) { loaded.Remove(what); }

        internal static bool IsLoaded(string what) { return loaded.Contains(what) && Fills(what); }

        // Shows a loaded ad, which is then used up; false when none is loaded.
        internal static bool ShowLoaded(string what, Action<string> onClose)
        {
            if (!IsLoaded(what))
            {
                Say(what + " not loaded");
                return false;
            }
            loaded.Remove(what);
            Show(what, onClose);
            return true;
        }

        internal static void Show(string what, Action<string> onClose)
        {
            Say(what + " shown");
            OnScreen = what;
            closed = onClose;
        }

        internal static void Banner(string what, bool shown)
        {
            if (shown) Banners.Add(what); else Banners.Remove(what);
            Say(what + (shown ? " shown" : " hidden"));
        }
    }
}

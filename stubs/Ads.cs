// Stand-ins for the Heyzap and Chartboost ad SDKs, which aren't rebuilt: an ad is made ready by a
// fetch (Chartboost: a cache) and used up when shown; nothing is downloaded or displayed.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
    // One ad of the stand-ins below.
    public class AdSlot
    {
        internal static readonly List<AdSlot> all = new List<AdSlot>();
        internal bool ready;
        readonly string name;
        readonly string fetched;

        public AdSlot(string name, string fetched = "fetched")
        {
            this.name = name;
            this.fetched = fetched;
            all.Add(this);
        }

        public bool IsAvailable() => ready;

        public void Fetch()
        {
            ready = true;
            Engine.Log(name + " " + fetched);
        }

        public void Show()
        {
            Engine.Log(name + (ready ? " shown" : " not ready"));
            ready = false;
        }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 1;

        public static void Start(string publisherId, int flags) => Engine.Log("Heyzap started: " + publisherId + ", flags " + flags);

        public static void SetGdprConsent(bool consent) => Engine.Log("Heyzap GDPR consent: " + consent);
    }

    // Each ad type below gets its own slot.
    public class HZAd<T>
    {
        static readonly AdSlot ad = new AdSlot(typeof(T).Name);

        public static void Fetch() => ad.Fetch();

        public static bool IsAvailable() => ad.IsAvailable();

        public static void Show() => ad.Show();
    }

    public class HZInterstitialAd : HZAd<HZInterstitialAd>
    {
    }

    public class HZIncentivizedAd : HZAd<HZIncentivizedAd>
    {
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
        internal readonly AdSlot interstitial = new AdSlot("Chartboost interstitial", "cached");
    }

    public static class CBExternal
    {
        public static void cacheInterstitial(CBLocation location) => location.interstitial.Fetch();
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) => location.interstitial.Show();
    }
}

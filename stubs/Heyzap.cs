// Stand-in for the Heyzap ads SDK, an ad service that is not rebuilt here: each call prints what it would show, and shows nothing.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int flags) => Console.WriteLine("Heyzap started: " + publisherId);
        public static void ShowMediationTestSuite() => Console.WriteLine("Heyzap mediation test suite");
    }

    public static class HZInterstitialAd
    {
        public static void Show() => Console.WriteLine("Heyzap interstitial ad");
    }

    public static class HZVideoAd
    {
        public static void Fetch() => Console.WriteLine("Heyzap video ad fetched");
        public static void Show() => Console.WriteLine("Heyzap video ad");
    }
}

// Stand-in for the Heyzap ad service, with only the members that the game's scripts call. It serves no
// ad: it keeps which ads are ready and writes one line for each ad or banner that it shows or hides.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        internal static bool started;

        public static void SetGdprConsent(bool isGdprConsentGiven) => Console.WriteLine("Heyzap GDPR consent " + isGdprConsentGiven);

        public static void Start(string publisherId, int flags)
        {
            started = true;
            Console.WriteLine("Heyzap started for " + publisherId);
        }
    }

    /// <summary>Ready once the service has started.</summary>
    public static class HZInterstitialAd
    {
        public static bool IsAvailable() => HeyzapAds.started;

        public static void Show() => Console.WriteLine("Heyzap interstitial shown");
    }

    /// <summary>
    /// Fetch makes one rewarded video ready; Show uses it up and tells the listener it was watched to the end.
    /// </summary>
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        static bool ready;
        static AdDisplayListener listener;

        public static void Fetch() => ready = true;

        public static bool IsAvailable() => ready;

        public static void SetDisplayListener(AdDisplayListener displayListener) => listener = displayListener;

        public static void Show()
        {
            ready = false;
            Console.WriteLine("Heyzap rewarded video shown");
            listener?.Invoke("incentivized_result_complete", "default");
        }
    }

    public class HZBannerShowOptions
    {
        public string Position;
    }

    public static class HZBannerAd
    {
        public static void ShowWithOptions(HZBannerShowOptions options) => Console.WriteLine("Heyzap banner shown at " + options.Position);

        public static void Hide() => Console.WriteLine("Heyzap banner hidden");
    }
}

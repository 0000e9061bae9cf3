// Stand-in for the Chartboost ad service, with only the members that the game's scripts call. It serves
// no ad: it keeps which locations have an interstitial cached and writes one line for each it shows.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public static class CBLocation
    {
        public const string Default = "Default";
    }

    public static class CBExternal
    {
        internal static readonly HashSet<string> cached = new HashSet<string>();

        public static void cacheInterstitial(string location) => cached.Add(location);
    }

    public static class Chartboost
    {
        /// <summary>Shows the interstitial cached for the location and uses it up; without one, nothing shows.</summary>
        public static void showInterstitial(string location)
        {
            if (CBExternal.cached.Remove(location))
            {
                Console.WriteLine("Chartboost interstitial shown at " + location);
            }
        }
    }
}

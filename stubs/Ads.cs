/*
 * Stand-in for the ad service (not the service): nothing is shown and nothing is earned. Once set
 * up, an ad is ready unless the host said otherwise, and a shown ad reports the outcome that the
 * host set in StandIn.Host (finished unless told failed or skipped).
 */
using System;
using StandIn;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
            Console.WriteLine("Ads set up for " + gameId + (testMode ? " (test mode)" : ""));
        }

        public static bool IsReady(string placementId) => isInitialized && Host.adReady;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Host.adsShown.Add(placementId);
            Console.WriteLine("Ad " + placementId + ": " + Host.adResult);
            showOptions?.resultCallback?.Invoke(Host.adResult);
        }

        internal static void reset() => isInitialized = false;
    }
}

// A stand-in for the Unity ads service, not its code: every ad is a test ad that plays for a few seconds
// of unscaled time and then reports its result, Finished unless a test sets another.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static ShowResult result = ShowResult.Finished;
        static bool initialized;
        static ShowOptions playing;
        static double endsAt;

        public static bool isSupported { get { return true; } }

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool IsReady()
        {
            return IsReady(null);
        }

        // Ready once initialized.
        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        // The result is reported from a later frame, never inside Show.
        public static void Show(string placementId, ShowOptions options)
        {
            playing = options;
            endsAt = Time.unscaledNow + 3;
            Console.WriteLine("ad playing");
        }

        internal static void Tick()
        {
            if (playing == null || Time.unscaledNow < endsAt) return;
            ShowOptions ended = playing;
            playing = null;
            Console.WriteLine("ad ended: " + result);
            if (ended.resultCallback != null)
                Host.Run(() => ended.resultCallback(result));
        }
    }
}

// Stand-in for the Heyzap ad SDK: it shows no real ad and writes one line to the console for each
// thing a player would see.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Heyzap
{
    /// <summary>
    /// Starts the SDK.
    /// </summary>
    public class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public delegate void NetworkCallbackListener(string network, string callback);

        /// <summary>
        /// No ad network runs here, so the listener is never called.
        /// </summary>
        public static void SetNetworkCallbackListener(NetworkCallbackListener listener)
        {
        }

        public static void Start(string publisherId, int flags)
        {
            Console.WriteLine("Heyzap: started for " + publisherId + ", flags " + flags);
        }
    }

    /// <summary>
    /// The options of a show.
    /// </summary>
    public class HZShowOptions
    {
        public string Tag;
    }

    /// <summary>
    /// The options of a rewarded show.
    /// </summary>
    public class HZIncentivizedShowOptions : HZShowOptions
    {
        public string IncentivizedInfo;
    }

    /// <summary>
    /// The options of a banner; it goes to the bottom unless told otherwise.
    /// </summary>
    public class HZBannerShowOptions : HZShowOptions
    {
        public const string POSITION_TOP = "top";
        public const string POSITION_BOTTOM = "bottom";
        public string Position = POSITION_BOTTOM;
    }

    /// <summary>
    /// Ads of the kind T: a fetch makes one with its tag (null is the default one) available, and
    /// it stays available.
    /// </summary>
    public class HZFetchedAd<T>
    {
        private static readonly HashSet<string> fetched = new HashSet<string>();

        public static void Fetch(string tag)
        {
            fetched.Add(tag ?? "default");
        }

        public static bool IsAvailable()
        {
            return fetched.Contains("default");
        }

        /// <summary>
        /// Writes that the ad was shown, or that none is available; returns whether it was shown.
        /// </summary>
        public static bool ShowWithOptions(HZShowOptions options)
        {
            string tag = options.Tag ?? "default";
            bool shown = fetched.Contains(tag);
            Console.WriteLine("Heyzap: " + typeof(T).Name + (shown ? " shown" : " not available") + ", tag " + tag);
            return shown;
        }
    }

    /// <summary>
    /// Full-screen ads.
    /// </summary>
    public class HZInterstitialAd : HZFetchedAd<HZInterstitialAd>
    {
    }

    /// <summary>
    /// Video ads.
    /// </summary>
    public class HZVideoAd : HZFetchedAd<HZVideoAd>
    {
    }

    /// <summary>
    /// Rewarded ads: a view shown here is always watched to the end.
    /// </summary>
    public class HZIncentivizedAd : HZFetchedAd<HZIncentivizedAd>
    {
        public delegate void AdDisplayListener(string state, string tag);

        private static AdDisplayListener displayListener;

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            displayListener = listener;
        }

        public static void ShowWithOptions(HZIncentivizedShowOptions options)
        {
            if (HZFetchedAd<HZIncentivizedAd>.ShowWithOptions(options) && displayListener != null)
            {
                foreach (string state in new[] { "show", "incentivized_result_complete", "hide" })
                {
                    displayListener(state, options.Tag);
                }
            }
        }
    }

    /// <summary>
    /// Banner ads.
    /// </summary>
    public class HZBannerAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        private static AdDisplayListener displayListener;

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            displayListener = listener;
        }

        public static void ShowWithOptions(HZBannerShowOptions options)
        {
            Console.WriteLine("Heyzap: banner shown at " + options.Position + ", tag " + (options.Tag ?? "default"));
            displayListener?.Invoke("loaded", options.Tag);
        }

        /// <summary>
        /// A 320 by 50 banner.
        /// </summary>
        public static void GetCurrentBannerDimensions(out Rect rect)
        {
            rect = new Rect { width = 320, height = 50 };
        }
    }
}

// Stand-in for the Android device's visible effects: what the app asked the stand-ins to show or
// start, kept for one run of the app and printed as it happens.
using System;
using System.Collections.Generic;
using Android.Content;
using Xamarin.Forms.Internals;

namespace Android
{
    public static class Records
    {
        /// <summary>Ad units of the banners loaded.</summary>
        public static List<string> Banners { get; } = new List<string>();

        /// <summary>Ad units of the interstitials loaded.</summary>
        public static List<string> Interstitials { get; } = new List<string>();

        public static List<Intent> StartedActivities { get; } = new List<Intent>();

        public static List<Uri> OpenedUris { get; } = new List<Uri>();

        public static List<AlertArguments> Alerts { get; } = new List<AlertArguments>();

        /// <summary>
        /// A new run of the app starts with nothing recorded.
        /// </summary>
        public static void Reset()
        {
            Banners.Clear();
            Interstitials.Clear();
            StartedActivities.Clear();
            OpenedUris.Clear();
            Alerts.Clear();
        }

        internal static void Add<T>(List<T> list, T item, string shown)
        {
            list.Add(item);
            Console.WriteLine(shown);
        }
    }
}

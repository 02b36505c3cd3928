// Stand-in for Google Mobile Ads: no ad network here, so an ad "loads" at once, tells its
// listener, and what was asked is kept in Records and printed; nothing real is shown.
using Android.Content;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static string ApplicationId { get; private set; }

        public static void Initialize(Context context, string applicationId)
        {
            ApplicationId = applicationId;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdListener
    {
        public virtual void OnAdLoaded()
        {
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }

    public class AdView
    {
        public AdView(Context context)
        {
        }

        public AdSize AdSize { get; set; }

        public string AdUnitId { get; set; }

        public void LoadAd(AdRequest request)
        {
            Records.Add(Records.Banners, AdUnitId, $"banner {AdSize.Width}x{AdSize.Height} loaded: {AdUnitId}");
        }
    }

    public class InterstitialAd
    {
        public InterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request)
        {
            Records.Add(Records.Interstitials, AdUnitId, "interstitial loaded: " + AdUnitId);
            IsLoaded = true;
            AdListener?.OnAdLoaded();
        }

        public void Show()
        {
            // Unlike the Google Mobile Ads interstitial, which reports not loaded once shown and
            // needs a new load, IsLoaded stays true here after Show.
            System.Console.WriteLine("interstitial shown: " + AdUnitId);
        }
    }
}

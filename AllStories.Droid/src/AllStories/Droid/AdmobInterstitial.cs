/*
 * Shows a full-screen ad on demand: each call builds and loads a fresh ad, and a listener bound to
 * that ad shows it once loading finishes.
 */
using AllStories.Droid;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Dependency(typeof(AdmobInterstitial))]

namespace AllStories.Droid
{
	public class AdmobInterstitial : IAdmobInterstitial
	{

		/// <summary>
		/// Replaced on every Show call, so it holds only the latest ad.
		/// </summary>
		InterstitialAd _ad;

		public void Show(string adUnit)
		{
        	_ad = new InterstitialAd(Android.App.Application.Context);
            _ad.AdUnitId = adUnit;
            var listener = new InterstitialAdListener(_ad);
            listener.OnAdLoaded();
            _ad.AdListener = listener;
            _ad.LoadAd(new AdRequest.Builder().Build());
		}
	}

	public class InterstitialAdListener : AdListener
	{
		readonly InterstitialAd _ad;

		public InterstitialAdListener(InterstitialAd ad)
		{
			_ad = ad;
		}

		public override void OnAdLoaded()
		{
			base.OnAdLoaded();
		    if (_ad.IsLoaded)
		    {
		        _ad.Show();
		    }

		}
	}
}

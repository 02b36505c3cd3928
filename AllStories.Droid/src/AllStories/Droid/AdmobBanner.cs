/*
 * Renders the shared banner view on Android by wrapping a native banner-size ad view, whose ad is
 * requested as soon as it is created.
 */
using AllStories;
using AllStories.Droid;
using Android.Gms.Ads;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(AdmobBannerView), typeof(AdmobBanner))]namespace AllStories.Droid {
public class AdmobBanner : ViewRenderer<AdmobBannerView,AdView> {
	protected override void OnElementChanged (ElementChangedEventArgs<AdmobBannerView> e)
	{
		base.OnElementChanged (e);
		// Builds the ad view only once; later element changes keep the existing control.
		if (Control == null) {
			var adView = new AdView (Forms.Context) {
				AdSize = AdSize.Banner,
				AdUnitId = "ca-app-pub-0000000000000000/0000000000"
			};

			adView.LoadAd (new AdRequest.Builder ().Build ());
			SetNativeControl (adView);
		}
	}

}
}

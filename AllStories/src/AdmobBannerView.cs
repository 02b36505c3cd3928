using Xamarin.Forms;

namespace AllStories
{
    /// <summary>
    /// Place of a banner advert; the platform project's renderer fills it with the native ad view.
    /// </summary>
    public class AdmobBannerView : View
    {
    }
}

/*
 * Declares a contract for showing an interstitial ad, chosen by the ad unit string passed in.
 */
namespace AllStories
{
    public interface IAdmobInterstitial
    {
        void Show(string adUnit);
    }
}

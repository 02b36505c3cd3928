/*
 * A bindable menu command that hides the master flyout and pushes the page selected by a string
 * key onto the detail navigation stack. It expects the application's main page to be a
 * MasterDetailPage whose Detail is a NavigationPage. For some keys, it also shows an interstitial
 * ad through a platform service resolved with DependencyService. Keys that match no case only
 * close the flyout.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace AllStories
{
    public class MasterViewModel
    {
        /// <summary>
        /// Each read of this property builds a new Command instance, so every binding or caller
        /// gets its own object with the same behaviour.
        /// </summary>
        public  ICommand NavigationCommand
        {
            get
            {
                return new Command(value =>
                {
                    // Both casts use as, so a main page or detail of another type yields null and
                    // the later member access throws.
                    var mp = Application.Current.MainPage as MasterDetailPage;
                    var nav = mp.Detail as NavigationPage;
                    // The flyout is hidden before the switch, so it closes even when the value
                    // matches none of the keys.
                    mp.IsPresented = false;
                    // The parameter is matched against the strings "1" to "13". A non-string
                    // parameter or any other text falls through with no navigation.
                    switch (value)
                    {
                        case "1":
                            {

                                // PushAsync is not awaited here or in the other cases, so the
                                // command returns before navigation finishes.
                                nav.PushAsync(new mystery());
                                break;
                            }
                        case "2":
                            {
                                // In this case the ad is requested before the push. Cases 4, 6, 8,
                                // 9, 10, 12 and 13 request it after the push has been started.
                                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");

                                nav.PushAsync(new romantic());
                                break;
                            }
                        case "3":
                            {
                                // Keys 1, 3, 5, 7 and 11 navigate without requesting an ad.
                                nav.PushAsync(new Shorts());
                                break;
                            }
                        case "4":
                            {
                                nav.PushAsync(new alladin());
                                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");
                                break;
                            }
                        case "5":
                            {
                                nav.PushAsync(new science());
                                break;
                            }
                        case "6":
                            {
                                nav.PushAsync(new moral());
                                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");
                                break;
                            }
                        case "7":
                            {
                                nav.PushAsync(new emotion());
                                break;
                            }
                        case "8":
                            {
                                nav.PushAsync(new horror());
                                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");
                                break;
                            }
                        case "9":
                            {
                                nav.PushAsync(new online());
                                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");
                                break;
                            }
                        case "10":
                            {
                                nav.PushAsync(new postedStories());
                                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");
                                break;
                            }
                        case "11":
                            {
                                nav.PushAsync(new favorites());
                                break;
                            }
                        case "12":
                            {

                                nav.PushAsync(new rate());
                                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");
                                break;
                            }
                        case "13":
                            {
                                nav.PushAsync(new Audios());
                                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");
                                break;
                            }

                    }

                });
            }
        }
    

    }
}

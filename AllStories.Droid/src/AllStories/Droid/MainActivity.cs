/*
 * Starts the app on Android: it sets the tab and toolbar layouts, initializes ads, Forms and push
 * notifications, loads the shared app, then hands the launch intent to the push plugin.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Xamarin.Forms.Platform.Android;
using Android.Gms.Ads;
using Xamarin.Forms;
using Plugin.PushNotification;

namespace AllStories.Droid
{
    [Activity(Label = "Story Book", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Assigned before base.OnCreate and before the app is loaded, which builds the tab bar
            // and toolbar from these layouts.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);
            MobileAds.Initialize(ApplicationContext, "ca-app-pub-0000000000000000~0000000000");
            Forms.Init(this, savedInstanceState);

            PushNotificationManager.Initialize(this, false, true, true);
            CrossPushNotification.Current.OnNotificationReceived += (s, p) => {
            };
            LoadApplication(new App());

            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, savedInstanceState);
            // Passes the intent that launched the activity to the push plugin, so a notification
            // that opened the app is handled.
            Plugin.PushNotification.PushNotificationManager.ProcessIntent(this, Intent, true);
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Forwards permission results to Xamarin.Essentials so its pending permission requests
            // can complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}

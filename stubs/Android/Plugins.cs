// Stand-ins for the push and current-activity plugins and Xamarin.Essentials' Android Platform:
// no push service and no permission requests here, so they keep what they were given.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Plugin.PushNotification
{
    public static class PushNotificationManager
    {
        public static bool Initialized { get; private set; }

        public static Intent ProcessedIntent { get; private set; }

        public static void Initialize(Context context, bool resetToken, bool createDefaultNotificationChannel, bool autoRegistration)
        {
            Initialized = true;
        }

        public static void ProcessIntent(Activity activity, Intent intent, bool enableDelayedResponse)
        {
            ProcessedIntent = intent;
        }
    }

    public class PushNotificationDataEventArgs : EventArgs
    {
    }

    public class PushNotification
    {
        public event EventHandler<PushNotificationDataEventArgs> OnNotificationReceived;

        public bool HasReceiver => OnNotificationReceived != null;
    }

    public static class CrossPushNotification
    {
        public static PushNotification Current { get; } = new PushNotification();
    }
}

namespace Plugin.CurrentActivity
{
    public class CurrentActivity
    {
        public Activity Activity { get; private set; }

        public void Init(Activity activity, Bundle bundle)
        {
            Activity = activity;
        }
    }

    public static class CrossCurrentActivity
    {
        public static CurrentActivity Current { get; } = new CurrentActivity();
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>
        /// Completes Xamarin.Essentials' pending permission requests; none are made here.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}

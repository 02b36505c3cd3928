/*
 * Starts the app and checks that start-up set up forms, ads, push notifications and the story
 * folder, then showed the mystery list with its teaser and one banner.
 */
using System.IO;
using System.Linq;
using Android;
using Android.Gms.Ads;
using Plugin.PushNotification;
using Xamarin.Forms;
using Xunit;
using static AllStories.Tests.RunningApp;

namespace AllStories.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheMysteryListWithTheFeaturedTeaserAndBanner()
        {
            using var app = new RunningApp();

            Assert.True(Forms.IsInitialized);
            Assert.NotNull(MobileAds.ApplicationId);
            Assert.True(PushNotificationManager.Initialized);
            Assert.True(CrossPushNotification.Current.HasReceiver);
            Assert.True(Directory.Exists(app.StoryFolder));
            Assert.IsType<mystery>(Shown);
            Assert.Equal(15, Rows.Count);
            Assert.Equal("Locked Door", ((mysterySories)Rows[0]).storyName);
            // The value LabelWith returns is unused, so this line tests the teaser only through
            // what LabelWith itself does.
            LabelWith("The Lantern on Miller's Hill click here to read full story");
            Assert.Equal(new[] { "ca-app-pub-0000000000000000/0000000000" }, Records.Banners);
        }
    }
}

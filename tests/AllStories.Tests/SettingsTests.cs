/*
 * Drives the running app through its Settings page and checks the recorded calls: three entries
 * open outside addresses, and Share starts a chooser wrapping a plain-text send.
 */
using System;
using System.Linq;
using Android;
using Android.Content;
using Xunit;
using static AllStories.Tests.RunningApp;

namespace AllStories.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsOpenTheAppsAddressesAndShareTheApp()
        {
            using var app = new RunningApp();
            OpenMenuEntry("Settings");

            Click("Rate Us");
            Click("More Apps");
            Tap(LabelWith("Privacy Policy"));
            // The addresses must appear in the same order as the three taps above.
            Assert.Equal(new[]
            {
                "https://play.google.com/store/apps/details?id=com.StoryBook.Storybook12",
                "https://play.google.com/store/apps/developer?id=Sample+Studio",
                "https://apps.example/story-book-pro-android",
            }, Records.OpenedUris.Select(u => u.OriginalString));

            Click("Share");
            // Single fails unless Share started exactly one activity, and the send intent itself
            // is taken from the chooser's extras.
            var chooser = Records.StartedActivities.Single();
            var send = (Intent)chooser.Extras[Intent.ExtraIntent];
            Assert.Equal(Intent.ActionChooser, chooser.Action);
            Assert.Equal((Intent.ActionSend, "text/plain", "Story Book"), (send.Action, send.Type, send.Extras[Intent.ExtraSubject]));
            Assert.StartsWith("Hi This app is really awesome", (string)send.Extras[Intent.ExtraText]);
        }
    }
}

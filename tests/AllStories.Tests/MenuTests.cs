/*
 * Exercises the side menu. Opening each entry hides the menu and shows that entry's page. An
 * interstitial advert appears only for entries marked true, always with the same ad unit id. A
 * navigation key with no page only closes the menu.
 */
using System;
using Android;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static AllStories.Tests.RunningApp;

namespace AllStories.Tests
{
    public class MenuTests
    {
        [Fact]
        public void EachEntryClosesTheMenuAndOpensItsPageWithItsAdvert()
        {
            using var app = new RunningApp();
            var entries = new (string text, Type page, bool advert)[]
            {
                ("Mystery Stories", typeof(mystery), false), ("Classic Stories", typeof(romantic), true),
                ("Short Stories", typeof(Shorts), false), ("Alladin", typeof(alladin), true),
                ("Science Fiction", typeof(science), false), ("Morality Stories", typeof(moral), true),
                ("Emotional Stories", typeof(emotion), false), ("Horror Stories", typeof(horror), true),
                ("Online Stories", typeof(online), true), ("Posted Stories", typeof(postedStories), true),
                ("Your Favorites", typeof(favorites), false), ("Audio Stories", typeof(Audios), true),
                ("Settings", typeof(rate), true),
            };
            foreach (var (text, page, advert) in entries)
            {
                var adverts = Records.Interstitials.Count;
                OpenMenuEntry(text);

                Assert.False(Root.IsPresented);
                Assert.IsType(page, Shown);
                Assert.Equal(advert ? adverts + 1 : adverts, Records.Interstitials.Count);
            }
            Assert.All(Records.Interstitials, unit => Assert.Equal("ca-app-pub-0000000000000000/0000000000", unit));
        }

        [Fact]
        public void AKeyWithoutAPageOnlyClosesTheMenu()
        {
            using var app = new RunningApp();
            // The menu is opened first so that its closing can be observed.
            MainThread.RunUntilIdle(() => Root.IsPresented = true);

            // The command runs directly with key "14", which no menu label sends; the mystery
            // start page stays shown.
            MainThread.RunUntilIdle(() => new MasterViewModel().NavigationCommand.Execute("14"));

            Assert.False(Root.IsPresented);
            Assert.IsType<mystery>(Shown);
        }
    }
}

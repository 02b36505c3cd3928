/*
 * Drives the app's database-backed pages end to end. Each test starts a RunningApp against a local
 * DatabaseServer seeded from seed.json and uses the static helpers to tap, type and select. It
 * then asserts on the page shown, the recorded alerts, the list rows or the JSON the server
 * stored. Offline cases come two ways: RunningApp(offline: true) switches connectivity off, while
 * disposing the server mid-test makes requests fail even though the machine still counts as
 * connected.
 */
using System.Linq;
using Android;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;
using static AllStories.Tests.RunningApp;

namespace AllStories.Tests
{
    /// <summary>
    /// The jobs that read and write the Firebase database, against the stand-in server.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Title in the teaser of the featured story; the teaser label is found by this text plus
        /// its click-here suffix.
        /// </summary>
        const string Lantern = "The Lantern on Miller's Hill";

        /// <summary>
        /// Server.Database returns the stored tree itself, so this node reflects posts made after
        /// the app started; the cast fails if postedStory is absent or not an object.
        /// </summary>
        static JObject Posted(RunningApp app) => (JObject)app.Database["postedStory"];

        [Fact]
        public void TheFeaturedTeaserOpensTheFullStory()
        {
            using var app = new RunningApp();
            OpenMenuEntry("Science Fiction");

            // Tap climbs from the label to the nearest ancestor with a TapGestureRecognizer, as a
            // finger on the phone would.
            Tap(LabelWith(Lantern + " click here to read full story"));

            Assert.IsType<todayStory>(Shown);
            Assert.StartsWith("Every evening a lantern was lit", Find<Label>().Single().Text);
        }

        [Fact]
        public void OfflineTheTeaserIsHiddenAndTheUserIsTold()
        {
            using var app = new RunningApp(offline: true);

            // With connectivity off, the app's own launch already lands on the mystery page and
            // raises the alert; no further action is needed.
            Assert.IsType<mystery>(Shown);
            Assert.DoesNotContain(Find<Label>(), l => l.Text == "Today's Latest Story:");
            Assert.Equal("No internet connectivity", Records.Alerts.Single().Message);
        }

        [Fact]
        public void EveryPageWithTheTeaserOpensWithNoFeaturedStoryAndWithTheServerGone()
        {
            using var app = new RunningApp();
            var pages = new (string entry, System.Type page)[]
            {
                ("Classic Stories", typeof(romantic)), ("Short Stories", typeof(Shorts)), ("Alladin", typeof(alladin)),
                ("Science Fiction", typeof(science)), ("Morality Stories", typeof(moral)), ("Emotional Stories", typeof(emotion)),
                ("Horror Stories", typeof(horror)), ("Online Stories", typeof(online)), ("Posted Stories", typeof(postedStories)),
                ("Your Favorites", typeof(favorites)), ("Audio Stories", typeof(Audios)), ("Mystery Stories", typeof(mystery)),
            };
            // This replaces the node in the live tree, so from here on every GET of todayStory
            // answers {} and no featured story exists.
            app.Database["todayStory"] = new JObject();
            foreach (var (entry, page) in pages)
            {
                OpenMenuEntry(entry);
                Assert.IsType(page, Shown);
                Assert.DoesNotContain(Find<Label>(), l => l.Text != null && l.Text.Contains("click here"));
            }
            // An empty featured node is not an error: no page raised an alert.
            Assert.Empty(Records.Alerts);

            // Closing the listener makes later requests fail while CrossConnectivity still reports
            // a network, so the alert comes from the failed request itself.
            app.Server.Dispose();
            foreach (var (entry, page) in pages)
            {
                // The alert count is taken before each page opens, so only alerts raised by that
                // page are checked.
                var alerts = Records.Alerts.Count;
                OpenMenuEntry(entry);
                Assert.IsType(page, Shown);
                Assert.DoesNotContain(Find<Label>(), l => l.Text == "Today's Latest Story:");
                Assert.Contains(Records.Alerts.Skip(alerts), a => a.Message == "No internet connectivity");
            }
        }

        [Fact]
        public void APostedStoryIsStoredAndShownInPostedStories()
        {
            using var app = new RunningApp();
            TapAdd();
            Type("Ann Lee", "Sam", "Morning Tide", "sam@example.com", "The tide came in at dawn.");
            Click("Post");

            // JObject keeps insertion order and the server appends each POST, so the last property
            // is the story just posted.
            var story = Posted(app).Properties().Last().Value;
            Assert.Equal(new[] { "Ann Lee", "Sam", "Morning Tide", "sam@example.com", "The tide came in at dawn." },
                new[] { "authorName", "ownerName", "halfText", "emailId", "fullText" }.Select(k => (string)story[k]));
            Assert.StartsWith("Done..you can find your story", Records.Alerts.Last().Message);
            // After a successful post the app returns to the mystery page.
            Assert.IsType<mystery>(Shown);

            OpenMenuEntry("Posted Stories");
            // The new post is the last row, below the stories from the seed.
            Assert.Equal(new[] { "Morning Tide", "Author Name:Ann Lee", "Posted By:Sam" }, RowLines(Rows.Count - 1));
        }

        [Fact]
        public void AnIncompleteOrUnsendableStoryIsNotPosted()
        {
            using var app = new RunningApp();
            TapAdd();

            Type("Ann Lee", "Sam", "Morning Tide", "", "The tide came in at dawn.");
            Click("Post");
            Assert.Equal("Please enter all of the fields", Records.Alerts.Last().Message);

            Type("Ann Lee", "Sam", "Morning Tide", "sam at example", "The tide came in at dawn.");
            Click("Post");
            Assert.Equal("Please enter valid email id", Records.Alerts.Last().Message);
            // A single property means only the seeded story is stored: neither rejected form
            // reached the server.
            Assert.Single(Posted(app).Properties());

            app.Server.Dispose();
            Type("Ann Lee", "Sam", "Morning Tide", "sam@example.com", "The tide came in at dawn.");
            Click("Post");
            Assert.Equal("No internet connectivity", Records.Alerts.Last().Message);
            // When the post fails, the form stays shown so the user can retry.
            Assert.IsType<postStory>(Shown);
        }

        [Fact]
        public void PostedStoriesListTheirPostersAndOpenTheFullText()
        {
            using var app = new RunningApp();
            OpenMenuEntry("Posted Stories");

            Assert.Equal(new[] { "The Last Bus Home", "Author Name:Maya Ross", "Posted By:Leo" }, RowLines(0));
            Select(0);
            Assert.IsType<postedStoryMain>(Shown);
            Assert.StartsWith("The driver waited an extra minute", Find<Label>().Single().Text);
        }

        [Fact]
        public void OnlineStoriesListTheBooksAndOpenTheFullText()
        {
            using var app = new RunningApp();
            OpenMenuEntry("Online Stories");

            // Rows follow the order in which the server sends the online node's children.
            Assert.Equal(new[] { "The Clockmaker's Apprentice", "Rain over the Salt Road" }, Rows.Cast<books>().Select(b => b.halfText));
            Select(1);
            Assert.IsType<onlineMain>(Shown);
            Assert.StartsWith("The caravan had not seen rain", Find<Label>().Single().Text);
        }

        [Fact]
        public void OfflineOnlineStoriesListTheBundledStory()
        {
            using var app = new RunningApp(offline: true);
            OpenMenuEntry("Online Stories");

            // Without a network, the list falls back to one story bundled with the app.
            Assert.StartsWith("The Bloodline of Alkanas", ((books)Rows.Single()).halfText);
            Assert.Equal("No internet connectivity", Records.Alerts.Last().Message);
            Select(0);
            Assert.StartsWith("Part 1-Cyrus Alkana was my father", Find<Label>().Single().Text);
        }

        [Fact]
        public void AudioStoriesOpenThePlayerForTheirRecording()
        {
            using var app = new RunningApp();
            OpenMenuEntry("Audio Stories");

            Assert.Equal(new[] { "The Quiet Harbour", "Nell Park" }, RowLines(0));
            Select(0);
            Assert.IsType<playerPage>(Shown);
            Assert.Equal("The Quiet Harbour", LabelWith("Quiet").Text);
            // The player page builds an HTML audio element for the row's recording, so the
            // WebView's source must be an HtmlWebViewSource.
            var html = ((HtmlWebViewSource)Find<WebView>().Single().Source).Html;
            Assert.Contains("<audio controls autoplay", html);
            Assert.Contains("src=\"https://audio.example/quiet-harbour.mp3\"", html);
        }
    }
}

/*
 * Covers saving the featured story and listing it under Your Favorites. SaveFeaturedStory taps the
 * teaser on the start page, then presses the save button. The tests then read the files in
 * RunningApp.StoryFolder or open the favorites list. A saved file holds the title, a '[' and then
 * the full text.
 */
using System.IO;
using System.Linq;
using Android;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;
using static AllStories.Tests.RunningApp;

namespace AllStories.Tests
{
    public class FavoriteTests
    {
        const string Teaser = "The Lantern on Miller's Hill click here to read full story";

        /// <summary>
        /// LabelWith uses First, so this throws unless the teaser is visible on the shown page.
        /// </summary>
        static void SaveFeaturedStory()
        {
            Tap(LabelWith(Teaser));
            Click("Save it to read later");
        }

        [Fact]
        public void SavingTheFeaturedStoryWritesItToTheStoryFolder()
        {
            using var app = new RunningApp();
            SaveFeaturedStory();

            Assert.Equal("Done", Records.Alerts.Last().Title);
            // Single requires exactly one file in the fresh folder: the save wrote one file and
            // nothing else.
            var saved = File.ReadAllText(Directory.GetFiles(app.StoryFolder).Single());
            Assert.StartsWith("The Lantern on Miller's Hill[Every evening a lantern", saved);
        }

        [Fact]
        public void ASaveNeverLandsInAFileThatIsTaken()
        {
            using var app = new RunningApp();
            // This fills story_book1.txt through story_book9999.txt, each with its own text, so
            // the save must pick an unused name and overwrite none.
            var taken = Enumerable.Range(1, 9999).ToDictionary(n => Path.Combine(app.StoryFolder, "story_book" + n + ".txt"), n => n + "[Story " + n);
            foreach (var file in taken)
            {
                File.WriteAllText(file.Key, file.Value);
            }
            SaveFeaturedStory();

            Assert.All(taken, file => Assert.Equal(file.Value, File.ReadAllText(file.Key)));
            // Removing the pre-written names from the folder listing leaves only the file the save
            // created.
            var saved = Directory.GetFiles(app.StoryFolder).Except(taken.Keys).Single();
            Assert.StartsWith("The Lantern on Miller's Hill[Every evening", File.ReadAllText(saved));
        }

        [Fact]
        public void ASavedStoryIsListedAndOpensItsOwnText()
        {
            using var app = new RunningApp();
            OpenMenuEntry("Your Favorites");
            // With nothing saved, the page shows no list at all; the next line throws unless the
            // empty-state label is shown instead.
            Assert.Empty(Find<ListView>());
            LabelWith("No Favorites Exist");

            SaveFeaturedStory();
            Back();
            // todayStory is changed before reopening, so the favorites row must come from the
            // saved file rather than from the current featured story.
            app.Database["todayStory"] = JObject.Parse(
                "{\"-N1\": {\"halfText\": \"Snow at Noon\", \"fullText\": \"It snowed at noon.\", \"index\": \"0\"}}");
            OpenMenuEntry("Your Favorites");

            Assert.Equal("The Lantern on Miller's Hill", ((todayStory1)Rows.Single()).halfText);
            Select(0);
            Assert.IsType<favMain>(Shown);
            Assert.StartsWith("Every evening a lantern was lit", Find<Label>().Single().Text);
        }
    }
}

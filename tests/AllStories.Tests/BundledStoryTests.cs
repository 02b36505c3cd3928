/*
 * Walks every bundled story category from the side menu, opens the last row of its list and checks
 * that the category's own detail page appears with a non-empty label. Then, still on the horror
 * list where the loop ended, it opens one story chosen by name and checks its text.
 */
using System;
using System.Linq;
using Xunit;
using static AllStories.Tests.RunningApp;

namespace AllStories.Tests
{
    public class BundledStoryTests
    {
        [Fact]
        public void EachCategoryRowOpensItsOwnStoryPage()
        {
            using var app = new RunningApp();
            var categories = new (string entry, Type page)[]
            {
                ("Mystery Stories", typeof(mysteryMain)), ("Classic Stories", typeof(classicMain)),
                ("Short Stories", typeof(shortsmain)), ("Alladin", typeof(alladinMainPage)),
                ("Science Fiction", typeof(scienceMain)), ("Morality Stories", typeof(moralMain)),
                ("Emotional Stories", typeof(emotionMain)), ("Horror Stories", typeof(horrorMain)),
            };
            foreach (var (entry, page) in categories)
            {
                OpenMenuEntry(entry);
                // The row is read before selecting it, because Select replaces the shown page; the
                // cast expects every category to list mysterySories rows.
                var last = Rows.Cast<mysterySories>().Last();
                Select(Rows.Count - 1);

                Assert.IsType(page, Shown);
                var text = Find<Xamarin.Forms.Label>().Single().Text;
                Assert.False(string.IsNullOrEmpty(text));
                // The Alladin page's label is only required to be non-empty, not equal to the
                // row's storyName.
                if (page != typeof(alladinMainPage))
                {
                    Assert.Equal(last.storyName, text);
                }
                Back();
            }

            // The loop ended on Horror Stories and Back left its story page, so Rows here come
            // from the horror list.
            var cask = Rows.Cast<mysterySories>().ToList().FindIndex(r => r.storyName == "The Cask of Amontillado by Edgar Allan Poe");
            Select(cask);
            Assert.IsType<horrorMain>(Shown);
            Assert.Equal("The Cask of Amontillado by Edgar Allan Poe", Find<Xamarin.Forms.Label>().Single().Text);
        }
    }
}

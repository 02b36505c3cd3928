/*
 * Fills a page with a teaser for today's story and a list of audio stories, both read once from
 * the Firebase realtime database each time the page appears, provided the device reports a
 * connection. The teaser's half and full texts are kept in page fields, so tapping the teaser
 * opens the full-story page with whatever OnAppearing last loaded. Selecting an audio story opens
 * a modal player with that story's URL and name.
 */
using Firebase.Database;
using Firebase.Database.Query;
using Plugin.Connectivity;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Audios : ContentPage
    {
        ObservableCollection<audioStories> poCollection = new ObservableCollection<audioStories>();
        /// <summary>
        /// Set by OnAppearing from the first todayStory record; until then, or if no record exists,
        /// Teaser_Tapped passes these unchanged.
        /// </summary>
        string full = "";
        string half = "";

        ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();
        public Audios()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads every child under "audioStories" once and copies four fields of each into a new
        /// object, keeping the order the query returns.
        /// </summary>
        public async Task<List<audioStories>> getStories()
        {
            return (await new FirebaseClient(App.FirebaseUrl)
                .Child("audioStories")
                .OnceAsync<audioStories>())
                .Select(item => new audioStories
                {
                    audioUrl = item.Object.audioUrl,
                    authorName = item.Object.authorName,
                    storyName = item.Object.storyName,
                   
                    timeSpan = item.Object.timeSpan
                }).ToList();
        }

        void Teaser_Tapped(object sender, EventArgs args)
        {
            Navigation.PushModalAsync(new AllStories.todayStory(half,full));
        }

        /// <summary>
        /// Runs on every appearance, so both lists are fetched again each time the page is shown.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (CrossConnectivity.Current.IsConnected)
            {
                mainstack.IsVisible = true;


                try
                {
                    var todayStory = await GetTodayStory();


                    // Only the first record under "todayStory" is used, if there is one; the query
                    // order decides which record counts as first.
                    if (todayStory.Count > 0)
                    {
                        teaserText.Text = todayStory[0].halfText + " click here to read full story";
                        full = todayStory[0].fullText;
                        half = todayStory[0].halfText;
                    }

                    // Awaited after the teaser, so a failure in either fetch skips the rest and
                    // lands in the catch below.
                    storyList.ItemsSource = await getStories();
                }
                catch (Exception)
                {
                    // A failed fetch is told as no connectivity, as offline.
                    mainstack.IsVisible = false;
                    await DisplayAlert("", "No internet connectivity", "Ok");
                }
            }
            else
            {
                mainstack.IsVisible = false;

                await DisplayAlert("", "No internet connectivity", "Ok");

            }
        }

        /// <summary>
        /// Same one-time read as getStories, but over "todayStory", copying the full text, half
        /// text and index.
        /// </summary>
        public async Task<List<todayStory1>> GetTodayStory()
        {
            return (await new FirebaseClient(App.FirebaseUrl)
                  .Child("todayStory")
                  .OnceAsync<todayStory1>())
                  .Select(item => new todayStory1
                  {
                      fullText = item.Object.fullText,
                      halfText = item.Object.halfText,
                     
                      index = item.Object.index
                  }).ToList();
        }

        private async void storyList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var story = ((audioStories)e.SelectedItem);
            // SelectedItem is null when the selection is cleared, and reading audioUrl would then
            // throw.
            if (story == null)
            {
                return;
            }

            await Navigation.PushModalAsync(new AllStories.playerPage(story.audioUrl,story.storyName));

        }
    }
}

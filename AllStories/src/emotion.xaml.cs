/*
 * Shows a page that lists eleven fixed story titles and a daily teaser read from the Firebase
 * Realtime Database. The constructor fills the list, and picking a title opens emotionMain with
 * that entry's index. Each time the page appears, it checks connectivity, reads the todayStory
 * node once, and keeps the first entry's texts in the half and full fields. Teaser_Tapped passes
 * those fields on, so it shows whatever the last successful fetch stored, or the initial field
 * values if none has succeeded.
 */
using System;
using System.Collections.Generic;
using Firebase.Database;
using Firebase.Database.Query;
using Plugin.Connectivity;
using System.Linq;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;

namespace AllStories
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class emotion : ContentPage
	{
        /// <summary>
        /// Bound to storyList as its ItemsSource; each item's index is the value
        /// Handle_ItemSelected hands to emotionMain.
        /// </summary>
        private ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();
        /// <summary>
        /// Set only in OnAppearing from the first fetched entry and read only by Teaser_Tapped.
        /// </summary>
        string full = "";
        string half = "";

        public emotion()
		{
			InitializeComponent();
            // Indices run from 0 to 10 in list order, so a title's index also equals its position
            // in the list.
            storyCollection.Add(new mysterySories()
            {
                index= 0,
                storyName = "An Angel in Disguise  by T.S. Arthur"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 1,
                storyName = "The Selfish Giant by Oscar Wilde"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 2,
                storyName = "Poor Dear Margaret Kirby by Kathleen Norris"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 3,
                storyName = "The Happy Prince by Oscar Wilde"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 4,
                storyName = "The Gift of the Magi by O. Henry"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 5,
                storyName = "The Aged Mother by Matsuo Basho"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 6,
                storyName = "The Magic Shop by H.G. Wells"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 7,
                storyName = "Springtime a la Carte by O. Henry"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 8,
                storyName = "The Widow's Cruise by Frank Stockton"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 9,
                storyName = "The Luck of Roaring Camp by Bret Harte"
            });
            storyCollection.Add(new mysterySories()
            {
                index = 10,
                storyName = "The Antique Ring by Nathaniel Hawthorne"
            });
            this.storyList.ItemsSource = storyCollection;



        }
        void Teaser_Tapped(object sender, EventArgs e)
        {
            // The short text goes first and the full text second; the push is not awaited, so the
            // handler returns at once.
            Navigation.PushModalAsync(new todayStory(half, full));

        }
        void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());

        }
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Without a connection the fetch is not attempted: the content is hidden and an alert
            // is shown instead.
            if (CrossConnectivity.Current.IsConnected)
            {
                // Made visible again because an earlier offline visit may have hidden it.
                mainstack.IsVisible = true;

                try
                {
                    // Only the first child under the node is shown, so the teaser shows the first
                    // entry returned; with none, the label keeps its previous text.
                    var todayStory = await GetTodayStory();
                    if (todayStory.Count > 0)
                    {
                        // For an entry whose halfText is "Once upon a time", the label reads "Once
                        // upon a time click here to read full story".
                        teaserText.Text = todayStory[0].halfText + " click here to read full story";
                        full = todayStory[0].fullText;
                        half = todayStory[0].halfText;
                    }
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
                await this.DisplayAlert("", "No internet connectivity", "Ok");
            }
        }
        /// <summary>
        /// Opens a new FirebaseClient on each call and reads every child of todayStory once. Each
        /// child's object is copied into a fresh todayStory1 with its fullText, halfText and index.
        /// Any exception from the read reaches the caller, where OnAppearing catches it.
        /// </summary>
        public async Task<List<todayStory1>> GetTodayStory()
        {
            return (await new FirebaseClient(App.FirebaseUrl)
         .Child("todayStory")
         .OnceAsync<todayStory1>()).Select(item => new todayStory1
         {
             fullText = item.Object.fullText,
             halfText = item.Object.halfText,
             index = item.Object.index
         }).ToList();
        }
        async void ToolBar_Clicked(object sender, EventArgs e)
        {
            // Opens the rating page modally on top of this one.
            await Navigation.PushModalAsync(new rate());
        }
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            mysterySories story = e.SelectedItem as mysterySories;
            // SelectedItem is null when the selection is cleared, which also raises this event.
            if (story == null)
            {
                return;
            }
            // The push is not awaited, so the selection is cleared while the new page opens.
            Navigation.PushModalAsync(new emotionMain(story.index));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }
    }
}

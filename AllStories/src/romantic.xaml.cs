/*
 * A Xamarin.Forms page lists twelve fixed stories and shows a teaser for today's story read from
 * Firebase. Each time the page appears it checks connectivity, then fetches the "todayStory"
 * records and stores the first one's half and full text in two fields. Tapping the teaser opens
 * todayStory with that stored text. Picking a list entry opens classicMain with the entry's index,
 * and the upload button opens postStory.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Connectivity;
using Firebase.Database;
using Firebase.Database.Query;

namespace AllStories
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class romantic : ContentPage
	{
        /// <summary>
        /// The two fields are filled only by OnAppearing; until a fetch finds a record, a teaser
        /// tap passes two empty strings.
        /// </summary>
        string full="";
        string half="";
        /// <summary>
        /// Each entry's index matches its position, 0 to 11; that index is what Handle_ItemSelected
        /// hands to classicMain.
        /// </summary>
        ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();
        public romantic ()
		{
			InitializeComponent ();
            storyCollection.Add(new mysterySories { index = 0, storyName = "A Tale of Two Cities" });
            storyCollection.Add(new mysterySories { index = 1, storyName = "David Copperfield" });
            storyCollection.Add(new mysterySories { index = 2, storyName = "Frankenstein" });
            storyCollection.Add(new mysterySories { index = 3, storyName = "Gulliver's Travels" });
            storyCollection.Add(new mysterySories { index = 4, storyName = "The Jungle Book" });
            storyCollection.Add(new mysterySories { index = 5, storyName = "Treasure Island" });
            storyCollection.Add(new mysterySories { index = 6, storyName = "Around The World In Eighty Days" });
            storyCollection.Add(new mysterySories { index = 7, storyName = "Story of Arion and the Dolphin" });
            storyCollection.Add(new mysterySories { index = 8, storyName = "Ladronius, The Prince of Thieves" });
            storyCollection.Add(new mysterySories { index = 9, storyName = "The Golden Touch" });
            storyCollection.Add(new mysterySories { index = 10, storyName = "The Pomegranate Seeds" });
            storyCollection.Add(new mysterySories { index = 11, storyName = "The Miraculous Pitcher" });
            // Because the source is an ObservableCollection, later additions or removals would
            // show in the list without resetting ItemsSource.
            storyList.ItemsSource = storyCollection;
        }
        void Teaser_Tapped(object sender, EventArgs e)
        {
            // The arguments go half first, then full; the modal push is not awaited.
            Navigation.PushModalAsync(new todayStory(half, full));
        }
        void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());
        }
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            if (CrossConnectivity.Current.IsConnected)
            {
                // The stack is shown again here because an earlier failed appearance may have
                // hidden it.
                mainstack.IsVisible = true;
                try
                {
                    // Only the first record under "todayStory" is shown; with none, the label keeps
                    // its previous text.
                    List<todayStory1> todayStory = await GetTodayStory();
                    if (todayStory.Count > 0)
                    {
                        // For example, a halfText of "Once upon a time" shows as "Once upon a time
                        // click here to read full story".
                        teaserText.Text = todayStory[0].halfText+ " click here to read full story";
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
                await DisplayAlert("", "No internet connectivity", "Ok");
            }
        }
        public async Task<List<todayStory1>> GetTodayStory()
        {
            // OnceAsync reads every child once, with no subscription. Each record is copied field
            // by field into a new todayStory1, dropping its key. Any exception reaches the catch
            // in OnAppearing.
            return (await new FirebaseClient(App.FirebaseUrl)
                 .Child("todayStory")
                 .OnceAsync<todayStory1>()).Select(item => new todayStory1
                 {
                     fullText = item.Object.fullText,
                     halfText = item.Object.halfText,
                     index = item.Object.index
                 }).ToList();

        }
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Selection fires again when it is cleared; SelectedItem is then null.
            var story = e.SelectedItem as mysterySories;
            if (story == null)
            {
                return;
            }
            // The push is not awaited, so the selection is cleared while the new page opens.
            Navigation.PushModalAsync(new classicMain(story.index));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }
    }
}

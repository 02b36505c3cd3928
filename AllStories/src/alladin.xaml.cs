/*
 * Shows a page with three fixed chapters and a teaser of the current story, which it loads from a
 * Firebase Realtime Database node. Each time the page appears, it checks connectivity and reads
 * the records under "todayStory". It keeps the first record's half and full text in two fields,
 * which the teaser tap later passes to a modal page. Picking a chapter opens a modal page with
 * that chapter's index, and another tap opens a page for posting a story. When the device is
 * offline or the fetch throws, the content stack is hidden and an alert is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Firebase.Database;
using Firebase.Database.Query;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class alladin : ContentPage
    {
        /// <summary>
        /// Set once as the list's items source; because it is observable, any later add or remove
        /// would refresh the list.
        /// </summary>
        ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();
        /// <summary>
        /// Stays empty until a fetch returns at least one record, so tapping the teaser before that
        /// passes empty strings.
        /// </summary>
        private string full = "";
        private string half = "";
        public alladin()
        {
            InitializeComponent();
            // The index values 0 to 2 are what Handle_ItemSelected passes to the chapter page.
            storyCollection.Add(new mysterySories() { index = 0, storyName = "chapter 1" });
            storyCollection.Add(new mysterySories() { index = 1, storyName = "chapter 2" });
            storyCollection.Add(new mysterySories() { index = 2, storyName = "chapter 3" });
            storyList.ItemsSource = storyCollection;
        }
        void Teaser_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new todayStory(half, full));
        }
        void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());
        }
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            if (CrossConnectivity.Current.IsConnected == true)
            {
                mainstack.IsVisible = true;
                try
                {
                    // Only the first returned record is shown; with none, the label keeps its
                    // previous text.
                    var todayStory = await GetTodayStory();
                    if (todayStory.Count > 0)
                    {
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

                await DisplayAlert("", "No internet connectivity", "Ok");

            }
        }
        public async Task<List<todayStory1>> GetTodayStory()
        {

            // OnceAsync reads all children of the node in one request, and each one is copied into
            // a new todayStory1 with its three fields; an empty node gives an empty list.
            var fbclient = (await new FirebaseClient(App.FirebaseUrl)
              .Child("todayStory")
              .OnceAsync<todayStory1>()).Select(item => new todayStory1
              {
                  fullText = item.Object.fullText,
                  halfText = item.Object.halfText,
                  index = item.Object.index,
              }).ToList();
            return fbclient;
        }
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Also fires when the selection is reset to null below, and the null check makes that
            // call do nothing.
            mysterySories selectedStory = e.SelectedItem as mysterySories;
            if (selectedStory == null)
            {
                return;
            }
            Navigation.PushModalAsync(new alladinMainPage(selectedStory.index));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }

    }
}

/*
 * Lists three fixed stories and shows a daily story teaser loaded from Firebase. Picking a list
 * entry opens scienceMain modally with that entry's index. Each time the page appears, it checks
 * connectivity and fetches the "todayStory" node. The half and full text are kept in fields, and a
 * teaser tap later passes them to the todayStory page. When offline, or when the fetch throws, the
 * main stack is hidden and an alert is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Firebase.Database;
using Firebase.Database.Query;
using System.Collections.ObjectModel;

namespace AllStories
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class science : ContentPage
	{ 
		/// <summary>
		/// Both fields stay "" until a fetch returns at least one entry, so a teaser tap before
		/// that opens todayStory with empty text.
		/// </summary>
		string full = "";
        string half = "";
        private ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();
        public science ()
		{
			InitializeComponent ();
         

            // Handle_ItemSelected passes this index field to scienceMain, not the row position, so
            // each entry sets its own.
            storyCollection.Add(new mysterySories
            {
                index = 0,
                storyName = "A Little Journey by Ray Bradbury",
               

            });
            storyCollection.Add(new mysterySories
            {
                index = 1,
                storyName = "The Variable Man by Philip K. Dick",
                

            });
            storyCollection.Add(new mysterySories
            {
                index = 2,
                storyName = "In The Year 2889 by Jules Verne"

            });
            // Because the source is an ObservableCollection, later Add or Remove calls would
            // update the list without rebinding.
            storyList.ItemsSource = storyCollection;
          
        }
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)

        {
            var story = e.SelectedItem as mysterySories;
            // SelectedItem is null when the selection is cleared, which also raises this event.
            if (story == null)
            {
                return;
            }
            // The push is not awaited, so the selection is cleared as soon as the push starts.
            Navigation.PushModalAsync(new scienceMain(story.index));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }
        void Teaser_Tapped(object sender, EventArgs e)
        {
            // Passes the field values held at tap time, which may be from an earlier appearance.
            Navigation.PushModalAsync(new todayStory(half, full));
        }
        void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());
        }
        /// <summary>
        /// Runs on every appearance, so the teaser is fetched again each time the page is shown.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                // Restores the stack in case an earlier offline appearance hid it.
                mainstack.IsVisible = true;

                try
                {
                    // Uses the first returned entry only; with none, the label keeps its previous
                    // text.
                    var data = await GetTodayStory();
                    if (data.Count > 0)
                    {
                        teaserText.Text = data[0].halfText + " click here to read full story";
                        full = data[0].fullText;
                        half = data[0].halfText;
                    }
                }
                catch (Exception)
                {
                    // A failed fetch is told as no connectivity, as offline.
                    mainstack.IsVisible = false;
                    await DisplayAlert("", "No internet connectivity", "Ok");
                }
            }
            else {

                mainstack.IsVisible = false;
                await DisplayAlert("", "No internet connectivity", "Ok");
            }


        }
        /// <summary>
        /// OnceAsync reads every child under "todayStory" in one request, and each child's fields
        /// are copied into a new todayStory1.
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
	}
}

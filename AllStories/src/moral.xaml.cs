/*
 * A page that lists fifteen fixed moral story titles and opens a reader page modally for the
 * chosen one, passing its index. Each time the page appears, it checks connectivity and reads the
 * Firebase "todayStory" node to fill a teaser label. The half and full fields carry the teaser
 * texts from that fetch to the later teaser tap, which passes them to the todayStory page. When
 * there is no connection or the read fails, mainstack is hidden and an alert is shown.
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
    public partial class moral : ContentPage
    {
        /// <summary>
        /// Each item's index is the value handed to moralMain, and it matches its insertion
        /// position below, from 0 to 14.
        /// </summary>
        ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();
        /// <summary>
        /// Both start empty, so a teaser tap before any fetch succeeds passes empty strings. A
        /// later failed fetch does not reset them, so the last loaded texts stay.
        /// </summary>
        string full = "";
        string half = "";
        public moral()
        {
            InitializeComponent();

            storyCollection.Add(new mysterySories { index = 0, storyName = "The Doer of Good by Oscar Wilde" });
            storyCollection.Add(new mysterySories { index = 1, storyName = "The Ass and His Purchaser by Aesop" });
            storyCollection.Add(new mysterySories { index = 2, storyName = "The Morals of Chess by Benjamin Franklin" });
            storyCollection.Add(new mysterySories { index = 3, storyName = "The Chicken Who Wouldn't Eat Gravel by Clara Dillingham Pierson" });
            storyCollection.Add(new mysterySories { index = 4, storyName = "The Dog and the Bees by Ambrose Bierce" });
            storyCollection.Add(new mysterySories { index = 5, storyName = "The Five Boons of Life by Mark Twain" });
            storyCollection.Add(new mysterySories { index = 6, storyName = "The King and His Hawk by James Baldwin" });
            storyCollection.Add(new mysterySories { index = 7, storyName = "The Awful Fate of Melpomenus Jones by Stephen Leacock" });
            storyCollection.Add(new mysterySories { index = 8, storyName = "The Father by Bjørnstjerne Bjørnson" });
            storyCollection.Add(new mysterySories { index = 9, storyName = "A Story from Confucius by Confucius" });
            storyCollection.Add(new mysterySories { index = 10, storyName = "The Ephemera: Emblem of Human Life by Benjamin Franklin" });
            storyCollection.Add(new mysterySories { index = 11, storyName = "Bruce and the Spider by James Baldwin" });
            storyCollection.Add(new mysterySories { index = 12, storyName = "The Shirt-Collar by Hans Christian Andersen" });
            storyCollection.Add(new mysterySories { index = 13, storyName = "The Wicked Prince by Hans Christian Andersen" });
            storyCollection.Add(new mysterySories { index = 14, storyName = "Work, Death and Sickness by Leo Tolstoy" });
            // This is bound once, after all fifteen adds.
            storyList.ItemsSource = storyCollection;
        }
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // SelectedItem becomes null when a selection is cleared, which also raises this event.
            var item = e.SelectedItem as mysterySories;
            if (item == null)
            {
                return;
            }
            // PushModalAsync is not awaited, so the selection is cleared while the new page is
            // still being shown.
            Navigation.PushModalAsync(new moralMain(item.index));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }
        private void Teaser_Tapped(object sender, EventArgs e)
        {
            // The arguments go in the order half, then full.
            Navigation.PushModalAsync(new todayStory(half,full));

        }
        private void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());

        }
        

        /// <summary>
        /// This is an async void override that runs on each appearance of the page, so the teaser
        /// is fetched again every time.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // This check only sees whether a network is connected. The Firebase read can still
            // throw, and the catch below handles that case.
            if (CrossConnectivity.Current.IsConnected)
            {
                // It is shown again here because an earlier appearance may have hidden it.
                mainstack.IsVisible = true;
                try
                {
                    var todayStory = await GetTodayStory();
                    // Only the first node is used; with none, the label keeps its previous text.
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
        /// <summary>
        /// Each call builds a new FirebaseClient, reads every child of "todayStory" once, and
        /// copies each child's fullText, halfText and index into a fresh todayStory1. Exceptions
        /// from the read reach the caller, where OnAppearing catches them.
        /// </summary>
        public async Task<List<todayStory1>> GetTodayStory()
        {
            return (await new FirebaseClient(App.FirebaseUrl)
      .Child("todayStory")
      .OnceAsync<todayStory1>()).Select(item =>
      new todayStory1
      {
          fullText = item.Object.fullText,
          halfText = item.Object.halfText,
          index = item.Object.index
      }).ToList();
        }
    }
}

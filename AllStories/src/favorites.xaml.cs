using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Firebase.Database;
using System.Linq;
using Firebase.Database.Query;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;

using System.Collections.ObjectModel;
using System.Resources;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class favorites : ContentPage
    {
        private string full = "";
        private string half = "";
        public favorites()
        {
            InitializeComponent();
            // The favorites are read once when the page is built, so changes to the saved files
            // made later do not appear until a new page is created.
            getAllFavorties();
           
           

        }

        public void getAllFavorties()
        {
            ObservableCollection<todayStory1> stories = DependencyService.Get<IFileService>().ReadFiles("storyBook_dalnovanOHQFDINRE185936586");
           
                // The empty-list label and the list share grid row 3, so exactly one of them is
                // shown at a time.
                if (stories.Count > 0)
                {
                    storyList.ItemsSource = stories;
                noFavoritesText.IsVisible = false;
                storyList.IsVisible = true;

            }
                else
                {
                noFavoritesText.IsVisible = true;
                storyList.IsVisible = false;
            }
          
        
        }
        void Teaser_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new todayStory(half,full));
        }
        void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());
        }


        async protected override void OnAppearing()
        {
            base.OnAppearing();
            if (CrossConnectivity.Current.IsConnected)
            {
                this.mainstack.IsVisible = true;
                try
                {
                    // todayStory[0] is whichever child the database returns first, not one picked by
                    // index or date.
                    List<todayStory1> todayStory = await GetTodayStory();
                    if (todayStory.Count > 0)
                    {
                        teaserText.Text = todayStory[0].halfText + " click here to read full story";
                        // full and half stay empty strings until a fetch returns at least one story,
                        // so a tap before then opens the reading page with empty text.
                        full = todayStory[0].fullText;
                        half = todayStory[0].halfText;
                    }
                }
                catch (Exception)
                {
                    // A failed fetch is told as no connectivity, as offline.
                    this.mainstack.IsVisible = false;
                    await this.DisplayAlert("", "No internet connectivity", "Ok");
                }

            }
            else
            {
                // Offline, the whole featured-story block is hidden, which also removes its tap
                // target.
                this.mainstack.IsVisible = false;
                await this.DisplayAlert("", "No internet connectivity", "Ok");
            }


        }

        public async Task<List<todayStory1>> GetTodayStory()
        {
            // Retrieve the Database. We give our URL as a parameter 
            var database = new FirebaseClient(App.FirebaseUrl);

            // We use the databse "Child" method to select the items we want to fetch 
            var items = await database.Child("todayStory").OnceAsync<todayStory1>();

            // Only three fields are copied from each snapshot; every other property of todayStory1
            // keeps its default value.
            return items.Select(item => new todayStory1
            {
               
                // Map the database object structure to our item object 
                fullText = item.Object.fullText,
                halfText = item.Object.halfText,
                index = item.Object.index,



            })

               .ToList();
        }

        async void ToolBar_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new rate());
        }
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var book = e.SelectedItem as todayStory1;
            // SelectedItem is null when the selection is cleared, which also raises this event.
            if (book == null)
            {
                return;
            }

            // Opens the favorite that was tapped, with its own text.
            Navigation.PushModalAsync(new favMain(book.halfText, book.fullText));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }
    }
}

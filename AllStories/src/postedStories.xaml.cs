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
    public partial class postedStories : ContentPage
    {
        public postedStories()
        {
            InitializeComponent();
            this.getAllPostStories();
        }
        public async Task<List<postedStory>> getStories()
        {
            // Reads every child under postedStory in one request, with no paging.
            return (await new FirebaseClient
            (App.FirebaseUrl)
                .Child("postedStory")
                .OnceAsync<postedStory>()).Select(item =>
                new postedStory
                {
                    fullText = item.Object.fullText,
                    halfText = item.Object.halfText,
                    authorName = item.Object.authorName,
                    ownerName = item.Object.ownerName,
                    emailId = item.Object.emailId
                }).ToList();
        }
        ObservableCollection<postedStory> poCollection = new ObservableCollection<postedStory>();
        /// <summary>
        /// Runs from the constructor without being awaited, so the list fills after the page is
        /// already shown; a failed fetch is told as no connectivity.
        /// </summary>
        private async void getAllPostStories()
        {
            // The connectivity check happens once at load; a fetch that fails all the same is
            // caught below.
            if (CrossConnectivity.Current.IsConnected)
            {
                mainstack.IsVisible = true;
                try
                {
                    var fetchStories = await getStories();
                    // Clearing the same collection, rather than replacing it, keeps the bound ListView
                    // in step when the list is reloaded.
                    if (poCollection.Count() > 0)
                    {
                        poCollection.Clear();
                    }

                    foreach (var value in fetchStories)
                    {
                        // Each story is copied with the label prefixes baked into the text, so
                        // authorName and ownerName here are display strings, not raw names.
                        poCollection.Add(new postedStory
                        {
                            ownerName = "Posted By:" + value.ownerName,
                            halfText = value.halfText,
                            fullText = value.fullText,
                            authorName = "Author Name:" + value.authorName,
                            emailId = value.emailId
                        });
                    }
                    storyList.ItemsSource = poCollection;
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
        string full = "";
        string half = "";
        private void Teaser_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new todayStory(half, full));
        }

        private void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());
        }
        // Event to get selected cell item.
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            
            // The cast yields null when the selection is cleared or holds another type.
            var selectedcell = e.SelectedItem as postedStory;
            if (selectedcell == null)
            {
                return;
            }
            Navigation.PushModalAsync(new postedStoryMain(selectedcell.fullText));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (CrossConnectivity.Current.IsConnected)
            {
                mainstack.IsVisible = true;
                try
                {
                    var items = await GetTodayStory();
                    // Only the first record under todayStory feeds the banner; with none, the label
                    // keeps its previous text.
                    if (items.Count > 0)
                    {
                        teaserText.Text = items[0].halfText+ " click here to read full story";
                        // The banner tap passes these to todayStory, so they stay empty until this load
                        // completes.
                        full = items[0].fullText;
                        half = items[0].halfText;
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
            return (await new FirebaseClient
              (App.FirebaseUrl)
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

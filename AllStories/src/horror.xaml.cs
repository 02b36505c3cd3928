/*
 * Shows a fixed list of horror stories and a daily teaser read from a Firebase Realtime Database,
 * and opens modal pages for reading, rating and posting stories. The constructor fills an
 * observable collection and binds it to the list view, and a tapped entry passes its index to
 * horrorMain. Each time the page appears it checks connectivity, fetches the todayStory records
 * and keeps the first record's half and full text in two fields, which a teaser tap then hands to
 * todayStory. When the device is offline or the fetch throws, the main stack is hidden and an
 * alert is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Firebase.Database;
using Firebase.Database.Query;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class horror : ContentPage
    {
        /// <summary>
        /// Holds the list entries; because it is observable, items added or removed later would
        /// show in the bound list view without binding it again.
        /// </summary>
        ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();
        
        /// <summary>
        /// Entries are added in index order from 0 to 14, so each entry's index also equals its
        /// position in the list.
        /// </summary>
        public horror()
        {
            InitializeComponent();


            storyCollection.Add(new mysterySories
            {
                index = 0,
                storyName = "The man who found out by Algernon Blackwood"

            });
            storyCollection.Add(new mysterySories
            {
                index = 1,
                storyName = "The Insanity of Jones by Algernon Blackwood"

            });
            storyCollection.Add(new mysterySories
            {
                index = 2,
                storyName = "The Glamour of the Snow by Algernon Blackwood"

            });
            storyCollection.Add(new mysterySories
            {
                index = 3,
                storyName = "The Angel of the Odd by Edgar Allan Poe"

            });
            storyCollection.Add(new mysterySories
            {
                index = 4,
                storyName = "Endless Loop by Unknown"

            });
            storyCollection.Add(new mysterySories
            {
                index = 5,
                storyName = "A Haunted House by Virginia Woolf"

            });
            storyCollection.Add(new mysterySories
            {
                index = 6,
                storyName = "The Cask of Amontillado by Edgar Allan Poe"

            });
            storyCollection.Add(new mysterySories
            {
                index = 7,
                storyName = "The Pit and the Pendulum by Edgar Allan Poe"

            });
            storyCollection.Add(new mysterySories
            {
                index = 8,
                storyName = "Their Dear Little Ghost by Elia Wilkinson Peattie"

            });
            storyCollection.Add(new mysterySories
            {
                index = 9,
                storyName = "The Night Wire by H. F. Arnold"

            });
            storyCollection.Add(new mysterySories
            {
                index = 10,
                storyName = "The Striding-Place by Gertrude Atherton"

            });
            storyCollection.Add(new mysterySories
            {
                index = 11,
                storyName = "The Room in the Tower by E. F. Benson"

            });
            storyCollection.Add(new mysterySories
            {
                index = 12,
                storyName = "A Baby Tramp by Ambrose Bierce"

            });
            storyCollection.Add(new mysterySories
            {
                index = 13,
                storyName = "An Egyptian Hornet by Algernon Blackwood"

            });
            storyCollection.Add(new mysterySories
            {
                index = 14,
                storyName = "When I Was Dead by Vincent O'Sullivan"

            });
            // Bound once here; the list view uses this same collection for the life of the page.
            storyList.ItemsSource = storyCollection;
        }
        /// <summary>
        /// Each selection pushes a new horrorMain page as a modal over this one.
        /// </summary>
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // e.SelectedItem is null when the selection is cleared, which also raises this event.
            var  item = e.SelectedItem as mysterySories;
            if (item == null)
            {
                return;
            }
            
            // The index is what horrorMain receives, so each index must match the position that
            // page expects for that story.
            Navigation.PushModalAsync(new horrorMain(item.index));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }

        /// <summary>
        /// Opens the rating page as a modal over this one.
        /// </summary>
        private async void ToolBar_Clicked(object sender, EventArgs e)
        {

            await Navigation.PushModalAsync(new rate());

        }

        /// <summary>
        /// Set by OnAppearing from the first todayStory record; until a fetch succeeds they keep
        /// their initial values, and after one they keep the last fetched text even if a later
        /// fetch returns no records.
        /// </summary>
        string full = "", half = "";
        /// <summary>
        /// Hands over whatever OnAppearing last stored, with the half text passed before the full
        /// text.
        /// </summary>
        void Teaser_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new todayStory(half,full));
        }



        /// <summary>
        /// Opens the story-posting page as a modal.
        /// </summary>
        void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());

        }
        /// <summary>
        /// Runs each time the page appears, so the teaser can be fetched many times over the page's
        /// life.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // This only reflects the plugin's report of connectivity; a fetch can still fail, and
            // the catch below handles that case.
            if (CrossConnectivity.Current.IsConnected)
            {
                // Made visible again here because an earlier appearance may have hidden it.
                mainstack.IsVisible = true;

                try
                {
                    // Only the first returned record is shown; with none, the label keeps its
                    // previous text.
                    List<todayStory1> todayStory = await GetTodayStory();

                    if (todayStory.Count > 0)
                    {
                        // For example, a halfText of "It was late." is shown as "It was late.
                        // click here to read full story".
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
        /// Reads every child of the todayStory node once, with no live subscription. It copies each
        /// record's three fields into a new todayStory1 and keeps the order the client returns them
        /// in. Exceptions from the client reach the catch in OnAppearing.
        /// </summary>
        public async Task<List<todayStory1>> GetTodayStory()
        {
            // A new client is built from App.FirebaseUrl on every call.
            return (await new FirebaseClient(
             App.FirebaseUrl)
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

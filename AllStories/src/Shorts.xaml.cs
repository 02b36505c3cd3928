/*
 * Shows a teaser of a story fetched from Firebase and a fixed, bound list of 27 short story
 * titles, and opens modal pages from them. The constructor fills the list and binds it, and
 * OnAppearing checks connectivity and fetches the teaser, hiding mainstack when offline or when
 * the fetch fails. The full and half fields are the state between the fetch and Teaser_Tapped.
 * Tapping a list entry passes that entry's index to shortsmain, and the upload tap opens
 * postStory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Firebase.Database;
using Firebase.Database.Query;
using System.Collections.ObjectModel;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Shorts : ContentPage
    {

        private void Teaser_Tapped(object sender, EventArgs e)
        {
            // Passes the half and full texts last stored by OnAppearing; before any successful
            // fetch both are still the empty strings they start with.
            Navigation.PushModalAsync(new todayStory(half,full));
        }

        private void UploadButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new postStory());
        }




        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance of the page, so the Firebase read is repeated each time
            // rather than cached.
            if (CrossConnectivity.Current.IsConnected)
            {
                // Set back to visible here because an earlier offline or failed appearance may
                // have hidden it.
                mainstack.IsVisible = true;
                try
                {
                    var todayStory = await GetTodayStory();
                    // Only the first record under "todayStory" is used; with none, the label keeps
                    // its previous text.
                    if (todayStory.Count > 0)
                    {
                        // The suffix is joined after a single space, so a halfText of "It began"
                        // shows as "It began click here to read full story".
                        teaserText.Text = todayStory[0].halfText + " click here to read full story";
                        // Kept in fields so that Teaser_Tapped can hand both texts to the story
                        // page later.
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
                // Same message and hidden stack as the failed-fetch path, so the user sees no
                // difference between the two cases.
                await DisplayAlert("", "No internet connectivity", "Ok");
            }
        }
        /// <summary>
        /// Reads every child under "todayStory" once, with no live subscription. Each returned
        /// item's Object is mapped to a new todayStory1 with its fullText, halfText and index, and
        /// the list keeps the order the client returns. Network or parse errors are not caught
        /// here; they reach the catch in OnAppearing.
        /// </summary>
        public async Task<List<todayStory1>> GetTodayStory()
        {
            // A new client on the App.FirebaseUrl root is built on each call.
            return (await new FirebaseClient(App.FirebaseUrl)
                .Child("todayStory")
                .OnceAsync<todayStory1>()).Select(item => new todayStory1
                {
                    fullText = item.Object.fullText,
                    halfText = item.Object.halfText,
                    index = item.Object.index
                }).ToList();
        }

        string full = "";
        string half = "";
        /// <summary>
        /// Bound to storyList in the constructor; each entry's index is the value
        /// Handle_ItemSelected hands to shortsmain.
        /// </summary>
        ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();

        /// <summary>
        /// InitializeComponent has to run first, because storyList is created by it and is used at
        /// the end of this constructor. Entries are added with indexes 0 to 26 in insertion order,
        /// so each index equals the entry's position in the list.
        /// </summary>
        public Shorts()
        {
            InitializeComponent();
            storyCollection.Add(new mysterySories { 
                index = 0,
                storyName = "The Eyes Have It by Philip K. Dick"});
            storyCollection.Add(new mysterySories { 
                index = 1,
                storyName = "Wit Inspirations of the Two - Year - Olds by Mark Twain"});
            storyCollection.Add(new mysterySories { 
                index = 2,
                storyName = "Maine to the Rescue by Laura E. Richards"});
            storyCollection.Add(new mysterySories { 
                index = 3,
                storyName = "The Disciple by Oscar Wilde"});
            storyCollection.Add(new mysterySories { 
                index = 4,
                storyName = "The Fable of the Preacher Who Flew His Kite, But Not Because He Wished to Do So by George Ade"});
            storyCollection.Add(new mysterySories { 
                index = 5,
                storyName = "A Strange Story by O. Henry"});
            storyCollection.Add(new mysterySories { 
                index = 6,
                storyName = "A Lost Masterpiece by A.A. Milne"});  
            storyCollection.Add(new mysterySories { 
                index = 7,
                storyName = "Clovis on Parental Responsibilities by H.H. Munro (SAKI)"});
            storyCollection.Add(new mysterySories { 
                index = 8,
                storyName = "My Financial Career by Stephen Leacock"});
            storyCollection.Add(new mysterySories { 
                index = 9,
                storyName = "The New Food by Stephen Leacock"});
            storyCollection.Add(new mysterySories { 
                index = 10,
                storyName = "Aristocracy Versus Hash by O. Henry"});
            storyCollection.Add(new mysterySories { 
                index = 11,
                storyName = "Borrowing a Match by Stephen Leacock"});
            storyCollection.Add(new mysterySories { 
                index = 12,
                storyName = "Lord Oakhurst's Curse by O. Henry"});
            storyCollection.Add(new mysterySories { 
                index = 13,
                storyName = "A Telephonic Conversation by Mark Twain"});
            storyCollection.Add(new mysterySories { 
                index = 14,
                storyName = "The Prisoner of Zembla by O. Henry"});
            storyCollection.Add(new mysterySories { 
                index = 15,
                storyName = "Reginald on Worries by H.H. Munro (SAKI)"});
            storyCollection.Add(new mysterySories { 
                index = 16,
                storyName = "Reginald's Peace Poem by H.H. Munro (SAKI)"});
            storyCollection.Add(new mysterySories { 
                index = 17,
                storyName = "About Barbers by Mark Twain"});
            storyCollection.Add(new mysterySories { 
                index = 18,
                storyName = "The Dog by Banjo Paterson"});
            storyCollection.Add(new mysterySories { 
                index = 19,
                storyName = "The Patient Cat by Laura E. Richards"});
            storyCollection.Add(new mysterySories { 
                index = 20,
                storyName = "A Monument to Adam by Mark Twain"});
            storyCollection.Add(new mysterySories { 
                index = 21,
                storyName = "The Whistle by Benjamin Franklin"});
            storyCollection.Add(new mysterySories { 
                index = 22,
                storyName = "A Country Cottage by Anton Chekhov"});
            storyCollection.Add(new mysterySories { 
                index = 23,
                storyName = "The Night Came Slowly by Kate Chopin"});
            storyCollection.Add(new mysterySories { 
                index = 24,
                storyName = "An Idle Fellow by Kate Chopin"});
            storyCollection.Add(new mysterySories { 
                index = 25,
                storyName = "An Imperial Message by Franz Kafka"});
            storyCollection.Add(new mysterySories { 
                index = 26,
                storyName = "The Haunted Mind by Nathaniel Hawthorne"});
            // Bound after all adds; because the source is an ObservableCollection, any entries
            // added later would also show in the list.
            storyList.ItemsSource=storyCollection; 
        }

        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var story = e.SelectedItem as mysterySories;
            // Null when the selection is cleared, which also raises this event.
            if (story == null)
            {
                return;
            }
            // Uses the entry's own index field rather than its list position; the two only match
            // because the constructor adds them in order.
            Navigation.PushModalAsync(new shortsmain(story.index));
            // Cleared so that the same story can be picked again.
            ((ListView)sender).SelectedItem = null;
        }
    }
    
}

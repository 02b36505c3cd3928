/*
 * Shows a mystery page with fifteen fixed story titles in a list and a teaser read from the
 * Firebase "todayStory" node. Picking a row opens mysteryMain with that row's index, tapping the
 * teaser opens todayStory, and the upload control opens postStory. OnAppearing fills the half and
 * full fields, and Teaser_Tapped reads them, so a tap before any successful fetch passes empty
 * strings.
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
	public partial class mystery : ContentPage
	{
		
		/// <summary>
		/// Each entry's index equals its position, 0 to 14, and that index is what a selection
		/// passes to mysteryMain, so reordering or renumbering changes which story a row opens.
		/// </summary>
		ObservableCollection<mysterySories> storyCollection = new ObservableCollection<mysterySories>();
		/// <summary>
		/// These stay empty until a fetch returns at least one record.
		/// </summary>
		string full = "";
		string half = "";
		public mystery()
		{
			InitializeComponent();
			storyCollection.Add(new mysterySories()
			{
				index = 0,
				storyName = "Locked Door"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 1,
				storyName = "The Red-Headed League"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 2,
				storyName = "The Aluminum Dagger"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 3,
				storyName = "A Jury of Her Peers"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 4,
				storyName = "The Most Dangerous Game"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 5,
				storyName = "The Monkey's Paw"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 6,
				storyName = "The Hanging Stranger"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 7,
				storyName = "His Last Bow"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 8,
				storyName = "The Detective Detector"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 9,
				storyName = "The Purloined Letter"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 10,
				storyName = "The Hour and the Man"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 11,
				storyName = "August Heat"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 12,
				storyName = "The Brazilian Cat"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 13,
				storyName = "The Safety Match"

			});
			storyCollection.Add(new mysterySories()
			{
				index = 14,
				storyName = "The Wind in the Rose-Bush"

			});
			
		
			// Because the source is an ObservableCollection, any later add or remove would also
			// show in the list.
			storyList.ItemsSource = storyCollection;
		}

		void Teaser_Tapped(object sender, EventArgs e)
		{
			// The push is not awaited, so the handler returns while the modal page opens.
			Navigation.PushModalAsync(new todayStory(half,full));
		}

		void UploadButton_Tapped(object sender, EventArgs e)
		{
			Navigation.PushModalAsync(new postStory());
		}
		/// <summary>
		/// async void: runs on each appearance, so the teaser is fetched again every time the page
		/// returns to view; a failed fetch is told as no connectivity.
		/// </summary>
		protected override async void OnAppearing()
		{

			base.OnAppearing();

			if (CrossConnectivity.Current.IsConnected)
			{
				// The list and teaser are shown before the fetch and hidden again if it throws.
				mainstack.IsVisible = true;

				try
				{
					List<todayStory1> todayStory = await GetTodayStory();
					// An empty node leaves the teaser text and both fields as they were.
					if (todayStory.Count > 0)
					{
						// Only the first record is used, in the order OnceAsync returns them.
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
			// Reads every child under "todayStory" once, with no listener, and copies halfText,
			// fullText and index into new todayStory1 objects; any exception reaches the catch in
			// OnAppearing.
			return (await new FirebaseClient(App.FirebaseUrl)
			  .Child("todayStory")
			  .OnceAsync<todayStory1>())
			  .Select(item => new todayStory1
			  {
				  halfText = item.Object.halfText,
				  fullText = item.Object.fullText,
				  index = item.Object.index
			  }).ToList();
		}

		void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// SelectedItem is null when the selection is cleared, which also raises this event.
			mysterySories row = e.SelectedItem as mysterySories;
			if (row == null)
			{
				return;
			}

			Navigation.PushModalAsync(new mysteryMain(row.index));
			// Cleared so that the same story can be picked again.
			((ListView)sender).SelectedItem = null;
		}

		public void getdata()
		{
		}
	}
}

/*
 * A page whose click and tap handlers send the user outward: three open fixed web or store
 * addresses through Device.OpenUri, and one passes a set message to the platform's share service.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class rate : ContentPage
	{
		public rate ()
		{
			// Builds the XAML-declared controls that raise these handlers.
			InitializeComponent ();
		}
		void PrivacyPolicy_Tapped(object sender, EventArgs args)
		{
			Device.OpenUri(new Uri("https://apps.example/story-book-pro-android"));
			
		}
		void OnTapGestureRecognizerTapped3(object sender, EventArgs args)
		{
			
		}
		void RateUs_Clicked(object sender, EventArgs e)
		{
			Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=com.StoryBook.Storybook12"));
		}
		void Share_Clicked(object sender, EventArgs e)
		{
			// DependencyService resolves the IShare implementation registered by the platform
			// project; the third argument is empty.
			DependencyService.Get<IShare>().Show("Story Book", "Hi This app is really awesome contains lot of amazing stories .I hope you will enjoy https://play.google.com/store/apps/details?id=com.StoryBook.Storybook12", "");
		}
		void MoreApps_Clicked(object sender, EventArgs e)
		{
			Device.OpenUri(new Uri("https://play.google.com/store/apps/developer?id=Sample+Studio"));
		}
		
	}
}

using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class todayStory : ContentPage
    {
        /// <summary>
        /// Holds the short version passed to the constructor so the save button can store it
        /// alongside the full text.
        /// </summary>
        string halfText = "";
        public todayStory(string half, string full)
        {
            InitializeComponent();
            halfText = half;
            txt1.Text = full;
        }

        private async void SaveButton_Clicked(object sender, EventArgs e)
        {
                // Saves the short version with whatever the label currently shows as the full
                // text; the folder name is passed as a fixed literal.
                DependencyService.Get<IFileService>().CreateFile("storyBook_dalnovanOHQFDINRE185936586", halfText,txt1.Text);
                await DisplayAlert("Done", "you can find this story in Favorites Section", "Ok");
        }

       
    }
}

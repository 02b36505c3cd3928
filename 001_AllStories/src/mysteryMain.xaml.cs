using Xamarin.Forms;
using Firebase.Database;
using Firebase.Database.Query;
using Newtonsoft.Json.Linq;
namespace AllStories
{
    public partial class mysteryMain : ContentPage
    {
        private Grid mainGrid;
        private Label txt1;

        /// <summary>
        /// Builds the heading in code; Android alone gets the bundled font, other platforms keep
        /// the default.
        /// </summary>
        private void InitializeComponent()
        {
            txt1 = new Label
            {
                StyleId = "txt1",
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 30
            };
            if (Device.RuntimePlatform == Device.Android)
            {
                txt1.FontFamily = "Caviar_Dreams_Bold.ttf#Caviar Dreams";
            }

            mainGrid = new Grid
            {
                StyleId = "mainGrid"
            };
            mainGrid.Children.Add(txt1);

            Content = new ScrollView
            {
                HeightRequest = 150,
                Content = mainGrid
            };
        }
    }
}

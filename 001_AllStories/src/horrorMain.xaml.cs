using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    public partial class horrorMain : ContentPage
    {
        private Grid mainGrid;
        private Label txt1;

        /// <summary>
        /// Android alone gets the bundled typeface; other platforms keep the system font.
        /// </summary>
        private void InitializeComponent()
        {
            txt1 = new Label
            {
                StyleId = "txt1",
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                Font = Font.SystemFontOfSize(30, FontAttributes.Bold),
                FontFamily = Device.RuntimePlatform == Device.Android ? "Caviar_Dreams_Bold.ttf#Caviar Dreams" : null
            };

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

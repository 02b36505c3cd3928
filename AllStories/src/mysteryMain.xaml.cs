/*
 * Shows one story title in large, bold, centered text on a page. The constructor first builds the
 * view tree (a ScrollView holding a Grid that holds the label) and only then sets the label's text
 * from the index.
 */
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
        /// The caller picks the story by its index in the Mystery list; an index that the list
        /// doesn't hold sets nothing. The story texts are not bundled: each shows its title.
        /// </summary>
        public mysteryMain(int index)
        {
            // This must run first, because txt1 is null until InitializeComponent creates the
            // label, and setting Text before that would throw.
            InitializeComponent();
            // Each check compares against its own number, so at most one branch runs. For example,
            // index 3 sets only "A Jury of Her Peers".
            if (index == 0)
            { txt1.Text = "Locked Door"; }
            if (index == 1)
            { txt1.Text = "The Red-Headed League"; }
            if (index == 2)
            { txt1.Text = "The Aluminum Dagger"; }
            if (index == 3)
            { txt1.Text = "A Jury of Her Peers"; }
            if (index == 4)
            { txt1.Text = "The Most Dangerous Game"; }
            if (index == 5)
            { txt1.Text = "The Monkey's Paw"; }
            if (index == 6)
            { txt1.Text = "The Hanging Stranger"; }
            if (index == 7)
            { txt1.Text = "His Last Bow"; }
            if (index == 8)
            { txt1.Text = "The Detective Detector"; }
            if (index == 9)
            { txt1.Text = "The Purloined Letter"; }
            if (index == 10)
            { txt1.Text = "The Hour and the Man"; }
            if (index == 11)
            { txt1.Text = "August Heat"; }
            if (index == 12)
            { txt1.Text = "The Brazilian Cat"; }
            if (index == 13)
            { txt1.Text = "The Safety Match"; }
            if (index == 14)
            { txt1.Text = "The Wind in the Rose-Bush"; }
        }

        /// <summary>
        /// On Android the label also gets a bundled font, named as file#family. The ScrollView
        /// requests a height of 150.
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

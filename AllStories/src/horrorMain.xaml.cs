/*
 * Shows a Xamarin.Forms page whose only content is a bold, centered label naming one horror story
 * and its author, chosen by index. The constructor builds the view tree first and then sets the
 * label's text; the label sits in a grid inside a scroll view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    public partial class horrorMain : ContentPage
    {
        private Grid mainGrid;
        private Label txt1;

        /// <summary>
        /// The caller picks the story by its index in the Horror list; an index that the list
        /// doesn't hold sets nothing. The story texts are not bundled: each shows its title.
        /// </summary>
        public horrorMain(int index)
        {
            // This must run before any assignment below, because txt1 is null until this call
            // creates the label.
            InitializeComponent();
            // Each branch tests a different value, so at most one title is set; for example, index
            // 4 gives "Endless Loop by Unknown".
            if (index == 0)
            { txt1.Text = "The man who found out by Algernon Blackwood"; }
            if (index == 1)
            { txt1.Text = "The Insanity of Jones by Algernon Blackwood"; }
            if (index == 2)
            { txt1.Text = "The Glamour of the Snow by Algernon Blackwood"; }
            if (index == 3)
            { txt1.Text = "The Angel of the Odd by Edgar Allan Poe"; }
            if (index == 4)
            { txt1.Text = "Endless Loop by Unknown"; }
            if (index == 5)
            { txt1.Text = "A Haunted House by Virginia Woolf"; }
            if (index == 6)
            { txt1.Text = "The Cask of Amontillado by Edgar Allan Poe"; }
            if (index == 7)
            { txt1.Text = "The Pit and the Pendulum by Edgar Allan Poe"; }
            if (index == 8)
            { txt1.Text = "Their Dear Little Ghost by Elia Wilkinson Peattie"; }
            if (index == 9)
            { txt1.Text = "The Night Wire by H. F. Arnold"; }
            if (index == 10)
            { txt1.Text = "The Striding-Place by Gertrude Atherton"; }
            if (index == 11)
            { txt1.Text = "The Room in the Tower by E. F. Benson"; }
            if (index == 12)
            { txt1.Text = "A Baby Tramp by Ambrose Bierce"; }
            if (index == 13)
            { txt1.Text = "An Egyptian Hornet by Algernon Blackwood"; }
            if (index == 14)
            { txt1.Text = "When I Was Dead by Vincent O'Sullivan"; }
        }

        /// <summary>
        /// Builds the page in code. On Android the label's font family points at a bundled font
        /// file; on other platforms it is null, so the default family applies.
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

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class emotionMain : ContentPage
    {
        /// <summary>
        /// The caller picks the story by its index in the Emotional list; an index that the list
        /// doesn't hold sets nothing. The story texts are not bundled: each shows its title.
        /// </summary>
        public emotionMain(int index)
        {
            InitializeComponent();
            if (index == 0)
            { txt1.Text = "An Angel in Disguise  by T.S. Arthur"; }
            if (index == 1)
            { txt1.Text = "The Selfish Giant by Oscar Wilde"; }
            if (index == 2)
            { txt1.Text = "Poor Dear Margaret Kirby by Kathleen Norris"; }
            if (index == 3)
            { txt1.Text = "The Happy Prince by Oscar Wilde"; }
            if (index == 4)
            { txt1.Text = "The Gift of the Magi by O. Henry"; }
            if (index == 5)
            { txt1.Text = "The Aged Mother by Matsuo Basho"; }
            if (index == 6)
            { txt1.Text = "The Magic Shop by H.G. Wells"; }
            if (index == 7)
            { txt1.Text = "Springtime a la Carte by O. Henry"; }
            if (index == 8)
            { txt1.Text = "The Widow's Cruise by Frank Stockton"; }
            if (index == 9)
            { txt1.Text = "The Luck of Roaring Camp by Bret Harte"; }
            if (index == 10)
            { txt1.Text = "The Antique Ring by Nathaniel Hawthorne"; }
        }
    }
}

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class classicMain : ContentPage
    {
        /// <summary>
        /// The caller picks the story by its index in the Classic list; an index that the list
        /// doesn't hold sets nothing. The story texts are not bundled: each shows its title.
        /// </summary>
        public classicMain(int index)
        {
            InitializeComponent();
            if (index == 0)
            { txt1.Text = "A Tale of Two Cities"; }
            if (index == 1)
            { txt1.Text = "David Copperfield"; }
            if (index == 2)
            { txt1.Text = "Frankenstein"; }
            if (index == 3)
            { txt1.Text = "Gulliver's Travels"; }
            if (index == 4)
            { txt1.Text = "The Jungle Book"; }
            if (index == 5)
            { txt1.Text = "Treasure Island"; }
            if (index == 6)
            { txt1.Text = "Around The World In Eighty Days"; }
            if (index == 7)
            { txt1.Text = "Story of Arion and the Dolphin"; }
            if (index == 8)
            { txt1.Text = "Ladronius, The Prince of Thieves"; }
            if (index == 9)
            { txt1.Text = "The Golden Touch"; }
            if (index == 10)
            { txt1.Text = "The Pomegranate Seeds"; }
            if (index == 11)
            { txt1.Text = "The Miraculous Pitcher"; }
        }
    }
}

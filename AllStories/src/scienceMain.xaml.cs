using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class scienceMain : ContentPage
    {
        /// <summary>
        /// The caller picks the story by its index in the Science Fiction list; an index that the list
        /// doesn't hold sets nothing. The story texts are not bundled: each shows its title.
        /// </summary>
        public scienceMain(int index)
        {
            InitializeComponent();
            if (index == 0)
            { txt1.Text = "A Little Journey by Ray Bradbury"; }
            if (index == 1)
            { txt1.Text = "The Variable Man by Philip K. Dick"; }
            if (index == 2)
            { txt1.Text = "In The Year 2889 by Jules Verne"; }
        }
    }
}

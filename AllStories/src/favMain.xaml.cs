/*
 * Builds a XAML page and shows the full text passed to the constructor in txt1.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class favMain : ContentPage
    {
        public favMain(string half, string full)
        {
            // This must run first, because it creates txt1 from the XAML before Text is set.
            InitializeComponent();
            txt1.Text = full;
        }
    }

}

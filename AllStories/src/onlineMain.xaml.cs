/*
 * Shows a story's full text on a page by putting it into the control txt1.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class onlineMain : ContentPage
    {
        public onlineMain(string fullText, int index)
        {
            InitializeComponent();
            txt1.Text = fullText;
        }
    }
}

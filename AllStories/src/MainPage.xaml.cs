/*
 * Loads the main page's layout from its XAML markup and supplies a new MasterViewModel as the data
 * source for its bindings.
 */
using System;
using Xamarin.Forms;
namespace AllStories
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            BindingContext = new AllStories.MasterViewModel();
        }
        private void ToolBar_Clicked(object sender, EventArgs e)
        {

        }
    }
}

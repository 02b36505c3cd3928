/*
 * Shows the text passed to its constructor in the txt1 element of a Xamarin.Forms page built from
 * compiled XAML.
 */
namespace AllStories
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class postedStoryMain : ContentPage
    {
        public postedStoryMain(string fullText)
        {
            // Must run first, because it creates the XAML elements; txt1 is null before this call.
            InitializeComponent();
            txt1.Text = fullText;
        }

        void Btn1_Clicked(System.Object sender, System.EventArgs e)
        {

        }
    }
}

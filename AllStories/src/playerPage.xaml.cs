/*
 * Plays audio inside a web view: the constructor shows the title and loads an inline HTML page
 * whose audio element autoplays the given URL as MPEG audio.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class playerPage : ContentPage
    {
        public playerPage(string url, string title)
        {
            InitializeComponent();
            titleText.Text = title; string embedUrl = $@"<!DOCTYPE html><html><head><meta name=""viewport""content =""width=device-width, initial-scale=1.0""></head><body><audio controls autoplay name =""media""><source src=""{url}"" type=""audio/mpeg""></audio> </ body ></ html > ";
            web.Source = new HtmlWebViewSource { Html = embedUrl };
        }

        private string BuildFinalHtml(string embedUrl, double width, double height) 
        {
            // The frame is fixed at 50% with negative margins of half its size, which centers it;
            // for 400 by 300 the margins are -200px and -150px.
            string iframeTag = $@"<iframe style=""position:fixed; top: 50%; left: 50%; width: {width}px; height: {height}px; margin-left: {-width / 2}px; margin-top: {-height / 2}px;"" src =""{embedUrl}"" frameborder=""0"" allow=""accelerometer; autoplay; encrypted-media; gyroscope; picture-in-picture"" allowfullscreen></iframe>";
            return $@"<html><body>{iframeTag}</body></html>"; }
            private void web_Navigated(object sender, WebNavigatedEventArgs e)
            {
                // Reveals the web view once it reports a finished navigation.
                web.IsVisible = true;
            }

        }
    }

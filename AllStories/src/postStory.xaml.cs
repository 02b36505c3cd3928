/*
 * A modal page that collects an author name, owner name, email, title and story text, checks them,
 * and posts them as a postedStory JSON record under the "postedStory" child of the Firebase
 * database at App.FirebaseUrl. Posting stops if any field is empty or the email fails the regex; a
 * successful post shows a confirmation and closes the modal, while Cancel closes it without
 * saving.
 */
using System;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class postStory : ContentPage
    {
        public postStory()
        {
            InitializeComponent();

        }
        public bool isValidEmail()
        {
            return Regex.IsMatch(emailText.Text, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
        }
        private async void PostButton_Clicked(object sender, EventArgs e)
        {
            // This check runs first so the email regex never receives null.
            if (string.IsNullOrEmpty(authorNameText.Text) || string.IsNullOrEmpty(ownerNameText.Text) || string.IsNullOrEmpty(emailText.Text) || string.IsNullOrEmpty(titleText.Text) || string.IsNullOrEmpty(storyText.Text))
            {
                await DisplayAlert("Alert", "Please enter all of the fields", "Ok");
            }
            else
            {
                try
                {
                    if (!isValidEmail())
                    {
                        await DisplayAlert("Alert", "Please enter valid email id", "Ok");
                        return;
                    }
                    var firebase = new Firebase.Database.FirebaseClient(App.FirebaseUrl);
                    // The title is stored in halfText and the story in fullText.
                    var jsonData = JsonConvert.SerializeObject(new postedStory { authorName = authorNameText.Text, ownerName = ownerNameText.Text, halfText= titleText.Text, emailId= emailText.Text, fullText= storyText.Text });
                    await firebase.Child("postedStory").PostAsync(jsonData);
                    await DisplayAlert("Alert", "Done..you can find your story in 'POSTED STORIES SECTION'.Note-If we find any thing related to your story is not suitable for our app,we will delete it", "Ok");
                    await Navigation.PopModalAsync();

                }
                catch (Exception)
                {
                    // Every exception thrown in the try block, including from serialization or
                    // navigation, shows this same message.
                    await DisplayAlert("Alert", "No internet connectivity", "Ok");
                }

            }

        }

        private async void CancelButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
    }

}

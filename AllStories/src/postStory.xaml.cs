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
            // IgnoreCase lets capitals match the lowercase classes; \A and \Z anchor the whole
            // entry.
            return Regex.IsMatch(employeeEmail.Text, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
        }
        private async void SendMail_Click(object sender, EventArgs e)
        {
            // Entries map as: employeeText author, employeePhoneText poster's name, employeeEmail1
            // title, employeeEmail email, employeePhoneText1 story. This check runs first so the
            // email regex never receives null.
            if (string.IsNullOrEmpty(employeeText.Text) || string.IsNullOrEmpty(employeePhoneText.Text) || string.IsNullOrEmpty(employeeEmail.Text) || string.IsNullOrEmpty(employeeEmail1.Text) || string.IsNullOrEmpty(employeePhoneText1.Text))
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
                    // The title is stored as halfText.
                    var jsonData = JsonConvert.SerializeObject(new postedStory { authorName = employeeText.Text, ownerName = employeePhoneText.Text, halfText= employeeEmail1.Text, emailId= employeeEmail.Text, fullText= employeePhoneText1.Text });
                    await firebase.Child("postedStory").PostAsync(jsonData);
                    await DisplayAlert("Alert", "Done..you can find your story in 'POSTED STORIES SECTION'.Note-If we find any thing related to your story is not suitable for our app,we will delete it", "Ok");
                    // Reached only after the post succeeds, so a failure leaves the page open with
                    // its entries intact.
                    await Navigation.PopModalAsync();

                }
                catch (Exception)
                {
                    await DisplayAlert("Alert", "No internet connectivity", "Ok");
                }

            }

        }

        private async void SendMail_Click1(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
    }

}

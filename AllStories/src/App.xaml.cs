/*
 * Starts the app: it loads the compiled XAML and turns on the MediaElement experimental flag. It
 * then shows a master-detail shell with a menu page beside a navigation stack that starts at the
 * mystery page, and asks the platform file service to create a folder.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AllStories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        /// <summary>
        /// The one Firebase database that every page reads and writes.
        /// </summary>
        public const string FirebaseUrl = "https://YOUR_FIREBASE_PROJECT.firebaseio.com/";

        public App ()
        {
            InitializeComponent();
            Device.SetFlags(new string[] { "MediaElement_Experimental" });
            // Master holds the side menu titled Mystery, and Detail wraps mystery in a
            // NavigationPage so that pages pushed from it get a back stack.
            this.MainPage = new MasterDetailPage
            {
                Master = new MainPage
                {
                    Title = "Mystery"
                },
                Detail = new NavigationPage(new mystery())
            };
          
            // DependencyService.Get resolves the IFileService registered by the platform. If none
            // is registered it returns null, and this call throws.
            DependencyService.Get<IFileService>().createFolder("storyBook_dalnovanOHQFDINRE185936586");
        }

        /// <summary>
        /// The lifecycle hooks are empty, so starting, sleeping and resuming run no app code.
        /// </summary>
        protected override void OnStart ()
        {
        }

        protected override void OnSleep ()
        {
        }

        protected override void OnResume ()
        {
        }
    }
}

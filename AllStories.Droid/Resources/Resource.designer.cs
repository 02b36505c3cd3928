// The Resource class that the Android build generates from Resources/ (aapt's R), written out
// as Xamarin.Android keeps it.
namespace AllStories.Droid
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int Tabbar = 2131427410;
            public const int Toolbar = 2131427411;
        }

        public partial class Mipmap
        {
            public const int icon = 2131558400;
        }

        public partial class Style
        {
            public const int MainTheme = 2131689700;
        }
    }
}

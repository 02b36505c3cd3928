using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AllStories.Droid;
using AndroidLauncher;
using FirebaseServer;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AllStories.Tests
{
    /// <summary>
    /// The app as a user runs it: the stand-in server on a free loopback port, seeded for the test,
    /// a fresh documents folder, and MainActivity started by the launcher. Taps are what Forms'
    /// own controls do on one; each is followed by running the main thread until idle.
    /// </summary>
    sealed class RunningApp : IDisposable
    {
        readonly string home = Directory.CreateTempSubdirectory("allstories").FullName;
        readonly string previousHome = Environment.GetEnvironmentVariable("HOME");

        public RunningApp(bool offline = false, string seed = null)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new DatabaseServer(port, seed ?? File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            Environment.SetEnvironmentVariable("FIREBASE_DATABASE_EMULATOR_HOST", "127.0.0.1:" + port);
            Environment.SetEnvironmentVariable("HOME", home);
            CrossConnectivity.SwitchedOff = offline;
            Launcher.Launch(typeof(MainActivity).Assembly);
        }

        public DatabaseServer Server { get; }

        /// <summary>
        /// The app's database: the namespace of App.FirebaseUrl.
        /// </summary>
        public JObject Database => Server.Database("your_firebase_project");

        public string StoryFolder => Path.Combine(home, "Documents", "storyBook_dalnovanOHQFDINRE185936586");

        public static MasterDetailPage Root => (MasterDetailPage)Application.Current.MainPage;

        public static Page Shown => Screen.Page;

        /// <summary>
        /// The elements that a user can see: hidden ones and all they hold are left out.
        /// </summary>
        public static IEnumerable<Element> Visible(Element root)
        {
            if (root is VisualElement visual && !visual.IsVisible)
            {
                return Enumerable.Empty<Element>();
            }
            return new[] { root }.Concat(((IElementController)root).LogicalChildren.SelectMany(Visible));
        }

        public static IEnumerable<T> Find<T>(Element root = null) where T : Element
        {
            return Visible(root ?? Shown).OfType<T>();
        }

        public static Label LabelWith(string text, Element root = null)
        {
            return Find<Label>(root).First(l => l.Text != null && l.Text.Contains(text));
        }

        /// <summary>
        /// A tap on the view, taken by the nearest view that recognizes taps, as on a phone.
        /// </summary>
        public static void Tap(View view)
        {
            while (!view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            {
                view = (View)view.Parent;
            }
            MainThread.RunUntilIdle(() => view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view));
        }

        /// <summary>
        /// The add image of a list page, which opens the form to post a story.
        /// </summary>
        public static void TapAdd()
        {
            Tap(Find<Image>().Single(i => (i.Source as FileImageSource)?.File == "Images/add.png"));
        }

        public static void Type(params string[] texts)
        {
            var entries = Find<Entry>().ToList();
            MainThread.RunUntilIdle(() =>
            {
                for (var i = 0; i < texts.Length; i++)
                {
                    entries[i].Text = texts[i];
                }
            });
        }

        public static void OpenMenuEntry(string text)
        {
            MainThread.RunUntilIdle(() => Root.IsPresented = true);
            Tap(LabelWith(text, Root.Master));
        }

        public static void Click(string text)
        {
            var button = Find<Button>().First(b => b.Text == text);
            MainThread.RunUntilIdle(() => ((IButtonController)button).SendClicked());
        }

        public static IList<object> Rows => Find<ListView>().Single().ItemsSource.Cast<object>().ToList();

        /// <summary>
        /// The lines that a list row shows.
        /// </summary>
        public static IEnumerable<string> RowLines(int row)
        {
            return Screen.Row(Find<ListView>().Single(), Rows[row]);
        }

        public static void Select(int row)
        {
            var list = Find<ListView>().Single();
            var item = Rows[row];
            MainThread.RunUntilIdle(() => list.SelectedItem = item);
        }

        /// <summary>
        /// Android's back button on the page shown modally.
        /// </summary>
        public static void Back()
        {
            var page = Shown;
            MainThread.RunUntilIdle(() => page.SendBackButtonPressed());
        }

        public void Dispose()
        {
            Server.Dispose();
            CrossConnectivity.SwitchedOff = false;
            Environment.SetEnvironmentVariable("HOME", previousHome);
            Directory.Delete(home, true);
        }
    }
}

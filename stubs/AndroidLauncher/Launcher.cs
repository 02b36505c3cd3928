// Stand-in for the Android OS launching the app: it picks the activity whose [Activity] says
// MainLauncher = true, creates it, runs OnCreate on the main thread until idle, and the screen
// shows. It does nothing more.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android;
using Android.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace AndroidLauncher
{
    public static class Launcher
    {
        public static Activity Launch(Assembly app)
        {
            var type = app.GetTypes().Single(IsMainLauncher);
            Records.Reset();
            // Android gives every app its own files folder; here it is the documents folder.
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = new Intent(Intent.ActionMain);
            MainThread.RunUntilIdle(() => activity.PerformCreate(null));
            return activity;
        }

        static bool IsMainLauncher(Type type)
        {
            return type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true;
        }

        /// <summary>
        /// Launches the app installed beside the launcher: the assembly built against Android.
        /// </summary>
        static void Main()
        {
            var android = typeof(Activity).Assembly.GetName().Name;
            var app = Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
                .Select(file => Assembly.LoadFrom(file))
                .Single(assembly => assembly.GetReferencedAssemblies().Any(r => r.Name == android) && assembly.GetTypes().Any(IsMainLauncher));
            Launch(app);
        }
    }
}

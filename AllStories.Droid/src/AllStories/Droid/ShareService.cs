using AllStories.Droid;
using Android.Content;
using System.Threading.Tasks;
using Xamarin.Forms;

[assembly: Dependency(typeof(ShareService))]
namespace AllStories.Droid {
public class ShareService : IShare {
	/// <summary>
	/// Shares the message, with the title as its subject, through Android's share sheet; no file
	/// is attached.
	/// </summary>
	public Task Show (string title, string message, string filePath) {
		var intent = new Intent (Intent.ActionSend);
		intent.SetType ("text/plain");
		intent.PutExtra (Intent.ExtraSubject, title);
		intent.PutExtra (Intent.ExtraText, message);
		var chooser = Intent.CreateChooser (intent, title);
		// Started from the application context, outside any activity, so it needs a task of its own.
		chooser.AddFlags (ActivityFlags.NewTask);
		Android.App.Application.Context.StartActivity (chooser);
		return Task.CompletedTask;
	}
}
}

using AllStories.Droid;
using System.Collections.ObjectModel;
using System.IO;
using Xamarin.Forms;

[assembly: Dependency(typeof(FileService))]
namespace AllStories.Droid {
public class FileService : IFileService {
	public FileService ()
	{
	}

	public bool checkFileExist (string url) {
		var exist = false;
		string documentsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);
		string localFilename = Path.Combine (documentsPath, url);
		if (File.Exists (localFilename)) {
			exist = true;
		} else {
			exist = false;
		}
		return exist;
	}

	/// <summary>
	/// Writes nothing unless createFolder has made the folder.
	/// </summary>
	public void CreateFile (string url1, string half, string full) {
		var path1 = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments), url1);
		if (Directory.Exists (path1)) { // If folder found
			System.Random rnd = new System.Random ();
			// Next(1, 10000) yields 1 to 9999; a number already taken is passed over for the next
			// one, so each story gets a file of its own.
			int number = rnd.Next (1, 10000);
			while (File.Exists (Path.Combine (path1, "story_book" + number + ".txt"))) {
				number++;
			}
			string filename1 = Path.Combine (path1, "story_book" + number.ToString () + ".txt");

			// Create a file to write to.
			using (StreamWriter outputFile = new StreamWriter (filename1, true)) {
				// '[' separates the two parts.
				outputFile.Write (half + "[" + full);
			}

		}
	}

	public ObservableCollection <todayStory1> ReadFiles (string url1) {
		ObservableCollection <todayStory1> stories = new ObservableCollection <todayStory1>();
		var path1 = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments), url1);
		if (Directory.Exists (path1)) { // If folder found

			var all_files = Directory.EnumerateFiles (path1);
			foreach (var f in all_files) {
				// f is already a full path, so Combine returns it unchanged.
				var combined_path = Path.Combine (path1, f);
				using (StreamReader reader = new StreamReader (combined_path)) {
					var file_read = reader.ReadToEnd ();
					var arr = file_read.Split (new [] { '[' }, 2);
					// Text before the first '[' is halfText and all after it is fullText; a
					// file without '[' throws here.
					stories.Add (new todayStory1 { index = "", halfText = arr [0], fullText = arr [1] });
				}
			}

		}
		return stories;
	}

	public void createFolder (string folderName) {
		var path1 = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments), folderName);
		if (!System.IO.Directory.Exists (path1)) {
			string documentsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);
			string localFilename = Path.Combine (documentsPath, folderName);
			System.IO.Directory.CreateDirectory (localFilename);
		}
	}
}
}

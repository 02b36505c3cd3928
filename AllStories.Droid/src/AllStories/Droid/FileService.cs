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

	public bool checkFileExist (string fileName) {
		string documentsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);
		string localFilename = Path.Combine (documentsPath, fileName);
		return File.Exists (localFilename);
	}

	/// <summary>
	/// Writes nothing unless createFolder has made the folder.
	/// </summary>
	public void CreateFile (string folderName, string half, string full) {
		var folderPath = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments), folderName);
		if (Directory.Exists (folderPath)) { // If folder found
			System.Random rnd = new System.Random ();
			// Next(1, 10000) yields 1 to 9999; a number already taken is passed over for the next
			// one, so each story gets a file of its own.
			int number = rnd.Next (1, 10000);
			while (File.Exists (Path.Combine (folderPath, "story_book" + number + ".txt"))) {
				number++;
			}
			string filePath = Path.Combine (folderPath, "story_book" + number + ".txt");

			// Create a file to write to.
			using (StreamWriter outputFile = new StreamWriter (filePath, true)) {
				// '[' separates the two parts.
				outputFile.Write (half + "[" + full);
			}

		}
	}

	public ObservableCollection <todayStory1> ReadFiles (string folderName) {
		ObservableCollection <todayStory1> stories = new ObservableCollection <todayStory1>();
		var folderPath = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments), folderName);
		if (Directory.Exists (folderPath)) { // If folder found

			var all_files = Directory.EnumerateFiles (folderPath);
			foreach (var f in all_files) {
				using (StreamReader reader = new StreamReader (f)) {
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
		var folderPath = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments), folderName);
		if (!System.IO.Directory.Exists (folderPath)) {
			System.IO.Directory.CreateDirectory (folderPath);
		}
	}
}
}

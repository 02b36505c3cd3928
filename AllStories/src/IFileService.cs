using System.Collections.ObjectModel;

namespace AllStories
{
    public interface IFileService
    {
       
        bool checkFileExist(string fileName);
      
        /// <summary>
        /// Stores both the short and full versions in one new file of the folder.
        /// </summary>
        void CreateFile(string folderName, string half, string full);

       
        /// <summary>
        /// Returns an observable collection so bound lists can follow changes.
        /// </summary>
        ObservableCollection<todayStory1> ReadFiles(string folderName);

        void createFolder(string folderName);


    }
}

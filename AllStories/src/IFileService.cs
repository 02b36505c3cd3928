using System.Collections.ObjectModel;

namespace AllStories
{
    public interface IFileService
    {
       
        bool checkFileExist(string fileName);
      
        /// <summary>
        /// Stores both the short and full versions under one file name.
        /// </summary>
        void CreateFile(string fileName, string half, string full);

       
        /// <summary>
        /// Returns an observable collection so bound lists can follow changes.
        /// </summary>
        ObservableCollection<todayStory1> ReadFiles(string fileName);

        void createFolder(string folderName);


    }
}

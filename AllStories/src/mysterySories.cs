/*
 * A plain data holder pairing an integer index with a story name.
 */
using Firebase.Database;
using Firebase.Database.Query;
using Newtonsoft.Json;

namespace AllStories
{
    public class mysterySories
    {
        public int index { get; set; }
        public string storyName { get; set; } 
    }
}

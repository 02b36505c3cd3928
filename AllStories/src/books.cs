/*
 * Holds one story's data: a shortened text, its full text and an index kept as a string.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Firebase.Database;
using System.Net.NetworkInformation;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;

namespace AllStories
{
    public class books{
        public string halfText{ get; set; }
        public string fullText { get; set; }
        public string index { get; set; }

    }
}

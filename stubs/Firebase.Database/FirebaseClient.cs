// Stand-in for the FirebaseDatabase.net client (not served by any registry here): the members the
// app calls, speaking the Realtime Database REST protocol over real HTTP.
using System;
using Firebase.Database.Query;

namespace Firebase.Database
{
    public class FirebaseClient
    {
        readonly string baseUrl;

        readonly string query = "";

        /// <summary>
        /// With FIREBASE_DATABASE_EMULATOR_HOST=host:port set, requests go to http://host:port
        /// instead of the given address, naming the database by its namespace (the first part of
        /// the address's host), as Firebase's own clients do.
        /// </summary>
        public FirebaseClient(string baseUrl)
        {
            var emulator = Environment.GetEnvironmentVariable("FIREBASE_DATABASE_EMULATOR_HOST");
            this.baseUrl = string.IsNullOrEmpty(emulator) ? baseUrl.TrimEnd('/') : "http://" + emulator;
            if (!string.IsNullOrEmpty(emulator))
            {
                query = "?ns=" + Uri.EscapeDataString(new Uri(baseUrl).Host.Split('.')[0]);
            }
        }

        public ChildQuery Child(string name)
        {
            return new ChildQuery(baseUrl + "/" + name, query);
        }
    }

    /// <summary>
    /// One child of a node: its key and its value read as T.
    /// </summary>
    public class FirebaseObject<T>
    {
        public FirebaseObject(string key, T obj)
        {
            Key = key;
            Object = obj;
        }

        public string Key { get; }

        public T Object { get; }
    }
}

// Stand-in for the FirebaseDatabase.net client: a path in the database, read with GET and added
// to with POST in the Realtime Database REST form (<path>/.json).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Firebase.Database.Query
{
    public class ChildQuery
    {
        static readonly HttpClient http = new HttpClient();
        readonly string url;
        readonly string query;

        internal ChildQuery(string url, string query)
        {
            this.url = url;
            this.query = query;
        }

        /// <summary>
        /// Reads the node once; each child comes back with its key, in the order the server gives.
        /// </summary>
        public async Task<IReadOnlyCollection<FirebaseObject<T>>> OnceAsync<T>()
        {
            var node = JToken.Parse(await Send(() => http.GetAsync(url + "/.json" + query))) as JObject;
            if (node == null)
            {
                return new List<FirebaseObject<T>>();
            }
            return node.Properties().Select(p => new FirebaseObject<T>(p.Name, p.Value.ToObject<T>())).ToList();
        }

        /// <summary>
        /// Adds the JSON as a new child; the server names its key.
        /// </summary>
        public async Task<FirebaseObject<string>> PostAsync(string json)
        {
            var key = (string)JObject.Parse(await Send(() => http.PostAsync(url + "/.json" + query, new StringContent(json, Encoding.UTF8, "application/json"))))["name"];
            return new FirebaseObject<string>(key, json);
        }

        /// <summary>
        /// A request in flight counts as outstanding work of the context that sent it, so a UI
        /// thread knows that it is not idle yet.
        /// </summary>
        static async Task<string> Send(Func<Task<HttpResponseMessage>> request)
        {
            var context = SynchronizationContext.Current;
            context?.OperationStarted();
            try
            {
                var response = await request();
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
            finally
            {
                context?.OperationCompleted();
            }
        }
    }
}

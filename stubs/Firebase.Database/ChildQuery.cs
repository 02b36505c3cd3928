// Stand-in for the FirebaseDatabase.net client: a path in the database, read with GET and added
// to with POST in the Realtime Database REST form (<path>/.json).
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Firebase.Database.Query
{
    public class ChildQuery
    {
        static readonly HttpClient http = new HttpClient();
        readonly string url;

        internal ChildQuery(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Reads the node once; each child comes back with its key, in the order the server gives.
        /// </summary>
        public async Task<IReadOnlyCollection<FirebaseObject<T>>> OnceAsync<T>()
        {
            var response = await http.GetAsync(url + "/.json");
            response.EnsureSuccessStatusCode();
            var node = JToken.Parse(await response.Content.ReadAsStringAsync()) as JObject;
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
            var response = await http.PostAsync(url + "/.json", new StringContent(json, Encoding.UTF8, "application/json"));
            response.EnsureSuccessStatusCode();
            var key = (string)JObject.Parse(await response.Content.ReadAsStringAsync())["name"];
            return new FirebaseObject<string>(key, json);
        }
    }
}

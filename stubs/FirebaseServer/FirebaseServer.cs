// Stand-in for the Firebase Realtime Database server: JSON trees held in memory, one a database
// namespace (?ns=), each seeded from a file, served on 127.0.0.1 in the REST form the app's client
// uses. GET <path>/.json answers that node (null when absent); POST <path>/.json adds the body as a
// new child under a new, time-ordered key and answers {"name": key}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FirebaseServer
{
    public sealed class DatabaseServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, JObject> databases = new Dictionary<string, JObject>();
        readonly string seed;
        long lastKeyTime;

        public DatabaseServer(int port, string seedJson)
        {
            seed = JObject.Parse(seedJson).ToString();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Task.Run(Serve);
        }

        /// <summary>
        /// The database of a namespace as it stands; each starts as the seed.
        /// </summary>
        public JObject Database(string ns)
        {
            lock (databases)
            {
                if (!databases.TryGetValue(ns, out var database))
                {
                    databases[ns] = database = JObject.Parse(seed);
                }
                return database;
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    body = reader.ReadToEnd();
                }
                var path = context.Request.Url.AbsolutePath;
                var status = 200;
                string answer;
                lock (databases)
                {
                    answer = path.EndsWith("/.json") ? Answer(Database(context.Request.QueryString["ns"] ?? "default"), context.Request.HttpMethod, Segments(path), body, ref status) : Error("path must end in /.json", ref status);
                }
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string[] Segments(string path)
        {
            return path.Substring(0, path.Length - "/.json".Length).Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
        }

        string Answer(JObject data, string method, string[] segments, string body, ref int status)
        {
            switch (method)
            {
                case "GET":
                    JToken node = data;
                    foreach (var name in segments)
                    {
                        node = (node as JObject)?[name];
                    }
                    return node == null ? "null" : node.ToString(Formatting.None);
                case "POST":
                    JToken value;
                    try
                    {
                        value = JToken.Parse(body);
                    }
                    catch (JsonReaderException)
                    {
                        return Error("body is not JSON", ref status);
                    }
                    var parent = data;
                    foreach (var name in segments)
                    {
                        if (!(parent[name] is JObject child))
                        {
                            child = new JObject();
                            parent[name] = child;
                        }
                        parent = child;
                    }
                    var key = NewKey();
                    parent[key] = value;
                    return new JObject { ["name"] = key }.ToString(Formatting.None);
                default:
                    // The real Realtime Database REST API also serves PUT, PATCH and DELETE; this
                    // stub answers every method other than GET and POST with 405.
                    status = 405;
                    return new JObject { ["error"] = method + " is not served" }.ToString(Formatting.None);
            }
        }

        static string Error(string message, ref int status)
        {
            status = 400;
            return new JObject { ["error"] = message }.ToString(Formatting.None);
        }

        /// <summary>
        /// Keys sort in the order they were made: the time in milliseconds, never repeated.
        /// </summary>
        string NewKey()
        {
            lastKeyTime = Math.Max(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), lastKeyTime + 1);
            // Firebase's own push keys are 20 characters: a timestamp followed by random
            // characters. This stub's keys are a dash and the 15-digit millisecond time, which
            // still sort in the order they were made.
            return "-" + lastKeyTime.ToString("D15");
        }
    }
}

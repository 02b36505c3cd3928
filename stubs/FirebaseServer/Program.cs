// Starts the stand-in Firebase server: FirebaseServer <seed.json> [port], port 9000 unless given.
using System;
using System.IO;
using System.Threading;

namespace FirebaseServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: FirebaseServer <seed.json> [port]");
                return 2;
            }
            var port = args.Length > 1 ? int.Parse(args[1]) : 9000;
            using (new DatabaseServer(port, File.ReadAllText(args[0])))
            {
                Console.WriteLine($"Firebase stand-in listening on 127.0.0.1:{port}");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}

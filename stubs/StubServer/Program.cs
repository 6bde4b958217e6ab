// Stand-in for the store server and the insurance centre, which cannot be had here.
// Usage: mono StubServer.exe [port]   (default 5080; listens on 127.0.0.1 only)
using System;
using System.IO;
using System.Threading;

namespace StubServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            Server server = new Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed"));
            server.Start();
            Console.WriteLine("stub server listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

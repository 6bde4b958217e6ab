using System;
using System.IO;
using Pin.WinForm;

namespace Tests.Support
{
    /// <summary>
    /// One stub server for the whole test run, on a port of its own, with BzAjax pointed at it.
    /// </summary>
    public static class Stub
    {
        /// <summary>STUB_PORT chooses another port, so that two test runs can go side by side.</summary>
        public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("STUB_PORT") ?? "5181");
        public static readonly StubServer.Server Server;

        static Stub()
        {
            Server = new StubServer.Server(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed"));
            Server.Start();
            BzAjax.ApiUrl = Server.Url;
        }
    }
}

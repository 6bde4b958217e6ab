// Stand-in for the upgrader HFUpgrade.exe that frmLogin.CheckVersion starts when the server
// publishes a newer version: it would download the zip and replace the program. Here it only
// records its three arguments (program file, zip name, download address), one a line, in
// upgrade_args.txt beside itself, and exits.
using System;
using System.IO;

namespace HFUpgrade
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upgrade_args.txt"), args);
        }
    }
}

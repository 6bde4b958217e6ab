using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Tests.Support
{
    /// <summary>
    /// Points Config/YBConfig.json under Application.StartupPath, where the tray program and
    /// ZJYBAPI read their addresses, at this run's stub server (StoreKey 1) until disposed, then
    /// puts back what was there. Under `dotnet test` StartupPath is the SDK's test host folder,
    /// shared by every run on the machine, so a lock file in the temp folder makes runs take turns.
    /// </summary>
    public sealed class YBConfig : IDisposable
    {
        private readonly string file = Path.Combine(Application.StartupPath, "Config", "YBConfig.json");
        private readonly FileStream gate;
        private readonly string before;

        public YBConfig()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            gate = new FileStream(Path.Combine(Path.GetTempPath(), "YBConfig.json.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            for (int i = 0; ; i++)
            {
                try { gate.Lock(0, 1); break; }
                catch (IOException) when (i < 600) { Thread.Sleep(100); }
            }
            before = File.Exists(file) ? File.ReadAllText(file) : null;
            File.WriteAllText(file, new JObject
            {
                ["url"] = Stub.Server.Url,
                ["StoreKey"] = "1",
                ["ApiUrl"] = Stub.Server.Url,
                ["NationEcTranUrl"] = Stub.Server.Url + "/localcfc/api/hsecfc/localQrCodeQuery"
            }.ToString());
            // ZJYBAPI reads its addresses once; a test that used it before may have left others.
            typeof(RetailYB.ZJYBAPI).GetField("ApiUrl").SetValue(null, Stub.Server.Url);
        }

        public void Dispose()
        {
            if (before == null) File.Delete(file);
            else File.WriteAllText(file, before);
            gate.Unlock(0, 1);
            gate.Dispose();
        }
    }
}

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
    /// puts back what was there.
    /// </summary>
    public sealed class YBConfig : IDisposable
    {
        private readonly string file = Path.Combine(Application.StartupPath, "Config", "YBConfig.json");
        private readonly string before;

        public YBConfig()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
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
        }
    }
}

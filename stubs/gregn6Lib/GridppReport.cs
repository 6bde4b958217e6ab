// Stand-in for the report-printer component (gregn6Lib): no printer here, so Print writes what it
// would print to a spool file, spool/report_<printer>.txt beside the program.
using System;
using System.IO;

namespace gregn6Lib
{
    public class GridppPrinter
    {
        public string PrinterName { get; set; } = "default";
    }

    public class GridppReport
    {
        public GridppPrinter Printer { get; } = new GridppPrinter();
        private string template = "";
        private string data = "";

        public void LoadFromStr(string text) { template = text ?? ""; }

        public void LoadDataFromXML(string text) { data = text ?? ""; }

        public void Print(bool showDialog)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool");
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, "report_" + Printer.PrinterName + ".txt"),
                "== template ==\n" + template + "\n== data ==\n" + data + "\n");
        }
    }
}

// Example caller of the Pin.WinForm library: a few of its jobs, printing what each gave back.
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace LibraryExample
{
    class Program
    {
        static void Main()
        {
            string dir = Path.Combine(Path.GetTempPath(), "PinWinFormExample");
            Directory.CreateDirectory(dir);

            // BzSQLite: a table in a temp SQLite file, rows inserted with parameters, read back.
            string db = Path.Combine(dir, "example.db");
            if (File.Exists(db)) File.Delete(db);
            BzSQLite.connectionString = "Data Source=" + db;
            BzSQLite.ExecuteSql("CREATE TABLE Product (Id INTEGER PRIMARY KEY, PName TEXT, Price NUMERIC)");
            BzSQLite.ExecuteSql("INSERT INTO Product (PName, Price) VALUES (@PName, @Price)",
                new[] { new SQLiteParameter("@PName", "阿莫西林胶囊"), new SQLiteParameter("@Price", 12.5m) });
            BzSQLite.ExecuteSql("INSERT INTO Product (PName, Price) VALUES (@PName, @Price)",
                new[] { new SQLiteParameter("@PName", "板蓝根颗粒"), new SQLiteParameter("@Price", null) });
            DataTable dt = BzSQLite.GetDataTable("SELECT Id, PName, Price FROM Product WHERE Id >= @Id ORDER BY Id",
                new[] { new SQLiteParameter("@Id", 1) });
            foreach (DataRow r in dt.Rows)
                Console.WriteLine("BzSQLite row: {0} {1} {2}", r["Id"], r["PName"], r["Price"] == DBNull.Value ? "NULL" : r["Price"]);
            Console.WriteLine("BzSQLite count: " + BzSQLite.GetSingle("SELECT COUNT(*) FROM Product"));

            // BzJson: write an object to a file and read it back.
            string json = Path.Combine(dir, "Config", "example.json");
            BzJson.WriteJson(json, new JObject().AddJProperty("ApiUrl", "http://127.0.0.1:5080").AddJProperty("LoginStoreId", 1));
            JObject read = BzJson.ReadJson(json);
            Console.WriteLine("BzJson read: ApiUrl={0} LoginStoreId={1}", read.Value<string>("ApiUrl"), read.Value<int>("LoginStoreId"));

            // BzVersion: versions with the same number of parts compare as numbers.
            Console.WriteLine("BzVersion: 1.2.10 -> {0}, 1.2.9 -> {1}, newer: {2}",
                BzVersion.VersionNumber("1.2.10"), BzVersion.VersionNumber("1.2.9"),
                BzVersion.VersionNumber("1.2.10") > BzVersion.VersionNumber("1.2.9"));

            // Md5Helper: the 16- and 32-character hashes.
            Console.WriteLine("Md5Helper: Md5Str16(abc)={0} Md5Str32(abc)={1}", Md5Helper.Md5Str16("abc"), Md5Helper.Md5Str32("abc"));

            // BzMath: rounding half away from zero.
            Console.WriteLine("BzMath: Round(2.345, 2)={0} Round(-2.345, 2)={1}", BzMath.Round(2.345m, 2), BzMath.Round(-2.345m, 2));
        }
    }
}

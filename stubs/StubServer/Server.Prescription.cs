// Stand-in for the store server's prescription and sales-registration area: prescriptions waiting
// to be sold (fetched at the till), the records saved by the cashier's registration dialog
// (prescription, controlled drugs, epidemic registration, registered sale), the default staff of
// a prescription, the regional visitor platform's lookup, and the pharmacists' enrolled
// fingerprints. State: seed/prescription.json (Prescriptions, PrescriptionChecks, Morphines,
// SpecialSales, UserFingers, JHVisitors).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        void RegisterPrescription()
        {
            // The store's prescriptions whose Status is in the request's Status list (all when
            // empty), newest first. Status 8: waiting to be sold at the till.
            Route("/Retail/Prescription/GetList", r =>
            {
                JArray status = r.Json["Status"] as JArray ?? new JArray();
                JArray rows = new JArray();
                foreach (JObject p in Table("Prescriptions").Where(p => p.Value<int>("StoreId") == r.Session.Value<int>("StoreId")).Reverse())
                {
                    if (status.Count > 0 && !status.Any(s => s.Value<int>() == p.Value<int>("Status"))) continue;
                    JObject row = (JObject)p.DeepClone();
                    row.Remove("Details");
                    rows.Add(row);
                }
                return Ok(new JObject { ["Models"] = rows, ["Total"] = rows.Count });
            });
            // The prescribed lines of one prescription, with their products' fields.
            Route("/Retail/Prescription/GetDetail", r =>
            {
                JToken p = StorePrescription(r, r.Json.Value<int>("Id"));
                if (p == null) return Fail("处方不存在");
                JArray rows = new JArray();
                foreach (JToken d in p["Details"])
                {
                    JToken product = Product(d.Value<int>("PID"));
                    if (product == null) return Fail("处方商品不存在: " + d["PID"]);
                    rows.Add(new JObject
                    {
                        ["PID"] = d["PID"], ["PCode"] = product["PCode"], ["PName"] = product["PName"], ["Model"] = product["Model"],
                        ["FromPlace"] = product["FromPlace"], ["BaseUnit"] = product["BaseUnit"], ["Quantity"] = d.Value<decimal>("Quantity")
                    });
                }
                return Ok(new JObject { ["Models"] = rows, ["Total"] = rows.Count });
            });
            // 处方登记 at checkout: answers {FID}.
            Route("/Retail/Prescription/ApplyNew", r =>
            {
                JObject p = Record(r, "Prescriptions", "UserName", "Sex", "Age", "PrescriptionDate", "DoctorName", "Department", "Hospital",
                    "HomeAddress", "DiagnosisContent", "AuditUser", "AllocateUser", "CheckUser", "FileNames");
                p["Status"] = r.Json.Value<int?>("AuditStatus") ?? 1;
                p["Details"] = Lines(r.Json["PrescriptionDetail"]);
                return Ok(new JObject { ["FID"] = p["Id"] });
            });
            // 登记销售: answers the new id as a plain integer.
            Route("/Retail/Prescription/InsertPrescriptionCheck", r => Ok(Record(r, "PrescriptionChecks", "UserName", "Phone", "Sex", "Age",
                "HomeAddress", "DiagnosisContent", "AuditUser", "AllocateUser", "CheckUser")["Id"]));
            // 精麻/精一登记 (IsNotCheckQuantity 1: 精一): answers {FID}.
            Route("/Retail/Morphine/ApplyNew", r =>
            {
                JObject m = Record(r, "Morphines", "AuditStatus", "UserName", "BuyDate", "IDCard", "HomeAddress", "Phone", "DiagnosisContent", "IsNotCheckQuantity");
                m["Details"] = Lines(r.Json["MorphineDetail"]);
                return Ok(new JObject { ["FID"] = m["Id"] });
            });
            // 疫情登记: answers the new id as a plain integer.
            Route("/Retail/SpecialSale/Set", r =>
            {
                JObject s = Record(r, "SpecialSales", "FormType", "UserName", "Phone", "HealthCode", "Temperature", "Address", "IDCard", "Notes",
                    "County", "IsPurchasingAgent", "IsCloseContact", "IsHighRisk", "XGCheckStatus", "IsFL", "IsKS", "IsXM", "IsYHT", "IsFX", "IsQTZZ", "VisitorId");
                s["Details"] = new JArray((r.Json["Details"] as JArray ?? new JArray()).Select(d => new JObject { ["PID"] = d["PID"], ["Quantity"] = d["Quantity"] }));
                return Ok(s["Id"]);
            });
            // The county of the store's last epidemic registration ("" when none).
            Route("/Retail/SpecialSale/GetLastCounty", r => Ok(Table("SpecialSales").LastOrDefault(s => s.Value<int>("StoreId") == r.Session.Value<int>("StoreId"))?.Value<string>("County") ?? ""));
            // The staff of the store's last prescription or registered sale that named them; null when none.
            Route("/Retail/Prescription/GetPrescriptionUser", r =>
            {
                JToken last = Table("Prescriptions").Concat(Table("PrescriptionChecks"))
                    .Where(p => p.Value<int>("StoreId") == r.Session.Value<int>("StoreId") && !string.IsNullOrEmpty(p.Value<string>("AuditUser")))
                    .OrderBy(p => p.Value<string>("CreateTime")).LastOrDefault();
                return Ok(last == null ? null : new JObject { ["AuditUser"] = last["AuditUser"], ["AllocateUser"] = last["AllocateUser"], ["CheckUser"] = last["CheckUser"] });
            });
            // The regional platform's visitor by serial number.
            Route("/Retail/JHSupervise/GetVisitorInfo", r =>
            {
                JToken v = Table("JHVisitors").FirstOrDefault(x => x.Value<string>("serialNumber") == (r.Json.Value<string>("serialNumber") ?? "").Trim());
                return v == null ? Fail("未找到访客信息") : Ok(v);
            });
            // The enrolled fingerprints of the store's pharmacists ([UserFingerVo]).
            Route("/Retail/UserFinger/GetPharmacistFingers", r => Ok(new JArray(Table("UserFingers").Where(f => Table("Users").Any(u =>
                u.Value<int>("Id") == f.Value<int>("UserId") && u.Value<int>("StoreId") == r.Session.Value<int>("StoreId") && u.Value<int?>("IsPharmacist") == 1))
                .Select(f => new JObject { ["UserId"] = f["UserId"], ["Finger"] = f["Finger"] }))));
        }

        private JToken StorePrescription(Request r, int id)
        {
            return Table("Prescriptions").FirstOrDefault(p => p.Value<int>("Id") == id && p.Value<int>("StoreId") == r.Session.Value<int>("StoreId"));
        }

        /// <summary>Stores the request's named fields as a new row of table, with Id, store, user and time.</summary>
        private JObject Record(Request r, string table, params string[] fields)
        {
            JArray rows = Table(table);
            JObject row = new JObject { ["Id"] = NextId(rows), ["StoreId"] = r.Session["StoreId"], ["UserId"] = r.Session["UserId"] };
            foreach (string f in fields) row[f] = r.Json[f] ?? "";
            row["CreateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            rows.Add(row);
            return row;
        }

        /// <summary>The goods of a registration: the basket lines' product, stock and quantity.</summary>
        private static JArray Lines(JToken basket)
        {
            return new JArray((basket as JArray ?? new JArray()).Select(l => new JObject
            {
                ["PID"] = l["PID"], ["PName"] = l["PName"], ["InventoryId"] = l["InventoryId"], ["Quantity"] = l["Quantity"], ["SaleControl"] = l["SaleControl"]
            }));
        }
    }
}

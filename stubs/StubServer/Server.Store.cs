// Stand-in for the store server's saved sales (暂存/取出), sale history and product information.
// Tables: TemporaryStorages (seed/store.json; {Id, StoreId, UserId, TemporaryStorageType, KeyWord1-3,
// Contents: the basket's lines as posted, CreateTime}; taking a saved sale back removes it), the
// SaleBills the selling area stores, Products and Inventory (seed/store.json adds Chinese-medicine
// rows, Ids 300-399). Chinese-medicine stock is InventoryList with IsChineseMedicine 1, and the
// product lookup by name or code is ProuctList (Server.Sale.cs).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private void RegisterStore()
        {
            Route("/Retail/TemporaryStorage/Insert", r =>
            {
                JArray contents = r.Json["Contents"] as JArray;
                if (contents == null || contents.Count == 0) return Fail("没有任何数据");
                JArray saved = Table("TemporaryStorages");
                int id = NextId(saved);
                saved.Add(new JObject
                {
                    ["Id"] = id, ["StoreId"] = r.Session["StoreId"], ["UserId"] = r.Session["UserId"],
                    ["TemporaryStorageType"] = r.Json.Value<int?>("TemporaryStorageType") ?? 0,
                    ["KeyWord1"] = r.Json.Value<string>("KeyWord1") ?? "", ["KeyWord2"] = r.Json.Value<string>("KeyWord2") ?? "",
                    ["KeyWord3"] = r.Json.Value<string>("KeyWord3") ?? "", ["Contents"] = contents,
                    ["CreateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                return Ok(id);
            });
            // {KeyWord, StartTime, EndTime (days, both included)}: the store's saved sales, newest first.
            Route("/Retail/TemporaryStorage/GetList", r =>
            {
                string word = (r.Json.Value<string>("KeyWord") ?? "").Trim();
                return Ok(new JArray(Table("TemporaryStorages")
                    .Where(s => s.Value<int>("StoreId") == r.Session.Value<int>("StoreId") && InDays(s["CreateTime"], r)
                        && (word == "" || new[] { "KeyWord1", "KeyWord2", "KeyWord3" }.Any(k => (s.Value<string>(k) ?? "").Contains(word))))
                    .OrderByDescending(s => s.Value<int>("Id"))
                    .Select(s => new JObject
                    {
                        ["Id"] = s["Id"], ["KeyWord1"] = s["KeyWord1"], ["KeyWord2"] = s["KeyWord2"], ["KeyWord3"] = s["KeyWord3"],
                        ["LineCount"] = s["Contents"].Count(),
                        ["TaxTotal"] = s["Contents"].Sum(l => l.Value<decimal?>("TaxTotal") ?? 0),
                        ["UserName"] = UserName(s.Value<int>("UserId")), ["CreateTime"] = s["CreateTime"]
                    })));
            });
            // The saved lines, in the basket's own columns; the saved sale is taken out of storage.
            Route("/Retail/TemporaryStorage/GetDetail", r =>
            {
                JToken s = Table("TemporaryStorages").FirstOrDefault(x => x.Value<int>("Id") == r.Json.Value<int>("Id")
                    && x.Value<int>("StoreId") == r.Session.Value<int>("StoreId"));
                if (s == null) return Fail("暂存单不存在或已取出");
                s.Remove();
                return Ok(s["Contents"]);
            });
            // {StartTime, EndTime (days, both included), BillCode}: the store's bills, newest first.
            Route("/Retail/SaleBill/GetHistoryList", r =>
            {
                string code = (r.Json.Value<string>("BillCode") ?? "").Trim();
                return Ok(new JArray(Table("SaleBills")
                    .Where(b => b.Value<int>("StoreId") == r.Session.Value<int>("StoreId") && InDays(b["CreateTime"], r)
                        && (b.Value<string>("BillCode") ?? "").IndexOf(code, StringComparison.OrdinalIgnoreCase) >= 0)
                    .OrderByDescending(b => b.Value<int>("Id"))
                    .Select(b => new JObject
                    {
                        ["Id"] = b["Id"], ["BillCode"] = b["BillCode"], ["CreateTime"] = b["CreateTime"],
                        ["TaxTotal"] = b.Value<decimal>("TaxTotal"), ["TaxPaidSum"] = b.Value<decimal>("TaxPaidSum"),
                        ["PayTypeName"] = PayTypeName(b.Value<int>("PayType")), ["UserName"] = UserName(b.Value<int>("UserId")),
                        ["Piece"] = b["Piece"], ["DecoctingToTal"] = b["DecoctingToTal"]
                    })));
            });
            Route("/Retail/SaleBill/GetHistoryDetail", r =>
            {
                JToken b = Table("SaleBills").FirstOrDefault(x => x.Value<int>("Id") == r.Json.Value<int>("Id")
                    && x.Value<int>("StoreId") == r.Session.Value<int>("StoreId"));
                if (b == null) return Fail("单据不存在");
                return Ok(new JArray(b["Details"].Select(d =>
                {
                    JObject p = Product(d.Value<int>("PID")) ?? new JObject();
                    return new JObject
                    {
                        ["PCode"] = d["PCode"] ?? p["PCode"], ["PName"] = d["PName"] ?? p["PName"], ["Model"] = d["Model"] ?? p["Model"],
                        ["BaseUnit"] = d["BaseUnit"] ?? p["BaseUnit"], ["Batch"] = d["Batch"], ["Quantity"] = d.Value<decimal>("Quantity"),
                        ["TaxPrice"] = d.Value<decimal>("TaxPrice"), ["TaxTotal"] = d.Value<decimal>("TaxTotal")
                    };
                })));
            });
            // {Id = PID}: the product with its prices and its stock by batch.
            Route("/Retail/Product/GetProductInfo", r =>
            {
                JObject p = Product(r.Json.Value<int>("Id"));
                if (p == null) return Fail("商品不存在");
                JArray batches = new JArray(Table("Inventory").Where(i => i.Value<int>("PID") == p.Value<int>("Id"))
                    .Select(i => new JObject { ["Batch"] = i["Batch"], ["ExpiryDate"] = i["ExpiryDate"], ["InvQuantity"] = i.Value<decimal>("InvQuantity") }));
                JObject info = new JObject
                {
                    ["PID"] = p["Id"], ["PCode"] = p["PCode"], ["PName"] = p["PName"], ["Model"] = p["Model"], ["FromPlace"] = p["FromPlace"],
                    ["BaseUnit"] = p["BaseUnit"], ["RetailUnit"] = p["RetailUnit"] ?? p["BaseUnit"], ["RetailUnitRate"] = p.Value<int?>("RetailUnitRate") ?? 1,
                    ["SalePrice"] = p.Value<decimal>("SalePrice"), ["VIPPirce"] = p.Value<decimal>("VIPPirce"),
                    ["InvQuantity"] = batches.Sum(i => i.Value<decimal>("InvQuantity")), ["Inventory"] = batches
                };
                // The cost price only for a user who may see it, as on the sale screen.
                if (CurrentUser(r).Value<int>("IsShowCostPrice") == 1) info["CostPrice"] = p.Value<decimal>("CostPrice");
                return Ok(info);
            });
        }

        /// <summary>Whether a stored time falls in the request's StartTime..EndTime days (a missing bound is open).</summary>
        private static bool InDays(JToken time, Request r)
        {
            DateTime? t = AsTime(time), from = AsTime(r.Json["StartTime"]), to = AsTime(r.Json["EndTime"]);
            return t != null && (from == null || t >= from.Value.Date) && (to == null || t < to.Value.Date.AddDays(1));
        }

        /// <summary>A time sent or stored as text (or read as a date by the JSON parser); null when there is none.</summary>
        private static DateTime? AsTime(JToken token)
        {
            if (token == null) return null;
            if (token.Type == JTokenType.Date) return token.Value<DateTime>();
            DateTime t;
            return DateTime.TryParse((string)token, out t) ? t : (DateTime?)null;
        }

        private string UserName(int userId)
        {
            return Table("Users").FirstOrDefault(u => u.Value<int>("Id") == userId)?.Value<string>("AdminName") ?? "";
        }

        private static string PayTypeName(int payType)
        {
            switch (payType)
            {
                case 1: return "现金";
                case 2: return "支付宝";
                case 3: return "微信支付";
                case 4: return "VIP卡支付";
                default: return payType.ToString();
            }
        }
    }
}

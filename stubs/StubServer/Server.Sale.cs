// Stand-in for the store server's selling area: stock and product search, prices, the controls
// checked before a product is sold, per-sale quantity limits, the price-change permission check,
// storing a sale (which lowers the stock), and the receipt templates and receipt data.
// Tables (seed/sale.json, other seed files may add rows): Products, Inventory (IsLock 1 = batch
// locked for stock-taking: listed, but a sale of it is refused with AuditStatus 10),
// StoreSaleControls {StoreId, PID, SaleControl}, SaleQuantityLimits {PID, SaleLimitType, Quantity},
// SaleBills, StoreReceiptInfo {StoreId, Address, Telephone}, PrintTemps {Id, Name, Content}.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private void RegisterSale()
        {
            Route("/Retail/Inventory/InventoryList", r =>
            {
                JArray types = r.Json["WarehouseType"] as JArray;
                int chinese = r.Json.Value<int?>("IsChineseMedicine") ?? 0;
                JArray rows = new JArray();
                foreach (JObject inv in Table("Inventory"))
                {
                    JObject p = Product(inv.Value<int>("PID"));
                    if (p == null || inv.Value<decimal>("InvQuantity") <= 0 || !Matches(p, r.Json.Value<string>("PName"))) continue;
                    if (types != null && types.Count > 0 && !types.Any(t => t.Value<int>() == (inv.Value<int?>("WarehouseType") ?? 1))) continue;
                    if (chinese == 1 && p.Value<int>("IsChineseMedicine") != 1) continue;
                    JObject row = ProductFields(p);
                    row["InventoryId"] = inv["Id"];
                    row["Batch"] = inv["Batch"];
                    row["ExpiryDate"] = inv["ExpiryDate"];
                    row["InvQuantity"] = inv.Value<decimal>("InvQuantity");
                    row["WarehouseType"] = inv["WarehouseType"];
                    rows.Add(row);
                }
                return Ok(new JObject { ["Models"] = Page(rows, r), ["Total"] = rows.Count });
            });
            Route("/Retail/Inventory/ProuctList", r =>
            {
                JArray rows = new JArray();
                foreach (JObject p in Table("Products").Where(p => Matches((JObject)p, r.Json.Value<string>("PName"))))
                {
                    JObject row = ProductFields(p);
                    row["InvQuantity"] = Table("Inventory").Where(i => i.Value<int>("PID") == p.Value<int>("Id")).Sum(i => i.Value<decimal>("InvQuantity"));
                    rows.Add(row);
                }
                return Ok(new JObject { ["Models"] = Page(rows, r), ["Total"] = rows.Count });
            });
            Route("/Retail/ProductPrice/GetPrices", r => Ok(new JArray(((r.Json["Ids"] as JArray) ?? new JArray())
                .Select(id => Product(id.Value<int>())).Where(p => p != null)
                .Select(p => new JObject { ["PID"] = p["Id"], ["SalePrice"] = p.Value<decimal>("SalePrice") }))));
            Route("/Retail/ProductPrice/GetPrice", r =>
            {
                JObject p = Product(r.Json.Value<int>("Id"));
                return Ok(p == null ? null : new JObject { ["PID"] = p["Id"], ["SalePrice"] = p.Value<decimal>("SalePrice"), ["VIPPirce"] = p.Value<decimal>("VIPPirce") });
            });
            Route("/Retail/SaleBill/CheckSaleBeforeProductControl", r =>
            {
                JObject p = Product(r.Json.Value<int>("Id"));
                if (p == null) return Fail("商品不存在");
                // Controls the store adds to the product's own ones.
                string controls = string.Join(",", Table("StoreSaleControls").Where(c => c.Value<int>("PID") == p.Value<int>("Id")
                    && c.Value<int>("StoreId") == r.Session.Value<int>("StoreId")).Select(c => c.Value<string>("SaleControl")));
                return Ok(new JObject
                {
                    ["ForbidMessage"] = p.Value<string>("ForbidMessage") ?? "",
                    ["WarnMessage"] = p.Value<string>("WarnMessage") ?? "",
                    ["SaleControl"] = controls,
                    ["CostPrice"] = p.Value<decimal>("CostPrice")
                });
            });
            Route("/Retail/SaleQuantityLimit/GetSaleQuantityLimit", r =>
            {
                JToken limit = Table("SaleQuantityLimits").FirstOrDefault(l => l.Value<int>("PID") == r.Json.Value<int>("PID")
                    && l.Value<int>("SaleLimitType") == r.Json.Value<int>("SaleLimitType"));
                return Ok(limit == null ? null : new JObject { ["PID"] = limit["PID"], ["Quantity"] = limit["Quantity"] });
            });
            Route("/Retail/User/CheckRebateUser", r =>
            {
                // The password comes as at login: DES of the uppercase MD5-16 of the plain text.
                JToken user = Table("Users").FirstOrDefault(u => u.Value<string>("LoginName") == r.Json.Value<string>("LoginName")
                    && u.Value<int>("StoreId") == r.Session.Value<int>("StoreId"));
                if (user == null || DesDecrypt(r.Json.Value<string>("PassWord") ?? "") != Md5Str16(user.Value<string>("Password")).ToUpper())
                {
                    return Fail("账号或密码错误");
                }
                return Ok(new JObject { ["UserId"] = user["Id"], ["AdminName"] = user["AdminName"], ["IsRebate"] = user["IsRebate"] });
            });
            Route("/Retail/SaleBill/ApplyNew", r => Ok(ApplySale(r)));
            Route("/Retail/PrintTemp/GetPrintTempDetail", r =>
            {
                JToken t = Table("PrintTemps").FirstOrDefault(x => x.Value<int>("Id") == r.Json.Value<int>("Id"));
                return t == null ? Fail("打印模板不存在") : Ok(t.Value<string>("Content"));
            });
            Route("/Retail/PrintData/GetRetailSaleBill", r =>
            {
                JObject bill = SaleBill(r.Json.Value<int>("Id"));
                return bill == null ? Fail("单据不存在") : Ok(ReceiptData(bill));
            });
        }

        public JObject Product(int pid)
        {
            return (JObject)Table("Products").FirstOrDefault(p => p.Value<int>("Id") == pid);
        }

        /// <summary>A product by name or code, case-insensitive; an empty text matches every product.</summary>
        private static bool Matches(JObject p, string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return true;
            text = text.Trim();
            return (p.Value<string>("PName") ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                || (p.Value<string>("PCode") ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>The product fields a search row carries (the sale screen and PopInventory read them).</summary>
        private static JObject ProductFields(JObject p)
        {
            return new JObject
            {
                ["PID"] = p["Id"], ["PCode"] = p["PCode"], ["PName"] = p["PName"], ["Model"] = p["Model"], ["FromPlace"] = p["FromPlace"],
                ["BaseUnit"] = p["BaseUnit"], ["RetailUnit"] = p["RetailUnit"] ?? p["BaseUnit"], ["RetailUnitRate"] = p.Value<int?>("RetailUnitRate") ?? 1,
                ["SaleControl"] = p.Value<string>("SaleControl") ?? "", ["OTCType"] = p.Value<int?>("OTCType") ?? 0, ["ActivityIds"] = p.Value<string>("ActivityIds") ?? "",
                ["IsChineseMedicine"] = p.Value<int?>("IsChineseMedicine") ?? 0, ["LsPrice"] = p.Value<decimal>("SalePrice")
            };
        }

        private static JArray Page(JArray rows, Request r)
        {
            int no = Math.Max(1, r.Json.Value<int?>("PageNo") ?? 1), size = r.Json.Value<int?>("PageSize") ?? 50;
            return new JArray(rows.Skip((no - 1) * size).Take(size));
        }

        /// <summary>
        /// Stores a sale: checks every line against the current stock (a locked batch or too little
        /// stock answers AuditStatus 10 with a message and stores nothing), lowers the stock by the
        /// quantities sold (times the doses; a line sold in the retail unit counts 1/RetailUnitRate
        /// of a base unit; a return line, with a negative quantity, raises it), and totals the bill
        /// from its lines.
        /// </summary>
        private JObject ApplySale(Request r)
        {
            JArray lines = r.Json["SaleBillDetail"] as JArray ?? new JArray();
            int piece = Math.Max(1, r.Json.Value<int?>("Piece") ?? 1);
            var moves = new System.Collections.Generic.List<Tuple<JToken, decimal>>();
            foreach (JToken line in lines)
            {
                JToken inv = Table("Inventory").FirstOrDefault(i => i.Value<int>("Id") == (line.Value<int?>("InventoryId") ?? 0));
                JObject p = Product(line.Value<int?>("PID") ?? 0);
                if (inv == null || p == null) return Refused("商品【" + line.Value<string>("PName") + "】库存不存在");
                if (inv.Value<int?>("IsLock") == 1) return Refused("商品【" + p.Value<string>("PName") + "】批号" + inv.Value<string>("Batch") + "正在盘点，暂停销售");
                decimal quantity = line.Value<decimal>("Quantity") * piece;
                int rate = p.Value<int?>("RetailUnitRate") ?? 1;
                if (rate > 1 && line.Value<string>("BaseUnit") == p.Value<string>("RetailUnit")) quantity = quantity / rate;
                decimal taken = moves.Where(m => m.Item1 == inv).Sum(m => m.Item2);
                if (quantity > 0 && quantity + taken > inv.Value<decimal>("InvQuantity"))
                {
                    return Refused("商品【" + p.Value<string>("PName") + "】库存不足，当前库存" + inv.Value<decimal>("InvQuantity").ToString("0.##"));
                }
                moves.Add(Tuple.Create(inv, quantity));
            }
            if (moves.Count == 0) return Refused("没有销售明细");
            foreach (var m in moves) m.Item1["InvQuantity"] = m.Item1.Value<decimal>("InvQuantity") - m.Item2;

            JArray bills = Table("SaleBills");
            int id = NextId(bills);
            JArray details = new JArray(lines.Select(l => new JObject
            {
                ["PID"] = l["PID"], ["InventoryId"] = l["InventoryId"], ["PCode"] = l["PCode"], ["PName"] = l["PName"], ["Model"] = l["Model"],
                ["FromPlace"] = l["FromPlace"], ["BaseUnit"] = l["BaseUnit"], ["Batch"] = l["Batch"], ["ExpiryDate"] = l["ExpiryDate"],
                ["Quantity"] = l.Value<decimal>("Quantity"), ["TaxPrice"] = l.Value<decimal>("TaxPrice"), ["TaxTotal"] = l.Value<decimal>("TaxTotal"),
                ["MDPrice"] = l.Value<decimal?>("MDPrice") ?? l.Value<decimal>("TaxPrice"), ["Rebate"] = l.Value<decimal?>("Rebate") ?? 100
            }));
            decimal total = Math.Round(details.Sum(d => d.Value<decimal>("TaxTotal")) * piece + (r.Json.Value<decimal?>("DecoctingToTal") ?? 0), 2);
            JObject bill = new JObject
            {
                ["Id"] = id, ["BillCode"] = "XS" + DateTime.Now.ToString("yyyyMMdd") + id.ToString("0000"),
                ["StoreId"] = r.Session["StoreId"], ["UserId"] = r.Session["UserId"], ["SalesId"] = r.Json["SalesId"],
                ["VIPID"] = r.Json.Value<int?>("VIPID") ?? 0, ["TaxTotal"] = total, ["TaxPaidSum"] = r.Json.Value<decimal?>("TaxPaidSum") ?? total,
                ["PayType"] = r.Json.Value<int?>("PayType") ?? 1, ["Discount"] = r.Json.Value<decimal?>("Discount") ?? 0,
                ["CouponsId"] = r.Json.Value<int?>("CouponsId") ?? 0, ["Rebate"] = r.Json.Value<decimal?>("Rebate") ?? 10,
                ["RID"] = r.Json.Value<int?>("RID") ?? 0, ["MID"] = r.Json.Value<int?>("MID") ?? 0, ["SID"] = r.Json.Value<int?>("SID") ?? 0,
                ["RegisterSaleId"] = r.Json.Value<int?>("RegisterSaleId") ?? 0, ["Piece"] = piece,
                ["DecoctingToTal"] = r.Json.Value<decimal?>("DecoctingToTal") ?? 0, ["IsChineseMedicine"] = r.Json.Value<int?>("IsChineseMedicine") ?? 0,
                ["AuditStatus"] = 1, ["CreateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["Details"] = details
            };
            bills.Add(bill);
            // A fetched prescription (Status 8, waiting at the till) that the sale carries is sold.
            JToken rx = Table("Prescriptions").FirstOrDefault(p => p.Value<int>("Id") == bill.Value<int>("RID") && p.Value<int>("Status") == 8);
            if (rx != null) rx["Status"] = 9;
            return new JObject { ["FID"] = id, ["AuditStatus"] = 1, ["Message"] = "" };
        }

        private static JObject Refused(string message)
        {
            return new JObject { ["FID"] = 0, ["AuditStatus"] = 10, ["Message"] = message };
        }

        /// <summary>
        /// The receipt data of a stored bill, {Master:[one row], Detail:[lines]}: the report printer
        /// loads it as it is, and the till-printer text (BzM.GetPrintString) reads the same fields.
        /// </summary>
        public JObject ReceiptData(JObject bill)
        {
            JToken store = Table("Stores").FirstOrDefault(s => s.Value<int>("Id") == bill.Value<int>("StoreId"));
            JToken info = Table("StoreReceiptInfo").FirstOrDefault(s => s.Value<int>("StoreId") == bill.Value<int>("StoreId"));
            JObject master = new JObject
            {
                ["FID"] = bill["Id"], ["FormNumber"] = bill["BillCode"], ["StoreName"] = store?.Value<string>("StoreName") ?? "",
                ["Address"] = info?.Value<string>("Address") ?? "", ["Telephone"] = info?.Value<string>("Telephone") ?? "",
                ["UserName"] = UserName(bill.Value<int>("UserId")), ["CreateTime"] = bill["CreateTime"], ["TaxSum"] = bill["TaxTotal"],
                ["TaxPaidSum"] = bill["TaxPaidSum"], ["Discount"] = bill["Discount"], ["PayType"] = bill["PayType"]
            };
            JArray detail = new JArray(bill["Details"].Select(d => new JObject
            {
                ["PName"] = d["PName"], ["Model"] = d["Model"], ["BaseUnit"] = d["BaseUnit"], ["Quantity"] = d["Quantity"],
                ["TaxPrice"] = d["TaxPrice"], ["RPrice"] = d["MDPrice"], ["TaxTotal"] = d["TaxTotal"], ["Batch"] = d["Batch"], ["FromPlace"] = d["FromPlace"]
            }));
            return new JObject { ["Master"] = new JArray(master), ["Detail"] = detail };
        }
    }
}

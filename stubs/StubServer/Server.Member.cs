// Stand-in for the store server's member area (members, their coupons, member days), the sale
// plans with the stock matching that expands plans and prescription lines into batches, and the
// scan-pay billing service. Tables (seed/member.json): VIPUsers {Id, VIPCode, VIPName, Phone,
// integral, Balance in cents}, VIPCoupons {Id, UserId, CouponName, CouponType 1 full-reduction /
// 2 per-step / 3 voucher, RuleTotal, GiveTotal (cents), ExpiryDate, Status 0 unused / 1 used},
// VIPDates {StoreId, VIPDateType 1 days of the month / 2 weekdays (Sunday 1), DateConfig, Rebate,
// PIDs excluded}, SalePlans {Id, PlanCode, PlanName, PlanPrice, Details [{PID, Quantity, TaxPrice}]},
// PayScanOrders (made by /Retail/PayScan/Pay).
// A stored sale (SaleBills) with a VIPID is applied to the member before any member answer: card
// balance paid (PayType 4) is taken off, the coupon used is spent, one point per yuan paid is added.
// The billing service answers every order unpaid until a test calls MarkPaid.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        /// <summary>Ids of the stored sales already applied to their members.</summary>
        private readonly HashSet<int> memberBillsApplied = new HashSet<int>();

        private void RegisterMember()
        {
            // Seeded sales are history: their members' figures already include them.
            foreach (JToken bill in Table("SaleBills")) memberBillsApplied.Add(bill.Value<int>("Id"));
            Route("/Retail/VIPUser/GetList", r =>
            {
                ApplyMemberSales();
                string text = (r.Json.Value<string>("KeyWord") ?? "").Trim();
                JArray rows = new JArray(Table("VIPUsers").Where(u => text == ""
                    || new[] { "VIPCode", "VIPName", "Phone" }.Any(f => (u.Value<string>(f) ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)));
                return Ok(new JObject { ["Models"] = Page(rows, r), ["Total"] = rows.Count });
            });
            Route("/Retail/VIPUser/GetDetail", r =>
            {
                ApplyMemberSales();
                JToken user = Member(r.Json.Value<int>("Id"));
                return user == null ? Fail("会员不存在") : Ok(user);
            });
            Route("/Retail/VIPMember/GetUserCoupons", r =>
            {
                ApplyMemberSales();
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                return Ok(new JArray(Table("VIPCoupons").Where(c => c.Value<int>("UserId") == r.Json.Value<int>("UserId")
                    && c.Value<int>("Status") == 0 && string.CompareOrdinal(c.Value<string>("ExpiryDate"), today) >= 0)
                    .Select(c => new JObject
                    {
                        ["Id"] = c["Id"], ["CouponName"] = c["CouponName"], ["CouponType"] = c["CouponType"],
                        ["RuleTotal"] = c["RuleTotal"], ["GiveTotal"] = c["GiveTotal"], ["ExpiryDate"] = c["ExpiryDate"]
                    })));
            });
            Route("/Retail/VIPDate/GetVIPDate", r =>
            {
                JToken day = Table("VIPDates").FirstOrDefault(d => d.Value<int>("StoreId") == r.Session.Value<int>("StoreId"));
                return Ok(day ?? new JObject { ["VIPDateType"] = 0, ["DateConfig"] = "", ["Rebate"] = 100, ["PIDs"] = new JArray() });
            });
            Route("/Retail/SalePlan/GetList", r =>
            {
                List<int> ids = (r.Json["ActivityIds"] as JArray)?.Select(i => i.Value<int>()).ToList();
                string text = (r.Json.Value<string>("PlanName") ?? "").Trim();
                JArray rows = new JArray(Table("SalePlans").Where(p => ids != null && ids.Count > 0 ? ids.Contains(p.Value<int>("Id"))
                    : text == "" || p.Value<string>("PlanCode").Contains(text) || p.Value<string>("PlanName").Contains(text))
                    .Select(p => new JObject { ["Id"] = p["Id"], ["PlanCode"] = p["PlanCode"], ["PlanName"] = p["PlanName"], ["PlanPrice"] = p.Value<decimal>("PlanPrice") }));
                return Ok(new JObject { ["Models"] = Page(rows, r), ["Total"] = rows.Count });
            });
            Route("/Retail/SaleBill/RequiryAutoMatchInventory", r =>
            {
                JObject vip = Member(r.Json.Value<int?>("VIPID") ?? 0);
                JArray lines = new JArray();
                foreach (JToken row in r.Json["AutoMatchInventoryDetail"] as JArray ?? new JArray())
                {
                    int planId = row.Value<int?>("ActivityId") ?? 0;
                    decimal need = row.Value<decimal?>("RequireQuantity") ?? 0;
                    if (planId == 0)
                    {
                        // A prescription line: the product's own price, a member's price when set.
                        JObject p = Product(row.Value<int>("PID"));
                        if (p == null) continue;
                        decimal price = vip != null && p.Value<decimal>("VIPPirce") != 0 ? p.Value<decimal>("VIPPirce") : p.Value<decimal>("SalePrice");
                        foreach (JObject line in MatchStock(p, need, price)) lines.Add(line);
                        continue;
                    }
                    // A plan is sold whole or not at all: every one of its products must be in stock.
                    JToken plan = Table("SalePlans").FirstOrDefault(s => s.Value<int>("Id") == planId);
                    if (plan == null) continue;
                    List<JObject> planLines = new List<JObject>();
                    foreach (JToken d in plan["Details"])
                    {
                        JObject p = Product(d.Value<int>("PID"));
                        if (p == null) { planLines = null; break; }
                        List<JObject> matched = MatchStock(p, d.Value<decimal>("Quantity") * need, d.Value<decimal>("TaxPrice"));
                        if (matched.Any(m => m.Value<int>("InventoryId") == 0)) { planLines = null; break; }
                        planLines.AddRange(matched);
                    }
                    if (planLines == null) continue;
                    foreach (JObject line in planLines)
                    {
                        line["ActivityId"] = planId;
                        lines.Add(line);
                    }
                }
                return Ok(lines);
            });
            Route("/Retail/PayScan/Pay", r =>
            {
                string code = r.Json.Value<string>("AuthCode") ?? "";
                decimal amount = Math.Round(r.Json.Value<decimal?>("PayAmount") ?? 0, 2);
                if (code.Length != 18) return Fail("付款码无效");
                if (amount <= 0) return Fail("支付金额必须大于0");
                JArray orders = Table("PayScanOrders");
                JObject order = new JObject
                {
                    ["Id"] = NextId(orders), ["AuthCode"] = code, ["PayAmount"] = amount, ["StoreId"] = r.Session["StoreId"],
                    ["PayStatus"] = false, ["pay_channel"] = "", ["pay_amt"] = "", ["CreateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                orders.Add(order);
                return Ok(new JObject { ["OrderId"] = order["Id"] });
            });
            Route("/Retail/PayScan/GetStatus", r =>
            {
                JToken order = Table("PayScanOrders").FirstOrDefault(o => o.Value<int>("Id") == r.Json.Value<int>("OrderId"));
                if (order == null) return Fail("支付订单不存在");
                return Ok(new JObject { ["PayStatus"] = order["PayStatus"], ["pay_channel"] = order["pay_channel"], ["pay_amt"] = order["pay_amt"] });
            });
        }

        /// <summary>
        /// The customer pays the newest unpaid order of this payment code, through the channel
        /// (alipay_scan, wx_scan, ...), for the amount asked. False when there is no such order.
        /// </summary>
        public bool MarkPaid(string authCode, string channel)
        {
            lock (gate)
            {
                JToken order = Table("PayScanOrders").LastOrDefault(o => o.Value<string>("AuthCode") == authCode && !o.Value<bool>("PayStatus"));
                if (order == null) return false;
                order["PayStatus"] = true;
                order["pay_channel"] = channel;
                order["pay_amt"] = order.Value<decimal>("PayAmount").ToString("0.00");
                return true;
            }
        }

        private JObject Member(int id)
        {
            return (JObject)Table("VIPUsers").FirstOrDefault(u => u.Value<int>("Id") == id);
        }

        /// <summary>Applies each stored sale with a member that has not been applied yet.</summary>
        private void ApplyMemberSales()
        {
            foreach (JToken bill in Table("SaleBills"))
            {
                JObject vip = Member(bill.Value<int?>("VIPID") ?? 0);
                if (vip == null || !memberBillsApplied.Add(bill.Value<int>("Id"))) continue;
                decimal paid = bill.Value<decimal?>("TaxPaidSum") ?? 0;
                if ((bill.Value<int?>("PayType") ?? 1) == 4)
                {
                    vip["Balance"] = vip.Value<int>("Balance") - (int)Math.Round(paid * 100);
                }
                vip["integral"] = vip.Value<int>("integral") + (int)Math.Floor(paid);
                JToken coupon = Table("VIPCoupons").FirstOrDefault(c => c.Value<int>("Id") == (bill.Value<int?>("CouponsId") ?? 0)
                    && c.Value<int>("UserId") == vip.Value<int>("Id"));
                if (coupon != null)
                {
                    coupon["Status"] = 1;
                    coupon["BillId"] = bill["Id"];
                }
            }
        }

        /// <summary>
        /// Stock lines for a quantity of a product, taken from its sellable batches (not expiring
        /// within the warning days), earliest expiry first. What the stock cannot cover comes as a
        /// line with InventoryId 0 and InvQuantity 0.
        /// </summary>
        private List<JObject> MatchStock(JObject p, decimal need, decimal price)
        {
            List<JObject> lines = new List<JObject>();
            string sellable = DateTime.Now.Date.AddDays(Data["SystemConfig"]?.Value<int?>("WarnExpiryDay") ?? 0).ToString("yyyy-MM-dd");
            foreach (JToken inv in Table("Inventory").Where(i => i.Value<int>("PID") == p.Value<int>("Id") && i.Value<decimal>("InvQuantity") > 0
                && i.Value<int?>("IsLock") != 1 && string.CompareOrdinal(i.Value<string>("ExpiryDate"), sellable) >= 0).OrderBy(i => i.Value<string>("ExpiryDate")))
            {
                if (need <= 0) break;
                decimal take = Math.Min(need, inv.Value<decimal>("InvQuantity"));
                lines.Add(StockLine(p, take, price, inv));
                need -= take;
            }
            if (need > 0) lines.Add(StockLine(p, need, price, null));
            return lines;
        }

        private static JObject StockLine(JObject p, decimal quantity, decimal price, JToken inv)
        {
            return new JObject
            {
                ["PID"] = p["Id"], ["PCode"] = p["PCode"], ["PName"] = p["PName"], ["Model"] = p["Model"], ["FromPlace"] = p["FromPlace"],
                ["BaseUnit"] = p["BaseUnit"], ["SaleControl"] = p.Value<string>("SaleControl") ?? "", ["OTCType"] = p.Value<int?>("OTCType") ?? 0,
                ["Quantity"] = quantity, ["TaxPrice"] = price,
                ["InventoryId"] = inv?["Id"] ?? 0, ["Batch"] = inv?["Batch"] ?? "",
                // A line without stock has no batch; its date is the empty date the client still parses.
                ["ExpiryDate"] = inv?["ExpiryDate"] ?? "0001-01-01", ["InvQuantity"] = inv?.Value<decimal>("InvQuantity") ?? 0m
            };
        }
    }
}

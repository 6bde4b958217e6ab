/*
 * Runs member and payment scenarios on frmMain against Stub.Server: codes go in through Scan, the
 * basket is read from the SaleBillDetail table, and results are checked in the server's tables and
 * member detail. Popups raised by a scan or key press (member search, plan list, cash and
 * pay-check dialogs) are answered by handlers queued with Ui.When. PickMember, PickPlan and the
 * other handlers must therefore be registered before the Ui.Run that opens them. KeyboardFun takes
 * Keys values: 120 (F9) opens the member search and 119 (F8) starts checkout.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;
using RetailSale;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Members, member days, coupons, sale plans and scan-pay on the sale screen, against the stub
    /// server's member area (seed/member.json: members 101-103, plans 9901 and 9902).
    /// </summary>
    public class MemberTests
    {
        /// <summary>Types a code in the search box and presses Enter, as the cashier does.</summary>
        private static void Scan(frmMain main, string code)
        {
            Reflect.Get<TextBox>(main, "PName").Text = code;
            Reflect.Call(main, "PName_KeyPress", main, new KeyPressEventArgs('\r'));
        }

        private static DataTable Basket(frmMain main)
        {
            // Fetched by field name; the sale-plan test keeps this table in a local and reads it
            // again after later scans.
            return Reflect.Get<DataTable>(main, "SaleBillDetail");
        }

        /// <summary>The next member search: types the text, searches, double-clicks the first row.</summary>
        private static void PickMember(string text)
        {
            Ui.When<PopVips>(f =>
            {
                Reflect.Get<TextBox>(f, "txtSearch").Text = text;
                Reflect.Call(f, "btnSearch_Click", f, EventArgs.Empty);
                // The search must run before the double-click, which picks row 0 of the results.
                Reflect.Call(f, "Dgv_CellDoubleClick", f, new DataGridViewCellEventArgs(0, 0));
            });
        }

        private static void PickPlan()
        {
            // Enter accepts whichever plan row the popup has selected when it opens.
            Ui.When<PopSalePlan>(f => Reflect.Call(f, "PopSalePlan_KeyDown", f, new KeyEventArgs(Keys.Return)));
        }

        private static JObject MemberOnServer(int id)
        {
            // Goes through the program's own BzAjax, so it reads the member as the server holds it
            // at that moment, before or after a sale.
            return Ui.Run(() => BzAjax.Post("/Retail/VIPUser/GetDetail", new JObject { ["Id"] = id }));
        }

        private static JToken LastBill()
        {
            return Stub.Server.Table("SaleBills").Last();
        }

        [Fact]
        public void MemberSearchRepricesTheBasketUpToAProductWithoutMemberPrice()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            // Both handlers wait: the plan list opens on scanning 9901, and the member search
            // opens on key 120 once the three lines are in.
            PickPlan();
            PickMember("13900002222");
            Ui.Run(() =>
            {
                Scan(main, "6902101");
                Scan(main, "9901");
                Scan(main, "6902103");
                Reflect.Call(main, "KeyboardFun", 120);
            });
            DataTable basket = Basket(main);
            Assert.Equal("刘会员", Reflect.Get<TextBox>(main, "VIPName").Text);
            Assert.Equal("10", Reflect.Get<TextBox>(main, "VIPBalance").Text);
            Assert.Equal(102, Reflect.Get<int>(main, "VIPID"));
            // Choosing member 102 reprices rows already in the basket; the first product moves to
            // its member price of 18.00.
            Assert.Equal(18.00m, basket.Rows[0]["TaxPrice"]);
            // The plan row has no price of its own: repricing stops there, the product after it keeps its price.
            Assert.Contains("会员价格未设置", Ui.Messages);
            Assert.Equal(16.00m, basket.Rows[2]["TaxPrice"]);
            Session.Close();
        }

        [Fact]
        public void MemberDayPriceIsHighlightedExceptForExcludedProducts()
        {
            string file = Path.Combine(Application.StartupPath, "Config", "SaleConfig.json");
            // The config is kept so that finally can restore it, or delete it if this test created
            // it.
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            // Store 1's member-day row is edited in place on the server; the deep clone lets
            // finally put it back.
            JObject day = (JObject)Stub.Server.Table("VIPDates").First(d => d.Value<int>("StoreId") == 1);
            JObject seeded = (JObject)day.DeepClone();
            try
            {
                JObject config = before == null ? new JObject() : JObject.Parse(before);
                config["IsUseVIPDate"] = "true";
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, config.ToString());
                day["VIPDateType"] = 2;
                // With type 2, DayOfWeek + 1 numbers Sunday as 1, which makes today the member
                // day; on a Wednesday DayOfWeek is 3 and DateConfig is "4".
                day["DateConfig"] = ((int)DateTime.Now.DayOfWeek + 1).ToString();
                day["Rebate"] = 80;
                Ui.Reset();
                frmMain main = Session.OpenMain();
                PickMember("V0001");
                Ui.Run(() =>
                {
                    Reflect.Call(main, "KeyboardFun", 120);
                    Scan(main, "6902101");
                    Scan(main, "6902102");
                });
                DataGridView grid = Reflect.Get<DataGridView>(main, "Dgv");
                // Rebate 80 takes 80 percent of the 20.00 sale price, giving 16.00, and the row is
                // highlighted in Chartreuse.
                Assert.Equal(16.00m, Basket(main).Rows[0]["TaxPrice"]);
                Assert.Equal(Color.Chartreuse, grid.Rows[0].DefaultCellStyle.BackColor);
                // Excluded from the member day: its member price, or the sale price when it has none.
                Assert.Equal(8.00m, Basket(main).Rows[1]["TaxPrice"]);
                Assert.NotEqual(Color.Chartreuse, grid.Rows[1].DefaultCellStyle.BackColor);

                // Days of the month: not today, then a list holding today.
                day["VIPDateType"] = 1;
                // A single day that is not today: 2 on the first of the month, otherwise 1.
                day["DateConfig"] = DateTime.Now.Day == 1 ? "2" : "1";
                // Cleared by hand so the false asserted next comes from GetVIPDate and not from
                // the weekly setting above.
                Reflect.Set(main, "IsVIPDate", false);
                Ui.Run(() => Reflect.Call(main, "GetVIPDate"));
                Assert.False(Reflect.Get<bool>(main, "IsVIPDate"));
                // A list such as "5,12" on the 12th includes today.
                day["DateConfig"] = "5," + DateTime.Now.Day;
                Ui.Run(() => Reflect.Call(main, "GetVIPDate"));
                Assert.True(Reflect.Get<bool>(main, "IsVIPDate"));
                Session.Close();
            }
            finally
            {
                day.Replace(seeded);
                if (before == null) File.Delete(file);
                else File.WriteAllText(file, before);
            }
        }

        [Fact]
        public void MemberPaysByCardWithTheBestCouponAndTheServerAppliesIt()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            PickMember("V0001");
            string balance = null, discount = null;
            int coupon = 0;
            // Reads what the cash dialog offers before F4 picks card payment (PayType 4 below) and
            // Finish completes it.
            Ui.When<frmCash>(cash =>
            {
                balance = cash.txtCardBalance.Text;
                discount = cash.txtDiscount.Text;
                coupon = cash.CouponsId;
                cash.frmCash_KeyDown(cash, new KeyEventArgs(Keys.F4));
                cash.btnFinish_Click(null, null);
            });
            // Points before the sale, compared below with the points after it.
            int before = MemberOnServer(101).Value<int>("integral");
            Ui.Run(() =>
            {
                Reflect.Call(main, "KeyboardFun", 120);
                Scan(main, "6902101");
                Scan(main, "6902101");
                // Two units at the member price of 18.00 make 36.00; key 119 then opens the cash
                // dialog.
                Reflect.Call(main, "KeyboardFun", 119);
            });
            Assert.Equal("50.00", balance);
            // 36.00 to pay: the 10.00 voucher beats 5.00 off from 30 and 2.00 off per 20.
            Assert.Equal("10.00", discount);
            Assert.Equal(103, coupon);
            JToken bill = LastBill();
            Assert.Equal(101, bill.Value<int>("VIPID"));
            Assert.Equal(4, bill.Value<int>("PayType"));
            Assert.Equal(103, bill.Value<int>("CouponsId"));
            // 36.00 less the 10.00 voucher.
            Assert.Equal(26m, bill.Value<decimal>("TaxPaidSum"));
            JObject member = MemberOnServer(101);
            // The card balance shown as 50.00 is kept in hundredths: 5000 less the 2600 paid
            // leaves 2400.
            Assert.Equal(2400, member.Value<int>("Balance"));
            // Points grow by the 26 paid.
            Assert.Equal(before + 26, member.Value<int>("integral"));
            JArray coupons = Ui.Run(() => BzAjax.PostJArray("/Retail/VIPMember/GetUserCoupons", new JObject { ["UserId"] = 101 }));
            // The used voucher is gone from the member's coupons.
            Assert.DoesNotContain(coupons, c => c.Value<int>("Id") == 103);
            Assert.Empty(Basket(main).Rows);
            Session.Close();
        }

        /// <summary>Clicks the check box of a coupon row in the cash dialog.</summary>
        private static void ClickCoupon(frmCash cash, int row)
        {
            DataGridView grid = Reflect.Get<DataGridView>(cash, "Dgv");
            // The row is made current before the click event on the IsChecked column is raised.
            grid.CurrentCell = grid.Rows[row].Cells["CouponName"];
            Reflect.Call(cash, "Dgv_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(grid.Columns["IsChecked"].Index, row, 0, 0,
                new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void CouponRulesAndCardBalanceRefusal()
        {
            Ui.Reset();
            Session.OpenMain();
            // Member 103: rows 0 "30 off 5" (type 1), 1 "2 off per 20" (type 2), 2 a 10.00 voucher, 3 a 50.00 voucher (type 3).
            Ui.Run(() =>
            {
                // With 45 to pay, the 10.00 voucher (row 2, id 108) is picked on opening. Row 0
                // would give 5.00; row 1 gives 2.00 for each full 20, so 4.00.
                frmCash cash = new frmCash { TotalMoney = 45, IsVip = true, VipID = 103 };
                cash.Show();
                Assert.Equal("10.00", cash.txtDiscount.Text);
                Assert.Equal(108, cash.CouponsId);
                ClickCoupon(cash, 0);
                Assert.Equal("5.00", cash.txtDiscount.Text);
                Assert.Equal("40.00", cash.txtMoneyPay.Text);
                ClickCoupon(cash, 1);
                Assert.Equal("4.00", cash.txtDiscount.Text);
                Assert.Equal(107, cash.CouponsId);
                // A voucher above the total asks first; refused, the type-2 coupon stays.
                Ui.Answer(DialogResult.Cancel);
                ClickCoupon(cash, 3);
                Assert.Equal("4.00", cash.txtDiscount.Text);
                Ui.Answer(DialogResult.OK);
                ClickCoupon(cash, 3);
                // Once accepted, the 50.00 voucher is capped at the 45.00 total; clicking it again
                // clears the choice to 0.
                Assert.Equal("45.00", cash.txtDiscount.Text);
                Assert.Equal(109, cash.CouponsId);
                ClickCoupon(cash, 3);
                Assert.Equal("0.00", cash.txtDiscount.Text);
                Assert.Equal(0, cash.CouponsId);
                cash.Close();
            });
            Ui.Run(() =>
            {
                // With 15 to pay, neither the 30 nor the 20 threshold is met: both clicks are
                // refused with a message, and the 10.00 voucher stays.
                frmCash cash = new frmCash { TotalMoney = 15, IsVip = true, VipID = 103 };
                cash.Show();
                ClickCoupon(cash, 0);
                ClickCoupon(cash, 1);
                Assert.Equal("10.00", cash.txtDiscount.Text);
                Assert.Equal(108, cash.CouponsId);
                // Member 103 has no card balance.
                cash.frmCash_KeyDown(cash, new KeyEventArgs(Keys.F4));
                cash.txtMoneyPay.Text = "";
                cash.btnFinish_Click(null, null);
                Assert.Contains("支付金额不能为空", Ui.Messages);
                // 5.00 is left after the voucher; card payment fails for lack of balance, and
                // IsSuccess stays false.
                cash.txtMoneyPay.Text = "5.00";
                cash.btnFinish_Click(null, null);
                Assert.False(cash.IsSuccess);
                cash.Close();
            });
            // One refusal for each threshold coupon clicked in the second dialog.
            Assert.Equal(2, Ui.Messages.Count(m => m == "消费金额无法满足使用优惠券条件"));
            Assert.Contains("卡内余额不足", Ui.Messages);
            Session.Close();
        }

        [Fact]
        public void SalePlanIsExpandedIntoStockLinesAtCheckout()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            PickPlan();
            Ui.Run(() =>
            {
                // The plan row carries its price of 36.00 until checkout.
                Scan(main, "9901");
                Assert.Equal(36.00m, Basket(main).Rows[0]["TaxPrice"]);
                Reflect.Call(main, "KeyboardFun", 119);
            });
            // Checkout stops at the expanded basket: 2 x 14.00 and 1 x 8.00, from stock.
            DataTable basket = Basket(main);
            Assert.Equal(new[] { "6902103", "6902102" }, basket.Rows.Cast<DataRow>().Select(r => r["PCode"].ToString()));
            Assert.Equal(2m, basket.Rows[0]["Quantity"]);
            Assert.Equal(14.00m, basket.Rows[0]["TaxPrice"]);
            Assert.Equal(103, basket.Rows[0]["InventoryId"]);
            // The expanded lines add up to the plan's 36.00, so the total label is unchanged;
            // InventoryId names the stock row used.
            Assert.Equal("36.00", Reflect.Get<Label>(main, "txtTaxTotal").Text);

            // Plan 9902 holds a product with no stock: refused, and the plan row is dropped.
            PickPlan();
            Ui.Run(() =>
            {
                Scan(main, "9902");
                Reflect.Call(main, "KeyboardFun", 119);
            });
            Assert.Contains("活动商品库存不足", Ui.Messages);
            Assert.Equal(2, basket.Rows.Count);

            // With IsShowActivity, a product in an activity offers only that activity's plans.
            int offered = 0;
            Ui.When<PopSalePlan>(f =>
            {
                offered = Reflect.Get<DataGridView>(f, "Dgv").Rows.Count;
                Reflect.Call(f, "PopSalePlan_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            // Switched on through Reflect before scanning 6902102, which opens the plan list.
            Reflect.Set(main, "IsShowActivity", true);
            Ui.Run(() => Scan(main, "6902102"));
            Assert.Equal(1, offered);
            // The chosen plan's activity is stamped on the new third row.
            Assert.Equal(101, basket.Rows[2]["ActivityId"]);
            Session.Close();
        }

        [Fact]
        public void ScanPayRecordsTheSaleOnlyWhenPaid()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            int bills = Stub.Server.Table("SaleBills").Count;
            // An 18-digit code entered in the search box is taken as a payment code and opens
            // frmPayCheck.
            const string paidCode = "134567890123456789";
            bool marked = false;
            // Marks the order paid on the server as soon as the check dialog appears.
            Ui.When<frmPayCheck>(f => marked = Stub.Server.MarkPaid(paidCode, "wx_scan"));
            Ui.Run(() =>
            {
                Scan(main, "6902101");
                Scan(main, paidCode);
            });
            Assert.True(marked);
            Assert.Equal(bills + 1, Stub.Server.Table("SaleBills").Count);
            // PayType 3, and 20.00 is the one product's sale price.
            Assert.Equal(3, LastBill().Value<int>("PayType"));
            Assert.Equal(20m, LastBill().Value<decimal>("TaxPaidSum"));

            // Unpaid: the dialog keeps asking until the cashier closes it; nothing is recorded.
            const string unpaidCode = "284567890123456789";
            Ui.When<frmPayCheck>(f =>
            {
                // A WinForms timer ticks on the UI message loop, so the cancel comes 1.5 s after
                // the dialog opens, while the dialog keeps asking for the order's status.
                System.Windows.Forms.Timer later = new System.Windows.Forms.Timer { Interval = 1500 };
                later.Tick += (s, e) =>
                {
                    later.Stop();
                    Reflect.Call(f, "btnCancel_Click", f, EventArgs.Empty);
                };
                later.Start();
            });
            Ui.Run(() =>
            {
                Scan(main, "6902101");
                Scan(main, unpaidCode);
            });
            JToken order = Stub.Server.Table("PayScanOrders").Last();
            Assert.Equal(unpaidCode, order.Value<string>("AuthCode"));
            Assert.False(order.Value<bool>("PayStatus"));
            // At least one status request was made for this order's Id.
            Assert.Contains(Stub.Server.Log, r => r.Path == "/Retail/PayScan/GetStatus" && r.Json.Value<int>("OrderId") == order.Value<int>("Id"));
            Assert.Equal(bills + 1, Stub.Server.Table("SaleBills").Count);
            // Only the line from the second scan of 6902101 remains, since the paid sale emptied
            // the basket.
            Assert.Single(Basket(main).Rows);
            Session.Close();
        }
    }
}

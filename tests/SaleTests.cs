/*
 * Sells through the sale screen and checks the basket DataTable, the total label, the stub
 * server's tables and the print spool files. Each test writes SaleConfig.json before logging in.
 * The constructor saves the file's earlier content and Dispose restores it, so settings do not
 * leak into later tests. Scan and Key enter text in the search box and then send Enter or a
 * function-key tag. PayCash registers the cash-dialog handler before key 119 opens it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RetailSale;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Selling on the sale screen: search and add, basket edits, modes, cash checkout
    /// with receipt and drawer, print switch. Seed goods in stubs/StubServer/seed/sale.json.
    /// </summary>
    public class SaleTests : IDisposable
    {
        /// <summary>
        /// The tests rewrite this file before each login, so it has to be restored afterwards.
        /// </summary>
        private static readonly string ConfigFile = Path.Combine(Application.StartupPath, "Config", "SaleConfig.json");
        /// <summary>
        /// With the default-printer type, receipts land in this file, which
        /// CashCheckoutStoresTheSalePrintsTheReceiptAndLowersStock reads.
        /// </summary>
        private static readonly string ReportSpool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool", "report_default.txt");
        /// <summary>
        /// Holds the config text from before the test, or null if the file was absent. Dispose then
        /// restores it or deletes the file.
        /// </summary>
        private readonly string savedConfig;
        private frmMain main;

        /// <summary>
        /// xUnit creates a new instance for every test and disposes it afterwards, so this
        /// constructor and Dispose bracket each test.
        /// </summary>
        public SaleTests()
        {
            Ui.Reset();
            savedConfig = File.Exists(ConfigFile) ? File.ReadAllText(ConfigFile) : null;
        }

        public void Dispose()
        {
            // The session is closed before the config file is put back.
            Session.Close();
            if (savedConfig != null) File.WriteAllText(ConfigFile, savedConfig);
            else File.Delete(ConfigFile);
            Ui.Reset();
        }

        /// <summary>Writes the given SaleConfig.json settings, then logs in.</summary>
        private void Open(string login = "admin", string password = "123456", JObject settings = null)
        {
            JObject config = File.Exists(ConfigFile) ? JObject.Parse(File.ReadAllText(ConfigFile)) : new JObject();
            // These are the baseline settings for every test: default printer, port LPT1, cash
            // drawer off and printing on.
            config["PrintType"] = "默认打印机打印";
            config["PrintPort"] = "LPT1";
            config["IsOpenMoneyBox"] = "false";
            config["IsPrint"] = "开";
            // Merge overwrites these baseline keys with any values passed in, as the LPT and
            // drawer tests do.
            if (settings != null) config.Merge(settings);
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            File.WriteAllText(ConfigFile, config.ToString());
            // The config is written before OpenMain, so the session starts with these settings.
            main = Session.OpenMain(login, password);
        }

        private TextBox PName => Reflect.Get<TextBox>(main, "PName");
        private DataTable Basket => Reflect.Get<DataTable>(main, "SaleBillDetail");
        /// <summary>
        /// The label is read on the UI thread. It shows two decimals, for example "25.00".
        /// </summary>
        private string Total => Ui.Run(() => Reflect.Get<Label>(main, "txtTaxTotal").Text);

        /// <summary>Types text in the search box and presses Enter.</summary>
        private void Scan(string text)
        {
            Ui.Run(() =>
            {
                PName.Text = text;
                Reflect.Call(main, "PName_KeyPress", PName, new KeyPressEventArgs('\r'));
            });
        }

        /// <summary>Types text in the search box and runs a function key.</summary>
        private void Key(int funTag, string text = "")
        {
            Ui.Run(() =>
            {
                PName.Text = text;
                Reflect.Call(main, "KeyboardFun", funTag);
            });
        }

        private void PayCash(string paid)
        {
            // The handler is registered before key 119, which opens the cash dialog.
            Ui.Later<frmCash>(f =>
            {
                f.txtMoneyPay.Text = paid;
                f.btnFinish_Click(null, null);
            });
            Key(119);
        }

        private static JToken Inv(int id) => Stub.Server.Table("Inventory").First(i => i.Value<int>("Id") == id);

        private static decimal Stock(int id) => Inv(id).Value<decimal>("InvQuantity");

        [Fact]
        public void OneHitIsAddedAndARepeatScanAddsToTheLine()
        {
            Open();
            Scan("6901001");
            // Scanning by code and then by name both hit the same item. They merge into one line
            // of quantity 2: 2 × 12.50 = 25.00.
            Scan("阿莫西林胶囊");
            Assert.Single(Basket.Rows);
            Assert.Equal(2m, Basket.Rows[0]["Quantity"]);
            Assert.Equal("25.00", Total);
            // Sold by the retail unit: 4 boxes of 3 boards, cost 12.00 a box.
            Scan("阿司匹林");
            DataRow board = Basket.Rows[1];
            Assert.Equal("板", board["BaseUnit"]);
            Assert.Equal(12m, board["InvQuantity"]);
            // 4 boxes × 3 boards = 12 boards in stock, and the 12.00 box cost divided by 3 boards
            // gives 4.00 a board. The total rises by 6.00 to 31.00.
            Assert.Equal(4m, board["CostPrice"]);
            Assert.Equal("31.00", Total);
        }

        [Fact]
        public void SeveralHitsOpenTheStockListWithPrices()
        {
            Open();
            decimal listed = 0;
            Ui.Later<PopInventory>(f =>
            {
                listed = Convert.ToDecimal(f.dt.Rows[1]["LsPrice"]);
                DataGridView grid = Reflect.Get<DataGridView>(f, "Dgv");
                grid.CurrentCell = grid.Rows[1].Cells["PName"];
                // Choosing row 1 in the stock list adds inventory id 3, whose listed retail price
                // is 15.00.
                Reflect.Call(f, "RetrunVal");
            });
            Scan("感冒灵");
            Assert.Equal(15m, listed);
            Assert.Equal(3, Convert.ToInt32(Basket.Rows[0]["InventoryId"]));
        }

        [Fact]
        public void NoStockShowsTheProductWithItsPriceAndNothingFoundSaysSo()
        {
            Open();
            decimal price = 0;
            // With no stock, the list still opens and shows the price. Choosing the row gives the
            // low-stock message and adds nothing.
            Ui.Later<PopInventory>(f => { price = Convert.ToDecimal(f.dt.Rows[0]["LsPrice"]); Reflect.Call(f, "RetrunVal"); });
            Scan("连花清瘟");
            Assert.Equal(14.8m, price);
            Assert.Contains("商品库存不足", Ui.Messages);
            Scan("没有这个药");
            Assert.Contains("未找到商品", Ui.Messages);
            Assert.Empty(Basket.Rows);
        }

        [Fact]
        public void NearExpiryAsksThroughTheListAndAnExpiringBatchIsRefused()
        {
            Open();
            string near = Inv(4).Value<string>("ExpiryDate"), soon = Inv(1).Value<string>("ExpiryDate");
            try
            {
                // An expiry 60 days out triggers the near-expiry warning through the list, but the
                // line is still added.
                Inv(4)["ExpiryDate"] = DateTime.Today.AddDays(60).ToString("yyyy-MM-dd");
                Ui.Later<PopInventory>(f => Reflect.Call(f, "RetrunVal"));
                Scan("维生素C");
                Assert.Contains(Ui.Messages, m => m.Contains("已近效期"));
                Assert.Single(Basket.Rows);

                Inv(1)["ExpiryDate"] = DateTime.Today.AddDays(10).ToString("yyyy-MM-dd");
                bool refused = false;
                Ui.Later<PopInventory>(f =>
                {
                    Reflect.Call(f, "RetrunVal");
                    // An expiry 10 days out is refused: Ret stays null and the list stays open
                    // until RetCancel closes it.
                    refused = f.Ret == null && f.Visible;
                    Reflect.Call(f, "RetCancel");
                });
                Scan("阿莫西林胶囊");
                Assert.True(refused);
                Assert.Contains("商品即将过期无法销售", Ui.Messages);
                Assert.Single(Basket.Rows);
            }
            finally
            {
                // The seeded expiry dates are restored so other tests see the original stock.
                Inv(4)["ExpiryDate"] = near;
                Inv(1)["ExpiryDate"] = soon;
            }
        }

        [Fact]
        public void BasketEditsByKey()
        {
            Open();
            Scan("阿莫西林胶囊");
            Scan("布洛芬");
            Ui.Run(() => Reflect.Call(main, "SelectUp"));
            Assert.Equal(0, Ui.Run(() => Reflect.Get<DataGridView>(main, "Dgv").CurrentRow.Index));
            // The lines are 12.50 and 18.00. Key 39 sets row 0's quantity to 3, and 999 is refused
            // because it exceeds stock.
            Key(39, "3");
            Assert.Equal(3m, Basket.Rows[0]["Quantity"]);
            Key(39, "999");
            Assert.Contains("修改数量不能大于库存数量", Ui.Messages);
            Key(37, "10");
            // Key 37 sets the price to 10, so the line total is 3 × 10 = 30.
            Assert.Equal(30m, Basket.Rows[0]["TaxTotal"]);
            // Below the cost of 8.00: asked, and Cancel leaves the price.
            Ui.Answer(DialogResult.Cancel);
            // 7 is below the 8.00 cost. The question is answered Cancel, so the price stays at 10.
            Key(37, "7");
            Assert.Contains(Ui.Messages, m => m.Contains("低于成本价"));
            Assert.Equal(10m, Basket.Rows[0]["TaxPrice"]);
            Key(118, "1.5");
            // With "1.5", key 118 takes the price from 10.00 to 8.50.
            Assert.Equal(8.5m, Basket.Rows[0]["TaxPrice"]);
            Ui.Run(() => Reflect.Call(main, "SelectDown"));
            Key(46);
            Assert.Single(Basket.Rows);
            // Key 46 removes the current line, the second one. That leaves 3 × 8.50 = 25.50.
            Assert.Equal("25.50", Total);
            Key(18);
            Assert.Empty(Basket.Rows);
            // Moving the selection on an empty basket must not throw.
            Ui.Run(() => { Reflect.Call(main, "SelectUp"); Reflect.Call(main, "SelectDown"); });
        }

        [Fact]
        public void DiscountIsAPercentOfTheUndiscountedLines()
        {
            Open();
            Scan("阿莫西林胶囊");
            Key(39, "3");
            Scan("布洛芬");
            bool asked = true;
            Ui.Later<frmZKInput>(f =>
            {
                // The admin account has price rights, so the dialog does not show its login
                // fields.
                asked = f.txtLoginName.Visible;
                f.txtZK.Text = "88";
                Reflect.Call(f, "Submit");
            });
            Key(116);
            Assert.False(asked);
            // 12.50 × 3 × 0.88 = 33.00, 18.00 × 0.88 = 15.84
            Assert.Equal(33m, Basket.Rows[0]["TaxTotal"]);
            Assert.Equal(11m, Basket.Rows[0]["TaxPrice"]);
            Assert.Equal("48.84", Total);
            // Rebate holds the entered 88 as a tenth of itself, 8.8.
            Assert.Equal(8.8, Reflect.Get<double>(main, "Rebate"));
            // A line of quantity 0 keeps a discounted price and adds nothing.
            Key(39, "0");
            Ui.Later<frmZKInput>(f =>
            {
                f.txtZK.Text = "50";
                Reflect.Call(f, "Submit");
            });
            Key(116);
            // The 50% applies to the undiscounted prices. Row 0 becomes 12.50 × 0.5 × 3 = 18.75,
            // and row 1 is 9.00 at quantity 0, adding nothing.
            Assert.Equal(9m, Basket.Rows[1]["TaxPrice"]);
            Assert.Equal("18.75", Total);
        }

        [Fact]
        public void WithoutPriceRightsAnAccountThatHasThemIsAsked()
        {
            Open("cashier", "111111");
            Scan("阿莫西林胶囊");
            bool asked = false;
            Ui.Later<frmZKInput>(f =>
            {
                // The cashier lacks price rights, so the dialog asks for an account. The cashier's
                // own login is refused, a wrong password is refused, and the third attempt passes.
                asked = f.txtLoginName.Visible;
                f.txtZK.Text = "90";
                f.txtLoginName.Text = "cashier";
                f.txtPassword.Text = "111111";
                Reflect.Call(f, "Submit");
                f.txtLoginName.Text = "admin";
                f.txtPassword.Text = "000000";
                Reflect.Call(f, "Submit");
                f.txtPassword.Text = "123456";
                Reflect.Call(f, "Submit");
            });
            Key(116);
            Assert.True(asked);
            Assert.Contains("该账号无权修改价格", Ui.Messages);
            Assert.Contains("账号或密码错误", Ui.Messages);
            // The approved 90% gives 12.50 × 0.9 = 11.25.
            Assert.Equal("11.25", Total);
            // A price change asks only for the account.
            Ui.Later<frmZKInput>(f =>
            {
                f.txtLoginName.Text = "admin";
                f.txtPassword.Text = "123456";
                Reflect.Call(f, "Submit");
            });
            Key(37, "12");
            Assert.Contains("您无权修改价格请输入权限账号验证", Ui.Messages);
            Assert.Equal("12.00", Total);
        }

        [Fact]
        public void ServerControlsForbidWarnMergeAndLimit()
        {
            Open();
            // The quality-stop message blocks this batch entirely.
            Scan("头孢克肟");
            Assert.Contains("该批商品质量部门已停售", Ui.Messages);
            Assert.Empty(Basket.Rows);
            // This warning is shown, but the line is still added.
            Scan("布洛芬");
            Assert.Contains("孕妇及哺乳期妇女慎用", Ui.Messages);
            Scan("伪麻黄碱");
            // The server's control codes for the line are kept on the row as "3,6".
            Assert.Equal("3,6", Basket.Rows[1]["SaleControl"]);
            Key(39, "3");
            // A quantity of 3 exceeds the limit of 2, so the line keeps quantity 1.
            Assert.Contains("含麻黄碱复方制剂销售数量不能超过2盒", Ui.Messages);
            Assert.Equal(1m, Basket.Rows[1]["Quantity"]);
        }

        [Fact]
        public void APriceBelowCostIsAddedOnlyWhenConfirmed()
        {
            Open();
            // The Cancel answer covers only the first below-cost question, so the second scan is
            // added. Both scans show the message.
            Ui.Answer(DialogResult.Cancel);
            Scan("板蓝根");
            Assert.Empty(Basket.Rows);
            Scan("板蓝根");
            Assert.Equal(2, Ui.Messages.Count(m => m.Contains("低于成本价【6")));
            Assert.Single(Basket.Rows);
        }

        [Fact]
        public void ModesReturnPriceCheckAndCycling()
        {
            Open();
            Label status = Reflect.Get<Label>(main, "SaleStatus");
            // Key 113 switches to the other mode and back again.
            Key(113);
            Assert.Equal("中药模式", Ui.Run(() => status.Text));
            Key(113);
            Assert.Equal("正在销售中", Ui.Run(() => status.Text));

            Scan("阿莫西林胶囊");
            Ui.Run(() => Reflect.Get<RadioButton>(main, "checkSaleReturn").Checked = true);
            // In return mode the line's quantity is negated, so the total is -12.50.
            Assert.Equal(-1m, Basket.Rows[0]["Quantity"]);
            Assert.Equal("-12.50", Total);

            int bills = Stub.Server.Table("SaleBills").Count;
            decimal stock = Stock(1);
            Ui.Run(() => Reflect.Get<RadioButton>(main, "checkCheckPrice").Checked = true);
            Assert.Equal("12.50", Total);
            // In price-check mode the total is positive again. Paying saves no bill and leaves
            // stock unchanged.
            PayCash("12.50");
            Assert.Empty(Basket.Rows);
            Assert.Equal(bills, Stub.Server.Table("SaleBills").Count);
            Assert.Equal(stock, Stock(1));
        }

        [Fact]
        public void CashCheckoutStoresTheSalePrintsTheReceiptAndLowersStock()
        {
            Open();
            // The old spool file is deleted so the text read below comes only from this sale.
            if (File.Exists(ReportSpool)) File.Delete(ReportSpool);
            decimal a = Stock(1), b = Stock(7);
            Scan("阿莫西林胶囊");
            Key(39, "2");
            Scan("布洛芬");
            Ui.Later<frmCash>(f =>
            {
                f.txtMoneyPay.Text = "50";
                f.btnFinish_Click(null, null);
            });
            // Enter on an empty search box starts checkout, just as key 119 does: 2 × 12.50 +
            // 18.00 = 43.00.
            Scan("");
            JToken bill = Stub.Server.Table("SaleBills").Last();
            Assert.Equal(43m, bill.Value<decimal>("TaxTotal"));
            Assert.Equal(a - 2, Stock(1));
            Assert.Equal(b - 1, Stock(7));
            Assert.Empty(Basket.Rows);
            string spool = File.ReadAllText(ReportSpool);
            Assert.Contains("零售小票", spool);
            Assert.Contains(bill.Value<string>("BillCode"), spool);
            Assert.Contains("阿莫西林胶囊", spool);
            Assert.Contains("布洛芬缓释胶囊", spool);
        }

        [Fact]
        public void AnLptTypeReceiptGoesToTheTillPrinterAndTheDrawerOpens()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zqprint-" + Guid.NewGuid().ToString("N"));
            // ZQPRINT_SPOOL points the till-printer output to a folder, where each port writes to
            // a file named after the port.
            Environment.SetEnvironmentVariable("ZQPRINT_SPOOL", dir);
            try
            {
                Open(settings: new JObject { ["PrintType"] = "LPT打印", ["PrintPort"] = "USB001", ["IsOpenMoneyBox"] = "true" });
                Scan("阿莫西林胶囊");
                Key(39, "2");
                PayCash("30");
                string receipt = File.ReadAllText(Path.Combine(dir, "USB001.prn"));
                Assert.Contains("和平路药店", receipt);
                Assert.Contains("阿莫西林胶囊", receipt);
                // This checks the receipt's total and paid lines for 2 × 12.50, with their exact
                // spacing and line endings.
                Assert.Contains("合       计: 25.00\r\n收       款:25.00\r\n", receipt);
                // With the drawer on, the receipt ends with the ESC p drawer-kick command.
                Assert.EndsWith("\r\n\u001bp", receipt);
                Assert.Empty(Ui.Messages);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZQPRINT_SPOOL", null);
            }
        }

        [Fact]
        public void TheDrawerKeyKicksTheDrawer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zqprint-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ZQPRINT_SPOOL", dir);
            try
            {
                Open(settings: new JObject { ["PrintPort"] = "COM1" });
                // Key 121 sends only the drawer-kick command to the configured port.
                Key(121);
                Assert.Equal("\u001bp", File.ReadAllText(Path.Combine(dir, "COM1.prn")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZQPRINT_SPOOL", null);
            }
        }

        [Fact]
        public void PrintKeyTwiceWithinASecondSwitchesPrinting()
        {
            Open();
            Label status = Reflect.Get<Label>(main, "PrintStatus");
            // Printing starts on. The first press leaves it on, and the second press within a
            // second switches it off and writes the change back to the config file.
            Key(122);
            Assert.Equal("开", Ui.Run(() => status.Text));
            Key(122);
            Assert.Equal("关", Ui.Run(() => status.Text));
            Assert.Equal("关", JObject.Parse(File.ReadAllText(ConfigFile)).Value<string>("IsPrint"));
        }

        [Fact]
        public void ARefusedSaleKeepsTheBasket()
        {
            Open();
            decimal stock = Stock(9);
            Scan("藿香正气");
            // The server refuses this sale while stock is being counted. The basket and stock stay
            // as they were.
            PayCash("10");
            Assert.Contains(Ui.Messages, m => m.Contains("正在盘点"));
            Assert.Single(Basket.Rows);
            Assert.Equal(stock, Stock(9));
        }

        [Fact]
        public void CashDialogRoundsOffCentsAndGivesChange()
        {
            Open();
            Scan("阿莫西林胶囊");
            Key(39, "3");
            string discount = "", change = "";
            Ui.Later<frmCash>(f =>
            {
                // 3 × 12.50 = 37.50, so paying 30 is refused as too little.
                f.txtMoneyPay.Text = "30";
                f.btnFinish_Click(null, null);
                // Rounding off the cents gives a 0.50 discount, leaving 37.00 to pay. Paying 50
                // gives 13.00 change.
                Reflect.Call(f, "btnCountSmall_Click", null, EventArgs.Empty);
                discount = f.txtDiscount.Text;
                f.txtMoneyPay.Text = "50";
                f.btnFinish_Click(null, null);
                change = f.txtChange.Text;
            });
            Key(119);
            Assert.Contains("支付金额不足", Ui.Messages);
            Assert.Equal("0.50", discount);
            Assert.Equal("13.00", change);
            JToken bill = Stub.Server.Table("SaleBills").Last();
            Assert.Equal(37m, bill.Value<decimal>("TaxPaidSum"));
            Assert.Equal(0.5m, bill.Value<decimal>("Discount"));
            Assert.Equal(37.5m, bill.Value<decimal>("TaxTotal"));
        }
    }
}

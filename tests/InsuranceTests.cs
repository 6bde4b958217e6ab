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
    /// Medical insurance on the sale screen: reading the person, diagnoses, insurance checkout,
    /// reversal and the background upload worker, against the stub server (seed/zjyb.json) and
    /// the card reader and voucher stand-ins.
    /// </summary>
    public class InsuranceTests : IDisposable
    {
        /// <summary>
        /// The form's own config file under the program folder. The constructor overwrites some
        /// keys and Dispose puts the old text back.
        /// </summary>
        private static readonly string ConfigFile = Path.Combine(Application.StartupPath, "Config", "SaleConfig.json");
        private static readonly string CardFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "card-h9.json");
        private static readonly string VoucherFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ecvoucher-h9.json");
        /// <summary>
        /// ID numbers of two people the stub's FsiPersons table knows. The first holds the birth
        /// year 1990 that the age check uses.
        /// </summary>
        private const string ZhangSan = "330100199001011234", LiSi = "330100198505051226";
        /// <summary>
        /// The config text from before the test, or null when there was none, which tells Dispose
        /// to delete the file instead of rewriting it.
        /// </summary>
        private readonly string savedConfig;
        private frmMain main;

        public InsuranceTests()
        {
            Ui.Reset();
            savedConfig = File.Exists(ConfigFile) ? File.ReadAllText(ConfigFile) : null;
            JObject config = savedConfig != null ? JObject.Parse(savedConfig) : new JObject();
            // Merged over the existing settings so unrelated keys survive. Printing goes to the
            // default printer, whose spool file the checkout test reads back. The insurance slip
            // is printed, the cash drawer stays shut, and a diagnosis code is required at
            // checkout.
            config.Merge(new JObject { ["PrintType"] = "默认打印机打印", ["YBPrintType"] = "默认打印机打印", ["IsPrint"] = "开", ["IsOpenMoneyBox"] = "false", ["IsPrintYB"] = "true", ["IsRequireDiagnosisCode"] = "true" });
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            File.WriteAllText(ConfigFile, config.ToString());
            // The device stand-ins read the card and the voucher from these files, when present.
            Environment.SetEnvironmentVariable("CARD_READER_FILE", CardFile);
            Environment.SetEnvironmentVariable("NATION_EC_FILE", VoucherFile);
            // ZJYBAPI reads its address once: YBConfig points it at the stub server for the rest of the run.
            using (new YBConfig()) { }
            // Opened last, so the form starts with the config, the device files' paths and the
            // insurance address already in place.
            main = Session.OpenMain();
        }

        public void Dispose()
        {
            // The form is closed first. File.Delete does nothing when a file is already gone, so a
            // test that never wrote a device file is not disturbed.
            Session.Close();
            File.Delete(CardFile);
            File.Delete(VoucherFile);
            Environment.SetEnvironmentVariable("CARD_READER_FILE", null);
            Environment.SetEnvironmentVariable("NATION_EC_FILE", null);
            if (savedConfig != null) File.WriteAllText(ConfigFile, savedConfig);
            else File.Delete(ConfigFile);
            Ui.Reset();
        }

        /// <summary>
        /// Reads a private field of the form by name through reflection.
        /// </summary>
        private T Field<T>(string name) => Reflect.Get<T>(main, name);
        /// <summary>
        /// Control text is read on the UI thread, because WinForms controls belong to the thread
        /// that made them.
        /// </summary>
        private string Text(string name) => Ui.Run(() => Field<Control>(name).Text);

        /// <summary>Chooses the card kind and presses the read button.</summary>
        private void ReadCard(string radio)
        {
            Ui.Run(() =>
            {
                // Checking the radio first picks which device the read handler asks.
                Field<RadioButton>(radio).Checked = true;
                Reflect.Call(main, "btnReadCard_Click", main, EventArgs.Empty);
            });
        }

        /// <summary>Types text in the search box and presses Enter (an empty box checks out).</summary>
        private void Scan(string text)
        {
            Ui.Run(() =>
            {
                Field<TextBox>("PName").Text = text;
                // The search box handler takes a carriage-return key press as Enter.
                Reflect.Call(main, "PName_KeyPress", Field<TextBox>("PName"), new KeyPressEventArgs('\r'));
            });
        }

        /// <summary>
        /// Reads a person by the national electronic card. The dialog's handler is arranged first:
        /// it types the ID number into the dialog and presses Enter there. Then the read button
        /// with the electronic-card radio brings up that dialog.
        /// </summary>
        private void ReadECard(string certno)
        {
            Ui.Later<frmZJYBReadCard>(f =>
            {
                Reflect.Get<TextBox>(f, "txtCardCode").Text = certno;
                Reflect.Call(f, "txtCardCode_KeyPress", f, new KeyPressEventArgs('\r'));
            });
            ReadCard("radioElectronicCard");
        }

        /// <summary>Checks out the basket: confirms the pre-settlement and pays the cash share. Gives the settlement shown.</summary>
        private JObject Checkout()
        {
            // Both values are filled inside the pay dialog's handler and read after checkout
            // returns.
            JObject shown = null;
            int cuts = 0;
            Ui.Later<frmZJYBSalePay>(f =>
            {
                shown = f.setlinfo;
                // Rows in the pay dialog's Dgv2 grid, compared below with the basket's line count.
                cuts = Reflect.Get<DataGridView>(f, "Dgv2").Rows.Count;
                Reflect.Call(f, "btnSubmit_Click", f, EventArgs.Empty);
            });
            // The cash form is answered after the insurance dialog; finishing it completes the
            // sale.
            Ui.Later<frmCash>(f => f.btnFinish_Click(null, null));
            // Counted before the empty scan that starts checkout, so the assert compares the
            // dialog with the basket as it stood.
            int lines = Field<DataTable>("SaleBillDetail").Rows.Count;
            Scan("");
            Assert.Equal(lines, cuts);
            return shown;
        }

        /// <summary>
        /// Person and Stock read the stub server's live tables, so they show the state the last
        /// request left. First throws when the row is missing.
        /// </summary>
        private static JObject Person(string certno) => Stub.Server.Table("FsiPersons").OfType<JObject>().First(p => p.Value<string>("certno") == certno);
        private static decimal Stock(int id) => Stub.Server.Table("Inventory").First(i => i.Value<int>("Id") == id).Value<decimal>("InvQuantity");

        [Fact]
        public void ReadsThePersonByCardVoucherAndECardAndStopsOnFailures()
        {
            // With no card file the read reports no card. An ID number the centre does not know is
            // not found. With no voucher file the voucher read fails. None of the three turns on
            // insurance mode.
            File.Delete(CardFile);
            ReadCard("radioPhysicalCard");
            File.WriteAllText(CardFile, "{\"Success\":true,\"CardNum\":\"X99999999\",\"CardIDCode\":\"330100000000000000\",\"Name\":\"王五\"}");
            ReadCard("radioPhysicalCard");
            ReadCard("radioElectronicVoucher");
            Assert.Equal(new[] { "未检测到卡片", "未查询到人员参保信息", "电子凭证获取失败" }, Ui.Messages);
            Assert.False(Field<bool>("IsYb"));

            File.WriteAllText(CardFile, "{\"Success\":true,\"CardNum\":\"A12345678\",\"CardIDCode\":\"" + ZhangSan + "\",\"Name\":\"张三\"}");
            // A known card turns insurance mode on and fills the person's details from the
            // centre's record.
            ReadCard("radioPhysicalCard");
            Assert.True(Field<bool>("IsYb"));
            Assert.Equal("张三", Text("txtUserName"));
            Assert.Equal(ZhangSan, Text("txtIDCard"));
            Assert.Equal(Person(ZhangSan).Value<decimal>("crtYearBalc").ToString("0.00"), Text("txtCrtYearBalc"));
            Assert.Equal("男", Text("txtSex"));
            // Age is this year minus the birth year 1990, with no allowance for the birthday.
            Assert.Equal((DateTime.Today.Year - 1990).ToString(), Text("txtAge"));
            // The last 1101 call the stub logged carries the card number as mdtrt_cert_no, and its
            // stored reply has infcode 0.
            JObject request = (JObject)Stub.Server.Table("ZJYBRequests").Last(q => q.Value<string>("ApplyCode") == "1101");
            Assert.Equal("A12345678", (string)request.SelectToken("Data.input.data.mdtrt_cert_no"));
            Assert.Equal(0, JObject.Parse((string)request["Reply"]).Value<int>("infcode"));

            File.WriteAllText(VoucherFile, "{\"code\":0,\"data\":{\"ecToken\":\"EC0001\",\"idType\":\"01\",\"userName\":\"张三\",\"idNo\":\"" + ZhangSan + "\"}}");
            ReadCard("radioElectronicVoucher");
            // The voucher's ecToken is kept in the voucher radio's Tag.
            Assert.Equal("EC0001", Ui.Run(() => Field<RadioButton>("radioElectronicVoucher").Tag));
            Assert.Equal(ZhangSan, Text("txtIDCard"));

            ReadECard(LiSi);
            Assert.Equal("李四", Text("txtUserName"));
            Assert.Equal("女", Text("txtSex"));
            // Still three: the successful reads added no message.
            Assert.Equal(3, Ui.Messages.Count);
        }

        [Fact]
        public void DiagnosesComeFromTheBasketAndFromTheSearch()
        {
            // The two scanned products bring the diagnoses that BindDgvZ lists: four codes in this
            // order.
            Scan("6902400");
            Scan("6902402");
            DataGridView list = Field<DataGridView>("DgvZ");
            Ui.Run(() =>
            {
                Reflect.Call(main, "BindDgvZ");
                Assert.Equal(new[] { "E11.900", "E78.500", "I25.103", "E11.200" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ZDDM"].Value.ToString()));
                // Selecting row 2 and double-clicking it copies that row's code and name into the
                // diagnosis boxes.
                list.CurrentCell = list.Rows[2].Cells["ZDDM"];
                Reflect.Call(main, "DgvZ_CellDoubleClick", list, new DataGridViewCellEventArgs(0, 2));
            });
            Assert.Equal("I25.103", Text("txtDise_codg"));
            Assert.Equal("冠状动脉粥样硬化性心脏病", Text("txtDise_name"));

            string[] found = null;
            // Arranged before Enter in the code box opens the search dialog. It records the names
            // listed, selects row 1 and submits.
            Ui.Later<frmZJYBDiagnosis>(f =>
            {
                DataGridView grid = Reflect.Get<DataGridView>(f, "Dgv");
                found = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ZDMC"].Value.ToString()).ToArray();
                grid.CurrentCell = grid.Rows[1].Cells["ZDDM"];
                Reflect.Call(f, "btnSubmit_Click", f, EventArgs.Empty);
            });
            Ui.Run(() =>
            {
                // Text that is not a code, typed into the code box and entered, is searched for by
                // name.
                Field<TextBox>("txtDise_codg").Text = "糖尿病";
                Reflect.Call(main, "txtDise_codg_KeyPress", Field<TextBox>("txtDise_codg"), new KeyPressEventArgs('\r'));
            });
            Assert.Equal(new[] { "2型糖尿病", "2型糖尿病性肾病" }, found);
            Assert.Equal("E11.200", Text("txtDise_codg"));
            Assert.Equal("2型糖尿病性肾病", Text("txtDise_name"));
        }

        [Fact]
        public void CheckoutNeedsADiagnosisThenSettlesTheFundAndCashSharesAndPrintsTheSlip()
        {
            File.WriteAllText(CardFile, "{\"Success\":true,\"CardNum\":\"A12345678\",\"CardIDCode\":\"" + ZhangSan + "\",\"Name\":\"张三\"}");
            ReadCard("radioPhysicalCard");
            decimal account = Person(ZhangSan).Value<decimal>("crtYearBalc") + Person(ZhangSan).Value<decimal>("calYearBalc");
            decimal stock400 = Stock(400), stock401 = Stock(401);
            int settlements = Stub.Server.Table("ZJYBSettlements").Count;
            Scan("6902400");
            Scan("6902401");

            // Checkout with an empty diagnosis code is refused before any settlement reaches the
            // stub.
            Scan("");
            Assert.Equal(new[] { "诊断编码不能为空" }, Ui.Messages);
            Assert.Equal(settlements, Stub.Server.Table("ZJYBSettlements").Count);

            Ui.Run(() =>
            {
                Field<TextBox>("txtDise_codg").Text = "I10.x00";
                Field<TextBox>("txtDise_name").Text = "原发性高血压";
            });
            string spool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool", "report_default.txt");
            int printed = File.Exists(spool) ? File.ReadAllText(spool).Length : 0;
            // The special-check and registration records already made go with the insurance sale.
            Reflect.Set(main, "SID", 31);
            Reflect.Set(main, "RegisterSaleId", 32);
            JObject shown = Checkout();

            // 12.00 (class A) + 30.00 (class B, 10% self-pay): 39.00 in scope, 80% of it from the fund.
            decimal acct = Math.Min(10.80m, account);
            // The 42.00 total less the 31.20 fund share leaves 10.80. The personal account pays
            // that up to its current plus carried balance. The cash share and the bill's
            // TaxPaidSum are what is left.
            Assert.Equal(42.00m, shown.Value<decimal>("medfee_sumamt"));
            Assert.Equal(31.20m, shown.Value<decimal>("fund_pay_sumamt"));
            Assert.Equal(acct, shown.Value<decimal>("acct_pay"));
            Assert.Equal(10.80m - acct, shown.Value<decimal>("psn_cash_pay"));
            Assert.Contains("结算成功", Ui.Messages);
            JObject settlement = (JObject)Stub.Server.Table("ZJYBSettlements").Last();
            // Id is the old count plus one, which holds while the table's Ids run from 1 to its
            // count.
            Assert.Equal(settlements + 1, settlement.Value<int>("Id"));
            Assert.Equal("张三", settlement.Value<string>("psn_name"));
            Assert.Equal(31.20m, settlement.Value<decimal>("fund_pay_sumamt"));
            JObject bill = (JObject)Stub.Server.Table("SaleBills").First(b => b.Value<int>("Id") == settlement.Value<int>("SaleBillId"));
            Assert.Equal(10.80m - acct, bill.Value<decimal>("TaxPaidSum"));
            Assert.Equal(new[] { 31, 32 }, new[] { bill.Value<int>("SID"), bill.Value<int>("RegisterSaleId") });
            // Each scanned product came off stock once.
            Assert.Equal(stock400 - 1, Stock(400));
            Assert.Equal(stock401 - 1, Stock(401));
            // The two account balances together fell by the account share.
            Assert.Equal(account - acct, Person(ZhangSan).Value<decimal>("crtYearBalc") + Person(ZhangSan).Value<decimal>("calYearBalc"));
            // Only the text this checkout appended.
            string slip = File.ReadAllText(spool).Substring(printed);
            Assert.Contains("医保结算单", slip);
            Assert.Contains("\"psn_name\": \"张三\"", slip);
            // The slip carries the settlement as indented JSON, so 31.20 appears as the number
            // 31.2.
            Assert.Contains("\"fund_pay_sumamt\": 31.2,", slip);
            // Insurance mode ends with the sale.
            Assert.False(Field<bool>("IsYb"));
        }

        [Fact]
        public void ReversalUndoesTheSettlementOnceAndRefusesItAgain()
        {
            // LiSi is read by electronic card and settles one product with a diagnosis code only.
            ReadECard(LiSi);
            Scan("6902402");
            Ui.Run(() => Field<TextBox>("txtDise_codg").Text = "E78.500");
            decimal stock = Stock(402);
            Checkout();
            JObject settlement = (JObject)Stub.Server.Table("ZJYBSettlements").Last();
            Assert.Equal(stock - 1, Stock(402));

            string listed = null;
            Ui.Later<frmZJYBReturn>(f =>
            {
                DataGridView grid = Reflect.Get<DataGridView>(f, "Dgv");
                // The row is looked up afresh each time, since revoking may rebind the grid's
                // rows.
                Func<DataGridViewRow> mine = () => grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["Id"].ToString() == settlement.Value<string>("Id"));
                grid.CurrentCell = mine().Cells[0];
                // The first revoke succeeds, and the row's status is read right after it.
                Reflect.Call(f, "btnRevoke_Click", f, EventArgs.Empty);
                listed = ((DataRowView)mine().DataBoundItem)["StatusName"].ToString();
                grid.CurrentCell = mine().Cells[0];
                // Revoking the same row again is refused with the already-revoked message, checked
                // last below.
                Reflect.Call(f, "btnRevoke_Click", f, EventArgs.Empty);
                f.Close();
            });
            // The keyboard shortcut call opens the reversal dialog that the handler above answers.
            Ui.Run(() => Reflect.Call(main, "KeyboardFun", 114));

            Assert.Equal("已撤销", listed);
            Assert.Equal(1, settlement.Value<int>("IsRevoked"));
            // Stock of product 402 is back to where it was before the sale.
            Assert.Equal(stock, Stock(402));
            // The centre's own record of the settlement is marked revoked as well.
            Assert.True(Stub.Server.Table("FsiSettlements").First(s => s.Value<string>("setl_id") == settlement.Value<string>("setl_id")).Value<bool>("Revoked"));
            Assert.Contains("撤销成功", Ui.Messages);
            Assert.Equal("该医保结算已撤销", Ui.Messages.Last());
        }

        [Fact]
        public void WorkerDrainsTheStoresUploadsToTheCentre()
        {
            // The stub's table of store uploads waiting for the centre, which the worker drains
            // through the server.
            JArray queue = Stub.Server.Table("ZJYBSendQueue");
            // Builds a 3505 task for one list code. NextId runs when the lambda is called, so each
            // task must be added before the next one is built to get a distinct Id.
            Func<string, JObject> task = code => new JObject
            {
                ["Id"] = Stub.Server.NextId(queue), ["StoreId"] = 1, ["ApplyCode"] = "3505", ["Done"] = false,
                ["Data"] = new JObject { ["infno"] = "3505", ["msgid"] = "W" + code, ["input"] = new JObject { ["selinfo"] = new JObject { ["med_list_codg"] = code, ["sel_retn_cnt"] = 2 } } }
            };
            JObject good = task("XA10BAE054A001010100001");
            queue.Add(good);
            JObject unknown = task("X-NOT-LISTED");
            queue.Add(unknown);

            // A round that fails, here on a server that cannot be reached, does not stop later rounds.
            string api = Pin.WinForm.BzAjax.ApiUrl;
            // Port 1 on loopback has no listener here, so this round throws.
            Pin.WinForm.BzAjax.ApiUrl = "http://127.0.0.1:1";
            try { Assert.ThrowsAny<Exception>(() => main.ZJDoYouThing()); }
            finally { Pin.WinForm.BzAjax.ApiUrl = api; }
            // The next round, with the real address back, sends both tasks.
            main.ZJDoYouThing();

            // Every task is marked done and holds the centre's reply: infcode 0 for the listed
            // code, an error message for the unknown one.
            Assert.True(queue.All(t => t.Value<bool>("Done")));
            Assert.Equal(0, JObject.Parse((string)good["Reply"]).Value<int>("infcode"));
            Assert.Equal("医保目录编码不存在", JObject.Parse((string)unknown["Reply"]).Value<string>("err_msg"));
            // The good task's sale reached the centre with its return count of 2.
            Assert.Contains(Stub.Server.Table("FsiGoodsSales"), s => s.Value<string>("med_list_codg") == "XA10BAE054A001010100001" && s.Value<int>("sel_retn_cnt") == 2);
        }
    }
}

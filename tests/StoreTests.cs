/*
 * Drives the cashier sale screen through its private handlers, as a user's keys and clicks would,
 * then checks the basket table, the total label, the stub server's tables and request log, and the
 * message boxes recorded by Ui. A modal form that an action opens is answered by a Ui.Later
 * handler, so the handler is queued before the action. Handlers for the same form type are used in
 * the order they were queued. The tests that rewrite a config file read it first and write it back
 * in finally, so later tests see the original settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    /// Saved sales, sale history, product info, Chinese-medicine mode, system and keyboard
    /// configuration, driven through the sale screen (seed/store.json: ZY0301 当归 two batches,
    /// ZY0302 黄芪, ZY0303 炙甘草 with 20 in stock).
    /// </summary>
    public class StoreTests
    {
        /// <summary>
        /// The sale screen's basket lines; tests read the PName and Quantity columns of its rows.
        /// </summary>
        private static DataTable Basket(frmMain main)
        {
            return Reflect.Get<DataTable>(main, "SaleBillDetail");
        }

        private static string Total(frmMain main)
        {
            // Read on the UI thread because the label belongs to it; the text has two decimals, as
            // in "2.00".
            return Ui.Run(() => Reflect.Get<Label>(main, "txtTaxTotal").Text);
        }

        /// <summary>Types a code in the search box and presses Enter; in Chinese-medicine mode the list's first row is taken.</summary>
        private static void Type(frmMain main, string code)
        {
            // Queued before Enter so that a product list that opens modally is submitted with its
            // first row. In normal mode no list opens, and the handler stays queued until the next
            // Ui.Reset.
            Ui.Later<frmChineseMedicineList>(f => Reflect.Call(f, "btnSubmit_Click", null, EventArgs.Empty));
            Ui.Run(() =>
            {
                TextBox box = Reflect.Get<TextBox>(main, "PName");
                box.Text = code;
                // Calls the key handler directly with a carriage return, which is how Enter
                // reaches PName_KeyPress.
                Reflect.Call(main, "PName_KeyPress", box, new KeyPressEventArgs('\r'));
            });
        }

        private static void ChineseMode(frmMain main)
        {
            // Setting Checked raises the radio button's change events, as clicking it would.
            Ui.Run(() => Reflect.Get<RadioButton>(main, "checkChineseMedicine").Checked = true);
        }

        [Fact]
        public void SavedSaleComesBack()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            Type(main, "ZY0302");
            Type(main, "ZY0303");
            string total = Total(main);
            // The spool's current length is noted so that only text printed by this save is
            // searched below; a missing file counts as length 0.
            string spool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool", "report_default.txt");
            int printed = File.Exists(spool) ? File.ReadAllText(spool).Length : 0;
            // The test expects KeyboardFun 36 to store the sale: afterwards the basket is empty
            // and TemporaryStorages has a new last entry.
            Ui.Run(() => Reflect.Call(main, "KeyboardFun", 36));
            Assert.Equal(0, Basket(main).Rows.Count);
            // The newest stored entry is taken as this sale; KeyWord1 holds the name of its first
            // line.
            JToken saved = Stub.Server.Table("TemporaryStorages").Last();
            Assert.Equal("黄芪", saved.Value<string>("KeyWord1"));
            // The save slip (template 16) carries the number the sale is stored under.
            Assert.Contains("\"SaveId\": " + saved["Id"], File.ReadAllText(spool).Substring(printed));

            // Queued before KeyboardFun 35 opens the saved-sale list, so that its selection is
            // submitted and the stored basket is loaded.
            Ui.Later<frmSaveSaleList>(f => Reflect.Call(f, "btnSubmit_Click", null, EventArgs.Empty));
            Ui.Run(() => Reflect.Call(main, "KeyboardFun", 35));
            Assert.Equal(new[] { "黄芪", "炙甘草" }, Basket(main).Rows.Cast<DataRow>().Select(r => r["PName"].ToString()));
            Assert.Equal(total, Total(main));
            // Taking a sale back also removes its stored entry from the server.
            Assert.DoesNotContain(Stub.Server.Table("TemporaryStorages"), s => s.Value<int>("Id") == saved.Value<int>("Id"));
            // The basket taken back has a current row: → changes the last one's quantity.
            Ui.Run(() =>
            {
                Reflect.Get<TextBox>(main, "PName").Text = "3";
                Reflect.Call(main, "KeyboardFun", 39);
            });
            // Rows[1] is the last line taken back, 炙甘草; its quantity becomes the 3 typed into the
            // search box.
            Assert.Equal(3m, Basket(main).Rows[1]["Quantity"]);
            // No message box appeared at any point since Reset.
            Assert.Empty(Ui.Messages);
            Session.Close();
        }

        [Fact]
        public void HistoryShowsTheBillJustPaid()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            Type(main, "ZY0302");
            // Pays the basket; the stub's SaleBills table then ends with this bill.
            Ui.Run(() => Reflect.Call(main, "Insert", 0.08, 1, 0.0, 0));
            JToken bill = Stub.Server.Table("SaleBills").Last();
            string code = null, line = null;
            // Reads the first row of both grids before closing the form. Ui.Run below returns only
            // after the modal history form has closed, so code and line are set by the time they
            // are asserted.
            Ui.Later<frmSaleHistory>(f =>
            {
                code = Reflect.Get<DataGridView>(f, "DgvBill").Rows[0].Cells["BillCode"].Value.ToString();
                line = Reflect.Get<DataGridView>(f, "DgvDetail").Rows[0].Cells["PName"].Value.ToString();
                f.Close();
            });
            Ui.Run(() => Reflect.Call(main, "KeyboardFun", 123));
            Assert.Equal(bill.Value<string>("BillCode"), code);
            Assert.Equal("黄芪", line);
            Session.Close();
        }

        [Fact]
        public void ProductInfoFromALineAndByLookUp()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            Type(main, "ZY0302");
            var seen = new List<string>();
            // First handler: the form opened by the cell click shows the product of that line.
            Ui.Later<frmProductInfo>(f =>
            {
                seen.Add(Reflect.Get<Label>(f, "lblPName").Text + "/" + Reflect.Get<DataGridView>(f, "DgvStock").Rows.Count);
                f.Close();
            });
            Ui.Run(() =>
            {
                DataGridView dgv = Reflect.Get<DataGridView>(main, "Dgv");
                // Column PCode of row 0 is the line just typed, ZY0302.
                Reflect.Call(main, "Dgv_CellClick", dgv, new DataGridViewCellEventArgs(dgv.Columns["PCode"].Index, 0));
            });
            // Second handler, queued after the first one has been used: it serves the form opened
            // by KeyboardFun 115 and looks up ZY0301 from inside that form.
            Ui.Later<frmProductInfo>(f =>
            {
                Reflect.Get<TextBox>(f, "txtSearch").Text = "ZY0301";
                Reflect.Call(f, "btnSearch_Click", null, EventArgs.Empty);
                seen.Add(Reflect.Get<Label>(f, "lblPName").Text + "/" + Reflect.Get<DataGridView>(f, "DgvStock").Rows.Count);
                f.Close();
            });
            Ui.Run(() => Reflect.Call(main, "KeyboardFun", 115));
            // 当归 shows 2 stock rows for its two batches; 黄芪 shows one.
            Assert.Equal(new[] { "黄芪/1", "当归/2" }, seen);
            Session.Close();
        }

        [Fact]
        public void ChineseMedicineSaleOfThreeDoses()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            ChineseMode(main);
            Type(main, "ZY0302");
            // Sets 10 as the quantity of the current line, which is per dose in this mode.
            Ui.Run(() => Reflect.Call(main, "UpdateQuantity", "10"));
            Type(main, "ZY0301");
            Ui.Run(() => Reflect.Call(main, "UpdateQuantity", "10"));
            // The total for one dose of both lines.
            Assert.Equal("2.00", Total(main));
            // The stub's inventory row with Id 303, read before and after payment to measure how
            // much stock was taken.
            JToken stock = Stub.Server.Table("Inventory").First(i => i.Value<int>("Id") == 303);
            decimal before = stock.Value<decimal>("InvQuantity");
            Ui.Run(() =>
            {
                Reflect.Get<NumericUpDown>(main, "txtPiece").Value = 3;
                Reflect.Get<NumericUpDown>(main, "txtDecoctingToTal").Value = 5;
            });
            // 11.00 fits 3 doses at 2.00 each plus the 5 entered in the decocting field.
            Assert.Equal("11.00", Total(main));
            Ui.Run(() => Reflect.Call(main, "Insert", 11.0, 1, 0.0, 0));
            // The body the screen posted when the bill was applied carries the dose count, the
            // decocting amount and the Chinese-medicine flag.
            JObject posted = Stub.Server.Log.Last(r => r.Path == "/Retail/SaleBill/ApplyNew").Json;
            Assert.Equal(3, posted.Value<int>("Piece"));
            Assert.Equal(5m, posted.Value<decimal>("DecoctingToTal"));
            Assert.Equal(1, posted.Value<int>("IsChineseMedicine"));
            Assert.Equal(11m, Stub.Server.Table("SaleBills").Last().Value<decimal>("TaxTotal"));
            // 10 per dose × 3 doses = 30 taken from stock.
            Assert.Equal(before - 30, stock.Value<decimal>("InvQuantity"));
            Assert.Empty(Ui.Messages);
            Session.Close();
        }

        [Fact]
        public void DosesBeyondStockAreRefused()
        {
            Ui.Reset();
            frmMain main = Session.OpenMain();
            ChineseMode(main);
            Type(main, "ZY0303");
            Ui.Run(() =>
            {
                // 10 per dose × 3 doses needs 30, more than the 20 in stock, so raising the dose
                // count is refused.
                Reflect.Call(main, "UpdateQuantity", "10");
                Reflect.Get<NumericUpDown>(main, "txtPiece").Value = 3;
            });
            Assert.Contains("商品【炙甘草】库存不足", Ui.Messages);
            // The dose count falls back to 1.
            Assert.Equal(1, Ui.Run(() => Reflect.Get<NumericUpDown>(main, "txtPiece").Value));
            // The total stays at one dose.
            Assert.Equal("0.50", Total(main));
            Session.Close();
        }

        [Fact]
        public void SystemConfigIsReadByTheReopenedSaleScreen()
        {
            // The file's text is kept, or null if it is absent, so that finally can restore or
            // delete it.
            string file = Path.Combine(Application.StartupPath, "Config", "SaleConfig.json");
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                Ui.Reset();
                frmMain main = Session.OpenMain();
                // The config form opened by the logo click turns on the money box, turns off
                // printing, sets port COM2 and saves.
                Ui.Later<frmSystemConfig>(f =>
                {
                    Reflect.Get<CheckBox>(f, "chkIsOpenMoneyBox").Checked = true;
                    Reflect.Get<CheckBox>(f, "chkIsPrint").Checked = false;
                    Reflect.Get<ComboBox>(f, "comPrintPort").Text = "COM2";
                    Reflect.Call(f, "btnSave_Click", null, EventArgs.Empty);
                });
                Ui.Run(() => Reflect.Call(main, "LogoPictureBox_Click", null, EventArgs.Empty));
                Assert.Contains("保存成功，重新打开销售界面后生效", Ui.Messages);
                // The message says the settings take effect on a reopened sale screen, so the
                // screen is opened again before checking its labels.
                main = Session.OpenMain();
                Assert.Equal("开", Ui.Run(() => Reflect.Get<Label>(main, "OpenMoneyBox").Text));
                Assert.Equal("关", Ui.Run(() => Reflect.Get<Label>(main, "PrintStatus").Text));
                // The saved port is also held in BzModule after reopening.
                Assert.Equal("COM2", BzModule.PrintPort);
            }
            finally
            {
                Session.Close();
                if (before == null) File.Delete(file);
                else File.WriteAllText(file, before);
            }
        }

        [Fact]
        public void AKeyChangedInTheKeyboardConfigurationWorks()
        {
            string file = Path.Combine(Application.StartupPath, "Config", "KeyboardConfig.json");
            // Both the file and the in-memory key list are kept, and both are put back in finally.
            string before = File.ReadAllText(file);
            List<KeyboardConfig> old = BzModule.keyboardConfigs;
            try
            {
                // Loaded from the file so that the key list on screen matches what the file holds.
                BzModule.keyboardConfigs = BzJson.ReadJarray(file).ToObject<List<KeyboardConfig>>();
                Ui.Reset();
                frmMain main = Session.OpenMain();
                // The system config form opens the keyboard form from its button. Later runs this
                // from inside the config form's own loop, so the nested keyboard form is caught
                // and handled too.
                Ui.Later<frmSystemConfig>(f =>
                {
                    Reflect.Call(f, "btnKeyboard_Click", null, EventArgs.Empty);
                    f.Close();
                });
                Ui.Later<frmKeyboardConfiguration>(k =>
                {
                    // Keys.F1 is 112, the KeyCode checked in the saved file below.
                    Reflect.Get<ComboBox>(k, "KeyboardConfig12").SelectedValue = (int)Keys.F1;
                    // Two functions left without a key are no duplicate.
                    Reflect.Get<ComboBox>(k, "KeyboardConfig13").SelectedValue = 0;
                    Reflect.Get<ComboBox>(k, "KeyboardConfig14").SelectedValue = 0;
                    Reflect.Call(k, "btnSaveChange_Click", null, EventArgs.Empty);
                    k.Close();
                });
                Ui.Run(() => Reflect.Call(main, "LogoPictureBox_Click", null, EventArgs.Empty));
                Assert.Contains("保存成功", Ui.Messages);
                // Spaces are removed so the match does not depend on how the JSON is indented.
                Assert.Contains("\"KeyCode\":112", File.ReadAllText(file).Replace(" ", ""));

                int opened = 0;
                Ui.Later<frmProductInfo>(f => { opened++; f.Close(); });
                // F4 is (int)Keys.F4, 115, the code passed to KeyboardFun earlier to open product
                // info. F4 and then F1 are pressed, and exactly one of the two presses may open
                // the form.
                Ui.Run(() => Reflect.Call(main, "frmMain_KeyDown", main, new KeyEventArgs(Keys.F4)));
                Ui.Run(() => Reflect.Call(main, "frmMain_KeyDown", main, new KeyEventArgs(Keys.F1)));
                Assert.Equal(1, opened);
                main = Session.OpenMain();
                // A freshly opened sale screen shows the new key in the button's caption.
                Assert.EndsWith("(F1)", Ui.Run(() => Reflect.Get<Button>(main, "btnKeyboard12").Text));
            }
            finally
            {
                Session.Close();
                File.WriteAllText(file, before);
                BzModule.keyboardConfigs = old;
            }
        }

        [Fact]
        public void KeyboardConfigurationRefusesADuplicateKey()
        {
            string file = Path.Combine(Application.StartupPath, "Config", "KeyboardConfig.json");
            string before = File.ReadAllText(file);
            List<KeyboardConfig> old = BzModule.keyboardConfigs;
            List<KeyboardConfig> keys = BzJson.ReadJarray(file).ToObject<List<KeyboardConfig>>();
            BzModule.keyboardConfigs = keys;
            Ui.Reset();
            Ui.Later<frmKeyboardConfiguration>(k =>
            {
                // The test expects F2 to clash with a key already used by another function, so
                // saving is refused with "F2设置重复".
                Reflect.Get<ComboBox>(k, "KeyboardConfig12").SelectedValue = (int)Keys.F2;
                Reflect.Call(k, "btnSaveChange_Click", null, EventArgs.Empty);
                k.Close();
            });
            // The keyboard form is shown on its own, with no sale screen open. ShowDialog makes it
            // modal, so Ui's watcher hands it to the handler above.
            Ui.Run(() => new frmKeyboardConfiguration().ShowDialog());
            Assert.Equal(new[] { "F2设置重复" }, Ui.Messages);
            // A refused save leaves both the same list instance in BzModule and the file's text
            // unchanged.
            Assert.Same(keys, BzModule.keyboardConfigs);
            Assert.Equal(before, File.ReadAllText(file));
            BzModule.keyboardConfigs = old;
        }
    }
}

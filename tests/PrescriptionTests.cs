/*
 * Drives the sale screen through the prescription and registration paths, then checks the rows
 * that checkout writes to the stub server's tables. Open logs in and sets the screen's control
 * flags. Modal dialogs are handled in two ways. Ui.When handlers act on a dialog as it opens.
 * Opened runs the call in the background and returns the dialog still open, so a test can act on
 * it step by step before Done collects what the call returned. Tests that change server rows
 * through SetStatus restore them in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RetailSale;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>Prescription fetch (key 117) and the sales registration at checkout, with its dialogs.</summary>
    public class PrescriptionTests
    {
        /// <summary>
        /// Returns the server's live table, so edits made through it, as in SetStatus and the
        /// JHVisitors insert, change what the app sees on its next request.
        /// </summary>
        private static JArray T(string name) => Stub.Server.Table(name);

        /// <summary>Logs in, with receipt printing off and the sale screen's control options as given.</summary>
        private static frmMain Open(bool registerSale = false)
        {
            // Reset runs before login so that Ui.Messages starts empty for each test.
            // PharmacistFingerprintMustMatch compares that list exactly.
            Ui.Reset();
            frmMain main = Session.OpenMain();
            Ui.Run(() =>
            {
                // Setting the print label to its off text keeps the checkouts in these tests from
                // printing receipts.
                Reflect.Get<Label>(main, "PrintStatus").Text = "关";
                main.IsCheckSpecial = true;
                // Only the controlled-goods checkout turns this on. There the general registration
                // section appears next to the others.
                main.IsRegisterSale = registerSale;
                // The fingerprint and attachment checks start off. The two tests that need them
                // switch them on after Open, on the UI thread.
                main.IsCheckPrescriptionFinger = false;
                main.IsPrescriptionFile = false;
            });
            return main;
        }

        /// <summary>Types a product code on the sale screen and presses Enter.</summary>
        private static void Add(frmMain main, string code)
        {
            Ui.Run(() =>
            {
                Reflect.Get<TextBox>(main, "PName").Text = code;
                // Calls the key handler directly with a carriage return, the same path as pressing
                // Enter in the search box.
                Reflect.Call(main, "PName_KeyPress", Reflect.Get<TextBox>(main, "PName"), new KeyPressEventArgs('\r'));
            });
        }

        private static T C<T>(Form f, string name) => Reflect.Get<T>(f, name);
        /// <summary>
        /// Invokes the button's _Click handler by reflection with a null sender and empty args, not
        /// through a real click.
        /// </summary>
        private static object Click(Form f, string button) => Reflect.Call(f, button + "_Click", null, EventArgs.Empty);

        /// <summary>
        /// Starts act on the UI thread without waiting for it and hands back the dialog of type T it
        /// opens, left open: each step on the dialog then runs in a Ui.Run of its own, where the
        /// harness closes the message boxes it shows. done ends when act returns.
        /// </summary>
        private static TForm Opened<TForm>(Func<object> act, out Task<object> done) where TForm : Form
        {
            TForm form = null;
            // The handler is registered before act starts, so the dialog cannot open before anyone
            // is watching for it.
            Ui.When<TForm>(f => form = f);
            // act runs on a pool task because a modal dialog blocks the thread that opened it
            // until it closes.
            Task<object> run = Task.Run(() => Ui.Run(act));
            // Waits up to 10 seconds. If act finished first, it returned without opening the
            // dialog, so the throw below carries act's exception as the inner one.
            SpinWait.SpinUntil(() => form != null || run.IsCompleted, 10000);
            done = run;
            return form ?? throw new Exception(typeof(TForm).Name + " did not open", run.Exception);
        }

        /// <summary>What the act given to Opened answered, once it has returned.</summary>
        private static object Done(Task<object> done)
        {
            // The 30-second limit turns a dialog left open into a failure instead of a hung test.
            // Result rethrows a failure of act wrapped in an AggregateException.
            if (!done.Wait(30000)) throw new TimeoutException("the dialog did not close");
            return done.Result;
        }

        /// <summary>Fills what every section asks for (the twin boxes follow by themselves).</summary>
        private static void Fill(frmSalesRegistration f, string idCard = "330702199203150021")
        {
            C<TextBox>(f, "UserName").Text = "赵敏";
            C<NumericUpDown>(f, "Age").Value = 36;
            C<TextBox>(f, "Phone").Text = "13957900003";
            C<TextBox>(f, "Address").Text = "婺城区宾虹路20号";
            C<TextBox>(f, "DiagnosisContent").Text = "上呼吸道感染";
            C<TextBox>(f, "txtHospital").Text = "市人民医院";
            C<TextBox>(f, "IDCard").Text = idCard;
        }

        /// <summary>
        /// These tests give status 1 to prescriptions the key-117 fetch must skip and status 8 to
        /// ones it may find. With both at 8 the list opens, with one at 8 it binds directly, and
        /// with none at 8 nothing is found.
        /// </summary>
        private static void SetStatus(int id, int status) => T("Prescriptions").First(p => p.Value<int>("Id") == id)["Status"] = status;

        [Fact]
        public void OnePrescriptionFillsTheBasketAndTheSaleCarriesIt()
        {
            frmMain main = Open();
            // Setting prescription 2 to status 1 leaves prescription 1 as the only candidate, so
            // it binds without the list.
            SetStatus(2, 1);
            try
            {
                Ui.Run(() => Reflect.Call(main, "KeyboardFun", 117));
                Assert.Equal(1, Reflect.Get<int>(main, "RID"));
                Assert.Equal("陈明", Reflect.Get<TextBox>(main, "txtUserName").Text);
                // A prescription line has no cost price; its price can still be changed.
                Ui.Run(() =>
                {
                    DataGridView dgv = Reflect.Get<DataGridView>(main, "Dgv");
                    // Putting the cell on row 0, the prescription line, makes key 37 apply the
                    // typed 20 to that line's price. The bill's TaxPrice of 20 confirms it.
                    dgv.CurrentCell = dgv.Rows[0].Cells["PName"];
                    Reflect.Get<TextBox>(main, "PName").Text = "20";
                    Reflect.Call(main, "KeyboardFun", 37);
                });
                // An epidemic product asks for its registration alone; the prescription stays bound.
                Add(main, "6920203");
                // Both handlers are registered before checkout key 119. Only the sales
                // registration dialog opens, because of the epidemic product added above.
                Ui.When<frmSalesRegistration>(f => { Fill(f); Click(f, "btnSubmit"); });
                Ui.When<frmCash>(f => f.btnFinish_Click(null, null));
                Ui.Run(() => Reflect.Call(main, "KeyboardFun", 119));
                JToken bill = T("SaleBills").Last();
                Assert.Equal(1, bill.Value<int>("RID"));
                // SID matches the newest special-sale row, so the registration submitted at
                // checkout was saved and linked to the bill.
                Assert.Equal(T("SpecialSales").Last().Value<int>("Id"), bill.Value<int>("SID"));
                Assert.Contains(bill["Details"], d => d.Value<decimal>("TaxPrice") == 20m);
                // PID 203 is the product added by code. 201 and 206 come with the prescription,
                // 201 with quantity 2.
                Assert.Equal(new[] { 201, 203, 206 }, bill["Details"].Select(d => d.Value<int>("PID")).OrderBy(p => p));
                Assert.Equal(2m, bill["Details"].First(d => d.Value<int>("PID") == 201).Value<decimal>("Quantity"));
            }
            finally { SetStatus(2, 8); Session.Close(); }
        }

        [Fact]
        public void SeveralPrescriptionsOpenTheList()
        {
            frmMain main = Open();
            bool listed = false;
            // The list handler selects the row by its user-name cell and submits. listed proves
            // the list opened at all.
            Ui.When<frmPrescription>(f =>
            {
                listed = true;
                DataGridView dgv = C<DataGridView>(f, "Dgv");
                dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["UserName"].Value.ToString() == "周丽").Cells["UserName"];
                Click(f, "btnSubmit");
            });
            Ui.Run(() => Reflect.Call(main, "KeyboardFun", 117));
            Assert.True(listed);
            Assert.Equal(2, Reflect.Get<int>(main, "RID"));
            Assert.Equal("周丽", Reflect.Get<TextBox>(main, "txtUserName").Text);
            Session.Close();
        }

        [Fact]
        public void NoPrescriptionSaysSo()
        {
            frmMain main = Open();
            // With both prescriptions at status 1 the fetch has no candidate.
            SetStatus(1, 1);
            SetStatus(2, 1);
            try
            {
                Ui.Run(() => Reflect.Call(main, "KeyboardFun", 117));
                Assert.Contains("未找到处方", Ui.Messages);
                // RID stays 0 because nothing was bound.
                Assert.Equal(0, Reflect.Get<int>(main, "RID"));
            }
            finally { SetStatus(1, 8); SetStatus(2, 8); Session.Close(); }
        }

        [Fact]
        public void CheckoutOfControlledGoodsSavesEveryRegistrationAndTheSaleCarriesTheIds()
        {
            // Each of the four codes belongs to a different controlled class. The visibility check
            // below shows all four sections in one dialog.
            frmMain main = Open(registerSale: true);
            foreach (string code in new[] { "6920201", "6920202", "6920203", "6920205" }) Add(main, code);
            bool[] shown = null;
            Ui.When<frmSalesRegistration>(f =>
            {
                // Records which sections are visible before filling, in the same order as the
                // expected array.
                shown = new[] { "groupPrescription", "groupMorphine", "groupEpidemic", "groupShowRegister" }.Select(g => C<GroupBox>(f, g).Visible).ToArray();
                Fill(f);
                Click(f, "btnSubmit");
            });
            Ui.When<frmCash>(f => f.btnFinish_Click(null, null));
            Ui.Run(() => Reflect.Call(main, "KeyboardFun", 119));

            Assert.Equal(new[] { true, true, true, true }, shown);
            JToken bill = T("SaleBills").Last();
            JToken rx = T("Prescriptions").Last(), m = T("Morphines").Last(), s = T("SpecialSales").Last(), reg = T("PrescriptionChecks").Last();
            // Each newly saved record's Id must appear on the bill in order: prescription,
            // analeptic, epidemic and general registration.
            Assert.Equal(new[] { rx["Id"], m["Id"], s["Id"], reg["Id"] }.Select(i => (int)i), new[] { "RID", "MID", "SID", "RegisterSaleId" }.Select(k => bill.Value<int>(k)));
            Assert.Equal("市人民医院", rx.Value<string>("Hospital"));
            Assert.Equal("330702199203150021", m.Value<string>("IDCard"));
            // Through checkout this flag is 0. PopMorphine called on its own in the next test
            // saves 1.
            Assert.Equal(0, m.Value<int>("IsNotCheckQuantity"));
            Assert.Equal(203, s["Details"].Single().Value<int>("PID"));
            Assert.Equal("上呼吸道感染", reg.Value<string>("DiagnosisContent"));
            Session.Close();
        }

        [Fact]
        public void AnalepticRegistrationRefusesAShortIdCard()
        {
            frmMain main = Open();
            Add(main, "6920204");
            int before = T("Morphines").Count;
            // PopMorphine runs through Opened because its dialog is modal. Its bool result is only
            // read once the dialog closes.
            frmMorphine f = Opened<frmMorphine>(() => Reflect.Call(main, "PopMorphine", 1), out Task<object> popped);
            Assert.False(Ui.Run(() => C<GroupBox>(f, "groupPrescription").Visible));
            // A 17-character ID is refused with the check-ID message and no analeptic row is
            // saved.
            Ui.Run(() => { Fill(f, "33070219920315002"); Click(f, "btnSubmit"); });
            Assert.Contains("请核对身份证信息！", Ui.Messages);
            Assert.Equal(before, T("Morphines").Count);
            // An 18-character ID ending in X is accepted. This submit closes the dialog and lets
            // popped complete.
            Ui.Run(() => { C<TextBox>(f, "IDCard").Text = "33070219920315002X"; Click(f, "btnSubmit"); });

            Assert.True((bool)Done(popped));
            JToken m = T("Morphines").Last();
            Assert.Equal(m.Value<int>("Id"), Reflect.Get<int>(main, "MID"));
            Assert.Equal(1, m.Value<int>("IsNotCheckQuantity"));
            Assert.Equal(204, m["Details"].Single().Value<int>("PID"));
            Session.Close();
        }

        [Fact]
        public void RegisteredSaleRefusesAMissingName()
        {
            frmMain main = Open();
            Add(main, "6920205");
            int before = T("PrescriptionChecks").Count;
            frmRegisterSale f = Opened<frmRegisterSale>(() => Reflect.Call(main, "PopRegisterSale"), out Task<object> popped);
            // With the name empty the submit is refused and the form stays open. Closing it then
            // makes PopRegisterSale return false.
            Ui.Run(() => { Fill(f); C<TextBox>(f, "UserName").Text = ""; Click(f, "btnSubmit"); });
            Ui.Run(() => f.Close());

            Assert.False((bool)Done(popped));
            Assert.Contains("姓名不能为空！", Ui.Messages);
            Assert.Equal(before, T("PrescriptionChecks").Count);
            Session.Close();
        }

        [Fact]
        public void VisitorLookupFillsTheEpidemicRegistration()
        {
            frmMain main = Open();
            Add(main, "6920203");
            // The expected county is taken from the seeded last special-sale row before the lookup
            // adds a new one.
            string county = T("SpecialSales").Last().Value<string>("County");
            string[] got = null;
            Ui.When<frmSpecialDrugCheck>(f =>
            {
                C<TextBox>(f, "txtserialNumber").Text = "JH20240601001";
                // The search copies the JHVisitors record with this serial number into the form's
                // fields and tick boxes.
                Click(f, "btnSearchUserList");
                got = new[] { C<TextBox>(f, "County").Text, C<TextBox>(f, "UserName").Text, C<TextBox>(f, "IDCard2").Text, C<ComboBox>(f, "HealthCode").Text,
                    C<TextBox>(f, "Temperature").Text, C<ComboBox>(f, "IsCloseContact").Text, C<CheckBox>(f, "IsFL").Checked + "," + C<CheckBox>(f, "IsYHT").Checked };
                Click(f, "btnSubmit");
            });
            // Called directly, PopCheckSpecial returns true after the submit. The new special-sale
            // Id is then held in SID.
            bool ok = Ui.Run(() => (bool)Reflect.Call(main, "PopCheckSpecial"));

            Assert.True(ok);
            Assert.Equal(new[] { county, "吴芳", "330702199001012345", "黄", "37.8", "有", "True,False" }, got);
            JToken s = T("SpecialSales").Last();
            Assert.Equal(s.Value<int>("Id"), Reflect.Get<int>(main, "SID"));
            Assert.Equal("JH20240601001", s.Value<string>("VisitorId"));
            // A record without the level and symptom keys keeps the health code and leaves the symptoms unticked.
            T("JHVisitors").Add(new JObject { ["serialNumber"] = "JH20240601002", ["name"] = "钱亮", ["expandInfo"] = new JArray() });
            Ui.When<frmSpecialDrugCheck>(f =>
            {
                try
                {
                    // The health code is preset so the assertion can show that the lookup left it
                    // as it was.
                    C<ComboBox>(f, "HealthCode").Text = "绿";
                    C<TextBox>(f, "txtserialNumber").Text = "JH20240601002";
                    Click(f, "btnSearchUserList");
                    got = new[] { C<TextBox>(f, "UserName").Text, C<ComboBox>(f, "HealthCode").Text, C<CheckBox>(f, "IsFL").Checked + "," + C<CheckBox>(f, "IsQTZZ").Checked };
                }
                finally { f.Close(); }
            });
            Ui.Run(() => Reflect.Call(main, "PopCheckSpecial"));
            Assert.Equal(new[] { "钱亮", "绿", "False,False" }, got);
            Session.Close();
        }

        [Fact]
        public void PrescriptionAttachmentIsRequiredAndUploaded()
        {
            frmMain main = Open();
            Add(main, "6920206");
            byte[] bytes = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            // The name is unique under the temp folder. The second file's name is made by
            // appending to the first, and both hold the same bytes.
            string image = Path.Combine(Path.GetTempPath(), "rx_" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(image, bytes);
            File.WriteAllBytes(image + "2.png", bytes);
            // Turning on the attachment requirement before the dialog opens makes an empty
            // attachment list block the submit.
            Ui.Run(() => main.IsPrescriptionFile = true);
            frmPrescriptionOnline f = Opened<frmPrescriptionOnline>(() => Reflect.Call(main, "PopPrescriptionOnline"), out Task<object> popped);
            Ui.Run(() => { Fill(f); Click(f, "btnSubmit"); });
            Assert.Contains("处方附件不能为空！", Ui.Messages);
            // The import dialog handler is registered before the clicks below open it. It lists
            // both files and uploads them.
            Ui.When<frmImportData>(d =>
            {
                C<ListBox>(d, "lstFiles").Items.Add(image);
                C<ListBox>(d, "lstFiles").Items.Add(image + "2.png");
                Click(d, "btnUpload");
            });
            Ui.Run(() => { Click(f, "OK_Button"); Click(f, "btnSubmit"); });
            // The files are deleted only after the submit's Ui.Run has returned, when the upload
            // has already read them.
            File.Delete(image);
            File.Delete(image + "2.png");

            Assert.True((bool)Done(popped));
            JToken rx = T("Prescriptions").Last();
            Assert.Equal(rx.Value<int>("Id"), Reflect.Get<int>(main, "RID"));
            // FileNames is comma-separated. Each name must map in Stub.Server.Files to exactly the
            // bytes written above.
            string[] names = rx.Value<string>("FileNames").Split(',');
            Assert.Equal(2, names.Length);
            Assert.All(names, n => Assert.Equal(bytes, Stub.Server.Files[n]));
            Session.Close();
        }

        [Fact]
        public void PharmacistFingerprintMustMatch()
        {
            frmMain main = Open();
            Add(main, "6920201");
            string finger = Path.Combine(Path.GetTempPath(), "finger_" + Guid.NewGuid().ToString("N") + ".txt");
            // FINGER_FILE names the file the fingerprint check reads. Until it is written, the
            // check finds no finger.
            Environment.SetEnvironmentVariable("FINGER_FILE", finger);
            // Gets the stored template for a user id from UserFingers. Per the comments below, 1
            // is the pharmacist and 2 the cashier.
            Func<int, string> template = id => T("UserFingers").First(u => u.Value<int>("UserId") == id).Value<string>("Finger");
            int before = T("Prescriptions").Count;
            Ui.Run(() => main.IsCheckPrescriptionFinger = true);
            try
            {
                frmPrescriptionOnline f = Opened<frmPrescriptionOnline>(() => Reflect.Call(main, "PopPrescriptionOnline"), out Task<object> popped);
                // The audit box is set to a non-pharmacist. A successful check replaces both audit
                // boxes with the matched user.
                Ui.Run(() => { Fill(f); C<ComboBox>(f, "comAuditUser").Text = "李收银"; });
                // No finger on the reader, then the cashier's finger (not a pharmacist's): nothing is saved.
                foreach (string on in new[] { null, template(2) })
                {
                    // On the first pass the file does not exist yet. On the second pass it holds
                    // the cashier's template.
                    if (on != null) File.WriteAllText(finger, on + "\n");
                    // Each submit opens the modal sign dialog inside the submit call, hence
                    // Opened.
                    frmZZFingerSign sign = Opened<frmZZFingerSign>(() => Click(f, "btnSubmit"), out Task<object> submitted);
                    Ui.Run(() => Click(sign, "btnCheck"));
                    // After a failed check, closing the sign dialog lets the submit return without
                    // saving anything.
                    Ui.Run(() => sign.Close());
                    Done(submitted);
                }
                Assert.Equal(before, T("Prescriptions").Count);
                // The pharmacist's finger becomes the auditor.
                File.WriteAllText(finger, template(1) + "\n");
                // On the last pass the handler clicks check as soon as the dialog opens. The match
                // lets the submit finish and save.
                Ui.When<frmZZFingerSign>(s => Click(s, "btnCheck"));
                Ui.Run(() => Click(f, "btnSubmit"));
                // popped completes only after the prescription dialog has saved and closed.
                Done(popped);
                Assert.Equal("张药师/张药师", Ui.Run(() => C<ComboBox>(f, "comAuditUser").Text + "/" + C<ComboBox>(f, "comAuditUser2").Text));
            }
            finally { File.Delete(finger); Environment.SetEnvironmentVariable("FINGER_FILE", null); }

            // The exact, ordered list shows one message per attempt: no finger, wrong finger,
            // success.
            Assert.Equal(new[] { "未检测到指纹，请将手指放在指纹仪上。", "指纹不匹配，请审核药师本人验证。", "指纹验证成功。" }, Ui.Messages);
            Assert.Equal("张药师", T("Prescriptions").Last().Value<string>("AuditUser"));
            Assert.Equal(T("Prescriptions").Last().Value<int>("Id"), Reflect.Get<int>(main, "RID"));
            Session.Close();
        }
    }
}

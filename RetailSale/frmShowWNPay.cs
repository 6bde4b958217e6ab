/*
 * Previews a settlement. On load, each Label in groupBox2 takes its value from json's "ybjsxx"
 * object, and each Label in groupBox1 from user, where the control's lower-cased name matches a
 * key. The value is appended to the label's caption. Callers set json and user before showing the
 * form, then read IsPay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace RetailSale
{
    public partial class frmShowWNPay : BaseForm
    {

        public JObject json { get; set; }
        public JObject user { get; set; }
        public bool IsPay = false;

        public frmShowWNPay()
        {
            InitializeComponent();
        }

        private void frmShowWNPay_Load(object sender, EventArgs e)
        {
              Dictionary<string, Control> keyValues =
                new Dictionary<string, Control>();
            foreach (Control  con in groupBox2.Controls )
            {
                // The exact type-name test matches plain Label controls only, not subclasses.
                if (con.GetType().ToString()=="System.Windows.Forms.Label")
                {
                    keyValues.Add( con.Name.ToLower(), con);
                }
            }
            foreach (var item in json.Value<JObject>("ybjsxx"))
            {
                // Keys must equal the lower-cased name, e.g. "zje" fills ZJE; other keys are
                // ignored.
                if (keyValues.Keys.Contains(item.Key))
                {
                    keyValues[item.Key].Text = keyValues[item.Key].Text + item.Value;
                }
            }

              Dictionary<string, Control> keyValues1 =
                new Dictionary<string, Control>();
            foreach (Control  con in groupBox1.Controls )
            {
                if (con.GetType().ToString()=="System.Windows.Forms.Label")
                {
                    keyValues1.Add( con.Name.ToLower(), con);
                }
            }
            foreach (var item in user)
            {
                if (keyValues1.Keys.Contains(item.Key))
                {
                    keyValues1[item.Key].Text = keyValues1[item.Key].Text + item.Value;
                }
            }

        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Closing the form any other way leaves IsPay false.
            IsPay = true;
            Close();
        }
    }
}

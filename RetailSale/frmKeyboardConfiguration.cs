/*
 * Lets the user bind each of 17 till functions to a key and save the bindings. On load, InitCom
 * fills every KeyboardConfig1 to KeyboardConfig17 combo box from one list of key choices and
 * selects the key stored in BzModule.keyboardConfigs for that box's Tag. Saving reads all 17 boxes
 * back, rejects a key used twice, then replaces BzModule.keyboardConfigs and writes the same list
 * to Config/KeyboardConfig.json. Reset only changes the selections, so nothing is kept until Save
 * is pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pin.WinForm;
namespace RetailSale
{
    public partial class frmKeyboardConfiguration : BaseForm
    {
        public frmKeyboardConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the key choice table (display name plus Keys code), then binds it to each combo
        /// box and selects its current key.
        /// </summary>
        private void InitCom()
        {
            DataTable dtFun = new DataTable();
            dtFun.Columns.Add(new DataColumn("KeyName", typeof(string)));//显示列
            dtFun.Columns.Add(new DataColumn("KeyCode", typeof(int)));//值列
            DataRow dr = dtFun.NewRow();
            dr["KeyName"] = "无";
            dr["KeyCode"] = 0;
            dtFun.Rows.Add(dr);
            for (int i = 1; i < 13; i++)
            {
                dr = dtFun.NewRow();
                dr["KeyName"] = "F" + i.ToString();
                // F keys take consecutive codes: i = 1 gives F1 with 112, and i = 12 gives F12
                // with 123.
                dr["KeyCode"] = (111 + i);
                dtFun.Rows.Add(dr);
            }
            dr = dtFun.NewRow();
            dr["KeyName"] = "←";
            dr["KeyCode"] = Keys.Left;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "↑";
            dr["KeyCode"] = Keys.Up;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "→";
            dr["KeyCode"] = Keys.Right;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "↓";
            dr["KeyCode"] = Keys.Down;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "Ctrl";
            dr["KeyCode"] = Keys.ControlKey;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "Alt";
            dr["KeyCode"] = Keys.Menu;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "Insert";
            dr["KeyCode"] = Keys.Insert;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "Home";
            dr["KeyCode"] = Keys.Home;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "End";
            dr["KeyCode"] = Keys.End;
            dtFun.Rows.Add(dr);
            dr = dtFun.NewRow();
            dr["KeyName"] = "Del";
            dr["KeyCode"] = Keys.Delete;
            dtFun.Rows.Add(dr);
            for (int i = 1; i < 18; i++)
            {
                // The loop bounds must match the designer names KeyboardConfig1 to
                // KeyboardConfig17, because each box is looked up by name, including inside child
                // containers.
                ComboBox com = (ComboBox)this.Controls.Find("KeyboardConfig" + i.ToString(), true)[0];
                // Each box gets its own copy of the table. Boxes bound to one shared source would
                // share a currency position, so choosing a key in one box would change them all.
                com.DataSource = dtFun.Copy();
                com.ValueMember = "KeyCode";
                com.DisplayMember = "KeyName";
                int FunTag = Convert.ToInt32(com.Tag);
                // The Tag identifies the function. If no saved entry matches it, FirstOrDefault
                // yields 0 and the box shows "无".
                com.SelectedValue = BzModule.keyboardConfigs.Where(p => p.FunTag == FunTag).Select(p => p.KeyCode).FirstOrDefault();

            }
        }
        private void frmKeyboardConfiguration_Load(object sender, EventArgs e)
        {
            InitCom();
        }

        private void btnSaveChange_Click(object sender, EventArgs e)
        {
            List<KeyboardConfig> keyboardConfigs = new List<KeyboardConfig>();
            for (int i = 1; i < 18; i++)
            {
                ComboBox com = (ComboBox)this.Controls.Find("KeyboardConfig" + i.ToString(), true)[0];
                Label lab = (Label)this.Controls.Find("KeyboardConfiglabel" + i.ToString(), true)[0];
                // FunName is the label text with its final character, the colon, removed.
                keyboardConfigs.Add(new KeyboardConfig { FunTag = Convert.ToInt32(com.Tag), KeyName = com.Text, KeyCode = (int)com.SelectedValue, FunName = lab.Text.Remove(lab.Text.Length - 1) });
            }
            //重复检测
            // Functions left on "无" (key code 0) are unbound, so they are not duplicates.
            var ss = keyboardConfigs.Where(p => p.KeyCode != 0).GroupBy(p => p.KeyName).Select(p => new { KeyName = p.Key, Count = p.Count() });
            // The first duplicated key is reported, and the method returns before touching either
            // memory or the file.
            if (ss.Where(p => p.Count > 1).Any())
            {
                BzMsg.ShowErr(ss.Where(p => p.Count > 1).Select(p => p.KeyName).FirstOrDefault() + "设置重复");
                return;
            }
            // The in-memory list is updated before the file is written, so the new keys take
            // effect in this session.
            BzModule.keyboardConfigs = keyboardConfigs;
            BzJson.WriteJson(Application.StartupPath + "/Config/KeyboardConfig.json", keyboardConfigs);
            BzMsg.ShowMsg("保存成功");
        }

        private void btnDefaultConfig_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < 18; i++)
            {
                ComboBox com = (ComboBox)this.Controls.Find("KeyboardConfig" + i.ToString(), true)[0];
                // Each Tag is also that function's default key code. For example, Tag "113"
                // selects F2.
                com.SelectedValue = Convert.ToInt32(com.Tag);
            }
        }
    }
}

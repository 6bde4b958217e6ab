/*
 * Starts the program. It turns on visual styles and shows any exception thrown on the UI thread as
 * an error message. It then loads the API address and the shortcut keys from the Config folder
 * beside the executable and runs the login form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pin.WinForm;

namespace RetailSale
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点:读取服务地址与快捷键配置,打开登录窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //服务端返回的错误(如"密码错误")提示给用户,程序继续运行
            Application.ThreadException += (sender, e) => BzMsg.ShowErr(e.Exception.Message);
            BzAjax.ApiUrl = BzJson.ReadJson(Application.StartupPath + "/Config/Address.json").Value<string>("ApiUrl");
            BzModule.keyboardConfigs = BzJson.ReadJarray(Application.StartupPath + "/Config/KeyboardConfig.json").ToObject<List<KeyboardConfig>>();
            Application.Run(new frmLogin());
        }
    }
}

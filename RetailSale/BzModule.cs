using System.Collections.Generic;
using System.Windows.Forms;

namespace RetailSale
{
    /// <summary>
    /// 全局共享状态
    /// </summary>
    public static class BzModule
    {
        /// <summary>当前登录用户</summary>
        public static LoginUser user;
        /// <summary>销售主窗口</summary>
        public static frmMain FMX;
        /// <summary>登录窗口,主窗口关闭时重新显示</summary>
        public static Form F1;
        /// <summary>程序编号,来自 UpgradeConfig.xml</summary>
        public static string AppCode = "";
        /// <summary>小票打印端口,来自 SaleConfig.json</summary>
        public static string PrintPort = "LPT1";
        /// <summary>服务端系统配置</summary>
        public static SystemConfig systemConfig = new SystemConfig();
        /// <summary>快捷键配置,来自 Config/KeyboardConfig.json</summary>
        public static List<KeyboardConfig> keyboardConfigs = new List<KeyboardConfig>();
        /// <summary>进度提示窗口</summary>
        public static frmPopMsg popmsg = new frmPopMsg();
    }
}

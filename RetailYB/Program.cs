/*
 * Runs frmMain as the main form on an STA thread; closing that form ends the application.
 */
using System;
using System.Windows.Forms;

namespace RetailYB
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}

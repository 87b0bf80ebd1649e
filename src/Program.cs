/*
 * Starts the Windows Forms application on an STA thread with visual styles and runs mainFrm until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace 新版校级报名管理系统
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainFrm());
        }
    }
}

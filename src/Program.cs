/*
 * Starts the app from a device serial and password and loads the database connection and first-use
 * time settings. It then shows the business info dialog and, once that closes, runs the log
 * window.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

using Com.Velvirio.BillingAssistant.Common;

namespace Com.Velvirio.BillingAssistant
{
    static class Program
    {
        /// <summary>
        /// 程序入口：参数为设备序列号和密码
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Both arguments are needed: the first becomes UName, the second PWD.
            if (args.Length < 2)
            {
                Console.WriteLine("用法：BillingAssistant.exe 设备序列号 密码");
                return;
            }

            GlobalDef.DB_CONN_STR = ConfigurationManager.ConnectionStrings["platform"].ConnectionString;
            GlobalDef.FIRST_USE_TIME = ConfigurationManager.AppSettings["FirstUseTime"];
            // The log folder must exist before the first log write.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"));
            OperateLogger.WriteLogger("系统", "开票助手启动。");

            new BusinessInfoForm { UName = args[0], PWD = args[1] }.ShowDialog();
            Application.Run(new LoggerForm());
        }
    }
}

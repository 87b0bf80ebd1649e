/*
 * Shared test setup for the program, which runs under Mono. It defines the non-parallel "app"
 * collection and points Application.StartupPath at the test output folder. start rebuilds the
 * SQLite database from its script, restores the parameter file, runs the program's startup and
 * optionally adds a default unit. run executes an action while a WinForms timer closes each
 * message box and records its text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.Tbl;

namespace SchoolBM.Tests
{
    // 所有测试共用 mainFrm 的静态数据，不能并行
    [CollectionDefinition("app", DisableParallelization = true)]
    public class AppCollection { }

    public static class TestHelper
    {
        public static string app_dir { get { return Application.StartupPath; } }

        /// <summary>
        /// "__Internal" resolves the symbol from the running Mono runtime itself, so this only
        /// works under Mono.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// The static constructor runs before any TestHelper member is used. app_dir therefore
        /// already reflects the test output folder.
        /// </summary>
        static TestHelper()
        {
            //测试宿主不在程序目录中：令 Application.StartupPath 指向测试的输出目录，如同程序从这里启动
            mono_runtime_set_main_args(1, new string[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SchoolBM.exe") });
        }

        /// <summary>
        /// 由 DB/SchoolDB.sql 新建数据库、恢复考试参数文件，再按程序的启动过程打开；可选建立当前校区
        /// </summary>
        public static void start(bool with_unit = true)
        {
            // Closes the program's connection before deleting the file it may still hold open.
            mainFrm.DB.dbclose();
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB/SchoolDB.mdb");
            File.Delete(db);
            using (SqliteConnection con = new SqliteConnection("Data Source=" + db))
            {
                con.Open();
                SqliteCommand com = con.CreateCommand();
                // The whole schema script runs as a single command.
                com.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB/SchoolDB.sql"));
                com.ExecuteNonQuery();
            }
            // Overwrites test.lic with a fresh copy, so each test starts from the same parameters.
            File.Copy(Path.Combine(app_dir, "sysdat/test.lic.orig"), Path.Combine(app_dir, "sysdat/test.lic"), true);
            Assert.True(mainFrm.init_sys());
            if (with_unit)
            {
                Unit_Mess_Tbl u = new Unit_Mess_Tbl();
                u.init_null();
                u.unit_id = "142780";
                u.unit_name = "测试学院";
                u.Campus_Name = "本部";
                u.lab_contact = "张老师";
                u.lab_phone = "12345678";
                // b_default = 1 makes this unit the default that check_defa loads into
                // mainFrm.unit_tbl.
                u.b_default = 1;
                u.insert_unit_mess_tbl_row(mainFrm.DB.dbconn);
            }
            mainFrm.check_defa(false);
        }

        /// <summary>
        /// 执行 action，期间弹出的提示框由定时器关闭（回答 answer），返回各提示框的内容
        /// </summary>
        public static List<string> run(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> msgs = new List<string>();
            // This is a WinForms timer, so it only ticks while the UI thread pumps messages, for
            // example inside a modal message box.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Copies OpenForms into a list first, because closing a form changes that
                // collection while it is being enumerated.
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Takes the message text from the private msgbox_text field, or falls back to
                    // the window title if that field is not found.
                    msgs.Add(fi == null ? f.Text : (string)fi.GetValue(f));
                    f.DialogResult = answer;
                    f.Close();
                }
            };
            timer.Start();
            // The finally block stops the timer even when the action throws.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return msgs;
        }

        /// <summary>
        /// Lets a FormCollection be enumerated as IEnumerable&lt;Form&gt;, which the list copy in
        /// run needs.
        /// </summary>
        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}

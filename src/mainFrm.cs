/*
 * Main window holding application-wide state in static fields: the database connection, current
 * exam row, current unit row, exam course parameters and two flags. Each menu item opens a tool as
 * a modal dialog, and after it closes check_defa reloads the unit and exam so dialog changes reach
 * these fields and the status line. Startup runs on first show: init_sys opens the database and
 * adjusts tables, then check_defa runs with warnings on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统
{
    /// <summary>
    /// 主窗口：打开数据库，读取当前校区与考试，从菜单打开各窗口
    /// </summary>
    public class mainFrm : Form
    {
        /// <summary>
        /// Other forms read these fields directly, for example bm_state_frm uses DB.dbconn,
        /// unit_tbl and test_tbl. check_defa swaps in new objects rather than editing these.
        /// </summary>
        public static DBConnection DB = new DBConnection();
        public static Test_Time_Tbl test_tbl = new Test_Time_Tbl();
        public static Unit_Mess_Tbl unit_tbl = new Unit_Mess_Tbl();
        public static Course_Tbl course_tbl = new Course_Tbl();
        public static bool IFtgx = false;
        public static bool WIN_Bit = false;
        /// <summary>
        /// Set on first show so that the static check_defa can update the status bar. While it is
        /// null, that update is skipped.
        /// </summary>
        private static mainFrm main;
        private MenuStrip menu = new MenuStrip();
        private StatusStrip status = new StatusStrip();
        private ToolStripStatusLabel state_lab = new ToolStripStatusLabel();

        public mainFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStripMenuItem m = add_menu("报名前设置");
            add_item(m, "校区设置", delegate { show_frm(new ParamSet.UnitSet_Frm()); });
            add_item(m, "考试参数设置", delegate { show_frm(new ParamSet.TestSet_Frm()); });
            add_item(m, "考试时间设置", delegate { show_frm(new ParamSet.testdate_set_frm()); });
            add_item(m, "初始化实验室", delegate { show_frm(new KSAssign.init_lab_frm()); });
            add_item(m, "显示字段设置", delegate { show_frm(new StudManage.fields_set_frm()); });
            add_item(m, "排序字段设置", delegate { show_frm(new StudManage.fields_idx_set()); });
            m = add_menu("考生信息");
            add_item(m, "学生信息管理", delegate { show_frm(new StudManage.stud_mess_frm()); });
            add_item(m, "暂不安排学生设置", delegate { show_frm(new StudManage.noapstud_set_frm()); });
            add_item(m, "考生信息统计", delegate { show_frm(new KSAssign.kcap_tj_frm()); });
            add_item(m, "批量导入考生信息", delegate { show_frm(new StudManage.批量导入学生信息()); });
            add_item(m, "考生相片批处理", delegate { show_frm(new StudManage.stud_photo_bat_frm()); });
            m = add_menu("考场安排");
            add_item(m, "考场安排", delegate { show_frm(new KSAssign.kcap_frm()); });
            add_item(m, "考生报考多科目冲突调整", delegate { show_frm(new KSAssign.morecourse_frm()); });
            m = add_menu("打印");
            add_item(m, "考生准考证打印", delegate { show_frm(new PrintData.testid_print_frm()); });
            add_item(m, "考场签到表打印", delegate { show_frm(new PrintData.tno_qdb_frm()); });
            add_item(m, "考生核对资料打印", delegate { show_frm(new PrintData.hdzl_print_frm()); });
            add_item(m, "考试注意事项", delegate { show_frm(new PrintData.UpdateKSZYSXFrm()); });
            m = add_menu("上报数据");
            add_item(m, "生成上报数据", delegate { show_frm(new Updata.mkdata_frm()); });
            add_item(m, "报名状态", delegate { show_frm(new Updata.bm_state_frm()); });
            m = add_menu("成绩与证书");
            add_item(m, "批量导入考生成绩", delegate { show_frm(new StudManage.excel_scores()); });
            add_item(m, "按考试批次删除成绩", delegate { show_frm(new scoreManage.dete_ks_pc()); });
            add_item(m, "日常办证管理", delegate { show_frm(new scoreManage.BZ_information()); });
            add_item(m, "办证信息统计", delegate { show_frm(new scoreManage.BZ_detail()); });
            add_item(m, "汇入办证登记表", delegate { show_frm(new scoreManage.collect_bz()); });
            add_item(m, "导出考试成绩", delegate { show_frm(new scoreManage.to_excel_way(1)); });
            add_item(m, "导出领证登记表", delegate { show_frm(new scoreManage.to_excel_way(2)); });
            add_item(m, "生成上报办证数据", delegate { show_frm(new scoreManage.mk_BZ_data()); });
            this.MainMenuStrip = menu;
            this.Controls.Add(menu);
            status.Items.Add(state_lab);
            this.Controls.Add(status);
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "校级报名管理系统";
            this.Shown += new EventHandler(mainFrm_Load);
        }

        private ToolStripMenuItem add_menu(string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            menu.Items.Add(item);
            return item;
        }

        private void add_item(ToolStripMenuItem m, string text, EventHandler click)
        {
            m.DropDownItems.Add(text, null, click);
        }

        /// <summary>
        /// 打开窗口，关闭后重新读取当前校区与考试
        /// </summary>
        private void show_frm(Form frm)
        {
            // ShowDialog blocks until the dialog closes; the form is then disposed and the state
            // is reloaded with no warnings.
            frm.ShowDialog(this);
            frm.Dispose();
            check_defa(false);
        }

        /// <summary>
        /// Wired to Shown, so it runs once after the window first appears.
        /// </summary>
        private void mainFrm_Load(object sender, EventArgs e)
        {
            main = this;
            if (!init_sys())
            {
                MessageBox.Show("无法打开数据库：DB/SchoolDB.mdb", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            check_defa(true);
        }

        /// <summary>
        /// 启动：打开数据库，升级表结构，登记考试参数文件中的考试
        /// </summary>
        public static bool init_sys()
        {
            try
            {
                // A new connection replaces the static one. Any exception while opening returns
                // false before the tables are adjusted.
                DB = new DBConnection();
                DB.OpenAccess();
            }
            catch
            {
                return false;
            }
            WIN_Bit = Environment.Is64BitOperatingSystem;
            new Test_Time_Tbl().add_test_time_Column(DB.dbconn);
            new Unit_Mess_Tbl().add_labcontact(DB.dbconn);
            new Course_Tbl().course_check_test_time(Application.StartupPath);
            return true;
        }

        /// <summary>
        /// 读取默认的校区与考试及其考试参数
        /// </summary>
        public static void check_defa(bool b_msg)
        {
            Unit_Mess_Tbl u = new Unit_Mess_Tbl();
            u.init_row(u.get_unit_mess_tbl_dt_row_default(DB.dbconn));
            unit_tbl = u;

            Test_Time_Tbl t = new Test_Time_Tbl();
            // If there is no default exam row, one is set and then read again.
            DataRow r = t.get_test_time_tbl_dt_row_default(DB.dbconn);
            if (r == null)
            {
                t.set_test_time_tbl_dt_row_default(DB.dbconn);
                r = t.get_test_time_tbl_dt_row_default(DB.dbconn);
            }
            t.init_row(r);
            test_tbl = t;

            Course_Tbl c = new Course_Tbl();
            c.read_test_param(Application.StartupPath, t.year_id, t.year_no, t.test_type);
            course_tbl = c;
            // True when the exam type contains "通过性".
            IFtgx = t.test_type.Contains("通过性");

            //保证test_time表中存在该校区的记录
            if (u.unit_id != "" && t.year_id != "")
            {
                // Both unit and year must be set. A null result skips the insert; only an empty
                // table triggers it.
                DataTable test_dt = t.find_test_time_tbl_unit(DB.dbconn, t.year_id, t.year_no, t.test_type, u.unit_id);
                if (test_dt != null && test_dt.Rows.Count == 0)
                    t.insert_test_time_tbl_unit(DB.dbconn, t.year_id, t.year_no, t.test_type, u.unit_id);
            }

            if (main != null)
            {
                main.state_lab.Text = "当前选择对象：学校代码[" + u.unit_id + "]    " + t.year_id + "年" + t.year_no + "次" + t.test_type;
                main.Text = "校级报名管理系统    " + main.state_lab.Text;
            }

            // Warnings appear only when b_msg is true, as at startup. A missing unit is reported
            // first, so at most one message shows.
            if (b_msg)
            {
                if (u.unit_id == "")
                    MessageBox.Show("未设置当前校区，请进入[报名前设置]→[校区设置]设置。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (!c.check_ksdata())
                    MessageBox.Show("无法读取考试参数或该考试已过期，请进入[报名前设置]→[考试参数设置]选择考试。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

/*
 * Lets an operator pick exam candidates and prints their admission tickets, six to an A4 sheet.
 * Several selection paths fill stud_dt and the studview grid, and each grid row keeps its source
 * DataRow. These paths are all candidates, one session number, a single candidate found by search
 * string, or cascading college, department, major, grade and class filters. Printing sorts stud_dt
 * by class when byclasschbox is ticked and counts pages; PrintPage then walks the rows through the
 * shared cursor stud_ridx and the page counter print_idx. The static show_dlg flag links the two
 * PrintDocuments: the preview copy renders only while it is true, and printDocument shows a dialog
 * before calling Print again with it false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Properties;

namespace 新版校级报名管理系统.PrintData
{
    /// <summary>
    /// 学生证件打印
    /// </summary>
    public class testid_print_frm : Form
    {
     

        #region 界面相关

        /// <summary>
        /// 学生证件打印
        /// </summary>
        public testid_print_frm()
        {
            // Only builds the controls and hooks up the event handlers; no data is loaded until
            // the Load handler runs.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化考试场次列表
        /// </summary>
        public void init_testnolist(string unit_id, string year_id, string year_no, string test_type)
        {
            // The combo is cleared first so that repeated calls do not add the same sessions
            // twice. If the query returns null, the combo stays empty.
            tnocombo.Items.Clear();
            Student_Mess_Tbl studtbl = new Student_Mess_Tbl();
            DataTable dt = studtbl.get_Student_Mess_Tbl_testno_dt(unit_id, year_id, year_no, test_type);
            if (dt == null) return;
            string tno;
            // Each row's test_no becomes one list item, in the order the table returns them.
            // FS2Btn_Click later reads the combo text, not the selected index.
            foreach (DataRow row in dt.Rows)
            {
                tno = Convert_Cls.get_fieldvalue_str(row["test_no"]);
                tnocombo.Items.Add(tno);
            }

        }

        /// <summary>
        /// 获取所有学院学生
        /// </summary>
        public void getXY()
        {
            string str = "";
            // Lists each distinct college once, sorted by name, within the current unit, year,
            // round and test type held by mainFrm. Unlike the lower levels, this list ignores
            // every other filter box.
            str = "select Acad_Name from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? group by Acad_Name order by Acad_Name";
            OleDbCommand Cmd = new OleDbCommand(str, mainFrm.DB.dbconn);
            // OleDb binds the ? placeholders by position, not by name. These four parameters must
            // therefore be added in the same order as the ? marks: unit, year, round, test type.
            // The given sizes cap the string lengths sent.
            Cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            Cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            Cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            Cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);

            Cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            Cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            Cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            Cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

            // The adapter opens and closes the shared connection as needed while filling. The
            // result is a one-column table of distinct names.
            OleDbDataAdapter SqlDA = new OleDbDataAdapter();
            DataTable MyDataTable1 = new DataTable();
            SqlDA.SelectCommand = Cmd;
            SqlDA.Fill(MyDataTable1);

            XYCombo.Items.Clear();
            int cnt = 0;
            string ssv;
            foreach (DataRow row in MyDataTable1.Rows)
            {
                cnt++;
                ssv = Convert_Cls.get_fieldvalue_str(row["Acad_Name"]);
                // An empty college name is shown as the text NULL. getWhere recognises that text
                // and turns it into an empty-or-null test instead of an equality match.
                if (ssv.Length < 1) ssv = "NULL";
                // The first item also becomes the combo's text, so a later filter has a value even
                // if the user never opens the list. With no rows the text keeps whatever it held
                // before.
                if (cnt == 1) XYCombo.Text = ssv;
                XYCombo.Items.Add(ssv);
            }

        }

        /// <summary>
        /// 获取所有专业学生
        /// </summary>
        public void getZY()
        {
            string str = "";
            String ss = "";
            if (XYCheckBox.Checked)
            {
                // Apostrophes are doubled before the value is pasted into the SQL literal, e.g.
                // O'Hara becomes O''Hara, so the quote cannot end the string early.
                ss = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            }

            // Majors are narrowed by whichever upper levels are ticked at the moment of the call;
            // an unticked level adds nothing to the filter.
            if (XBCheckBox.Checked)
            {
                ss = ss + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            }

            // Each filter clause begins with " and ", so the clauses sit directly after the four
            // fixed positional conditions.
            str = "select Spec_Name from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? " + ss + " group by Spec_Name order by Spec_Name";
            OleDbCommand Cmd = new OleDbCommand(str, mainFrm.DB.dbconn);
            Cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            Cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            Cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            Cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);

            Cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            Cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            Cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            Cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

            OleDbDataAdapter SqlDA = new OleDbDataAdapter();
            DataTable MyDataTable1 = new DataTable();
            SqlDA.SelectCommand = Cmd;
            SqlDA.Fill(MyDataTable1);

            ZYCombo.Items.Clear();
            int cnt = 0;
            string ssv;
            foreach (DataRow row in MyDataTable1.Rows)
            {
                cnt++;
                ssv = Convert_Cls.get_fieldvalue_str(row["Spec_Name"]);
                if (ssv.Length < 1) ssv = "NULL";
                if (cnt == 1) ZYCombo.Text = ssv;
                ZYCombo.Items.Add(ssv);
            }
        }

        /// <summary>
        /// 获取所有年级学生
        /// </summary>
        public void getNJ()
        {
            string str = "";
            String ss = "";
            if (XYCheckBox.Checked)
            {
                ss = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            }

            if (XBCheckBox.Checked)
            {
                ss = ss + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            }

            // Grades are narrowed by college, department and major, each only when its own box is
            // ticked.
            if (ZYCheckBox.Checked)
            {
                ss = ss + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
            }
            str = "select Grade_Name from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? " + ss + " group by Grade_Name order by Grade_Name";
            OleDbCommand Cmd = new OleDbCommand(str, mainFrm.DB.dbconn);
            Cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            Cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            Cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            Cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);

            Cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            Cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            Cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            Cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

            OleDbDataAdapter SqlDA = new OleDbDataAdapter();
            DataTable MyDataTable1 = new DataTable();
            SqlDA.SelectCommand = Cmd;
            SqlDA.Fill(MyDataTable1);

            NJCombo.Items.Clear();
            int cnt = 0;
            string ssv;
            foreach (DataRow row in MyDataTable1.Rows)
            {
                cnt++;
                ssv = Convert_Cls.get_fieldvalue_str(row["Grade_Name"]);
                if (ssv.Length < 1) ssv = "NULL";
                if (cnt == 1) NJCombo.Text = ssv;
                NJCombo.Items.Add(ssv);
            }
        }

        /// <summary>
        /// 获取所有班级学生
        /// </summary>
        public void getBJ()
        {
            string str = "";
            String ss = "";
            if (XYCheckBox.Checked)
            {
                ss = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            }

            if (XBCheckBox.Checked)
            {
                ss = ss + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            }

            if (ZYCheckBox.Checked)
            {
                ss = ss + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
            }

            // Classes use all four upper levels, the deepest step of the cascade. With nothing
            // ticked, every class in the current test is listed.
            if (NJCheckBox.Checked)
            {
                ss = ss + " and Grade_Name='" + NJCombo.Text.Replace("'", "''") + "'";
            }

            str = "select Class_Name from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? " + ss + " group by Class_Name order by Class_Name";
            OleDbCommand Cmd = new OleDbCommand(str, mainFrm.DB.dbconn);
            Cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            Cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            Cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            Cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);

            Cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            Cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            Cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            Cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

            OleDbDataAdapter SqlDA = new OleDbDataAdapter();
            DataTable MyDataTable1 = new DataTable();
            SqlDA.SelectCommand = Cmd;
            SqlDA.Fill(MyDataTable1);

            BJCombo.Items.Clear();
            int cnt = 0;
            string ssv;
            foreach (DataRow row in MyDataTable1.Rows)
            {
                cnt++;
                ssv = Convert_Cls.get_fieldvalue_str(row["Class_Name"]);
                if (ssv.Length < 1) ssv = "NULL";
                if (cnt == 1) BJCombo.Text = ssv;
                BJCombo.Items.Add(ssv);
            }
        }

        /// <summary>
        /// 获取所有系部学生
        /// </summary>
        public void getXB()
        {
            string str = "";
            string ss = "";
            // Departments depend only on the college box. The else branch keeps the filter empty,
            // so the query then spans every college.
            if (XYCheckBox.Checked)
            {
                ss = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            }
            else
            { ss = ""; }
            str = "select Depa_Name from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? " + ss + " group by Depa_Name order by Depa_Name";
            OleDbCommand Cmd = new OleDbCommand(str, mainFrm.DB.dbconn);
            Cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            Cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            Cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            Cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);

            Cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            Cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            Cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            Cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

            OleDbDataAdapter SqlDA = new OleDbDataAdapter();
            DataTable MyDataTable1 = new DataTable();
            SqlDA.SelectCommand = Cmd;
            SqlDA.Fill(MyDataTable1);

            XBCombo.Items.Clear();
            int cnt = 0;
            string ssv;
            foreach (DataRow row in MyDataTable1.Rows)
            {
                cnt++;
                ssv = Convert_Cls.get_fieldvalue_str(row["Depa_Name"]);
                if (ssv.Length < 1) ssv = "NULL";
                if (cnt == 1) XBCombo.Text = ssv;
                XBCombo.Items.Add(ssv);
            }
        }

        /// <summary>
        /// Runs once when the form loads. It sets the icon and help text first, then fills the
        /// session list for the unit and test currently held by mainFrm.
        /// </summary>
        private void testid_print_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            showHelp();
            init_testnolist(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);

        }

        /// <summary>
        /// 初始化窗口图标
        /// </summary>
        public void init_icon()
        {
            try
            {
                // Borrows the icon stored in normal_frm's resources. Any failure leaves the
                // default icon, because the exception is swallowed.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(Interface.normal_frm));
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            }
            catch { }
        }

        /// <summary>
        /// 显示帮助提示
        /// </summary>
        public void showHelp()
        {
            // Rebuilds the help text starting from empty, so repeated calls never append the steps
            // twice.
            HelpLab.Text = "";
            HelpLab.Text += "操作步骤：\r\n";
            HelpLab.Text += "1）请选择适合的方式选取打印范围，如打印个别考生，请在选择了查询字段后进行查询；\r\n";
            HelpLab.Text += "2）请在选取了考生范围后，点击“打印考生准考证”按钮进行打印预览。在预览界面点击打印图标即可进行打印。";
        }

        #endregion

        /// <summary>
        /// 用于打印的数据表
        /// </summary>
        public DataTable stud_dt;

        /// <summary>
        /// 当前打印页
        /// </summary>
        public int print_idx;

        /// <summary>
        /// 最后打印页
        /// </summary>
        public int print_max_idx;

        /// <summary>
        /// 打印总页数
        /// </summary>
        public int page_count;

        /// <summary>
        /// 当前页
        /// </summary>
        public int current_page;

        /// <summary>
        /// 当前打印记录索引
        /// </summary>
        public int stud_ridx = -1;

        /// <summary>
        /// 根据场次号获取考生记录
        /// </summary>
        public void  get_studview_by_testno(string unit_id,string year_id, string year_no, string test_type,string test_no)
        {
            // Reloads stud_dt for one session and rebuilds the grid from it. The grid is cleared
            // before the null check, so a failed query leaves an empty grid and a null stud_dt,
            // which the preview path checks for.
            Student_Mess_Tbl studtbl = new Student_Mess_Tbl();
            stud_dt=studtbl.get_Student_Mess_Tbl_dt_by_testno(unit_id, year_id, year_no, test_type, test_no,10);
            studview.Rows.Clear();
            if (stud_dt == null)  return;

            int n;
            foreach (DataRow row in stud_dt.Rows)
            {
                // Each stud_dt row becomes one grid row. Cells are addressed by the designer
                // column names, so renaming a column requires changing these strings too.
                n = studview.Rows.Add();
                studview.Rows[n].Cells["学院名称"].Value = Convert_Cls.get_fieldvalue_str(row["acad_name"]);
                studview.Rows[n].Cells["系别"].Value = Convert_Cls.get_fieldvalue_str(row["depa_name"]);
                studview.Rows[n].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(row["spec_name"]);
                studview.Rows[n].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(row["grade_name"]);
                studview.Rows[n].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(row["class_name"]);
                studview.Rows[n].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(row["stud_name"]);
                studview.Rows[n].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(row["stud_id"]);
                studview.Rows[n].Cells["性别"].Value = Convert_Cls.get_fieldvalue_str(row["stud_sex"]);
                studview.Rows[n].Cells["场次"].Value = Convert_Cls.get_fieldvalue_str(row["test_no"]);
                studview.Rows[n].Cells["实验室"].Value = Convert_Cls.get_fieldvalue_str(row["lab_name"]);
                studview.Rows[n].Cells["考试日期"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["test_date"]),0);
                studview.Rows[n].Cells["考试时间"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["test_time"]), 3);
                studview.Rows[n].Cells["座位号"].Value = Convert_Cls.get_fieldvalue_str(row["seat_no"]);
                studview.Rows[n].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(row["course"]);
                studview.Rows[n].Cells["相片"].Value = Convert_Cls.get_fieldvalue_str(row["photo_file"]);
                // The grid row keeps a reference to its source DataRow, so the context-menu print
                // can rebuild a table from just the selected rows.
                studview.Rows[n].Tag = row;
            }
        }

        /// <summary>
        /// 根据方式和搜索串获取考生记录
        /// </summary>
        public void get_studview_by_test_type(string unit_id, string year_id, string year_no, string test_type,string search_str, int fs_index)
        {
            // Fills the grid the same way as the session lookup. The difference is that the search
            // text and the FScombo index are passed straight to the table query.
            Student_Mess_Tbl studtbl = new Student_Mess_Tbl();
            stud_dt = studtbl.get_Student_Mess_Tbl_dt_by_testno(unit_id, year_id, year_no, test_type, search_str,fs_index);
            studview.Rows.Clear();
            if (stud_dt == null) return;

            int n;
            foreach (DataRow row in stud_dt.Rows)
            {
                n = studview.Rows.Add();
                studview.Rows[n].Cells["学院名称"].Value = Convert_Cls.get_fieldvalue_str(row["acad_name"]);
                studview.Rows[n].Cells["系别"].Value = Convert_Cls.get_fieldvalue_str(row["depa_name"]);
                studview.Rows[n].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(row["spec_name"]);
                studview.Rows[n].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(row["grade_name"]);
                studview.Rows[n].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(row["class_name"]);
                studview.Rows[n].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(row["stud_name"]);
                studview.Rows[n].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(row["stud_id"]);
                studview.Rows[n].Cells["性别"].Value = Convert_Cls.get_fieldvalue_str(row["stud_sex"]);
                studview.Rows[n].Cells["场次"].Value = Convert_Cls.get_fieldvalue_str(row["test_no"]);
                studview.Rows[n].Cells["实验室"].Value = Convert_Cls.get_fieldvalue_str(row["lab_name"]);
                studview.Rows[n].Cells["考试日期"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["test_date"]), 0);
                studview.Rows[n].Cells["考试时间"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["test_time"]), 3);
                studview.Rows[n].Cells["座位号"].Value = Convert_Cls.get_fieldvalue_str(row["seat_no"]);
                studview.Rows[n].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(row["course"]);
                studview.Rows[n].Cells["相片"].Value = Convert_Cls.get_fieldvalue_str(row["photo_file"]);
                studview.Rows[n].Tag = row;
            }
        }

        /// <summary>
        /// 根据自定义条件检索考生记录
        /// </summary>
        /// <param name="unit_id"></param>
        /// <param name="year_id"></param>
        /// <param name="year_no"></param>
        /// <param name="test_type"></param>
        /// <param name="where"></param>
        public void get_studview_by_where(string unit_id, string year_id, string year_no, string test_type,string @where)
        {
            Student_Mess_Tbl studtbl = new Student_Mess_Tbl();
            // The where fragment comes from getWhere, or is empty for all candidates, and is
            // passed unchanged to the table query.
            stud_dt = studtbl.get_Student_Mess_Tbl_dt_by_where(unit_id, year_id, year_no, test_type,@where,true);
            studview.Rows.Clear();
            if (stud_dt == null) return;

            int n;
            foreach (DataRow row in stud_dt.Rows)
            {
                n = studview.Rows.Add();
                studview.Rows[n].Cells["学院名称"].Value = Convert_Cls.get_fieldvalue_str(row["acad_name"]);
                studview.Rows[n].Cells["系别"].Value = Convert_Cls.get_fieldvalue_str(row["depa_name"]);
                studview.Rows[n].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(row["spec_name"]);
                studview.Rows[n].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(row["grade_name"]);
                studview.Rows[n].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(row["class_name"]);
                studview.Rows[n].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(row["stud_name"]);
                studview.Rows[n].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(row["stud_id"]);
                studview.Rows[n].Cells["性别"].Value = Convert_Cls.get_fieldvalue_str(row["stud_sex"]);
                studview.Rows[n].Cells["场次"].Value = Convert_Cls.get_fieldvalue_str(row["test_no"]);
                studview.Rows[n].Cells["实验室"].Value = Convert_Cls.get_fieldvalue_str(row["lab_name"]);
                studview.Rows[n].Cells["考试日期"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["test_date"]), 0);
                // Here the test time is formatted with code 7, the same code the printed ticket
                // uses; the two other fill methods use code 3.
                studview.Rows[n].Cells["考试时间"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["test_time"]), 7);
                studview.Rows[n].Cells["座位号"].Value = Convert_Cls.get_fieldvalue_str(row["seat_no"]);
                studview.Rows[n].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(row["course"]);
                studview.Rows[n].Cells["相片"].Value = Convert_Cls.get_fieldvalue_str(row["photo_file"]);
                studview.Rows[n].Tag = row;
            }
        }

        private void 页面设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Binds the page setup dialog to whichever printDocument instance is current when
                // the menu is used. Any exception from showing it is ignored.
                pagesetupdlg.Document = printDocument;
                pagesetupdlg.ShowDialog();
            }
            catch
            {
 
            }

        }

        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Swaps stud_dt for a copy that holds only the selected grid rows, previews it, then
            // restores the full table. The preview dialog is modal, so every render and print made
            // from it runs while the swap is in place. Clone copies only the schema; ImportRow
            // copies each row's values.
            if (stud_dt == null) return;
            DataTable dt = stud_dt.Clone();
            DataTable old_dt = stud_dt;
            // Rows are taken in the order SelectedRows returns them. With nothing selected the
            // copy is empty and the preview reports that there is no data.
            foreach(DataGridViewRow rv in studview.SelectedRows)
            {
                dt.ImportRow((DataRow)(rv.Tag));
            }
            stud_dt = dt;//设置需要打印的数据
            print_stud_data_preview();
            stud_dt = old_dt;

        }

        #region 考生准考证打印

        /// <summary>
        /// 获取打印页数
        /// record_count：记录总数
        /// page_rec_count：每页记录数
        /// </summary>
        public int get_page_count(int record_count, int page_rec_count)
        {
            // Returns 0 when page_rec_count is below 1 or when any exception is thrown inside, for
            // example if stud_dt is null in class mode.
            try
            {
                if (page_rec_count < 1) return 0;
                // In class mode each class starts a new page, so pages are counted per run of
                // equal keys. With 6 per page, class A (7 rows) followed by class B (3 rows) gives
                // ceil(7/6)=2 plus ceil(3/6)=1, so 3 pages. Runs are detected only between
                // adjacent rows, so stud_dt must already be sorted by class.
                if (byclasschbox.Checked)
                {
                    //按班别打印时，在同一班级以一定数量为一页
                    int n = 0;
                    string acad_depa_spec_grade_class = "";
                    int class_rec_idx = 0;
                    for (int i = 0; i < stud_dt.Rows.Count; i++)
                    {
                        string acad_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["acad_name"]);
                        string depa_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["depa_name"]);
                        string spec_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["spec_name"]);
                        string grade_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["grade_name"]);
                        string class_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["class_name"]);
                        // The five names joined with | form the class key. Two rows belong to the
                        // same class only when all five parts match.
                        string key = acad_name + "|" + depa_name + "|" + spec_name + "|" + grade_name + "|" + class_name;

                        // The key always contains four | characters and is never empty. This
                        // branch therefore runs only for the first row.
                        if (acad_depa_spec_grade_class.Length < 1)
                        {
                            acad_depa_spec_grade_class = key;
                            class_rec_idx = 1;//此时为第一个班的第一个记录
                        }
                        else if (acad_depa_spec_grade_class.Equals(key))
                        {
                            class_rec_idx++;//在同一班级，则计数器增加
                        }
                        else
                        {
                            acad_depa_spec_grade_class = key;//当前不在同一班级
                            // Closes the finished class: its row count, rounded up to whole pages,
                            // is added to n, and counting restarts at 1 for the new class.
                            int unknow_rec = class_rec_idx % page_rec_count;
                            int pages = class_rec_idx / page_rec_count;
                            if (unknow_rec > 0) pages++;
                            n += pages;
                            class_rec_idx = 1;//当前是下一班的第一个记录
                        }
                    }
                    // The last class has no following key change to close it, so its pages are
                    // added here.
                    if (class_rec_idx > 0)
                    {
                        int pages = class_rec_idx / page_rec_count;
                        int unknow_rec = class_rec_idx % page_rec_count;
                        if (unknow_rec > 0) pages++;
                        n += pages;
                    }
                    return n;
                }
                else
                {
                    // Without class grouping this is a plain ceiling: 20 records at 6 per page
                    // give 3 full pages plus a remainder of 2, so 4 pages.
                    int page_count = record_count / page_rec_count;
                    int unknow_rec = record_count % page_rec_count; 
                    if (unknow_rec > 0) page_count++;
                    return page_count;
                }
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// 确定打印页当前指针
        /// record_count：记录总数
        /// page_rec_count：每页记录数
        /// current_page：当前页数
        /// </summary>
        public void location_current_rec(int record_count, int page_rec_count, int current_page)
        {
            // Sets stud_ridx to the index of the row just before the first record of current_page,
            // which is the position PrintPage expects because it increments stud_ridx before
            // reading. print_idx is clamped into 1..page_count first.
            try
            {
                if (page_rec_count < 1) return;
                if (current_page < 1) current_page = 1;
                if (print_idx < 1) print_idx = 1;
                if (print_idx > page_count) print_idx = page_count;
                // Walks the rows and bumps the page counter n at the first row, whenever a class's
                // running count reaches a multiple of page_rec_count, and at a class change that
                // left a partly filled page. As soon as n equals current_page, stud_ridx is set to
                // i - 1 and the method returns.
                if (byclasschbox.Checked)
                {
                    //按班别打印时，在同一班级以一定数量为一页
                    int n = 0;
                    string acad_depa_spec_grade_class = "";
                    int class_rec_idx = 0;
                    for (int i = 0; i < stud_dt.Rows.Count; i++)
                    {
                        string acad_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["acad_name"]);
                        string depa_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["depa_name"]);
                        string spec_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["spec_name"]);
                        string grade_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["grade_name"]);
                        string class_name = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["class_name"]);
                        string key = acad_name + "|" + depa_name + "|" + spec_name + "|" + grade_name + "|" + class_name;

                        if (acad_depa_spec_grade_class.Length < 1)
                        {
                            acad_depa_spec_grade_class = key;
                            class_rec_idx = 1;
                            n++;//当前数据为第一个班第一个记录
                            if (n == current_page)
                            {
                                //location the record index and break
                                stud_ridx = i - 1;
                                return;
                            }
                        }
                        else if (acad_depa_spec_grade_class.Equals(key))
                        {
                            class_rec_idx++;//在同一班级，则计数器增加
                            if (class_rec_idx % page_rec_count == 0)
                            {
                                n++;
                                class_rec_idx = 0;
                                if (n == current_page)
                                {
                                    //location the record index and break
                                    stud_ridx = i -1;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            acad_depa_spec_grade_class = key;//当前不在同一班级
                            int unknow_rec = class_rec_idx % page_rec_count;
                            if (unknow_rec > 0)
                            {
                                n++;
                                if (n == current_page)
                                {
                                    //location the record idex and break 
                                    stud_ridx = i - 1;
                                    return;
                                } 
                            }
                            class_rec_idx = 1;//当前是下一班的第一个记录
                        }
                    }
                    // If the walk ends without reaching current_page, stud_ridx is derived from
                    // the count left in the final run: the row count minus that count minus one.
                    if (class_rec_idx > 0)
                    {
                        stud_ridx=stud_dt.Rows.Count-class_rec_idx-1;
                    }
                }
                else
                {
                    // Counts back from the end. With 20 rows, 6 per page and page_count 4, the
                    // remainder is 2; for current_page 2 the result is 20 - (4-2)*6 - 1 - 2 = 5,
                    // the index just before row 6, where page 2 begins.
                    int unknow_rec = record_count % page_rec_count;
                    // When print_idx has reached the last page, the cursor goes before the
                    // remainder rows, e.g. 20 - 2 - 1 = 17, so printing starts at row 18.
                    if (print_idx >= page_count)
                    {
                        //locaiton the last record and break
                        stud_ridx = stud_dt.Rows.Count - unknow_rec - 1;
                    }
                    else
                    {
                        stud_ridx = stud_dt.Rows.Count - (page_count - current_page) * page_rec_count - 1 - unknow_rec;
                        // Results below -1 are clamped to -1, the position before the first row.
                        if (stud_ridx < 0) stud_ridx = -1;
                    }
                }
            }
            catch
            {
            }

        }    

        /// <summary>
        /// 打印考生证件数据
        /// </summary>
        public void print_stud_data()
        {
            // Stops with a message when the table has no rows.
            if (stud_dt.Rows.Count < 1)
            {
                MessageBox.Show("未有打印考生数据。");
                return;
            }
            // Resets both cursors before sorting and counting. Sorting must come first, because
            // class-mode page counting depends on adjacent rows sharing a key.
            print_idx = -1;
            stud_ridx = -1;
            sort_stud_dt_by_class();
            page_count = get_page_count(stud_dt.Rows.Count, 6);

            // PaperSize dimensions are in hundredths of an inch. RawKind is then set to the A4
            // code, so the driver is asked for A4.
            PaperSize ps = new PaperSize("Your Paper Name", 100, 70);
            ps.RawKind = (int)PaperKind.A4;
            printDocument.DefaultPageSettings.PaperSize = ps;

            // These three handlers carry the shared state: BeginPrint positions stud_ridx and
            // print_idx, PrintPage draws the tickets and advances both, and EndPrint sets show_dlg
            // back to true.
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.EndPrint += new PrintEventHandler(printDocument_EndPrint);

            // With zero pages the dialog's page range falls back to 1..1.
            if (page_count > 0)
            {
                printDocument.PrinterSettings.FromPage = 1;
                printDocument.PrinterSettings.ToPage = page_count;
            }
            else
            {
                printDocument.PrinterSettings.FromPage =1;
                printDocument.PrinterSettings.ToPage = 1;
            }
            printdlg.AllowSomePages = true;
            printdlg.AllowPrintToFile = true;
            printdlg.Document = printDocument;

            if (printdlg.ShowDialog() == DialogResult.OK)
            {

                // For a chosen range, printing starts at FromPage and PrintPage stops after ToPage
                // through print_max_idx. Otherwise the page count is computed from the grid's row
                // count.
                if (printdlg.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    print_idx = printDocument.PrinterSettings.FromPage;
                    print_max_idx = printDocument.PrinterSettings.ToPage;
                }
                else
                {
                    print_idx = 1;
                    print_max_idx = get_page_count(studview.Rows.Count, 6);
                }

                printDocument.Print();
            }
        }

        /// <summary>
        /// 是否在开始打印时显示打印对话框
        /// </summary>
        public static bool show_dlg = true;

        /// <summary>
        /// 按班打印时，按学院、系别、专业、年级、班级对源数据排序
        /// </summary>
        private void sort_stud_dt_by_class()
        {
            // Does nothing unless class printing is on. Select with the filter 1=1 returns every
            // row ordered by the five name columns, and the rows are copied into a fresh clone
            // that replaces stud_dt. The row indexes held in stud_ridx therefore refer to this
            // sorted order.
            if (!byclasschbox.Checked) return;
            DataTable newdt = stud_dt.Clone();
            foreach (DataRow r in stud_dt.Select("1=1", "acad_name, depa_name, spec_name, grade_name, class_name"))
            {
                newdt.ImportRow(r);
            }
            stud_dt = newdt;
        }

        /// <summary>
        /// 开始打印准考证
        /// </summary>
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // While show_dlg is set, this run is cancelled and used only to show the print dialog.
            // On OK, with a valid printer and a range inside 1..page_count, show_dlg is cleared
            // and Print is called again from inside this handler. That nested run skips this
            // block, prints the pages, and its EndPrint sets show_dlg back. A bad range only shows
            // a message.
            if (show_dlg)
            {
                e.Cancel = true;
                printdlg.Document = printDocument;
                printdlg.AllowSomePages = true;
                printdlg.AllowPrintToFile = true;
                if (printdlg.ShowDialog() == DialogResult.OK && printdlg.PrinterSettings.IsValid)//Mono 的打印对话框在本机没有打印机时也返回 OK
                {
                    // Example with 5 pages: 2..4 is accepted, while 0..3, 4..2 and 2..6 are all
                    // rejected.
                    int from_page = printdlg.PrinterSettings.FromPage;
                    int to_page = printdlg.PrinterSettings.ToPage;
                    if (from_page > 0 && to_page >= from_page && to_page <= page_count)
                    {
                        show_dlg = false;
                        printDocument.PrinterSettings.FromPage = from_page;
                        printDocument.PrinterSettings.ToPage = to_page;
                        print_max_idx = to_page;
                        printDocument.Print();
                    }
                    else
                    {
                        MessageBox.Show("输入的页码有误，请重新输入！");
                    }
                }
            }
            // Converts the 1-based start page into the cursor state PrintPage expects. stud_ridx
            // becomes the row before that page's first row, and print_idx becomes one less than
            // the page number, because PrintPage increments both before use. For example, FromPage
            // 3 without class grouping gives count_idx(2) = 11 and print_idx 2, so the first sheet
            // shows rows 12 to 17 labelled page 3.
            int i = printdlg.PrinterSettings.FromPage;
            //计算起始页对应的记录索引和页码
            if (i == 0)
            {
                stud_ridx = -1;
                print_idx = 0;
                return;
            }
            stud_ridx = count_idx(i-1);
            print_idx = printdlg.PrinterSettings.FromPage - 1;
        }

        /// <summary>
        /// 预览文档的开始打印事件：未显示打印对话框时取消打印
        /// </summary>
        private void printDocument_BeginPrintEX(object sender, PrintEventArgs e)
        {
            // The preview document renders only while show_dlg is true, and then always from the
            // first record with the page counter at 0. While show_dlg is false, during the nested
            // print started by printDocument_BeginPrint, any print on the preview document is
            // cancelled.
            if (show_dlg)
            {
                stud_ridx = -1;
                print_idx = 0;
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// 根据页码计算打印前的记录索引stud_ridx
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public int count_idx(int page)
        {
            // Returns the stud_ridx value that makes PrintPage start at the given 0-based page
            // index, which is -1 for page 0. The local stud_ridx shadows the field, so this method
            // leaves the form's cursor untouched.
            int stud_ridx = -1;
            int tmp_idx = 0;
            // Without class grouping, pages are fixed blocks of 6, so page 2 gives -1 + 2*6 = 11.
            if (page != 0)
            {
                if (byclasschbox.Checked)
                {
                    //按班别打印模式下，stud_ridx不能直接赋值，需要逐一获取
                    int cnt = -1;
                    // Class mode replays PrintPage's row taking. Each simulated page takes up to 6
                    // rows and ends early after a row whose successor has a different class key.
                    // The loop runs page + 1 times, and tmp_idx keeps the cursor from before the
                    // last pass, which is the start of the wanted page.
                    while (cnt < page)
                    {
                        cnt++;
                        tmp_idx = stud_ridx;
                        // Example with class A in rows 0-6 and class B in rows 7-9, asking for
                        // page 1. The first pass takes rows 0-5. The second pass starts at 5 and
                        // stops after row 6 because row 7 changes class. The result is 5, so the
                        // second sheet begins at row 6.
                        for (int i = 1; i <= 6; i++)
                        {
                            stud_ridx++;
                            if (stud_ridx >= stud_dt.Rows.Count) break;
                            DataRow row = stud_dt.Rows[stud_ridx];
                            string acad_name = Convert_Cls.get_fieldvalue_str(row["acad_name"]);
                            string depa_name = Convert_Cls.get_fieldvalue_str(row["depa_name"]);
                            string spec_name = Convert_Cls.get_fieldvalue_str(row["spec_name"]);
                            string grade_name = Convert_Cls.get_fieldvalue_str(row["grade_name"]);
                            string class_name = Convert_Cls.get_fieldvalue_str(row["class_name"]);
                            string key = acad_name + "|" + depa_name + "|" + spec_name + "|" + grade_name + "|" + class_name;

                            // On the last row there is no successor to compare with, so the
                            // simulated page simply ends there.
                            if (stud_ridx + 1 >= stud_dt.Rows.Count) break;
                            DataRow next_row = stud_dt.Rows[stud_ridx + 1];
                            string next_acad_name = Convert_Cls.get_fieldvalue_str(next_row["acad_name"]);
                            string next_depa_name = Convert_Cls.get_fieldvalue_str(next_row["depa_name"]);
                            string next_spec_name = Convert_Cls.get_fieldvalue_str(next_row["spec_name"]);
                            string next_grade_name = Convert_Cls.get_fieldvalue_str(next_row["grade_name"]);
                            string next_class_name = Convert_Cls.get_fieldvalue_str(next_row["class_name"]);
                            string next_key = next_acad_name + "|" + next_depa_name + "|" + next_spec_name + "|" + next_grade_name + "|" + next_class_name;
                            if (!key.Equals(next_key))
                            {
                                break;
                            }
                        }
                    }

                    stud_ridx = tmp_idx;
                }
                else
                {
                    //每页6条记录
                    stud_ridx = -1 + page * 6;
                }
            }


            return stud_ridx;
        }

        /// <summary>
        /// 打印考生证
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Every page first increments print_idx, so the number printed is the value after the
            // increment. BeginPrint or BeginPrintEX must already have set it to the page before
            // the first one.
            print_idx++;
            Font prtfont = new System.Drawing.Font("Arial", 35, FontStyle.Regular);
            // Switching the page unit to millimetres makes all coordinates below, including those
            // from CertLocate, millimetre values on the A4 sheet.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            //打印页码
            Print_Page_NO( ref  e , 0 , 0 , print_idx);

            Brush brush = Brushes.Black;
            Pen pen1 = new Pen(brush, 0.2f);

            //打印线条
            Point p1 = new Point(0, 100);
            // Dash-dot cutting lines split the sheet into a 2 x 3 grid: horizontal lines at 100 mm
            // and 191 mm, and a vertical line at 105 mm, the middle of a 210 mm wide sheet.
            Point p2 = new Point(210, 100);
            pen1.DashStyle = DashStyle.DashDotDot;
            e.Graphics.DrawLine(pen1, p1, p2);

            p1 = new Point(0, 191);
            p2 = new Point(210, 191);
            e.Graphics.DrawLine(pen1, p1, p2);
            p1 = new Point(105, 0);
            p2 = new Point(105, 300);
            e.Graphics.DrawLine(pen1, p1, p2);

            //如果按班打印，对源数据按班别进行排序，否则会出现空白页
            sort_stud_dt_by_class();
            // Cells are filled left to right, then top to bottom. A cell's offset is (w-1)*99 mm
            // across and (h-1)*93 mm down, so the bottom-right cell (h 3, w 2) starts at 99, 186.
            for (int h = 1; h <= 3; h++)
            {
                for (int w = 1; w <= 2; w++)
                {
                    // A cell is filled only while no page break has been requested and rows
                    // remain. Once a class change sets HasMorePages, the remaining cells of this
                    // sheet stay blank.
                    if (e.HasMorePages == false && stud_ridx < stud_dt.Rows.Count - 1)
                    {
                        stud_ridx++;//index end position
                        DataRow  row = stud_dt.Rows[stud_ridx];
                        if ( row != null)
                        {
                            Print_PageContent(ref e, (w - 1) * 99, (h - 1) * 93, row);
                        }
                        
                        //check the next
                        if (stud_ridx >= stud_dt.Rows.Count - 1)
                        {
                            // After the last row is drawn, the job ends here even if print_max_idx
                            // would still allow more pages.
                            e.HasMorePages = false;
                            return;
                        }
                        if (byclasschbox.Checked)
                        {
                            // In class mode the keys of the current and next rows are compared. A
                            // different next key ends the sheet early, so each class starts on a
                            // fresh sheet; if print_max_idx has already been reached, the whole
                            // job ends instead.
                            string acad_name = Convert_Cls.get_fieldvalue_str(row["acad_name"]);
                            string depa_name = Convert_Cls.get_fieldvalue_str(row["depa_name"]);
                            string spec_name = Convert_Cls.get_fieldvalue_str(row["spec_name"]);
                            string grade_name = Convert_Cls.get_fieldvalue_str(row["grade_name"]);
                            string class_name = Convert_Cls.get_fieldvalue_str(row["class_name"]);
                            string key = acad_name + "|" + depa_name + "|" + spec_name + "|" + grade_name + "|" + class_name;

                            if (stud_ridx >= stud_dt.Rows.Count)
                            {
                                e.HasMorePages = false;
                                return;
                            }
                            DataRow next_row = stud_dt.Rows[stud_ridx + 1];

                            string next_acad_name = Convert_Cls.get_fieldvalue_str(next_row["acad_name"]);
                            string next_depa_name = Convert_Cls.get_fieldvalue_str(next_row["depa_name"]);
                            string next_spec_name = Convert_Cls.get_fieldvalue_str(next_row["spec_name"]);
                            string next_grade_name = Convert_Cls.get_fieldvalue_str(next_row["grade_name"]);
                            string next_class_name = Convert_Cls.get_fieldvalue_str(next_row["class_name"]);
                            string next_key = next_acad_name + "|" + next_depa_name + "|" + next_spec_name + "|" + next_grade_name + "|" + next_class_name;
                            if (!key.Equals(next_key))//下一条记录为新班级
                            {
                                if (print_idx < print_max_idx)
                                {
                                    e.HasMorePages = true;//如果下一班级时，强制为下一页
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // After a full sheet of six, another page is requested only while print_idx is below
            // print_max_idx. This is how a chosen ToPage stops the output.
            if (print_idx < print_max_idx)
            {
                e.HasMorePages = true;
            }
            

        }

        /// <summary>
        /// 打印页码
        /// </summary>
        /// <param name="myGrap">图形对象</param>
        /// <param name="left">页码左边距</param>
        /// <param name="top">页码上边距</param>
        /// <param name="no">页码</param>
        public void  Print_Page_NO(ref   PrintPageEventArgs   myGrap, int left, int top, int no)
        {
            // Draws the label 第 n 页 right-aligned in a 190 mm wide, 5 mm high box whose top-left
            // corner is left, top. PrintPage passes 0, 0, so the label sits at the top right of
            // the sheet.
            Font footerFont = new   Font("宋体",   10,   FontStyle.Italic);        
            Brush b2 = Brushes.Black;;
            string stname = "";
            //计算位置
            CertLocate certloc = new CertLocate();      
            //打印页码
            stname = "第 " + no.ToString() + " 页";
            RectangleF printBound = new RectangleF();
            printBound.X = left;
			printBound.Y = top;
			printBound.Width = 190;
			printBound.Height = 5;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;//设置文本居右
            myGrap.Graphics.DrawString(stname, footerFont, b2, printBound, format); 

        }

        /// <summary>
        /// 打印完成后，重设对话框标识
        /// </summary>
        private void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // Restores show_dlg after every run, so the next print or preview starts with the
            // dialog again. show_dlg is static, so this state is shared by every instance of the
            // form.
            show_dlg = true;
        }

        /// <summary>
        /// 打印考生准考证内容
        /// </summary>
        /// width：左边距，height:上边距，是根据模板算出的高和宽
        public void Print_PageContent(ref   PrintPageEventArgs   myGrap, int width, int height, DataRow stud_row)
        {
            // Draws one ticket at the cell offset width, height, in millimetres. Every element
            // position comes from a CertLocate moved by AddLocate with that offset. The 12-point
            // font is used for the unit name and the notes title, the 10-point font for everything
            // else.
            Font hTextFont = new   Font("宋体",   12,   FontStyle.Regular);

            Font hTextFont0 = new Font("宋体", 10, FontStyle.Regular);
            
            Brush brush = Brushes.Black;

            myGrap.Graphics.PageUnit=GraphicsUnit.Millimeter; //图形对象转换为毫米单位 

            CertLocate cert = new CertLocate();
            cert.AddLocate(width, height);

            string PrintContent = "";

            // The header joins the unit name and the campus name, centred in a 90 mm box.
            PrintContent = mainFrm.unit_tbl.unit_name + mainFrm.unit_tbl.Campus_Name;
            RectangleF UnitNameRect = new RectangleF();
            UnitNameRect.X = cert.Unit_Name.X;
            UnitNameRect.Y = cert.Unit_Name.Y;
			UnitNameRect.Width = 90;
			UnitNameRect.Height = 5;           
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;//设置文本居中
            myGrap.Graphics.DrawString(PrintContent, hTextFont, brush, UnitNameRect, format);

            string strTestno = Convert_Cls.get_fieldvalue_str(stud_row["test_no"]);

            // Title example: year_id A, year_no 1, test type T and test_no 003 give
            // A年度第1次T003场准考证.
            string strnto = mainFrm.test_tbl.year_id + "年度第" + mainFrm.test_tbl.year_no + "次" + mainFrm.test_tbl.test_type + strTestno + "场准考证";
            UnitNameRect = new RectangleF();
            UnitNameRect.X = cert.Title.X;
            UnitNameRect.Y = cert.Title.Y;
            UnitNameRect.Width = 90;
            UnitNameRect.Height = 5;
            format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            myGrap.Graphics.DrawString(strnto, hTextFont0, brush, UnitNameRect, format); 
            //填充端线
            Point aa = new Point(cert.TitleLine.X + 90, cert.TitleLine.Y);
            // A 0.2 mm pen draws a 90 mm rule from TitleLine under the title. The same pen is
            // reused for the photo frame and the notes frame.
            Pen p = new Pen(brush, 0.2f);//设置画笔
            myGrap.Graphics.DrawLine(p, cert.TitleLine, aa);

            string stud_name = Convert_Cls.get_fieldvalue_str(stud_row["stud_name"]);
            string stud_sex = Convert_Cls.get_fieldvalue_str(stud_row["stud_sex"]);
            PrintContent = "姓名：" + stud_name + "  性别：" + stud_sex;
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Stud_Name); 

            string test_id = Convert_Cls.get_fieldvalue_str(stud_row["test_id"]);
            PrintContent = "准考证号：" + test_id;
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Test_ID); 

            string cert_id = Convert_Cls.get_fieldvalue_str(stud_row["cert_id"]);
            PrintContent = "身份证号：" + cert_id;
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Cert_ID); 

            DateTime test_date = Convert_Cls.get_fieldvalue_dtime(stud_row["test_date"]);

            PrintContent = "考试日期：" + Format_Cls.format_datetime(test_date,0);
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Test_Date); 

            DateTime test_time = Convert_Cls.get_fieldvalue_dtime(stud_row["test_time"]);
            // The report time is half an hour before the test time, so 09:00 gives 08:30. It is
            // printed only when the test type contains 口语; otherwise only the test time appears.
            DateTime test_bd_time = test_time.AddHours(-0.5);//报到考试时间

            if (mainFrm.test_tbl.test_type.Contains("口语"))
            {
                PrintContent = "报到时间：" + Format_Cls.format_datetime(test_bd_time, 7);
                PrintContent = PrintContent + " 考试时间：" + Format_Cls.format_datetime(test_time, 7);
            }
            else
            {
                PrintContent = "考试时间：" + Format_Cls.format_datetime(test_time, 7);
            }
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Test_Time); 

            string course = Convert_Cls.get_fieldvalue_str(stud_row["course"]);
            PrintContent = "考试科目：" + course;
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Course); 

            string lab_name = Convert_Cls.get_fieldvalue_str(stud_row["lab_name"]);
            PrintContent = "考试地点：" + lab_name;
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Lab_Name); 

            string seat_no = Convert_Cls.get_fieldvalue_str(stud_row["seat_no"]);
            string spec_name = Convert_Cls.get_fieldvalue_str(stud_row["spec_name"]);
            // The seat line also carries the major. The next line, drawn at the Spec_Name
            // position, carries grade and class.
            PrintContent = "座 位 号：" + seat_no + "    专业：" + spec_name;
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Seat_No); 

            string grade_name = Convert_Cls.get_fieldvalue_str(stud_row["grade_name"]);
            string class_name = Convert_Cls.get_fieldvalue_str(stud_row["class_name"]);
            PrintContent = "年    级：" + grade_name + "  班级:" + class_name;
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.Spec_Name); 

            PrintContent = "成绩查询入口";
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, cert.wechat_msg); 

            //获取打印照片文件
            string studPhotofile = Path.Combine(Application.StartupPath, "StudPhoto");
            // The photo path is the startup folder, then StudPhoto, then the unit id, then the
            // row's photo_file name. If the file does not exist nothing is drawn, and any load
            // error is swallowed. The photo frame below is drawn in every case.
            studPhotofile = Path.Combine(studPhotofile, mainFrm.unit_tbl.unit_id);
            string photo_file = Convert_Cls.get_fieldvalue_str(stud_row["photo_file"]);
            try
            {
                studPhotofile = Path.Combine(studPhotofile, photo_file);
                if (File.Exists(studPhotofile))
                {
                    
                    Image photo = Image.FromFile(studPhotofile, true);
                    // The photo is shifted 4 mm right before drawing, and the frame below uses the
                    // shifted X, so the frame and the photo line up.
                    cert.Photo_File.X += 4;
                    myGrap.Graphics.DrawImage(photo, cert.Photo_File);
                    photo.Dispose();
                }

            }
            catch { }
            //添加考生相片边框
            myGrap.Graphics.DrawRectangle(p, cert.Photo_File.X, cert.Photo_File.Y - 0.1f, cert.Photo_File.Width + 0.1f, cert.Photo_File.Height + 0.1f );
             // The resource image is drawn at wechat_ph, next to the caption drawn at wechat_msg.
             // Errors while drawing it are ignored.
             Image wechatzp = Resources.weixinzp;
             //添加微信图片
             try
             {
                 cert.Photo_File.X += 4;
                 myGrap.Graphics.DrawImage(wechatzp, cert.wechat_ph);
                 wechatzp.Dispose();
             }
             catch { }

             //打印印章图片
             string sealPhotofile = Path.Combine(Application.StartupPath, "icon");
             try
             {
                 // The seal is read from the fixed name seal.png in the icon folder under the
                 // startup folder. Without that file the ticket prints without a seal.
                 sealPhotofile = Path.Combine(sealPhotofile, "seal.png");//规定印章名称
                 if (File.Exists(sealPhotofile))
                 {

                     Image photo = Image.FromFile(sealPhotofile, true);
                     cert.Photo_File.X += 4;
                     myGrap.Graphics.DrawImage(photo, cert.seal_ph);
                     photo.Dispose();
                 }

             }
             catch
             {
             }

            PrintContent = "考试注意事项    ";
            UnitNameRect = new RectangleF();
            UnitNameRect.X = cert.HelpTitle.X + 2;
            UnitNameRect.Y = cert.HelpTitle.Y;
			UnitNameRect.Width = 49;
			UnitNameRect.Height = 5;   
            format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            // The notes title is centred in a 49 mm box that starts 2 mm to the right of
            // HelpTitle.
            myGrap.Graphics.DrawString(PrintContent, hTextFont, brush, UnitNameRect, format);


            //添加打印框
            myGrap.Graphics.DrawRectangle(p, cert.HelpContent.X - 0.1f, cert.HelpContent.Y - 7.1f, cert.HelpContent.Width + 0.1f, cert.HelpContent.Height + 7.1f);

            //打印考试注意事项内容
            PrintContent = UpdateKSZYSXFrm.selectKSMsg();
            // The notes text is fetched from UpdateKSZYSXFrm.selectKSMsg for every ticket and
            // drawn wrapped inside HelpContent, inset 2 mm on the left. The frame drawn just
            // before extends 7.1 mm above HelpContent so that it also encloses the title.
            UnitNameRect = new RectangleF();
            UnitNameRect.X = cert.HelpContent.X + 2;
            UnitNameRect.Y = cert.HelpContent.Y;
            UnitNameRect.Width = cert.HelpContent.Width - 2;
            UnitNameRect.Height = cert.HelpContent.Height;
            myGrap.Graphics.DrawString(PrintContent, hTextFont0, brush, UnitNameRect);
        }
        #endregion

        #region 3种方式选择要打印的考生


        /// <summary>
        /// 方式二:指定场次号
        /// </summary>
        private void FS2Btn_Click(object sender, EventArgs e)
        {
            // The session number must be exactly 3 characters, e.g. 003. Anything else returns
            // silently and leaves the grid untouched.
            string test_no = Convert_Cls.get_fieldvalue_str(tnocombo.Text);
            if (test_no.Length != 3) return;
            get_studview_by_testno(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no);
        }

        /// <summary>
        /// 学院选择框变化事件
        /// </summary>
        private void XYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox refreshes only its own list, using the ticked state and the text of
            // the levels above it at that moment.
            getXY();
        }

        /// <summary>
        /// 系别选择框变化事件
        /// </summary>
        private void XBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getXB();
        }

        /// <summary>
        /// 专业选择框变化事件
        /// </summary>
        private void ZYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getZY();
        }

        /// <summary>
        /// 年级选择框变化事件
        /// </summary>
        private void NJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getNJ();
        }

        /// <summary>
        /// 班级选择框变化事件
        /// </summary>
        private void BJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getBJ();
        }

        /// <summary>
        /// 获取满足条件所有的记录SQL语句如果都为空的话，则where语句为空，取所有考生
        /// </summary>
        public string getWhere()
        {
            // Builds a fragment of and-conditions, one per ticked level, in the order college,
            // department, major, grade, class. Example: college ticked with X and class ticked
            // with NULL give  and Acad_Name='X' and (len(Class_Name)<1 or Class_Name is null).
            // With no box ticked the result is empty, which selects every candidate.
            string where = "";
            try
            {
                if (XYCheckBox.Checked)
                {
                    // NULL is the placeholder text the list loaders show for empty names, so here
                    // it becomes an empty-or-null test instead of a literal match.
                    if (XYCombo.Text.Equals("NULL"))
                    {
                        where = " and (len(Acad_Name)<1 or acad_name is null)";
                    }
                    else
                    {
                        where = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
                    }
                }

                if (XBCheckBox.Checked)
                {
                    if (XBCombo.Text.Equals("NULL"))
                    {
                        where = where + " and (len(Depa_Name)<1 or Depa_Name is null)";
                    }
                    else
                    {
                        where = where + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
                    }
                }

                if (ZYCheckBox.Checked)
                {
                    if (ZYCombo.Text.Equals("NULL"))
                    {
                        where = where + " and (len(Spec_Name)<1 or Spec_Name is null)";
                    }
                    else
                    {
                        where = where + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
                    }
                }

                if (NJCheckBox.Checked)
                {
                    if (NJCombo.Text.Equals("NULL"))
                    {
                        where = where + " and (len(Grade_Name)<1 or Grade_Name is null)";
                    }
                    else
                    {
                        where = where + " and Grade_Name='" + NJCombo.Text.Replace("'", "''") + "'";
                    }
                }

                if (BJCheckBox.Checked)
                {
                    if (BJCombo.Text.Equals("NULL"))
                    {
                        where = where + " and (len(Class_Name)<1 or Class_Name is null)";
                    }
                    else
                    {
                        where = where + " and Class_Name='" + BJCombo.Text.Replace("'", "''") + "'";
                    }
                }
                return where;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 方式三:按学院、系别、专业、年级、班级查询
        /// </summary>
        private void FS3Btn_Click(object sender, EventArgs e)
        {
            // Method three: only the ticked filter levels restrict the candidate list.
            string where = getWhere();
            get_studview_by_where(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, where);
        }

        /// <summary>
        /// 方式一:查询所有
        /// </summary>
        private void FS1Btn_Click(object sender, EventArgs e)
        {
            string where = "";
            // An empty where fragment leaves only the unit, year, round and test type conditions,
            // so every candidate in the current test is loaded.
            get_studview_by_where(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, where);
        }

        /// <summary>
        /// 输出表格行号
        /// </summary>
        private void studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                // Paints the 1-based row number into the row header area, 20 px right of and 4 px
                // below the row's top-left corner. It uses the row's inherited font, or the
                // control default font if there is none.
                e.Graphics.DrawString((Convert.ToString((e.RowIndex + 1),
                    System.Globalization.CultureInfo.CurrentUICulture)),//行号
                    e.InheritedRowStyle.Font ?? Control.DefaultFont, b,
                    e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }


        }
        #endregion

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 打印考生准考证(无预览)
        /// </summary>
        private void print_certbtn_Click(object sender, EventArgs e)
        {
            // The designer creates this button hidden, so this path runs only if the button is
            // made visible.
            print_stud_data();
        }

        private void byclasschbox_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 打印考生准考证(有预览)
        /// </summary>
        public void print_stud_data_preview()
        {

            // Each call replaces the current printDocument with a new instance. The preview's
            // print button then uses only the handlers attached in this call, and the instance is
            // disposed at the end.
            printDocument = new PrintDocument();

            // Both a null table and an empty table stop with a message before any page work
            // begins.
            if (stud_dt == null || stud_dt.Rows.Count < 1)
            {
                MessageBox.Show("未有打印考生数据。");
                return;
            }
            // Order matters here. Sorting by class must come before page counting, and both must
            // come before the preview, because PrintPage indexes the sorted stud_dt.
            print_idx = 0;
            stud_ridx = -1;
            sort_stud_dt_by_class();
            page_count = get_page_count(stud_dt.Rows.Count, 6);

            //由于打印机的页面方向不能对其进行设置，故通过纸张进行变向的设置
            PaperSize ps = new PaperSize("Your Paper Name", 827, 1169);
            // 827 x 1169 hundredths of an inch is 8.27 x 11.69 inches, the A4 portrait size. This
            // matches the 210 mm wide layout drawn in PrintPage.
            ps.RawKind = (int)PaperKind.A4;
            printDocument.DefaultPageSettings.PaperSize = ps;

            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.EndPrint += new PrintEventHandler(printDocument_EndPrint);


            //每打印一次，对话框会将值显示一次作为初始值
            if (page_count > 0)
            {
                // print_max_idx caps PrintPage at page_count, so the preview shows every page.
                // With zero pages the dialog range falls back to 1..1.
                printDocument.PrinterSettings.FromPage = 1;
                printDocument.PrinterSettings.ToPage = page_count;
                print_idx = 1;
                print_max_idx = page_count;
            }
            else
            {
                printDocument.PrinterSettings.FromPage = 1;
                printDocument.PrinterSettings.ToPage = 1;
                print_idx = 1;
                print_max_idx = page_count;
            }
            location_current_rec(stud_dt.Rows.Count, 18, print_idx);

            //印章图片不存在时在预览之前提示（Mono 在画页面时弹出提示框会重画预览而崩溃）
            if (!File.Exists(upload_seal.get_seal_file())) MessageBox.Show("印章相片 " + upload_seal.get_seal_file() + " 不存在");
            // PrintPreviewDialogEx adds the custom print and save buttons. It keeps a reference to
            // this form so it can reach printDocument and saveDlg.
            PrintPreviewDialogEx dd = new PrintPreviewDialogEx(this);
            //预览使用单独的打印文档
            PrintDocument preview_doc = new PrintDocument();
            // The preview gets its own document so that its BeginPrintEX handler can reset the
            // cursors before each render. The toolbar print button goes through printDocument and
            // its dialog instead. Both documents share PrintPage and EndPrint.
            preview_doc.BeginPrint += new PrintEventHandler(printDocument_BeginPrintEX);
            preview_doc.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            preview_doc.EndPrint += new PrintEventHandler(printDocument_EndPrint);
            dd.Document = preview_doc;
            dd.WindowState = FormWindowState.Maximized;

            // ShowDialog blocks until the preview closes. Every preview render, print and save
            // from its toolbar happens inside this call.
            dd.ShowDialog();

            //dd.Dispose()需要调用，否则无法再次打印
            dd.Dispose();

            printDocument.Dispose();//void Dispose()方法从 Component 中释放所有资源.
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            print_stud_data_preview();
        }

        #region 添加方式一搜索串
        private void FS_ADD_Click(object sender, EventArgs e)
        {
            // The search text is trimmed before its length is checked.
            string search_str = Convert_Cls.get_fieldvalue_str(FStext.Text.Trim());
            int fs_index = FScombo.SelectedIndex;

            // Minimum lengths per search kind: index 0 (student number) needs at least 6
            // characters, 1 (name) at least 2, and 2 (ID number) at least 5. With nothing selected
            // in FScombo the index is -1, no check applies, and -1 is passed on to the query.
            switch (fs_index)
            {
                case 0:
                    if (search_str.Length < 6)
                    {
                        MessageBox.Show("请输入完整的学号", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    break;
                case 1:
                    if (search_str.Length < 2)
                    {
                        MessageBox.Show("请输入完整的姓名", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    break;
                case 2:
                    if (search_str.Length < 5)
                    {
                        MessageBox.Show("请输入完整的证件号码", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    break;
            }
            get_studview_by_test_type(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, search_str, fs_index);
        }
        #endregion

        /// <summary>
        /// 自定义打印预览控制器：打印时将每一页保存为jpg图片
        /// </summary>
        public class PreviewPrintControllerEX : System.Drawing.Printing.PreviewPrintController
        {
            /// <summary>
            /// Folder the page images are written to. Stripbutton2_Click fills it from the folder
            /// dialog before printing.
            /// </summary>
            public string save_path = "";

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                base.OnEndPage(document, e);
                // The base call stores the finished page first, so the last entry is the page just
                // drawn and the array length is its 1-based number. This gives file names 第1页.jpg,
                // 第2页.jpg and so on.
                PreviewPageInfo[] pageInfo = GetPreviewPageInfo();
                PreviewPageInfo ppInfo = pageInfo[pageInfo.Length - 1];
                //保存到指定的文件夹:用绝对文件路径
                ppInfo.Image.Save(Path.Combine(save_path, "第"+pageInfo.Length.ToString()+"页.jpg"));
            }
        }

        /// <summary>
        /// 预览工具栏中添加打印按钮,PrintPreviewDialog类没有暴露ToolStrip控件，无法直接添加按钮，
        /// 因此继承系统PrintPreviewDialog，只重写构造函数。
        /// 提供两种保存方法：虚拟打印机保存文件和另存JPG
        /// </summary>
        public class PrintPreviewDialogEx : PrintPreviewDialog
        {
            testid_print_frm p_frm;
            public PrintPreviewDialogEx(testid_print_frm fr)
            {
                p_frm = fr;
                // Searches the dialog's own controls for its ToolStrip. The custom print button
                // goes first and the two save buttons go just before the last item. After the
                // insert at index 0, the original first item, a print button, sits at index 1 and
                // is removed.
                foreach (Control ct in this.Controls)
                {
                    if (ct.GetType() == typeof(ToolStrip))
                    {
                        ToolStrip tt = ct as ToolStrip;
                        tt.Items.Insert(0, CreatePrintsetButton0());
                        tt.Items.Insert(tt.Items.Count - 1, CreatePrintsetButton1());
                        tt.Items.Insert(tt.Items.Count - 1, CreatePrintsetButton2());

                        //移除一个多余打印按钮
                        tt.Items.RemoveAt(1);
                    }
                }
                //Mono 的预览窗口工具栏是 ToolBar：另加工具条放置这三个按钮，并移除原有的打印按钮
                if (this.Controls[0] is ToolBar)
                {
                    this.Controls.Add(new ToolStrip(CreatePrintsetButton0(), CreatePrintsetButton1(), CreatePrintsetButton2()));
                    ((ToolBar)this.Controls[0]).Buttons.RemoveAt(0);
                }
            }

            private ToolStripButton CreatePrintsetButton0()
            {
                // Each factory returns a new image-only button, 23 x 22. Magenta in the resource
                // image is drawn as transparent, and the Text is used as the tooltip.
                ToolStripButton tsButton = new ToolStripButton();
                tsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tsButton.Image = Resources.print_setting;
                tsButton.ImageTransparentColor = Color.Magenta;
                tsButton.Name = "print_setting_StripButton";
                tsButton.Size = new System.Drawing.Size(23, 22);
                tsButton.Text = "打印";
                tsButton.Click += new EventHandler(Stripbutton0_Click);
                return tsButton;
            }

            private ToolStripButton CreatePrintsetButton1()
            {
                ToolStripButton tsButton = new ToolStripButton();
                tsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tsButton.Image = Resources.save_document;
                tsButton.ImageTransparentColor = Color.Magenta;
                tsButton.Name = "save_document_StripButton";
                tsButton.Size = new System.Drawing.Size(23, 22);
                tsButton.Text = "保存为文件";
                tsButton.Click += new EventHandler(Stripbutton1_Click);
                return tsButton;
            }

            private ToolStripButton CreatePrintsetButton2()
            {
                ToolStripButton tsButton = new ToolStripButton();
                tsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tsButton.Image = Resources.save_jpg;
                tsButton.ImageTransparentColor = Color.Magenta;
                tsButton.Name = "save_jpg_StripButton";
                tsButton.Size = new System.Drawing.Size(23, 22);
                tsButton.Text = "另存jpg文件";
                tsButton.Click += new EventHandler(Stripbutton2_Click);
                return tsButton;
            }

            private void Stripbutton0_Click(object sender, EventArgs e)
            {
                // Prints through the form's printDocument, not the preview document, so
                // printDocument_BeginPrint shows the print dialog and page range first.
                p_frm.printDocument.Print();
            }

            /// <summary>
            /// 另存jpg文件
            /// </summary>
            private void Stripbutton2_Click(object sender, EventArgs e)
            {
                //用文件夹浏览器选择保存路径
                PreviewPrintControllerEX pr = new PreviewPrintControllerEX();
                // The custom controller is swapped in for a single Print of the preview document,
                // and the previous controller is restored afterwards. With show_dlg true,
                // BeginPrintEX resets the cursors, so every page is rendered and saved. Cancelling
                // the folder dialog does nothing.
                p_frm.saveDlg.Description = "准备将打印的文件转为图片，请选择保存的路径";
                if (p_frm.saveDlg.ShowDialog() == DialogResult.OK)
                {
                    pr.save_path = p_frm.saveDlg.SelectedPath;//保存为全路径
                    PrintController old_pc = this.Document.PrintController;
                    this.Document.PrintController = pr;//自定义打印预览控制器:可以保存为图片
                    this.Document.Print();
                    this.Document.PrintController = old_pc;
                }
            }

            /// <summary>
            /// 保存为文件
            /// </summary>
            private void Stripbutton1_Click(object sender, EventArgs e)
            {
                // Tries two virtual printer names in turn and uses the first one that IsValid
                // reports as installed. The preview document is printed to it so the driver writes
                // a file. If neither printer is present, a message is shown and nothing prints.
                PrinterSettings settings=new PrinterSettings();
                //使用虚拟打印机保存
                try { settings.PrinterName = "Microsoft XPS Document Writer"; } catch { }//Mono 中设置本机没有的打印机时会抛出异常
                //检查打印机的可用性
                if (settings.IsValid)
                {
                    this.Document.PrinterSettings = settings;
                }
                else
                {
                    try { settings.PrinterName = "Microsoft Office Document Image Writer"; } catch { }//Mono 中设置本机没有的打印机时会抛出异常
                    if (settings.IsValid)
                    {
                        this.Document.PrinterSettings = settings;
                    }
                    else
                    {
                        MessageBox.Show("本机没有安装虚拟机，请安装虚拟机后再保存文件。");
                        return;
                    }

                }
                this.Document.Print();//通过虚拟打印机保存为文件
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Opens the upload_seal dialog centred and modal. The preview later checks
            // upload_seal.get_seal_file() and warns when that file does not exist.
            upload_seal aa = new upload_seal();
            aa.StartPosition = FormStartPosition.CenterScreen;
            aa.ShowDialog();
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PageSetupDialog pagesetupdlg;
        /// <summary>
        /// Replaced by a new instance on every preview. The page setup menu and the preview
        /// toolbar's print button use whichever instance is current.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printdlg;
        private System.Windows.Forms.PrintPreviewDialog pPreviewDlg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label HelpLab;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button FS3Btn;
        private System.Windows.Forms.ComboBox BJCombo;
        private System.Windows.Forms.CheckBox BJCheckBox;
        private System.Windows.Forms.ComboBox NJCombo;
        private System.Windows.Forms.CheckBox NJCheckBox;
        private System.Windows.Forms.ComboBox ZYCombo;
        private System.Windows.Forms.CheckBox ZYCheckBox;
        private System.Windows.Forms.ComboBox XBCombo;
        private System.Windows.Forms.CheckBox XBCheckBox;
        private System.Windows.Forms.ComboBox XYCombo;
        private System.Windows.Forms.CheckBox XYCheckBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button FS2Btn;
        private System.Windows.Forms.ComboBox tnocombo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button FS1Btn;
        private System.Windows.Forms.DataGridView studview;
        private System.Windows.Forms.ContextMenuStrip printmenu;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn 班别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 性别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 场次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 座位号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 相片;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学院名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 系别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年级;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        /// <summary>
        /// Switches paging between fixed blocks of six and class-separated sheets. The sort, page
        /// counting, count_idx, location_current_rec and PrintPage all read it.
        /// </summary>
        private System.Windows.Forms.CheckBox byclasschbox;
        private System.Windows.Forms.Button print_certbtn;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button FS_ADD;
        private System.Windows.Forms.TextBox FStext;
        private System.Windows.Forms.ComboBox FScombo;
        private System.Windows.Forms.Label label_tip;
        /// <summary>
        /// Folder picker used by the preview's save-as-JPG button through the form reference.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog saveDlg;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, that is, on an
            // explicit Dispose and not from finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates every control, sets positions and sizes, and hooks the button,
        /// checkbox, grid and Load events to the handlers above. FScombo's items are 0 学号, 1 姓名, 2
        /// 证件号码, which is the index order FS_ADD_Click checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(testid_print_frm));
            this.pagesetupdlg = new System.Windows.Forms.PageSetupDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printdlg = new System.Windows.Forms.PrintDialog();
            this.pPreviewDlg = new System.Windows.Forms.PrintPreviewDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.HelpLab = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.FS3Btn = new System.Windows.Forms.Button();
            this.BJCombo = new System.Windows.Forms.ComboBox();
            this.BJCheckBox = new System.Windows.Forms.CheckBox();
            this.NJCombo = new System.Windows.Forms.ComboBox();
            this.NJCheckBox = new System.Windows.Forms.CheckBox();
            this.ZYCombo = new System.Windows.Forms.ComboBox();
            this.ZYCheckBox = new System.Windows.Forms.CheckBox();
            this.XBCombo = new System.Windows.Forms.ComboBox();
            this.XBCheckBox = new System.Windows.Forms.CheckBox();
            this.XYCombo = new System.Windows.Forms.ComboBox();
            this.XYCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.FS2Btn = new System.Windows.Forms.Button();
            this.tnocombo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FS1Btn = new System.Windows.Forms.Button();
            this.FScombo = new System.Windows.Forms.ComboBox();
            this.FStext = new System.Windows.Forms.TextBox();
            this.FS_ADD = new System.Windows.Forms.Button();
            this.studview = new System.Windows.Forms.DataGridView();
            this.班别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.性别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.场次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.座位号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.相片 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学院名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.系别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.byclasschbox = new System.Windows.Forms.CheckBox();
            this.print_certbtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label_tip = new System.Windows.Forms.Label();
            this.saveDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).BeginInit();
            this.printmenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // printdlg
            // 
            this.printdlg.AllowSelection = true;
            this.printdlg.AllowSomePages = true;
            this.printdlg.UseEXDialog = true;
            // 
            // pPreviewDlg
            // 
            this.pPreviewDlg.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.pPreviewDlg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.pPreviewDlg.ClientSize = new System.Drawing.Size(400, 300);
            this.pPreviewDlg.Document = this.printDocument;
            this.pPreviewDlg.Enabled = true;
            this.pPreviewDlg.Icon = ((System.Drawing.Icon)(resources.GetObject("pPreviewDlg.Icon")));
            this.pPreviewDlg.Name = "pPreviewDlg";
            this.pPreviewDlg.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.HelpLab);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(2, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(985, 140);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印筛选器";
            // 
            // HelpLab
            // 
            this.HelpLab.Location = new System.Drawing.Point(499, 13);
            this.HelpLab.Name = "HelpLab";
            this.HelpLab.Size = new System.Drawing.Size(479, 62);
            this.HelpLab.TabIndex = 3;
            this.HelpLab.Text = "操作步骤";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.FS3Btn);
            this.groupBox4.Controls.Add(this.BJCombo);
            this.groupBox4.Controls.Add(this.BJCheckBox);
            this.groupBox4.Controls.Add(this.NJCombo);
            this.groupBox4.Controls.Add(this.NJCheckBox);
            this.groupBox4.Controls.Add(this.ZYCombo);
            this.groupBox4.Controls.Add(this.ZYCheckBox);
            this.groupBox4.Controls.Add(this.XBCombo);
            this.groupBox4.Controls.Add(this.XBCheckBox);
            this.groupBox4.Controls.Add(this.XYCombo);
            this.groupBox4.Controls.Add(this.XYCheckBox);
            this.groupBox4.Location = new System.Drawing.Point(9, 78);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(969, 54);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "方式三";
            // 
            // FS3Btn
            // 
            this.FS3Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS3Btn.Location = new System.Drawing.Point(836, 19);
            this.FS3Btn.Name = "FS3Btn";
            this.FS3Btn.Size = new System.Drawing.Size(74, 25);
            this.FS3Btn.TabIndex = 4;
            this.FS3Btn.Text = "选取考生";
            this.FS3Btn.UseVisualStyleBackColor = true;
            this.FS3Btn.Click += new System.EventHandler(this.FS3Btn_Click);
            // 
            // BJCombo
            // 
            this.BJCombo.FormattingEnabled = true;
            this.BJCombo.Location = new System.Drawing.Point(719, 22);
            this.BJCombo.Name = "BJCombo";
            this.BJCombo.Size = new System.Drawing.Size(111, 20);
            this.BJCombo.TabIndex = 3;
            // 
            // BJCheckBox
            // 
            this.BJCheckBox.AutoSize = true;
            this.BJCheckBox.Location = new System.Drawing.Point(673, 24);
            this.BJCheckBox.Name = "BJCheckBox";
            this.BJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.BJCheckBox.TabIndex = 2;
            this.BJCheckBox.Text = "班级";
            this.BJCheckBox.UseVisualStyleBackColor = true;
            this.BJCheckBox.CheckedChanged += new System.EventHandler(this.BJCheckBox_CheckedChanged);
            // 
            // NJCombo
            // 
            this.NJCombo.FormattingEnabled = true;
            this.NJCombo.Location = new System.Drawing.Point(554, 20);
            this.NJCombo.Name = "NJCombo";
            this.NJCombo.Size = new System.Drawing.Size(111, 20);
            this.NJCombo.TabIndex = 3;
            // 
            // NJCheckBox
            // 
            this.NJCheckBox.AutoSize = true;
            this.NJCheckBox.Location = new System.Drawing.Point(508, 22);
            this.NJCheckBox.Name = "NJCheckBox";
            this.NJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.NJCheckBox.TabIndex = 2;
            this.NJCheckBox.Text = "年级";
            this.NJCheckBox.UseVisualStyleBackColor = true;
            this.NJCheckBox.CheckedChanged += new System.EventHandler(this.NJCheckBox_CheckedChanged);
            // 
            // ZYCombo
            // 
            this.ZYCombo.FormattingEnabled = true;
            this.ZYCombo.Location = new System.Drawing.Point(388, 22);
            this.ZYCombo.Name = "ZYCombo";
            this.ZYCombo.Size = new System.Drawing.Size(111, 20);
            this.ZYCombo.TabIndex = 3;
            // 
            // ZYCheckBox
            // 
            this.ZYCheckBox.AutoSize = true;
            this.ZYCheckBox.Location = new System.Drawing.Point(342, 24);
            this.ZYCheckBox.Name = "ZYCheckBox";
            this.ZYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.ZYCheckBox.TabIndex = 2;
            this.ZYCheckBox.Text = "专业";
            this.ZYCheckBox.UseVisualStyleBackColor = true;
            this.ZYCheckBox.CheckedChanged += new System.EventHandler(this.ZYCheckBox_CheckedChanged);
            // 
            // XBCombo
            // 
            this.XBCombo.FormattingEnabled = true;
            this.XBCombo.Location = new System.Drawing.Point(225, 22);
            this.XBCombo.Name = "XBCombo";
            this.XBCombo.Size = new System.Drawing.Size(111, 20);
            this.XBCombo.TabIndex = 3;
            // 
            // XBCheckBox
            // 
            this.XBCheckBox.AutoSize = true;
            this.XBCheckBox.Location = new System.Drawing.Point(179, 24);
            this.XBCheckBox.Name = "XBCheckBox";
            this.XBCheckBox.Size = new System.Drawing.Size(48, 16);
            this.XBCheckBox.TabIndex = 2;
            this.XBCheckBox.Text = "系别";
            this.XBCheckBox.UseVisualStyleBackColor = true;
            this.XBCheckBox.CheckedChanged += new System.EventHandler(this.XBCheckBox_CheckedChanged);
            // 
            // XYCombo
            // 
            this.XYCombo.FormattingEnabled = true;
            this.XYCombo.Location = new System.Drawing.Point(63, 22);
            this.XYCombo.Name = "XYCombo";
            this.XYCombo.Size = new System.Drawing.Size(111, 20);
            this.XYCombo.TabIndex = 3;
            // 
            // XYCheckBox
            // 
            this.XYCheckBox.AutoSize = true;
            this.XYCheckBox.Location = new System.Drawing.Point(17, 24);
            this.XYCheckBox.Name = "XYCheckBox";
            this.XYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.XYCheckBox.TabIndex = 2;
            this.XYCheckBox.Text = "学院";
            this.XYCheckBox.UseVisualStyleBackColor = true;
            this.XYCheckBox.CheckedChanged += new System.EventHandler(this.XYCheckBox_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.FS2Btn);
            this.groupBox3.Controls.Add(this.tnocombo);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(196, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(265, 51);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "方式二";
            // 
            // FS2Btn
            // 
            this.FS2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS2Btn.Location = new System.Drawing.Point(164, 19);
            this.FS2Btn.Name = "FS2Btn";
            this.FS2Btn.Size = new System.Drawing.Size(88, 23);
            this.FS2Btn.TabIndex = 2;
            this.FS2Btn.Text = "选取场次考生";
            this.FS2Btn.UseVisualStyleBackColor = true;
            this.FS2Btn.Click += new System.EventHandler(this.FS2Btn_Click);
            // 
            // tnocombo
            // 
            this.tnocombo.FormattingEnabled = true;
            this.tnocombo.Location = new System.Drawing.Point(56, 20);
            this.tnocombo.Name = "tnocombo";
            this.tnocombo.Size = new System.Drawing.Size(102, 20);
            this.tnocombo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "场次";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.FS1Btn);
            this.groupBox2.Location = new System.Drawing.Point(9, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(157, 52);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "方式一";
            // 
            // FS1Btn
            // 
            this.FS1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS1Btn.Location = new System.Drawing.Point(41, 20);
            this.FS1Btn.Name = "FS1Btn";
            this.FS1Btn.Size = new System.Drawing.Size(88, 22);
            this.FS1Btn.TabIndex = 0;
            this.FS1Btn.Text = "选取所有考生";
            this.FS1Btn.UseVisualStyleBackColor = true;
            this.FS1Btn.Click += new System.EventHandler(this.FS1Btn_Click);
            // 
            // FScombo
            // 
            this.FScombo.FormattingEnabled = true;
            this.FScombo.Items.AddRange(new object[] {
            "学号",
            "姓名",
            "证件号码"});
            this.FScombo.Location = new System.Drawing.Point(627, 148);
            this.FScombo.Name = "FScombo";
            this.FScombo.Size = new System.Drawing.Size(71, 20);
            this.FScombo.TabIndex = 4;
            // 
            // FStext
            // 
            this.FStext.Location = new System.Drawing.Point(707, 147);
            this.FStext.Name = "FStext";
            this.FStext.Size = new System.Drawing.Size(134, 21);
            this.FStext.TabIndex = 3;
            // 
            // FS_ADD
            // 
            this.FS_ADD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS_ADD.Location = new System.Drawing.Point(845, 145);
            this.FS_ADD.Name = "FS_ADD";
            this.FS_ADD.Size = new System.Drawing.Size(76, 23);
            this.FS_ADD.TabIndex = 2;
            this.FS_ADD.Text = "选取该考生";
            this.FS_ADD.UseVisualStyleBackColor = true;
            this.FS_ADD.Click += new System.EventHandler(this.FS_ADD_Click);
            // 
            // studview
            // 
            this.studview.AllowUserToAddRows = false;
            this.studview.AllowUserToDeleteRows = false;
            this.studview.ColumnHeadersHeight = 18;
            this.studview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.studview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.班别,
            this.学号,
            this.姓名,
            this.性别,
            this.场次,
            this.实验室,
            this.考试日期,
            this.座位号,
            this.考试时间,
            this.科目,
            this.相片,
            this.学院名称,
            this.系别,
            this.专业,
            this.年级});
            this.studview.ContextMenuStrip = this.printmenu;
            this.studview.Location = new System.Drawing.Point(2, 176);
            this.studview.Name = "studview";
            this.studview.ReadOnly = true;
            this.studview.RowTemplate.Height = 18;
            this.studview.RowTemplate.ReadOnly = true;
            this.studview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.studview.Size = new System.Drawing.Size(985, 488);
            this.studview.TabIndex = 3;
            this.studview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.studview_RowPostPaint);
            // 
            // 班别
            // 
            this.班别.HeaderText = "班别";
            this.班别.Name = "班别";
            this.班别.ReadOnly = true;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            this.学号.ReadOnly = true;
            this.学号.Width = 80;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 60;
            // 
            // 性别
            // 
            this.性别.HeaderText = "性别";
            this.性别.Name = "性别";
            this.性别.ReadOnly = true;
            this.性别.Width = 40;
            // 
            // 场次
            // 
            this.场次.HeaderText = "场次";
            this.场次.Name = "场次";
            this.场次.ReadOnly = true;
            this.场次.Width = 40;
            // 
            // 实验室
            // 
            this.实验室.HeaderText = "实验室";
            this.实验室.Name = "实验室";
            this.实验室.ReadOnly = true;
            this.实验室.Width = 120;
            // 
            // 考试日期
            // 
            this.考试日期.HeaderText = "考试日期";
            this.考试日期.Name = "考试日期";
            this.考试日期.ReadOnly = true;
            this.考试日期.Width = 80;
            // 
            // 座位号
            // 
            this.座位号.HeaderText = "座位号";
            this.座位号.Name = "座位号";
            this.座位号.ReadOnly = true;
            this.座位号.Width = 40;
            // 
            // 考试时间
            // 
            this.考试时间.HeaderText = "考试时间";
            this.考试时间.Name = "考试时间";
            this.考试时间.ReadOnly = true;
            this.考试时间.Width = 80;
            // 
            // 科目
            // 
            this.科目.HeaderText = "科目";
            this.科目.Name = "科目";
            this.科目.ReadOnly = true;
            // 
            // 相片
            // 
            this.相片.HeaderText = "相片";
            this.相片.Name = "相片";
            this.相片.ReadOnly = true;
            this.相片.Width = 120;
            // 
            // 学院名称
            // 
            this.学院名称.HeaderText = "学院名称";
            this.学院名称.Name = "学院名称";
            this.学院名称.ReadOnly = true;
            // 
            // 系别
            // 
            this.系别.HeaderText = "系别";
            this.系别.Name = "系别";
            this.系别.ReadOnly = true;
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            // 
            // 年级
            // 
            this.年级.HeaderText = "年级";
            this.年级.Name = "年级";
            this.年级.ReadOnly = true;
            // 
            // printmenu
            // 
            this.printmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.打印ToolStripMenuItem,
            this.toolStripMenuItem2});
            this.printmenu.Name = "printmenu";
            this.printmenu.Size = new System.Drawing.Size(161, 38);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.打印ToolStripMenuItem.Text = "打印选中的考生";
            this.打印ToolStripMenuItem.Click += new System.EventHandler(this.打印ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
            // 
            // byclasschbox
            // 
            this.byclasschbox.AutoSize = true;
            this.byclasschbox.Location = new System.Drawing.Point(11, 149);
            this.byclasschbox.Name = "byclasschbox";
            this.byclasschbox.Size = new System.Drawing.Size(72, 16);
            this.byclasschbox.TabIndex = 4;
            this.byclasschbox.Text = "按班打印";
            this.byclasschbox.UseVisualStyleBackColor = true;
            this.byclasschbox.CheckedChanged += new System.EventHandler(this.byclasschbox_CheckedChanged);
            // 
            // print_certbtn
            // 
            this.print_certbtn.Location = new System.Drawing.Point(388, 146);
            this.print_certbtn.Name = "print_certbtn";
            this.print_certbtn.Size = new System.Drawing.Size(149, 26);
            this.print_certbtn.TabIndex = 5;
            this.print_certbtn.Text = "打印考生准考证(无预览)";
            this.print_certbtn.UseVisualStyleBackColor = true;
            this.print_certbtn.Visible = false;
            this.print_certbtn.Click += new System.EventHandler(this.print_certbtn_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(89, 144);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(177, 28);
            this.button1.TabIndex = 6;
            this.button1.Text = "打印考生准考证";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // label_tip
            // 
            this.label_tip.AutoSize = true;
            this.label_tip.Location = new System.Drawing.Point(543, 152);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(77, 12);
            this.label_tip.TabIndex = 7;
            this.label_tip.Text = "选择个别考生";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(273, 144);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 28);
            this.button2.TabIndex = 8;
            this.button2.Text = "添加印章图片";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // testid_print_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(992, 666);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label_tip);
            this.Controls.Add(this.FS_ADD);
            this.Controls.Add(this.FStext);
            this.Controls.Add(this.FScombo);
            this.Controls.Add(this.byclasschbox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.studview);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.print_certbtn);
            this.Name = "testid_print_frm";
            this.Text = "考生准考证打印";
            this.Load += new System.EventHandler(this.testid_print_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.studview)).EndInit();
            this.printmenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Lets the user assign invigilators to exam sessions lab by lab for the unit, year and test type
 * held in mainFrm. Loading fills labview with labs. Clicking a lab stores its name in a hidden
 * text box and lists that lab's sessions in testnoview, each pre-checked. Saving writes the
 * invigilator text to every checked session, inserting or updating a row per session, then reloads
 * the session grid. A hidden panel offers previously stored invigilator lists to copy into the
 * text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.KSAssign;


namespace 新版校级报名管理系统.KSAssign
{
    public class teach_set_lab_frm : Interface.normal_frm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView labview;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 组号;
        private System.Windows.Forms.DataGridView testnoview;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Hidden holder of the lab name last clicked in labview; button2_Click reads it, so saving
        /// always targets that lab.
        /// </summary>
        private System.Windows.Forms.TextBox lab_namebox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox invi_listsbox;
        private System.Windows.Forms.Button showteachbtn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 场次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考生人数1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 监考老师列表;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        /// <summary>
        /// Overlay hidden at design time; showteachbtn_Click shows it and teachclosebtn_Click hides
        /// it again.
        /// </summary>
        private System.Windows.Forms.Panel teachpanel;
        private System.Windows.Forms.Label teachclosebtn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox teachlist;
        private System.Windows.Forms.Button cancle_btn;
        private System.Windows.Forms.Button select_btn;
        private System.Windows.Forms.Label help_txt;
        private System.Windows.Forms.GroupBox groupbox;

        public teach_set_lab_frm()
            : base()
        {
            InitializeComponent();
        }

        /*******************************************************************************************************************/
        #region 窗体通用函数区
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void teach_set_lab_frm_Load(object sender, EventArgs e)
        {
            try
            {
                // Every step here runs inside one try, so a failure in any of them is swallowed
                // and leaves the grid partly filled or empty.
                init_icon();
                show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                help_txt.Text = "说明：1）正常情况下选择实验室，选择场次，输入监考老师，点击保存即可；\r\n      2）【从列表中选择…】打开的列表是记录系统已有的监考老师列表。";
            }
            catch
            {

            }
        }

        /// <summary>
        /// 显示实验室列表
        /// </summary>
        /// <param name="unit_id"></param>
        /// <param name="year_id"></param>
        /// <param name="year_no"></param>
        /// <param name="test_type"></param>
        public void show_labview(string unit_id, string year_id, string year_no, string test_type)
        {
            Test_Lab_Tbl test_lab_tbl = new Test_Lab_Tbl();
            DataTable data_table = test_lab_tbl.select_Test_Lab_Tbl_dt(unit_id, year_id, year_no, test_type);
            // The grid is cleared before the null check, so a failed query leaves the grid empty
            // rather than showing stale labs.
            labview.Rows.Clear();
            if (data_table == null)
            {
                return;
            }
            int i_count = 0;
            int i_linkno = 0;
            string s_lab_name = "";
            foreach (DataRow data_row in data_table.Rows)
            {
                // Rows.Add returns the index of the new row, which is then used to fill its cells.
                i_count = labview.Rows.Add();
                i_linkno = Convert_Cls.get_fieldvalue_int_0(data_row["linkno"]);
                s_lab_name = Convert_Cls.get_fieldvalue_str(data_row["lab_name"]);
                labview.Rows[i_count].Cells["实验室名称"].Value = s_lab_name;
                labview.Rows[i_count].Cells["组号"].Value = i_linkno;
                // The whole source DataRow is kept on the grid row for later lookups.
                labview.Rows[i_count].Tag = data_row;
            }
        }

        /// <summary>
        /// 显示待设考场列表
        /// </summary>
        /// <param name="unit_id"></param>
        /// <param name="year_id"></param>
        /// <param name="year_no"></param>
        /// <param name="test_type"></param>
        /// <param name="lab_name"></param>
        public void show_testnoview(string unit_id, string year_id, string year_no, string test_type, string lab_name)
        {
            Test_Lab_Tbl test_lab_tbl = new Test_Lab_Tbl();
            DataTable data_table = test_lab_tbl.select_Test_Lab_Tbl_dt_pc(unit_id, year_id, year_no, test_type, lab_name);
            // Cleared before the null check, so a failed query shows no sessions rather than those
            // of a previously clicked lab.
            testnoview.Rows.Clear();
            if (data_table == null)
            {
                return;
            }
            int i_count = 0;
            int i_ks_pc = 0;
            int i_stud_shu = 0;
            string s_test_no = "";
            string s_invi_lists = "";
            foreach (DataRow data_row in data_table.Rows)
            {
                i_count = testnoview.Rows.Add();
                i_ks_pc = Convert_Cls.get_fieldvalue_int_0(data_row["ks_pc"]);
                i_stud_shu = Convert_Cls.get_fieldvalue_int_0(data_row["stud_shu"]);
                s_test_no = Convert_Cls.get_fieldvalue_str(data_row["test_no"]);
                s_invi_lists = Convert_Cls.get_fieldvalue_str(data_row["invi_lists"]);
                testnoview.Rows[i_count].Cells["批次"].Value = i_ks_pc;
                testnoview.Rows[i_count].Cells["场次"].Value = s_test_no;
                testnoview.Rows[i_count].Cells["考生人数1"].Value = i_stud_shu;
                testnoview.Rows[i_count].Cells["监考老师列表"].Value = s_invi_lists;
                // Every session starts checked, so saving without touching the checkboxes applies
                // the invigilators to all of the lab's sessions.
                testnoview.Rows[i_count].Cells["选择"].Value =true;
                // button2_Click reads test_no back from this DataRow rather than from the
                // displayed cell.
                testnoview.Rows[i_count].Tag = data_row;
            }
        }

        /// <summary>
        /// 选中的行
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void labview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on a header cell gives index -1 and is ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                string s_lab_name = Convert_Cls.get_fieldvalue_str(labview.Rows[e.RowIndex].Cells["实验室名称"].Value);
                // Stores the name in the hidden box; this is the only place that sets it, so
                // nothing can be saved before a lab has been clicked.
                lab_namebox.Text = s_lab_name;
                show_testnoview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, s_lab_name);
            }
            catch
            {
 
            }
        }
        #endregion
        /*******************************************************************************************************************/
        private void button2_Click(object sender, EventArgs e)
        {
            if (labview.Rows.Count < 1)
            {
                return;

            }
            string s_lab_name = Convert_Cls.get_fieldvalue_str(lab_namebox.Text);
            if (s_lab_name.Length < 1)
            {
                MessageBox.Show("请选择考试的实验室。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string s_invi_lists = Convert_Cls.get_fieldvalue_str(invi_listsbox.Text);
            int i_result_cnt = 0;
            for (int i = 0; i < testnoview.Rows.Count; i++)
            {
                // EditedFormattedValue also counts a checkbox the user has toggled but not yet
                // committed, such as the one in the cell still being edited.
                bool b_select = Convert_Cls.get_fieldvalue_bool(testnoview.Rows[i].Cells["选择"].EditedFormattedValue);
                if (b_select == true)
                {
                    DataRow data_row = (DataRow)testnoview.Rows[i].Tag;
                    string s_test_no = Convert_Cls.get_fieldvalue_str(data_row["test_no"]);
                    Test_Lab_Tbl test_lab_tbl = new Test_Lab_Tbl();
                    // Looks up an existing row for this session and lab; its row count decides
                    // between an insert and an update.
                    DataTable data_table = test_lab_tbl.select_Test_Lab_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, s_test_no, s_lab_name);
                    if (data_table == null)
                    {
                        MessageBox.Show("检查实验室列表时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning here skips the remaining sessions and the reload, while
                        // sessions saved earlier in the loop stay saved.
                        return;
                    }
                    int i_result = 0;
                    // For example, if session 3 has no row for the chosen lab, a new row is
                    // inserted; if one exists, only its invigilator list is updated.
                    if (data_table.Rows.Count < 1)
                    {
                        i_result = test_lab_tbl.insert_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type
                            , s_test_no, s_lab_name, s_invi_lists);
                    }
                    else
                    {
                        i_result = test_lab_tbl.update_Test_Lab_Tbl_teach(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type
                            , s_test_no, s_lab_name, s_invi_lists);
                    }
                    if (i_result > 0)
                    {
                        i_result_cnt++;
                    }
                }
            }
            // Reloads the sessions so that the invigilator column shows what was just stored; the
            // checkboxes return to all checked.
            show_testnoview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, s_lab_name);
        }

        private void teachclosebtn_Click(object sender, EventArgs e)
        {
            teachpanel.Visible = false;
        }

        private void teachlist_Click(object sender, EventArgs e)
        {
            // A click on empty space in the list leaves SelectedIndex at -1.
            if (teachlist.SelectedIndex < 0)
            {
                return;
            }
            // Replaces the whole text box content with the selected entry rather than appending to
            // it.
            invi_listsbox.Text = teachlist.Text;
        }

        public void show_teach_list()
        {
            // Cleared first, so each opening of the panel shows only the current query result.
            teachlist.Items.Clear();
            Test_Lab_Tbl test_lab_tbl = new Test_Lab_Tbl();
            DataTable data_table = test_lab_tbl.select_Test_Lab_Tbl_dt_teach(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (data_table == null)
            {
                return;
            }
            string s_invi_lists = "";
            foreach(DataRow data_row in data_table.Rows)
            {
                s_invi_lists = Convert_Cls.get_fieldvalue_str(data_row["invi_lists"]);
                // Adds one list entry per returned row, each holding a whole stored invigilator
                // list string.
                teachlist.Items.Add(s_invi_lists);
            }
        }

        private void showteachbtn_Click(object sender, EventArgs e)
        {
            show_teach_list();
            teachpanel.Visible = true;
        }

        #region 行号
        private void labview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                // RowIndex is zero-based, so the first row is drawn as 1, offset 20 px right and 4
                // px down inside the row header.
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        private void testnoview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using(SolidBrush brush=new SolidBrush(Color.Black))
            {
                // Same numbering as in labview, so row n of the session grid shows n.
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }
        #endregion

        #region 全选和全锁
        private void select_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (testnoview.Rows.Count > 0)
                {
                    for (int i = 0; i < testnoview.Rows.Count; i++)
                    {
                        // Sets the stored value only; rows are saved according to these values
                        // when button2 is clicked.
                        testnoview.Rows[i].Cells["选择"].Value = true;
                    }
                }
            }
            catch
            {
 
            }
        }

        private void cancle_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (testnoview.Rows.Count > 0)
                {
                    for (int i = 0; i < testnoview.Rows.Count; i++)
                    {
                        // Unchecking all sessions makes a later save write nothing.
                        testnoview.Rows[i].Cells["选择"].Value = false;
                    }
                }
            }
            catch
            {
 
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // No container is created in InitializeComponent, so components stays null and only
            // the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Builds the layout. button2 sits inside groupbox, so its location is relative to that
        /// box. Both lab_namebox and teachpanel start hidden, and the Load, CellClick, RowPostPaint
        /// and Click handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.labview = new System.Windows.Forms.DataGridView();
            this.实验室名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.组号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testnoview = new System.Windows.Forms.DataGridView();
            this.批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.场次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考生人数1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.监考老师列表 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_namebox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.invi_listsbox = new System.Windows.Forms.TextBox();
            this.showteachbtn = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.teachpanel = new System.Windows.Forms.Panel();
            this.teachclosebtn = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.teachlist = new System.Windows.Forms.ListBox();
            this.cancle_btn = new System.Windows.Forms.Button();
            this.select_btn = new System.Windows.Forms.Button();
            this.help_txt = new System.Windows.Forms.Label();
            this.groupbox = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.labview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testnoview)).BeginInit();
            this.teachpanel.SuspendLayout();
            this.groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(279, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "考试实验室列表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labview
            // 
            this.labview.AllowUserToAddRows = false;
            this.labview.AllowUserToDeleteRows = false;
            this.labview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.实验室名称,
            this.组号});
            this.labview.Location = new System.Drawing.Point(0, 21);
            this.labview.Name = "labview";
            this.labview.ReadOnly = true;
            this.labview.RowTemplate.Height = 23;
            this.labview.Size = new System.Drawing.Size(266, 419);
            this.labview.TabIndex = 3;
            this.labview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.labview_RowPostPaint);
            this.labview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.labview_CellClick);
            // 
            // 实验室名称
            // 
            this.实验室名称.HeaderText = "实验室名称";
            this.实验室名称.Name = "实验室名称";
            this.实验室名称.ReadOnly = true;
            this.实验室名称.Width = 140;
            // 
            // 组号
            // 
            this.组号.HeaderText = "组号";
            this.组号.Name = "组号";
            this.组号.ReadOnly = true;
            this.组号.Width = 60;
            // 
            // testnoview
            // 
            this.testnoview.AllowUserToAddRows = false;
            this.testnoview.AllowUserToDeleteRows = false;
            this.testnoview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.批次,
            this.场次,
            this.考生人数1,
            this.监考老师列表,
            this.选择});
            this.testnoview.Location = new System.Drawing.Point(272, 21);
            this.testnoview.Name = "testnoview";
            this.testnoview.RowTemplate.Height = 23;
            this.testnoview.Size = new System.Drawing.Size(411, 329);
            this.testnoview.TabIndex = 5;
            this.testnoview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.testnoview_RowPostPaint);
            // 
            // 批次
            // 
            this.批次.HeaderText = "批次";
            this.批次.Name = "批次";
            this.批次.ReadOnly = true;
            this.批次.Width = 40;
            // 
            // 场次
            // 
            this.场次.HeaderText = "场次";
            this.场次.Name = "场次";
            this.场次.ReadOnly = true;
            this.场次.Width = 40;
            // 
            // 考生人数1
            // 
            this.考生人数1.HeaderText = "人数";
            this.考生人数1.Name = "考生人数1";
            this.考生人数1.ReadOnly = true;
            this.考生人数1.Width = 40;
            // 
            // 监考老师列表
            // 
            this.监考老师列表.HeaderText = "监考老师列表";
            this.监考老师列表.Name = "监考老师列表";
            this.监考老师列表.ReadOnly = true;
            this.监考老师列表.Width = 160;
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.选择.Width = 50;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(270, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(304, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "待设考场列表";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_namebox
            // 
            this.lab_namebox.Location = new System.Drawing.Point(455, -2);
            this.lab_namebox.Name = "lab_namebox";
            this.lab_namebox.Size = new System.Drawing.Size(62, 21);
            this.lab_namebox.TabIndex = 6;
            this.lab_namebox.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(283, 382);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "监考老师";
            // 
            // invi_listsbox
            // 
            this.invi_listsbox.Location = new System.Drawing.Point(342, 378);
            this.invi_listsbox.Name = "invi_listsbox";
            this.invi_listsbox.Size = new System.Drawing.Size(197, 21);
            this.invi_listsbox.TabIndex = 8;
            // 
            // showteachbtn
            // 
            this.showteachbtn.Location = new System.Drawing.Point(545, 376);
            this.showteachbtn.Name = "showteachbtn";
            this.showteachbtn.Size = new System.Drawing.Size(107, 25);
            this.showteachbtn.TabIndex = 9;
            this.showteachbtn.Text = "从列表中选择...";
            this.showteachbtn.UseVisualStyleBackColor = true;
            this.showteachbtn.Click += new System.EventHandler(this.showteachbtn_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(148, 52);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(97, 26);
            this.button2.TabIndex = 10;
            this.button2.Text = "保存监考老师";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // teachpanel
            // 
            this.teachpanel.BackColor = System.Drawing.Color.AliceBlue;
            this.teachpanel.Controls.Add(this.teachclosebtn);
            this.teachpanel.Controls.Add(this.label4);
            this.teachpanel.Controls.Add(this.teachlist);
            this.teachpanel.Location = new System.Drawing.Point(501, 87);
            this.teachpanel.Name = "teachpanel";
            this.teachpanel.Size = new System.Drawing.Size(205, 274);
            this.teachpanel.TabIndex = 11;
            this.teachpanel.Visible = false;
            // 
            // teachclosebtn
            // 
            this.teachclosebtn.BackColor = System.Drawing.Color.CadetBlue;
            this.teachclosebtn.ForeColor = System.Drawing.Color.White;
            this.teachclosebtn.Location = new System.Drawing.Point(166, 1);
            this.teachclosebtn.Name = "teachclosebtn";
            this.teachclosebtn.Size = new System.Drawing.Size(32, 20);
            this.teachclosebtn.TabIndex = 2;
            this.teachclosebtn.Text = "关闭";
            this.teachclosebtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.teachclosebtn.Click += new System.EventHandler(this.teachclosebtn_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label4.Location = new System.Drawing.Point(3, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "监考老师列表";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // teachlist
            // 
            this.teachlist.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.teachlist.FormattingEnabled = true;
            this.teachlist.ItemHeight = 15;
            this.teachlist.Location = new System.Drawing.Point(7, 24);
            this.teachlist.Name = "teachlist";
            this.teachlist.Size = new System.Drawing.Size(192, 244);
            this.teachlist.TabIndex = 0;
            this.teachlist.Click += new System.EventHandler(this.teachlist_Click);
            // 
            // cancle_btn
            // 
            this.cancle_btn.Location = new System.Drawing.Point(641, 0);
            this.cancle_btn.Name = "cancle_btn";
            this.cancle_btn.Size = new System.Drawing.Size(42, 20);
            this.cancle_btn.TabIndex = 13;
            this.cancle_btn.Text = "取消";
            this.cancle_btn.UseVisualStyleBackColor = true;
            this.cancle_btn.Click += new System.EventHandler(this.cancle_btn_Click);
            // 
            // select_btn
            // 
            this.select_btn.Location = new System.Drawing.Point(595, 0);
            this.select_btn.Name = "select_btn";
            this.select_btn.Size = new System.Drawing.Size(42, 20);
            this.select_btn.TabIndex = 12;
            this.select_btn.Text = "全选";
            this.select_btn.UseVisualStyleBackColor = true;
            this.select_btn.Click += new System.EventHandler(this.select_btn_Click);
            // 
            // help_txt
            // 
            this.help_txt.AutoSize = true;
            this.help_txt.Location = new System.Drawing.Point(104, 455);
            this.help_txt.Name = "help_txt";
            this.help_txt.Size = new System.Drawing.Size(41, 12);
            this.help_txt.TabIndex = 14;
            this.help_txt.Text = "label5";
            // 
            // groupbox
            // 
            this.groupbox.Controls.Add(this.button2);
            this.groupbox.Location = new System.Drawing.Point(272, 356);
            this.groupbox.Name = "groupbox";
            this.groupbox.Size = new System.Drawing.Size(427, 84);
            this.groupbox.TabIndex = 15;
            this.groupbox.TabStop = false;
            this.groupbox.Text = "输入监考老师";
            // 
            // teach_set_lab_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 495);
            this.Controls.Add(this.help_txt);
            this.Controls.Add(this.cancle_btn);
            this.Controls.Add(this.select_btn);
            this.Controls.Add(this.teachpanel);
            this.Controls.Add(this.showteachbtn);
            this.Controls.Add(this.invi_listsbox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lab_namebox);
            this.Controls.Add(this.testnoview);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupbox);
            this.Name = "teach_set_lab_frm";
            this.Text = "按实验室设置考场监考老师";
            this.Load += new System.EventHandler(this.teach_set_lab_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.labview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testnoview)).EndInit();
            this.teachpanel.ResumeLayout(false);
            this.groupbox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }


}

/*
 * Lets the user reschedule exam sessions one batch at a time, using the unit and test context held
 * on mainFrm. On load, three grids are filled: batches with their session and student counts, the
 * sessions of the first batch, and the configured time slots. Clicking a batch stores its number
 * in the hidden kspcbox and reloads the session grid. Saving writes the chosen slot's date and
 * time onto every checked session and passes the slot's idx to the student table, then reloads
 * both grids. Closing runs a lab/time conflict query and keeps the form open while it returns
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.Interface;


namespace 新版校级报名管理系统.KSAssign
{
    public class testtime_set_pc_frm : normal_frm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView kspcview;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView testnoview;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.DataGridView kstimeview;
        private System.Windows.Forms.Button savebtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 场次数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考生人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试日期2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间2;
        /// <summary>
        /// Hidden holder of the currently shown batch number; savebtn_Click reads it back instead
        /// of the batch grid's selection.
        /// </summary>
        private System.Windows.Forms.TextBox kspcbox;
        private System.Windows.Forms.Button select_btn;
        private System.Windows.Forms.Button cancle_btn;
        private System.Windows.Forms.Label help_txt;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 场次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考生人数1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室;
        /// <summary>
        /// Checkbox column that marks which sessions savebtn_Click will reschedule.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择1;

        public testtime_set_pc_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the batch grid must be filled before its first row is read. If the batch
        /// grid is empty, Rows[0] throws and the empty catch ends loading, so the session grid and
        /// help text stay unset.
        /// </summary>
        private void testtime_set_pc_frm_Load(object sender, EventArgs e)
        {
            try
            {

                init_icon();

                show_kspcview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            
                show_kstimeview();

                // Save is disabled once had_make_data reports true; savebtn_Click checks this
                // again on its own.
                if (Updata.bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
                {
                    savebtn.Enabled = false;

                }
                // The first listed batch is shown by default.
                int kspc = Convert_Cls.get_fieldvalue_int_0(kspcview.Rows[0].Cells["批次"].Value);
                kspcbox.Text = kspc.ToString();

              
                show_testnoview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, kspc);

                help_txt.Text = "说明：1）正常情况下选择考场，再选择时间，点击保存即可；\r\n      2）若提示同一时间段同一实验室不允许有多次考试安排，则需把这些考场换时间。";

            }
            catch
 
            {

            }
        }

        /// <summary>
        /// Clears the grid before the null check, so a failed query leaves it empty. Each Tag keeps
        /// the source DataRow.
        /// </summary>
        public void show_kspcview(string unit_id, string year_id, string year_no, string test_type)
        {
            Student_Mess_Tbl mess = new Student_Mess_Tbl();

            DataTable dt = mess.get_Student_Mess_Tbl_pc_dt(unit_id, year_id, year_no,test_type);
            
            kspcview.Rows.Clear();

            if (dt == null)
            {
                return;
            }
          
            int idx = 0;
            int pc = 0;
            DataTable dt2 = null;

            foreach (DataRow row in dt.Rows)
            {

                idx = kspcview.Rows.Add();
                pc = Convert_Cls.get_fieldvalue_int_0(row["ks_pc"]);

                kspcview.Rows[idx].Cells["批次"].Value = Convert_Cls.get_fieldvalue_int_0(row["ks_pc"]);
                kspcview.Rows[idx].Cells["考生人数"].Value = Convert_Cls.get_fieldvalue_int_0(row["stud_shu"]);

                // One extra query per batch; the session count is that query's row count, or 0
                // when it returns null.
                dt2 = mess.get_Student_Mess_Tbl_pc_tj_testno(unit_id, year_id, year_no, test_type, pc);
                
                if (dt2 == null)
                {
                    kspcview.Rows[idx].Cells["场次数"].Value = 0;
                }
                else
                {
                    kspcview.Rows[idx].Cells["场次数"].Value = dt2.Rows.Count;

                }

                kspcview.Rows[idx].Tag = row;   
            }
        }

        /// <summary>
        /// Lists the sessions of one batch. Every row starts checked, so saving applies to the
        /// whole batch unless rows are unchecked. Each Tag holds the source DataRow, which
        /// savebtn_Click reads test_no from.
        /// </summary>
        public void show_testnoview(string unit_id, string year_id, string year_no, string test_type, int ks_pc)
        {
            Student_Mess_Tbl mess = new Student_Mess_Tbl();

            DataTable dt = mess.get_Student_Mess_Tbl_testno_dt_by_pc(unit_id, year_id, year_no, test_type, ks_pc);

            testnoview.Rows.Clear();

            if (dt == null)
            {
                return;
            }

            int idx = 0;
            string testno = "";
            DataTable dt2 = null;

            foreach (DataRow row in dt.Rows)
            {

                idx = testnoview.Rows.Add();
                testno = Convert_Cls.get_fieldvalue_str(row["test_no"]);

                testnoview.Rows[idx].Cells["批次1"].Value = ks_pc;
                testnoview.Rows[idx].Cells["场次"].Value = testno;
                testnoview.Rows[idx].Cells["考试日期"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["test_date"]),1);
                testnoview.Rows[idx].Cells["考试时间"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["test_time"]),7);
                testnoview.Rows[idx].Cells["考生人数1"].Value = Convert_Cls.get_fieldvalue_int_0(row["stud_shu"]);
                testnoview.Rows[idx].Cells["选择1"].Value = true;

                // Per-session lab query; when it returns null the lab cell stays empty.
                dt2 = mess.get_Student_Mess_Tbl_testno_row_tj_lab_name(unit_id, year_id, year_no, test_type, testno);

                if (dt2 != null)
                {

                    testnoview.Rows[idx].Cells["实验室"].Value = get_lab_list(dt2);

                }
                testnoview.Rows[idx].Tag = row;

            }
        }
    
        /// <summary>
        /// Joins each lab row as name(count) with no separator, e.g. rows ("A",30) and ("B",25)
        /// give "A(30)B(25)". A null or empty table gives "".
        /// </summary>
        public string get_lab_list(DataTable  lab_dt)
        {
            if (lab_dt == null)
            {
                return "";

            }

            string lab_names = "";
            string lab_name = "";
            int lab_shu = 0;

            foreach (DataRow row in lab_dt.Rows)
            {

                lab_name = Convert_Cls.get_fieldvalue_str(row["lab_name"]);
                lab_shu = Convert_Cls.get_fieldvalue_int_0(row["stud_shu"]);

                lab_names = lab_names + lab_name + "(" + lab_shu + ")";

            }

            return lab_names;
        }

        /// <summary>
        /// Header clicks report a negative row or column index and are ignored.
        /// </summary>
        private void kspcview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                int ks_pc = Convert_Cls.get_fieldvalue_int_0(kspcview.Rows[e.RowIndex].Cells["批次"].Value);
                kspcbox.Text = ks_pc.ToString();

                show_testnoview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, ks_pc);
            }
            catch
            {


            }

        }

        /// <summary>
        /// Adds one row per entry of mainFrm.course_tbl.test_time_list; the grid is not cleared
        /// first, so a second call appends duplicates. If check_ksdata fails, a message is shown
        /// and no rows are added.
        /// </summary>
        public void show_kstimeview()
        {
            try
            {
                if (!mainFrm.course_tbl.check_ksdata())
                {
                    MessageBox.Show("无法读取考试参数。");
                    return;
                }

                Student_Mess_Tbl mess = new Student_Mess_Tbl();

                for (int i = 0; i < mainFrm.course_tbl.test_time_list.Count; i++)
                {
                    ksdtime_cls time = mainFrm.course_tbl.test_time_list[i];

                    int idx = kstimeview.Rows.Add();

                    kstimeview.Rows[idx].Cells["批次2"].Value = time.idx;
                    kstimeview.Rows[idx].Cells["考试日期2"].Value = time.TEST_DATE;
                    kstimeview.Rows[idx].Cells["考试时间2"].Value = time.TEST_TIME;
                    // savebtn_Click casts this Tag back to ksdtime_cls to get the slot's idx,
                    // test_date and test_time.
                    kstimeview.Rows[idx].Tag = time;
                }
            }
            catch
            {
            }
        }

        private void testnoview_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Guards run in order: the generated-data check, then sessions present, then a time slot
        /// selected, then a batch number of at least 1. The first two grid checks return silently.
        /// </summary>
        private void savebtn_Click(object sender, EventArgs e)
        {
            if (Updata.bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
            {
                MessageBox.Show("已生成上报考生数据库，不允许再调整考试时间。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
     
                return;
            }

            if (testnoview.Rows.Count < 1)
            {
                return;
            }


            // kstimeview uses full-row selection, so the first selected row is the chosen slot.
            if (kstimeview.SelectedRows.Count < 1)
            {
                return;
            }

            int ks_pc = Convert_Cls.get_fieldvalue_int_0(kspcbox.Text);

            if (ks_pc < 1)
            {
                MessageBox.Show("请选择考试批次。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // The Tag was set by show_kstimeview; a slot idx below 0 ends saving silently.
            ksdtime_cls kstime = (ksdtime_cls)kstimeview.SelectedRows[0].Tag;
            if (kstime.idx < 0)
            {
                return;
            }

            int num = 0;
            for (int i = 0; i < testnoview.Rows.Count; i++)
            {
                // EditedFormattedValue is read so that a checkbox toggled but not yet committed
                // still counts.
                bool sel = Convert_Cls.get_fieldvalue_bool(testnoview.Rows[i].Cells["选择1"].EditedFormattedValue);
                if (sel)
                {

                    DataRow row = (DataRow)testnoview.Rows[i].Tag;

                    string test_no = Convert_Cls.get_fieldvalue_str(row["test_no"]);

                    Test_Mess_Tbl tbl = new Test_Mess_Tbl();
                    DataTable dt = tbl.select_Test_Mess_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no);
                    // A null result stops the loop with a message; sessions handled earlier in the
                    // loop stay written.
                    if (dt == null)
                    {
                        MessageBox.Show("检查实验室列表时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     
                        return;
                    }

                    int bj = 0;

                    // With no Test_Mess_Tbl row for the session, one is inserted; otherwise its
                    // date and time are updated. Either way the student table update receives
                    // kstime.idx.
                    if (dt.Rows.Count < 1)
                    {
                        bj = tbl.insert_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no, kstime.test_date, kstime.test_time);

                        Student_Mess_Tbl mess = new Student_Mess_Tbl();
                        mess.update_Student_Mess_Tbl_kspc(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no, kstime.idx);

                    }
                    else
                    {
                        bj = tbl.update_Test_Mess_Tbl_testtime(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no, kstime.test_date, kstime.test_time);

                    
                        Student_Mess_Tbl mess = new Student_Mess_Tbl();
                        mess.update_Student_Mess_Tbl_kspc(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no, kstime.idx);

                    }
                    // num counts only sessions whose insert or update returned a positive value;
                    // the student update result is not counted. E.g. three checked sessions with
                    // results 1, 0 and 1 give num 2.
                    if (bj > 0)
                    {
                        num++;
                    }

                }
            }
            // The session grid is reloaded with ks_pc, the batch read before saving, not with
            // kstime.idx.
            show_kspcview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);

            show_testnoview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, ks_pc);


            MessageBox.Show("已为" + num + "个场次修改考试时间。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Draws the 1-based row number 20 px right and 4 px down from the row's top-left corner,
        /// in the row font or the default control font.
        /// </summary>
        private void kspcview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Int32 rowNumber = e.RowIndex + 1; //获取行号

            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(rowNumber, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        private void testnoview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Int32 rowNumber = e.RowIndex + 1; //获取行号

            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(rowNumber, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        private void kstimeview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Int32 rowNumber = e.RowIndex + 1; //获取行号

            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(rowNumber, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Runs on every close attempt. A null result shows an error and lets the form close. Each
        /// returned row adds its date (format 1) and time (format 2) to the message, separated by
        /// two spaces. Any rows cancel the close, so the form stays open until the conflicts are
        /// removed.
        /// </summary>
        private void testtime_set_pc_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Test_Mess_Tbl test = new Test_Mess_Tbl();

            DataTable dt = null;
            dt = test.check_lab_testtime(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (dt == null)
            {

                MessageBox.Show("检查同一批次的实验室名称语句出错！");
                e.Cancel = false;
                return;

            }

            if (dt.Rows.Count > 0)
            {
                string str = "同一时间段同一实验室不允许有多次考试安排，请修改！\r\n存在实验室的重复时间为：\r\n ";

                foreach (DataRow row in dt.Rows)
                {
                    str += Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["Test_Date"]), 1) + "  ";

                    str += Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(row["Test_Time"]), 2) + "  ";

                }

                MessageBox.Show(str);

                e.Cancel = true;

            }
        }

        /// <summary>
        /// Sets the committed Value of every row's checkbox to true.
        /// </summary>
        private void select_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (testnoview.Rows.Count > 0)
                {

                    for (int i = 0; i < testnoview.Rows.Count; i++)
                    {
                        testnoview.Rows[i].Cells["选择1"].Value = true;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Clears every row's checkbox the same way.
        /// </summary>
        private void cancle_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (testnoview.Rows.Count > 0)
                {

                    for (int i = 0; i < testnoview.Rows.Count; i++)
                    {
                        testnoview.Rows[i].Cells["选择1"].Value = false;
                    }
                }
            }
            catch
            { }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column Name strings set here are the keys that the Cells["..."] lookups above use,
        /// so renaming a column must keep them in step.
        /// </summary>
        private void InitializeComponent()
        {
            this.kspcview = new System.Windows.Forms.DataGridView();
            this.批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.场次数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考生人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.testnoview = new System.Windows.Forms.DataGridView();
            this.批次1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.场次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考生人数1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.lab = new System.Windows.Forms.Label();
            this.kstimeview = new System.Windows.Forms.DataGridView();
            this.批次2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试日期2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.savebtn = new System.Windows.Forms.Button();
            this.kspcbox = new System.Windows.Forms.TextBox();
            this.select_btn = new System.Windows.Forms.Button();
            this.cancle_btn = new System.Windows.Forms.Button();
            this.help_txt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.kspcview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testnoview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kstimeview)).BeginInit();
            this.SuspendLayout();
            // 
            // kspcview
            // 
            this.kspcview.AllowUserToAddRows = false;
            this.kspcview.AllowUserToDeleteRows = false;
            this.kspcview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.批次,
            this.场次数,
            this.考生人数});
            this.kspcview.Location = new System.Drawing.Point(1, 24);
            this.kspcview.Name = "kspcview";
            this.kspcview.ReadOnly = true;
            this.kspcview.RowTemplate.Height = 23;
            this.kspcview.Size = new System.Drawing.Size(248, 545);
            this.kspcview.TabIndex = 0;
            this.kspcview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.kspcview_RowPostPaint);
            this.kspcview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kspcview_CellClick);
            // 
            // 批次
            // 
            this.批次.HeaderText = "批次";
            this.批次.Name = "批次";
            this.批次.ReadOnly = true;
            this.批次.Width = 40;
            // 
            // 场次数
            // 
            this.场次数.HeaderText = "场次数";
            this.场次数.Name = "场次数";
            this.场次数.ReadOnly = true;
            this.场次数.Width = 60;
            // 
            // 考生人数
            // 
            this.考生人数.HeaderText = "考生人数";
            this.考生人数.Name = "考生人数";
            this.考生人数.ReadOnly = true;
            this.考生人数.Width = 60;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-1, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "已安排的考试批次列表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // testnoview
            // 
            this.testnoview.AllowUserToAddRows = false;
            this.testnoview.AllowUserToDeleteRows = false;
            this.testnoview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.批次1,
            this.场次,
            this.考生人数1,
            this.考试日期,
            this.考试时间,
            this.实验室,
            this.选择1});
            this.testnoview.Location = new System.Drawing.Point(263, 24);
            this.testnoview.Name = "testnoview";
            this.testnoview.RowTemplate.Height = 23;
            this.testnoview.Size = new System.Drawing.Size(439, 239);
            this.testnoview.TabIndex = 2;
            this.testnoview.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.testnoview_CellValueChanged);
            this.testnoview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.testnoview_RowPostPaint);
            // 
            // 批次1
            // 
            this.批次1.HeaderText = "批次";
            this.批次1.Name = "批次1";
            this.批次1.ReadOnly = true;
            this.批次1.Width = 40;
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
            // 考试日期
            // 
            this.考试日期.HeaderText = "考试日期";
            this.考试日期.Name = "考试日期";
            this.考试日期.ReadOnly = true;
            this.考试日期.Width = 70;
            // 
            // 考试时间
            // 
            this.考试时间.HeaderText = "考试时间";
            this.考试时间.Name = "考试时间";
            this.考试时间.ReadOnly = true;
            this.考试时间.Width = 70;
            // 
            // 实验室
            // 
            this.实验室.HeaderText = "实验室";
            this.实验室.Name = "实验室";
            this.实验室.Width = 90;
            // 
            // 选择1
            // 
            this.选择1.HeaderText = "选择";
            this.选择1.Name = "选择1";
            this.选择1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.选择1.Width = 40;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(261, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(304, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "待设考场列表";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab
            // 
            this.lab.Location = new System.Drawing.Point(261, 266);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(304, 18);
            this.lab.TabIndex = 1;
            this.lab.Text = "可选考试批次时间列表";
            this.lab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kstimeview
            // 
            this.kstimeview.AllowUserToAddRows = false;
            this.kstimeview.AllowUserToDeleteRows = false;
            this.kstimeview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.批次2,
            this.考试日期2,
            this.考试时间2});
            this.kstimeview.Location = new System.Drawing.Point(263, 287);
            this.kstimeview.Name = "kstimeview";
            this.kstimeview.ReadOnly = true;
            this.kstimeview.RowTemplate.Height = 23;
            this.kstimeview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kstimeview.Size = new System.Drawing.Size(439, 282);
            this.kstimeview.TabIndex = 3;
            this.kstimeview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.kstimeview_RowPostPaint);
            // 
            // 批次2
            // 
            this.批次2.HeaderText = "批次";
            this.批次2.Name = "批次2";
            this.批次2.ReadOnly = true;
            this.批次2.Width = 50;
            // 
            // 考试日期2
            // 
            this.考试日期2.HeaderText = "考试日期";
            this.考试日期2.Name = "考试日期2";
            this.考试日期2.ReadOnly = true;
            // 
            // 考试时间2
            // 
            this.考试时间2.HeaderText = "考试时间";
            this.考试时间2.Name = "考试时间2";
            this.考试时间2.ReadOnly = true;
            // 
            // savebtn
            // 
            this.savebtn.Location = new System.Drawing.Point(601, 575);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(94, 29);
            this.savebtn.TabIndex = 4;
            this.savebtn.Text = "保存考试时间";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // kspcbox
            // 
            this.kspcbox.Location = new System.Drawing.Point(449, 3);
            this.kspcbox.Name = "kspcbox";
            this.kspcbox.Size = new System.Drawing.Size(45, 21);
            this.kspcbox.TabIndex = 5;
            this.kspcbox.Visible = false;
            // 
            // select_btn
            // 
            this.select_btn.Location = new System.Drawing.Point(614, 2);
            this.select_btn.Name = "select_btn";
            this.select_btn.Size = new System.Drawing.Size(42, 20);
            this.select_btn.TabIndex = 6;
            this.select_btn.Text = "全选";
            this.select_btn.UseVisualStyleBackColor = true;
            this.select_btn.Click += new System.EventHandler(this.select_btn_Click);
            // 
            // cancle_btn
            // 
            this.cancle_btn.Location = new System.Drawing.Point(660, 2);
            this.cancle_btn.Name = "cancle_btn";
            this.cancle_btn.Size = new System.Drawing.Size(42, 20);
            this.cancle_btn.TabIndex = 7;
            this.cancle_btn.Text = "取消";
            this.cancle_btn.UseVisualStyleBackColor = true;
            this.cancle_btn.Click += new System.EventHandler(this.cancle_btn_Click);
            // 
            // help_txt
            // 
            this.help_txt.AutoSize = true;
            this.help_txt.Location = new System.Drawing.Point(14, 583);
            this.help_txt.Name = "help_txt";
            this.help_txt.Size = new System.Drawing.Size(0, 12);
            this.help_txt.TabIndex = 8;
            // 
            // testtime_set_pc_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 625);
            this.Controls.Add(this.help_txt);
            this.Controls.Add(this.cancle_btn);
            this.Controls.Add(this.select_btn);
            this.Controls.Add(this.kspcbox);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.kstimeview);
            this.Controls.Add(this.testnoview);
            this.Controls.Add(this.lab);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kspcview);
            this.Name = "testtime_set_pc_frm";
            this.Text = "按批次设置考试时间";
            this.Load += new System.EventHandler(this.testtime_set_pc_frm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testtime_set_pc_frm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.kspcview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testnoview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kstimeview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

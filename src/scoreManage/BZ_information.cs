/*
 * Lets an operator pick a certificate reporting batch, filter students in the per-batch score
 * tables by college, major, grade and class, and mark or unmark them for certificate application.
 * pc_combo sets the mode: choosing a reporting time, 尚未上报 or 尚未申请 sets BZ_Apply_time and refills
 * KS_PCCombo. A change in KS_PCCombo then runs get_XY, get_ZY, get_NJ and get_BJ in turn, each
 * refilling the next filter combo. tj_display_Click and search_btn_Click load matching records
 * into cx_view through view_add_row, which keeps each source DataRow in the row Tag; the add,
 * delete and modify actions read that Tag back to find the table and id to update. Load must fill
 * tgx_tbl and BZ_tbl before init_BZ_PC runs, because the combo handlers it fires read both.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统;

namespace 新版校级报名管理系统.scoreManage
{
    public partial class BZ_information : Form
    {
        // 高中选拔考试的存储原始记录的工作表
        private DataRow[] tgx_tbl;
        //  办证的记录类
        public BZ_record BZ_rec = new BZ_record();
        // 当前办证批次中的所有考试批次的批次名称
        private string BZ_KS_PC = "";
        // 当前办证批次的上报时间
        public DateTime BZ_Apply_time = Convert_Cls.get_fieldvalue_dtime("2000-1-1");
        // 颁发证书的时间
        public DateTime FZ_time = Convert_Cls.get_fieldvalue_dtime("2000-1-1");
        // 成绩资料类
        public Stud_Score_Tbl stud = new Stud_Score_Tbl();
        // 全部办证批次的时间记录的工作表
        public DataTable BZ_tbl = new DataTable();

        public BZ_information()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: init_BZ_PC selects items in pc_combo, and the handler that selection
        /// fires reads tgx_tbl and BZ_tbl, so both are loaded before init_BZ_PC is called.
        /// </summary>
        private void stud_BZ_detail_Load(object sender, EventArgs e)
        {
            // 获得高中选拔考试批次的表名
            tgx_tbl = stud.get_tgx_tbl_name();
            //  获得上报办证的所有批次的集合
            BZ_tbl = BZ_rec.get_BZ_PC();
            // 初始化办证的批次表
            init_BZ_PC();
        }

        /// <summary>
        /// The toolbar label and the context menu item 打印ToolStripMenuItem both lead to
        /// add_BZ_stud_row, so either entry point behaves the same.
        /// </summary>
        private void add_BZ_stud_Click(object sender, EventArgs e)
        {
            add_BZ_stud_row();
        }

        //  将所选择的考生添加到办证程序中，并且修改成绩工作表中的申请办证的各项记录
        public void add_BZ_stud_row()
        {
            // With nothing selected the method warns and returns before any database call.
            if (cx_view.SelectedRows.Count == 0) { MessageBox.Show("请选择需要添加的考生"); return; }
            // right_num sums the counts returned by set_cert_by_long_id rather than counting loop
            // passes; wrong_num counts selected rows whose status cell is anything other than 未申请,
            // such as 已申请, 已领证 or 不可领证, and those rows are skipped.
            int right_num = 0; int wrong_num = 0;
            for (int i = 0; i < cx_view.SelectedRows.Count; i++)
            {
                // Index maps the selected row back into cx_view.Rows so its cells can be read,
                // recolored and given error text.
                int cx_row = cx_view.SelectedRows[i].Index;
                if (cx_view.Rows[cx_row].Cells["领证状态"].Value.ToString().Equals("未申请"))
                {
                    // 证件类型, 证件号码 and 专业 must be non-empty. The first empty one is painted red with
                    // an error text, and break ends the whole loop, so later selected rows are not
                    // processed in this call; modify_stud clears this marking after an edit.
                    if (cx_view.Rows[cx_row].Cells["证件类型"].Value.ToString().Length < 1)
                    {
                        cx_view.Rows[cx_row].Cells["证件类型"].Style.BackColor = Color.Red;
                        cx_view.Rows[cx_row].Cells["证件类型"].ErrorText = "请检查必填字段是否已填写完整，可以通过修改考生信息填写完整信息！";
                        break;
                    }
                    if (cx_view.Rows[cx_row].Cells["证件号码"].Value.ToString().Length < 1)
                    {
                        cx_view.Rows[cx_row].Cells["证件号码"].Style.BackColor = Color.Red;
                        cx_view.Rows[cx_row].Cells["证件号码"].ErrorText = "请检查必填字段是否已填写完整，可以通过修改考生信息填写完整信息！";
                        break;
                    }
                    if (cx_view.Rows[cx_row].Cells["专业"].Value.ToString().Length < 1)
                    {
                        cx_view.Rows[cx_row].Cells["专业"].Style.BackColor = Color.Red;
                        cx_view.Rows[cx_row].Cells["专业"].ErrorText = "请检查必填字段是否已填写完整，可以通过修改考生信息填写完整信息！";
                        break;
                    }
                    // The Tag set by view_add_row or modify_stud holds the source record; KS_year
                    // and KS_xh concatenated give the batch key, and the key plus tgx names its
                    // table. Example: KS_year A and KS_xh B give key AB and table ABtgx.
                    DataRow row = (DataRow)cx_view.SelectedRows[i].Tag;
                    string KS_year = Convert_Cls.get_fieldvalue_str(row["KS_year"]) + Convert_Cls.get_fieldvalue_str(row["KS_xh"]);
                    string tbl_name = KS_year + "tgx";
                    string where = Convert_Cls.get_fieldvalue_str(row["id"]);
                    // true is passed here and false in dete_stud_row; after the call the grid
                    // status is switched to 已申请 so the same row cannot be added twice in one view.
                    right_num += stud.set_cert_by_long_id(tbl_name, where, true);
                    cx_view.Rows[cx_row].Cells["领证状态"].Value = "已申请";
                    // BZ_KS_PC collects the distinct batch keys of pending applications joined by
                    // ◎, and Contains skips a key already present. Example: adding rows from AB,
                    // then CD, then AB again leaves AB◎CD. Find_photo_Click and the 尚未上报 branch of
                    // pc_combo_SelectedIndexChanged both read this value.
                    if (BZ_KS_PC.Length < 1)
                    {
                        BZ_KS_PC = KS_year;
                    }
                    else
                    {
                        if (BZ_KS_PC.Contains(KS_year) == false)
                        {
                            BZ_KS_PC = BZ_KS_PC + "◎" + KS_year;
                        }
                    }
                }
                else
                {
                    wrong_num++;
                }
            }
            string MB_content = "共添加了" + right_num.ToString() + "位考生到办证批次中";
            // Once at least one student was added, 尚未上报 is ensured in pc_combo so the pending
            // batch can be chosen; the Contains check keeps the entry from appearing twice.
            if (right_num > 0 && pc_combo.Items.Contains("尚未上报") == false) { pc_combo.Items.Add("尚未上报"); }
            if (wrong_num > 0) { MB_content += "，有" + wrong_num.ToString() + "考生信息填写不完整!不予添加"; }
            MessageBox.Show(MB_content);
        }

        //    将所选择的考生细娜出办证的批次中
        public void dete_stud_row()
        {
            // Same selection guard as in add_BZ_stud_row; nothing is changed when no row is
            // selected.
            if (cx_view.SelectedRows.Count == 0) { MessageBox.Show("请选择需要添加的考生"); return; }
            int right_num = 0; int wrong_num = 0;
            for (int i = 0; i < cx_view.SelectedRows.Count; i++)
            {
                int cx_row = cx_view.SelectedRows[i].Index;
                // Only rows showing 已申请 are withdrawn; every other selected row is skipped and
                // counted in wrong_num.
                if (cx_view.Rows[cx_row].Cells["领证状态"].Value.ToString().Equals("已申请"))
                {
                    DataRow row = (DataRow)cx_view.SelectedRows[i].Tag;
                    // An Apply_cert_time equal to the 尚未上报 sentinel means the application has not
                    // been reported yet, so it is withdrawn without asking; any other time belongs
                    // to a reported batch and needs the operator's confirmation first.
                    if (Convert_Cls.get_fieldvalue_dtime(row["Apply_cert_time"]).Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                    {
                        string KS_year = Convert_Cls.get_fieldvalue_str(row["KS_year"]) + Convert_Cls.get_fieldvalue_str(row["KS_xh"]) + "tgx";
                        string wl = Convert_Cls.get_fieldvalue_str(row["id"]);
                        // false reverses what add_BZ_stud_row set with true; right_num adds the
                        // count returned by the call, and the grid cell goes back to 未申请.
                        right_num += stud.set_cert_by_long_id(KS_year, wl, false);
                        cx_view.Rows[cx_row].Cells["领证状态"].Value = "未申请";
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("注意：考生【" + Convert_Cls.get_fieldvalue_str(row["stud_name_new"]) + "】的办证信息已经上报，是否确定取消办证申请？", "系统提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.OK)
                        {
                            string KS_year = Convert_Cls.get_fieldvalue_str(row["KS_year"]) + Convert_Cls.get_fieldvalue_str(row["KS_xh"]) + "tgx";
                            string wl = Convert_Cls.get_fieldvalue_str(row["id"]);
                            right_num += stud.set_cert_by_long_id(KS_year, wl, false);
                            cx_view.Rows[cx_row].Cells["领证状态"].Value = "未申请";
                            // For a reported batch BZ_rec.set_amount is also called with that
                            // batch's apply time, after the record has been changed; choosing
                            // Cancel in the dialog leaves the row untouched and uncounted.
                            BZ_rec.set_amount(Convert_Cls.get_fieldvalue_dtime(row["Apply_cert_time"]));
                        }
                    }
                }
                else
                {
                    wrong_num++;
                }
            }
            string MB_content = "共删除了" + right_num.ToString() + "位考生的办证申请";
            if (wrong_num > 0) { MB_content += "，有" + wrong_num.ToString() + "考生信息填写不完整!不予添加"; }
            MessageBox.Show(MB_content);
        }
        // 初始化办证批次，然后根据初始化的办证批次的名称来设置查询人员的相关信息
        public void init_BZ_PC()
        {
            try
            {
                // BZ_tbl rows are taken in the order get_BZ_PC returns them. With fewer than five
                // rows all are added and the show_panel label with its separator is hidden;
                // otherwise only the first five are added and show_panel is shown so the rest can
                // be reached through BZ_time_view.
                if (BZ_tbl.Rows.Count < 5)
                {
                    foreach (DataRow tbl_row in BZ_tbl.Rows)
                    {
                        DateTime df_cert_time = Convert_Cls.get_fieldvalue_dtime(tbl_row["apply_time"]);
                        // Format_Cls.format_datetime with 1 produces the text placed in pc_combo;
                        // the else branch of pc_combo_SelectedIndexChanged turns that text back
                        // into a DateTime, so the two conversions have to agree.
                        string PC_time = Format_Cls.format_datetime(df_cert_time, 1);
                        pc_combo.Items.Add(PC_time);
                    }
                    show_panel.Visible = false;
                    toolStripSeparator6.Visible = false;
                }
                else
                {
                    for (int i = 0; i < 5; i++)
                    {
                        DateTime df_cert_time = Convert_Cls.get_fieldvalue_dtime(BZ_tbl.Rows[i]["apply_time"]);
                        string PC_time = Format_Cls.format_datetime(df_cert_time, 1);
                        pc_combo.Items.Add(PC_time);
                    }
                    show_panel.Visible = true;
                    toolStripSeparator6.Visible = true;
                }
                // 尚未申请 is appended last and selected through SelectedIndex, which fires
                // pc_combo_SelectedIndexChanged and fills KS_PCCombo from tgx_tbl.
                pc_combo.Items.Add("尚未申请");
                if (pc_combo.Items.Count > 0) { pc_combo.SelectedIndex = pc_combo.Items.Count - 1; }
                // 找到没有办证的考生，然后通过考试批次的名称来添加到尚未申请的批次中
                int apply_amount = 0;
                // tj_apply_BZ must run before 尚未上报 is selected, because that selection splits
                // BZ_KS_PC to fill KS_PCCombo. apply_amount is the pending count, or -1 after an
                // error, and in either of those non-positive cases 尚未上报 is not added.
                BZ_KS_PC = tj_apply_BZ(out apply_amount);
                if (apply_amount > 0)
                {
                    pc_combo.Items.Add("尚未上报");
                    // Setting Text on a DropDownList combo selects the matching item and fires
                    // pc_combo_SelectedIndexChanged again, so the form ends in 尚未上报 mode whenever
                    // pending applications exist.
                    pc_combo.Text = "尚未上报";
                }
            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message);
            }
        }
        //  此函数是用来返回办证资料尚未上报的各个考试批次的批次名称的集合
        //  此函数是用来统计多少未申请的办证考生的
        public string tj_apply_BZ(out int apply_amount)
        {
            try
            {
                // apply_amount is assigned before the += below reads it.
                apply_amount = 0;
                string tbl_name_tp = "";
                // This local Stud_Score_Tbl hides the field stud for the rest of the method.
                Stud_Score_Tbl stud = new Stud_Score_Tbl();
                // BZ_time is the 尚未上报 sentinel, the same value dete_stud_row compares
                // Apply_cert_time against to tell unreported applications from reported ones.
                DateTime BZ_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                DataRow[] tgx_tbl_temp = stud.get_tgx_tbl_name();
                foreach (DataRow dr in tgx_tbl_temp)
                {
                    string tbl_name_temp = Convert_Cls.get_fieldvalue_str(dr["TABLE_NAME"]);
                    // get_apply_amount is called with the sentinel time and three empty filters;
                    // the count is read from the first cell of the first returned row.
                    DataTable dt = stud.get_apply_amount(tbl_name_temp, BZ_time, "", "", "");
                    int am = Convert_Cls.get_fieldvalue_int(dt.Rows[0][0]);
                    // Only tables with a positive count contribute, using the first three
                    // characters of the table name as the batch key. Example: ABCtgx with 4
                    // pending and DEFtgx with 0 give apply_amount 4 and the string ABC◎ before
                    // trimming.
                    if (am > 0)
                    {
                        apply_amount += am;
                        // 得到办证的批次名称
                        tbl_name_tp += tbl_name_temp.Substring(0, 3) + "◎";
                    }
                }
                // The trailing ◎ is trimmed so a later Split yields no empty last entry; with no
                // pending table the result stays empty.
                if (tbl_name_tp.EndsWith("◎"))
                {
                    tbl_name_tp = tbl_name_tp.Substring(0, tbl_name_tp.Length - 1);
                }
                // The field is set here as well as by the caller in init_BZ_PC, so either path
                // leaves BZ_KS_PC current.
                BZ_KS_PC = tbl_name_tp;
                return tbl_name_tp;
            }
            catch (Exception s)
            {
                // On failure the out value -1 and an empty string make init_BZ_PC skip adding
                // 尚未上报.
                MessageBox.Show(s.Message + "出现异常了，亲");
                apply_amount = -1;
                return "";
            }
        }
        private void pc_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected text decides the mode kept in BZ_Apply_time: the 尚未申请 sentinel, the
                // 尚未上报 sentinel, or a real reporting time parsed from the text. The check box
                // handlers and tj_display_Click read BZ_Apply_time rather than the combo.
                string cur_pc = pc_combo.Text;
                if (cur_pc.Equals("尚未申请"))
                {
                    BZ_Apply_time = Convert_Cls.get_fieldvalue_dtime("2000-1-1");
                    KS_PCCombo.Items.Clear();
                    // In 尚未申请 mode every table in tgx_tbl is offered by its three-character key
                    // and no 所有 item is added; selecting index 0 fires
                    // KS_PCCombo_SelectedIndexChanged and starts the filter chain.
                    foreach (DataRow dr in tgx_tbl)
                    {
                        string tbl_name = Convert_Cls.get_fieldvalue_str(dr["TABLE_NAME"]);
                        string pc = tbl_name.Substring(0, 3);
                        KS_PCCombo.Items.Add(pc);
                    }
                    if (KS_PCCombo.Items.Count > 0) { KS_PCCombo.SelectedIndex = 0; }

                }
                else
                {
                    this.Text = "日常办证管理";
                    if (cur_pc.Equals("尚未上报"))
                    {
                        BZ_Apply_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                        KS_PCCombo.Items.Clear();
                        // Pending batches come from BZ_KS_PC; an empty BZ_KS_PC splits into one
                        // empty item. 所有 is appended and selected, which makes get_XY query every
                        // listed batch.
                        string[] split = BZ_KS_PC.Split('◎');
                        foreach (string str in split)
                        {
                            KS_PCCombo.Items.Add(str);
                        }
                        KS_PCCombo.Items.Add("所有");
                        KS_PCCombo.Text = "所有";
                    }
                    else
                    {
                        // Any other text is a reporting time placed in pc_combo by init_BZ_PC or
                        // save_btn_Click; BZ_rec.get_KS_PC returns the record for that report,
                        // whose KS_PC field holds the ◎-joined batch keys.
                        BZ_Apply_time = Convert_Cls.get_fieldvalue_dtime(cur_pc);
                        KS_PCCombo.Items.Clear();
                        DataRow BZ_row = BZ_rec.get_KS_PC(BZ_Apply_time);
                        string KS_PC = Convert_Cls.get_fieldvalue_str(BZ_row["KS_PC"]);
                        string[] split = KS_PC.Split('◎');
                        foreach (string str in split)
                        {
                            KS_PCCombo.Items.Add(str);
                        }
                        KS_PCCombo.Items.Add("所有");
                        KS_PCCombo.Text = "所有";
                    }
                }
            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message);
            }
        }


        private void XYCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Chain step: a new college refreshes the major list. An empty batch text is treated
            // as 所有 so the query still has a batch scope.
            string KS_PC = KS_PCCombo.Text;
            if (KS_PC.Length == 0) { KS_PC = "所有"; }
            get_ZY(KS_PC);
        }

        private void ZYCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Chain step: a new major refreshes the grade list, narrowed by the college filter
            // when it is ticked.
            string KS_PC = KS_PCCombo.Text;
            if (KS_PC.Length == 0) { KS_PC = "所有"; }
            get_NJ(KS_PC);
        }

        private void NJCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Chain step: a new grade refreshes the class list, which ends the chain.
            string KS_PC = KS_PCCombo.Text;
            if (KS_PC.Length == 0) { KS_PC = "所有"; }
            get_BJ(KS_PC);
        }

        /// <summary>
        /// get_XY, get_ZY, get_NJ and get_BJ share one shape: build conditions from the filter
        /// levels before this one, query one batch table or every batch in KS_PCCombo, then refill
        /// the combo with 所有 plus the distinct values and select 所有, which fires the next level's
        /// handler.
        /// </summary>
        public void get_XY(string tbl_name)
        {
            try
            {
                DataTable dt = new DataTable();
                // For 所有, each listed batch table is queried separately; the first result becomes
                // dt and rows from later tables are imported into it.
                if (tbl_name.Equals("所有"))
                {
                    int i = 0;
                    foreach (string str in KS_PCCombo.Items)
                    {
                        if (str.Equals("所有") == false)
                        {
                            string sql = "";
                            sql = "select  KS_XY from " + str + "tgx" + " where  KS_type=?  group by KS_XY order by  KS_XY";
                            OleDbCommand myCmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
                            // OleDb binds ? placeholders by position, so the parameter name only
                            // labels the value; rows are limited to the current test type from
                            // mainFrm.test_tbl.
                            myCmd.Parameters.Add("@KS_type", OleDbType.WChar, 20);
                            myCmd.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
                            DataTable dt_temp = new DataTable();
                            OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                            MyDataAdapter.SelectCommand = myCmd;
                            MyDataAdapter.Fill(dt_temp);
                            if (i == 0)
                            {
                                dt = dt_temp;
                            }
                            else
                            {
                                foreach (DataRow r in dt_temp.Rows)
                                {
                                    dt.ImportRow(r);
                                }
                            }
                            i++;
                        }
                    }

                    // Grouping runs per table, so the merged rows can repeat a value; ToTable with
                    // distinct true keeps one row per KS_XY. Example: batches with colleges X, Y
                    // and Y, Z merge to X, Y, Y, Z and reduce to X, Y, Z.
                    DataView view = new DataView(dt);
                    dt = view.ToTable(true, new string[] { "KS_XY" }); ;
                }
                else
                {
                    string sql = "";
                    sql = "select  KS_XY from " + tbl_name + "tgx" + " where  KS_type=?  group by KS_XY order by  KS_XY";
                    OleDbCommand myCmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
                    myCmd.Parameters.Add("@KS_type", OleDbType.WChar, 20);
                    myCmd.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
                    OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                    MyDataAdapter.SelectCommand = myCmd;
                    MyDataAdapter.Fill(dt);
                }
                XYCombo.Items.Clear();
                XYCombo.Items.Add("所有");
                foreach (DataRow row in dt.Rows)
                {
                    string KS_ZY = Convert_Cls.get_fieldvalue_str(row["KS_XY"]);
                    // Empty or null values appear as the item NULL; the other get_ methods and
                    // getWhere turn NULL back into a len<1 or is null condition.
                    if (KS_ZY.Length < 1) { KS_ZY = "NULL"; }
                    XYCombo.Items.Add(KS_ZY);
                }
                // Selecting 所有 fires XYCombo_SelectedIndexChanged, which continues the chain to
                // majors.
                XYCombo.Text = "所有";
            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message);
            }
        }

        public void get_ZY(string tbl_name)
        {
            try
            {
                DataTable dt = new DataTable();
                string where = "";
                // The college filter applies only when its box is ticked and a specific value is
                // chosen; single quotes are doubled because the value sits inside a quoted SQL
                // literal.
                if (XYCheckBox.Checked && !XYCombo.Text.Equals("所有"))
                {
                    if (XYCombo.Text.Equals("NULL")) { where = " and (len(KS_XY)<1 or KS_XY is null)"; }
                    else { where = " and KS_XY='" + XYCombo.Text.Replace("'", "''") + "'"; }
                }
                if (tbl_name.Equals("所有"))
                {
                    int i = 0;
                    foreach (string str in KS_PCCombo.Items)
                    {
                        if (str.Equals("所有") == false)
                        {
                            string sql = "";
                            // where starts with and, so it follows the KS_type condition directly
                            // in the statement.
                            sql = "select  KS_ZY_new from " + str + "tgx" + " where  KS_type=? " + where + " group by KS_ZY_new order by  KS_ZY_new";
                            OleDbCommand myCmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
                            myCmd.Parameters.Add("@KS_type", OleDbType.WChar, 20);
                            myCmd.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
                            DataTable dt_temp = new DataTable();
                            OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                            MyDataAdapter.SelectCommand = myCmd;
                            MyDataAdapter.Fill(dt_temp);
                            if (i == 0)
                            {
                                dt = dt_temp;
                            }
                            else
                            {
                                foreach (DataRow r in dt_temp.Rows)
                                {
                                    dt.ImportRow(r);
                                }
                            }
                            i++;
                        }
                    }

                    DataView view = new DataView(dt);
                    dt = view.ToTable(true, new string[] { "KS_ZY_new" }); ;
                }
                else
                {
                    string sql = "";
                    sql = "select  KS_ZY_new from " + tbl_name + "tgx" + " where  KS_type=?  " + where + " group by KS_ZY_new order by  KS_ZY_new";
                    OleDbCommand myCmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
                    myCmd.Parameters.Add("@KS_type", OleDbType.WChar, 20);
                    myCmd.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
                    OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                    MyDataAdapter.SelectCommand = myCmd;
                    MyDataAdapter.Fill(dt);
                }
                ZYCombo.Items.Clear();
                ZYCombo.Items.Add("所有");
                foreach (DataRow row in dt.Rows)
                {
                    string KS_ZY = Convert_Cls.get_fieldvalue_str(row["KS_ZY_new"]);
                    if (KS_ZY.Length < 1) { KS_ZY = "NULL"; }
                    ZYCombo.Items.Add(KS_ZY);
                }
                ZYCombo.Text = "所有";
            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message);
            }
        }

        public void get_NJ(string tbl_name)
        {
            try
            {
                DataTable dt = new DataTable();
                string where = "";
                if (XYCheckBox.Checked && !XYCombo.Text.Equals("所有"))
                {
                    if (XYCombo.Text.Equals("NULL")) { where = " and (len(KS_XY)<1 or KS_XY is null)"; }
                    else { where = " and KS_XY='" + XYCombo.Text.Replace("'", "''") + "'"; }
                }
                // Major conditions are appended to the college condition, so the grade list is
                // narrowed by both when both boxes are ticked.
                if (ZYCheckBox.Checked && !ZYCombo.Text.Equals("所有"))
                {
                    if (ZYCombo.Text.Equals("NULL")) { where += " and (len(KS_ZY_new)<1 or KS_ZY_new is null)"; }
                    else { where += " and KS_ZY_new='" + ZYCombo.Text.Replace("'", "''") + "'"; }
                }
                if (tbl_name.Equals("所有"))
                {
                    int i = 0;
                    foreach (string str in KS_PCCombo.Items)
                    {
                        if (str.Equals("所有") == false)
                        {
                            string sql = "";
                            sql = "select  KS_NJ from " + str + "tgx" + " where  KS_type=? " + where + " group by KS_NJ order by  KS_NJ";
                            OleDbCommand myCmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
                            myCmd.Parameters.Add("@KS_type", OleDbType.WChar, 20);
                            myCmd.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
                            DataTable dt_temp = new DataTable();
                            OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                            MyDataAdapter.SelectCommand = myCmd;
                            MyDataAdapter.Fill(dt_temp);
                            if (i == 0)
                            {
                                dt = dt_temp;
                            }
                            else
                            {
                                foreach (DataRow r in dt_temp.Rows)
                                {
                                    dt.ImportRow(r);
                                }
                            }
                            i++;
                        }
                    }

                    DataView view = new DataView(dt);
                    dt = view.ToTable(true, new string[] { "KS_NJ" }); ;
                }
                else
                {
                    string sql = "";
                    sql = "select  KS_NJ from " + tbl_name + "tgx" + " where  KS_type=? " + where + " group by KS_NJ order by  KS_NJ";
                    OleDbCommand myCmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
                    myCmd.Parameters.Add("@KS_type", OleDbType.WChar, 20);
                    myCmd.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
                    OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                    MyDataAdapter.SelectCommand = myCmd;
                    MyDataAdapter.Fill(dt);
                }
                NJCombo.Items.Clear();
                NJCombo.Items.Add("所有");
                foreach (DataRow row in dt.Rows)
                {
                    string KS_ZY = Convert_Cls.get_fieldvalue_str(row["KS_NJ"]);
                    if (KS_ZY.Length < 1) { KS_ZY = "NULL"; }
                    NJCombo.Items.Add(KS_ZY);
                }
                NJCombo.Text = "所有";
            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message);
            }
        }

        public void get_BJ(string tbl_name)
        {
            try
            {
                DataTable dt = new DataTable();
                string where = "";
                if (XYCheckBox.Checked && !XYCombo.Text.Equals("所有"))
                {
                    if (XYCombo.Text.Equals("NULL")) { where = " and (len(KS_XY)<1 or KS_XY is null)"; }
                    else { where = " and KS_XY='" + XYCombo.Text.Replace("'", "''") + "'"; }
                }
                if (ZYCheckBox.Checked && !ZYCombo.Text.Equals("所有"))
                {
                    if (ZYCombo.Text.Equals("NULL")) { where += " and (len(KS_ZY_new)<1 or KS_ZY_new is null)"; }
                    else { where += " and KS_ZY_new='" + ZYCombo.Text.Replace("'", "''") + "'"; }
                }
                // get_BJ adds the grade filter as a third condition; BJCombo has no selection
                // handler, so the chain stops at the class level.
                if (NJCheckBox.Checked && !NJCombo.Text.Equals("所有"))
                {
                    if (NJCombo.Text.Equals("NULL")) { where += " and (len(KS_NJ)<1 or KS_NJ is null)"; }
                    else { where += " and KS_NJ='" + NJCombo.Text.Replace("'", "''") + "'"; }
                }
                if (tbl_name.Equals("所有"))
                {
                    int i = 0;
                    foreach (string str in KS_PCCombo.Items)
                    {
                        if (str.Equals("所有") == false)
                        {
                            string sql = "";
                            sql = "select  KS_class from " + str + "tgx" + " where  KS_type=? " + where + " group by KS_class order by  KS_class";
                            OleDbCommand myCmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
                            myCmd.Parameters.Add("@KS_type", OleDbType.WChar, 20);
                            myCmd.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
                            DataTable dt_temp = new DataTable();
                            OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                            MyDataAdapter.SelectCommand = myCmd;
                            MyDataAdapter.Fill(dt_temp);
                            if (i == 0)
                            {
                                dt = dt_temp;
                            }
                            else
                            {
                                foreach (DataRow r in dt_temp.Rows)
                                {
                                    dt.ImportRow(r);
                                }
                            }
                            i++;
                        }
                    }

                    DataView view = new DataView(dt);
                    dt = view.ToTable(true, new string[] { "KS_class" }); ;
                }
                else
                {
                    string sql = "";
                    sql = "select  KS_class from " + tbl_name + "tgx" + " where  KS_type=? " + where + " group by KS_class order by  KS_class";
                    OleDbCommand myCmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
                    myCmd.Parameters.Add("@KS_type", OleDbType.WChar, 20);
                    myCmd.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
                    OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                    MyDataAdapter.SelectCommand = myCmd;
                    MyDataAdapter.Fill(dt);
                }
                BJCombo.Items.Clear();
                BJCombo.Items.Add("所有");
                foreach (DataRow row in dt.Rows)
                {
                    string KS_ZY = Convert_Cls.get_fieldvalue_str(row["KS_class"]);
                    if (KS_ZY.Length < 1) { KS_ZY = "NULL"; }
                    BJCombo.Items.Add(KS_ZY);
                }
                BJCombo.Text = "所有";
            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message);
            }
        }

        private void KS_PCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void XYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // While BZ_Apply_time is the 尚未申请 sentinel a filter box only shows a prompt to choose
            // a reporting time; otherwise toggling it re-queries that level so its list reflects
            // the filters above it.
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1")) { MessageBox.Show("请选择办证批次的上报时间"); return; }
            string KS_PC = KS_PCCombo.Text;
            if (KS_PC.Length == 0) { KS_PC = "所有"; }
            get_XY(KS_PC);
        }

        private void ZYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as XYCheckBox_CheckedChanged; toggling re-queries the major list.
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1")) { MessageBox.Show("请选择办证批次的上报时间"); return; }
            string KS_PC = KS_PCCombo.Text;
            if (KS_PC.Length == 0) { KS_PC = "所有"; }
            get_ZY(KS_PC);
        }

        private void NJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard; toggling re-queries the grade list with the college and major filters.
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1")) { MessageBox.Show("请选择办证批次的上报时间"); return; }
            string KS_PC = KS_PCCombo.Text;
            if (KS_PC.Length == 0) { KS_PC = "所有"; }
            get_NJ(KS_PC);
        }

        private void BJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard; toggling re-queries the class list with all three higher filters.
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1")) { MessageBox.Show("请选择办证批次的上报时间"); return; }
            string KS_PC = KS_PCCombo.Text;
            if (KS_PC.Length == 0) { KS_PC = "所有"; }
            get_BJ(KS_PC);
        }
        // 更具当前选择的条件进行搜索资料，然后加载到工作表中
        private void tj_display_Click(object sender, EventArgs e)
        {
            // getWhere supplies the college, major, grade and class conditions; in 尚未上报 mode
            // IF_cert=true keeps only records already applied for.
            string where = getWhere();
            if (BZ_Apply_time.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1"))) { where += " and IF_cert=true "; }
            DataTable cx_tbl = new DataTable();
            DateTime cur_pc = BZ_Apply_time;
            // 尚未申请 mode needs the batch box ticked. The time passed on becomes the 尚未上报 sentinel
            // and the search keeps records with IF_cert false and total at least 60. The
            // IF_cert=true check above runs before this remap, so only one IF_cert condition is
            // ever added.
            if (cur_pc.Equals(Convert_Cls.get_fieldvalue_dtime("2000-1-1")))
            {
                if (KS_PCCheckBox.Checked == false) { MessageBox.Show("请选择考生的考试批次！"); return; }
                cur_pc = Convert_Cls.get_fieldvalue_dtime("2001-1-1"); where += " and IF_cert=false and total>=60";
            }
            // A ticked batch box with a specific batch queries only that table; otherwise every
            // listed batch except 所有 is queried and the rows merged into the first result.
            if (KS_PCCheckBox.Checked && !KS_PCCombo.Text.Equals("所有"))
            {
                string table_name = KS_PCCombo.Text + "tgx";
                cx_tbl = stud.search_by_where_time(table_name, where, cur_pc);
            }
            else
            {
                int i = 0;
                foreach (string str in KS_PCCombo.Items)
                {
                    if (str.Equals("所有") == false)
                    {
                        string table_name = str + "tgx";
                        DataTable dt = stud.search_by_where_time(table_name, where, cur_pc);
                        if (i == 0)
                        {
                            cx_tbl = dt;
                        }
                        else
                        {
                            foreach (DataRow r in dt.Rows)
                            {
                                cx_tbl.ImportRow(r);
                            }
                        }
                        i++;
                    }
                }
            }
            // An empty result clears the grid so rows from an earlier search do not remain on
            // screen as if they matched.
            if (cx_tbl == null || cx_tbl.Rows.Count == 0) { MessageBox.Show("没有找到满足条件的未申请办证考生！"); cx_view.Rows.Clear(); return; }
            view_add_row(cx_tbl);
        }

        private void KS_PCCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new batch choice restarts the chain at the college level.
            string KS_PC = KS_PCCombo.Text;
            if (KS_PC.Length == 0) { KS_PC = "所有"; }
            get_XY(KS_PC);
        }

        private void toolStripLabel2_Click(object sender, EventArgs e)
        {
            // Reveals the hidden free-text search controls and preselects the first key, 姓名.
            cx_txt.Visible = true;
            cx_combo.Visible = true;
            cx_combo.SelectedIndex = 0;
            cx_textbox.TextBox.MinimumSize = new Size(100, 0);//Mono 下工具栏文本框按内容定宽，空时宽为0
            cx_textbox.Visible = true;
            search_btn.Visible = true;
        }

        private void search_btn_Click(object sender, EventArgs e)
        {
            string where = "";
            string cxz_txt = cx_textbox.Text;
            // The whitespace-stripped copy only decides whether anything was typed; the pattern
            // below is built from the original text.
            cxz_txt = System.Text.RegularExpressions.Regex.Replace(cxz_txt, @"\s+", "");
            if (cx_combo.Text == "") { MessageBox.Show("请选择查询关键字"); return; }
            if (cxz_txt == "") { MessageBox.Show("请输入查询关键字的值"); return; }
            // The index follows the item order of cx_combo: 姓名, 学号, 证件号码, 准考号码, each mapped to its
            // column.
            int i = cx_combo.SelectedIndex;
            switch (i)
            {
                case 0:
                    // 0代表的是姓名
                    where = " and stud_name_new like '%"; ;
                    break;

                case 1:
                    // 1代表的是考生学号
                    where = " and stud_id like '%";
                    break;
                case 2:
                    // 2代表的是证件号码
                    where = " and cert_id_new like '%";
                    break;
                case 3:
                    // 3代表的是准考证号
                    where = " and test_id like '%";
                    break;
                default:
                    MessageBox.Show("请选择查询关键字");
                    return;
            }
            // Single quotes are doubled and the value is wrapped as a contains pattern. Example:
            // typing a'b under 姓名 yields and stud_name_new like '%a''b%'.
            cxz_txt = cx_textbox.Text.Replace("'", "''");
            where = where + cxz_txt + "%'";
            string tbl_name = "";
            int j = 0;
            DataTable dt_cx = null;
            // The search covers every table in tgx_tbl, whatever batch is chosen in pc_combo or
            // KS_PCCombo.
            foreach (DataRow row in tgx_tbl)
            {
                tbl_name = row["TABLE_NAME"].ToString();
                DataTable dt = stud.search_by_where(tbl_name, where);
                if (j == 0)
                {
                    dt_cx = dt;
                }
                else
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        dt_cx.ImportRow(r);
                    }
                }
                j++;
            }
            // dt_cx stays null when tgx_tbl has no rows, which the null check covers.
            if (dt_cx == null || dt_cx.Rows.Count == 0)
            {
                cx_view.Rows.Clear();
                MessageBox.Show("找不到相应的考生记录");
                return;
            }
            view_add_row(dt_cx);
        }

        /// <summary>
        /// Fills cx_view from any result table; this and modify_stud are the places that set row
        /// Tags.
        /// </summary>
        public void view_add_row(DataTable tbl)
        {
            // Clearing first makes each search replace the grid rather than append to it.
            cx_view.Rows.Clear();
            foreach (DataRow student in tbl.Rows)
            {

                int n = cx_view.Rows.Add();
                cx_view.Rows[n].Cells["年度"].Value = Convert_Cls.get_fieldvalue_str(student["KS_year"]);
                cx_view.Rows[n].Cells["序号"].Value = Convert_Cls.get_fieldvalue_str(student["KS_xh"]);
                cx_view.Rows[n].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(student["stud_id"]);
                cx_view.Rows[n].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(student["stud_name_new"]);
                cx_view.Rows[n].Cells["成绩"].Value = Convert_Cls.get_fieldvalue_str(student["total"]);
                cx_view.Rows[n].Cells["准考证号"].Value = Convert_Cls.get_fieldvalue_str(student["test_id"]);
                cx_view.Rows[n].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(student["course"]);
                cx_view.Rows[n].Cells["证件类型"].Value = Convert_Cls.get_fieldvalue_str(student["cert_type_new"]);
                cx_view.Rows[n].Cells["证件号码"].Value = Convert_Cls.get_fieldvalue_str(student["cert_id_new"]);
                cx_view.Rows[n].Cells["学院"].Value = Convert_Cls.get_fieldvalue_str(student["KS_XY"]);
                cx_view.Rows[n].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(student["KS_ZY_new"]);
                cx_view.Rows[n].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(student["KS_NJ"]);
                cx_view.Rows[n].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(student["KS_class"]);
                // Status is derived in this order: total below 60 gives 不可领证 whatever the flags;
                // else IF_fz gives 已领证; else IF_cert gives 已申请; else 未申请. Example: total 75, IF_fz
                // false, IF_cert true gives 已申请. add_BZ_stud_row acts only on 未申请 and
                // dete_stud_row only on 已申请.
                if (Convert_Cls.get_fieldvalue_float0(student["total"]) < 60) { cx_view.Rows[n].Cells["领证状态"].Value = "不可领证"; }
                else
                {
                    if (Convert_Cls.get_fieldvalue_bool(student["IF_fz"]))
                    { cx_view.Rows[n].Cells["领证状态"].Value = "已领证"; }
                    else
                    {
                        if (Convert_Cls.get_fieldvalue_bool(student["IF_cert"]))
                        { cx_view.Rows[n].Cells["领证状态"].Value = "已申请"; }
                        else
                        { cx_view.Rows[n].Cells["领证状态"].Value = "未申请"; }
                    }
                }
                // The source DataRow is kept in Tag so later actions can rebuild the table name
                // from KS_year, KS_xh and tgx and find the record by id.
                cx_view.Rows[n].Tag = student;
            }
        }

        /// <summary>
        /// Each clause starts with and so the result can follow an existing condition; an unticked
        /// box or 所有 adds nothing, and NULL selects empty or null values.
        /// </summary>
        public string getWhere()
        {
            string where = "";
            try
            {
                if (XYCheckBox.Checked && !XYCombo.Text.Equals("所有"))
                {
                    if (XYCombo.Text.Equals("NULL")) { where = " and (len(KS_XY)<1 or KS_XY is null)"; }
                    else { where = " and KS_XY='" + XYCombo.Text.Replace("'", "''") + "'"; }
                }
                if (ZYCheckBox.Checked && !ZYCombo.Text.Equals("所有"))
                {
                    if (ZYCombo.Text.Equals("NULL")) { where += " and (len(KS_ZY_new)<1 or KS_ZY_new is null)"; }
                    else { where += " and KS_ZY_new='" + ZYCombo.Text.Replace("'", "''") + "'"; }
                }
                if (NJCheckBox.Checked && !NJCombo.Text.Equals("所有"))
                {
                    if (NJCombo.Text.Equals("NULL")) { where += " and (len(KS_NJ)<1 or KS_NJ is null)"; }
                    else { where += " and KS_NJ='" + NJCombo.Text.Replace("'", "''") + "'"; }
                }
                if (BJCheckBox.Checked && !BJCombo.Text.Equals("所有"))
                {
                    if (BJCombo.Text.Equals("NULL")) { where += " and (len(KS_class)<1 or KS_class is null)"; }
                    else { where += " and KS_class='" + BJCombo.Text.Replace("'", "''") + "'"; }
                }
                return where;
            }
            catch { return ""; }
        }

        //  此函数是指定在批次的每一行的左侧添加上行的标志
        private void cx_view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number in the row header, 15 pixels right and 4 down from the
            // row's top-left corner; BZ_time_view_RowPostPaint draws the batch panel rows the same
            // way.
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture),
                e.InheritedRowStyle.Font ?? Control.DefaultFont,
                b,
                e.RowBounds.Location.X + 15,
                (e.RowBounds.Location.Y + 4));
            }
        }

        //  此函数是修改该生的成绩信息的
        public void modify_stud()
        {
            if (cx_view.SelectedRows.Count == 0) { MessageBox.Show("请选择需要修改的考生"); return; }
            // Only the first selected row is edited, even when several rows are selected.
            int view_row = cx_view.SelectedRows[0].Index;
            DataRow row = (DataRow)cx_view.SelectedRows[0].Tag;
            string long_id = Convert_Cls.get_fieldvalue_str(row["id"]);
            string table_name = Convert_Cls.get_fieldvalue_str(row["KS_year"]) + Convert_Cls.get_fieldvalue_str(row["KS_xh"]) + "tgx";
            // stud_score_detail receives the cached DataRow and is shown modally, so the refresh
            // below runs only after it closes.
            stud_score_detail frmsd = new stud_score_detail(row);
            frmsd.StartPosition = FormStartPosition.CenterScreen;
            frmsd.ShowDialog();

            // The record is re-read by id from its table so the grid shows the stored values
            // instead of the cached row.
            string where = "and id=" + long_id;
            DataRow student = stud.get_tbl_by_where(table_name, where).Rows[0];
            cx_view.Rows[view_row].Cells["年度"].Value = Convert_Cls.get_fieldvalue_str(student["KS_year"]);
            cx_view.Rows[view_row].Cells["序号"].Value = Convert_Cls.get_fieldvalue_str(student["KS_xh"]);
            cx_view.Rows[view_row].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(student["stud_id"]);
            cx_view.Rows[view_row].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(student["stud_name_new"]);
            cx_view.Rows[view_row].Cells["成绩"].Value = Convert_Cls.get_fieldvalue_str(student["total"]);
            cx_view.Rows[view_row].Cells["准考证号"].Value = Convert_Cls.get_fieldvalue_str(student["test_id"]);
            cx_view.Rows[view_row].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(student["course"]);
            cx_view.Rows[view_row].Cells["证件类型"].Value = Convert_Cls.get_fieldvalue_str(student["cert_type_new"]);
            // Resetting the color and error text removes the marking add_BZ_stud_row puts on empty
            // required fields.
            cx_view.Rows[view_row].Cells["证件类型"].Style.BackColor = Color.White;
            cx_view.Rows[view_row].Cells["证件类型"].ErrorText = string.Empty;
            cx_view.Rows[view_row].Cells["证件号码"].Value = Convert_Cls.get_fieldvalue_str(student["cert_id_new"]);
            cx_view.Rows[view_row].Cells["证件号码"].Style.BackColor = Color.White;
            cx_view.Rows[view_row].Cells["证件号码"].ErrorText = string.Empty;
            cx_view.Rows[view_row].Cells["学院"].Value = Convert_Cls.get_fieldvalue_str(student["KS_XY"]);
            cx_view.Rows[view_row].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(student["KS_ZY_new"]);
            cx_view.Rows[view_row].Cells["专业"].Style.BackColor = Color.White;
            cx_view.Rows[view_row].Cells["专业"].ErrorText = string.Empty;
            cx_view.Rows[view_row].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(student["KS_NJ"]);
            cx_view.Rows[view_row].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(student["KS_class"]);
            // Status uses the same order of rules as view_add_row.
            if (Convert_Cls.get_fieldvalue_float0(student["total"]) < 60) { cx_view.Rows[view_row].Cells["领证状态"].Value = "不可领证"; }
            else
            {
                if (Convert_Cls.get_fieldvalue_bool(student["IF_fz"]))
                { cx_view.Rows[view_row].Cells["领证状态"].Value = "已领证"; }
                else
                {
                    if (Convert_Cls.get_fieldvalue_bool(student["IF_cert"]))
                    { cx_view.Rows[view_row].Cells["领证状态"].Value = "已申请"; }
                    else
                    { cx_view.Rows[view_row].Cells["领证状态"].Value = "未申请"; }
                }
            }
            // The fresh DataRow replaces the Tag so later add or delete actions work on current
            // values.
            cx_view.Rows[view_row].Tag = student;
        }
        /// <summary>
        /// The toolbar label and 修改该考生信息ToolStripMenuItem both call modify_stud.
        /// </summary>
        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
            modify_stud();
        }

        /// <summary>
        /// The toolbar label and the context menu item both call dete_stud_row.
        /// </summary>
        private void dete_stud_Click(object sender, EventArgs e)
        {
            dete_stud_row();
        }

        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_BZ_stud_row();
        }

        private void 删除该生办证信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dete_stud_row();
        }

        private void Find_photo_Click(object sender, EventArgs e)
        {
            // BZ_KS_PC holds the pending batch keys; a value shorter than two characters is
            // treated as no data. Otherwise the keys are handed to photo_match, shown modally.
            if (BZ_KS_PC.Length < 2) { MessageBox.Show("没有办证数据，请先导入办证考生信息！"); return; }
            photo_match frmpm = new photo_match(BZ_KS_PC);
            frmpm.StartPosition = FormStartPosition.CenterScreen;
            frmpm.ShowDialog();
        }

        private void 修改该考生信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            modify_stud();
        }
        //  该函数是显示办证批次的时间资料集合
        private void show_panel_Click(object sender, EventArgs e)
        {
            // All of BZ_tbl is listed here, including rows beyond the five placed in pc_combo.
            if (BZ_tbl == null) { MessageBox.Show("办证批次为空集"); return; }
            BZ_time_view.Rows.Clear();
            foreach (DataRow dr in BZ_tbl.Rows)
            {
                int n = BZ_time_view.Rows.Add();
                DateTime time = Convert_Cls.get_fieldvalue_dtime(dr["apply_time"]);
                string time_str = Format_Cls.format_datetime(time, 1);
                BZ_time_view.Rows[n].Cells["上报时间"].Value = time_str;
                BZ_time_view.Rows[n].Cells["办证总人数"].Value = Convert_Cls.get_fieldvalue_str(dr["apply_amount"]);
                time = Convert_Cls.get_fieldvalue_dtime(dr["fz_time"]);
                // An fz_time equal to the 尚未上报 sentinel leaves 发证时间 blank.
                if (!time.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                {
                    time_str = Format_Cls.format_datetime(time, 1);
                    BZ_time_view.Rows[n].Cells["发证时间"].Value = time_str;
                }
                // Every 选择 box starts unticked each time the panel opens.
                BZ_time_view.Rows[n].Cells["选择"].Value = false;
                BZ_time_view.Rows[n].Tag = dr;
            }
            // Column 0 is 上报时间; making it read-only keeps the text that save_btn_Click copies into
            // pc_combo unchanged.
            BZ_time_view.Columns[0].ReadOnly = true;
            panel1.Visible = true;
        }
        // 该函数是确定办证批次是哪个，然后通过改变上报时间来改变办证的批次
        private void save_btn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < BZ_time_view.Rows.Count; i++)
            {
                // The first ticked row wins; its 上报时间 text is added to pc_combo if missing and set
                // as Text, which fires pc_combo_SelectedIndexChanged and loads that report's exam
                // batches.
                if (Convert_Cls.get_fieldvalue_bool(BZ_time_view.Rows[i].Cells["选择"].FormattedValue))
                {
                    string cur_pc = BZ_time_view.Rows[i].Cells["上报时间"].Value.ToString();
                    if (pc_combo.Items.Contains(cur_pc) == false) { pc_combo.Items.Add(cur_pc); }
                    pc_combo.Text = cur_pc;
                    panel1.Visible = false;
                    return;
                }
            }
            // With nothing ticked the panel closes and the current mode stays as it was.
            panel1.Visible = false;
        }

        private void BZ_time_view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture),
                e.InheritedRowStyle.Font ?? Control.DefaultFont,
                b,
                e.RowBounds.Location.X + 15,
                (e.RowBounds.Location.Y + 4));
            }
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            // Closes the panel without touching pc_combo.
            panel1.Visible = false;
        }

        private void BZ_time_view_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 3 is 选择. During CellContentClick Value still holds the state before the
                // click, so false means the box is being ticked; every other row is then unticked,
                // keeping at most one row chosen.
                if (e.ColumnIndex == 3)
                {
                    if (Convert_Cls.get_fieldvalue_bool(BZ_time_view.Rows[e.RowIndex].Cells["选择"].Value) == false)
                    {
                        int index = e.RowIndex;
                        for (int i = 0; i < BZ_time_view.Rows.Count; i++)
                        {
                            if (i != index)
                            {
                                BZ_time_view.Rows[i].Cells["选择"].Value = false;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}

/*
 * Summarises batch reports (BZ) from a set of per-batch tables and lets the user drill into one
 * batch or set its fz date. On load, refresh_BZrecord merges per-table counts into one record per
 * Apply_cert_time. init_BZ_PC then loads those batches into pc_combo, and init_BZ_TJ lists them in
 * the grid, plus one row for applications not yet reported. Choosing a batch in pc_combo sets
 * BZ_Apply_time and FZ_time, fills KS_PCCombo from that batch's "◎"-joined KS_PC string, and
 * reloads the XY, ZY, NJ and BJ lists in that order. tj_display_Click then queries counts grouped
 * by whichever boxes are checked. BZ_Apply_time is the state every handler shares: "2000-1-1"
 * means no batch chosen yet, and "2001-1-1" means the unreported group.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.scoreManage
{
    /// <summary>
    /// One form holds both the overview grid (BZ_TJ_view) and two overlay panels: panel1 picks an
    /// older batch and date_panel sets an fz date. Both panels are shown and hidden by toggling
    /// Visible rather than opened as separate windows.
    /// </summary>
    public class BZ_detail : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Batch rows from BZ_rec.get_BZ_PC, read through their apply_time, KS_PC, apply_amount and
        /// fz_time columns. init_BZ_PC replaces this table and must run before init_BZ_TJ or
        /// show_panel_Click read it.
        /// </summary>
        public DataTable BZ_tbl;
        /// <summary>
        /// Rows whose TABLE_NAME column names the per-batch tables. It is reloaded at the start of
        /// every refresh_BZrecord.
        /// </summary>
        public DataRow[] tgx_tbl;
        /// <summary>
        /// Used for reads in this form: the batch list in init_BZ_PC and single-batch lookups by
        /// apply time in the selection handlers.
        /// </summary>
        public 新版校级报名管理系统.Tbl.BZ_record BZ_rec = new Tbl.BZ_record();
        /// <summary>
        /// Used only by refresh_BZrecord, which resets it and then inserts or updates one row per
        /// distinct Apply_cert_time.
        /// </summary>
        public BZ_record record = new BZ_record();
        /// <summary>
        /// Three-character prefixes of the tables that still hold unreported applications, joined
        /// by "◎" and written by tj_apply_BZ. It is split back into KS_PCCombo when the "尚未上报"
        /// entry is chosen, or when the KS_PC box is toggled while that group is selected.
        /// </summary>
        public string BZ_KS_PC = "";
        /// <summary>
        /// The initial value "2000-1-1" makes every filter handler stop with a prompt to choose a
        /// batch first. pc_combo_SelectedIndexChanged replaces it with "2001-1-1" for the
        /// unreported group, or with the parsed batch time.
        /// </summary>
        public DateTime BZ_Apply_time = Convert_Cls.get_fieldvalue_dtime("2000-1-1");
        /// <summary>
        /// fz date of the selected batch. While it equals "2001-1-1", tj_display_Click leaves the
        /// 发证时间 cell empty.
        /// </summary>
        public DateTime FZ_time = Convert_Cls.get_fieldvalue_dtime("2000-1-1");
        /// <summary>
        /// Written by SET_fz_Click from the grid cell as displayed text, and parsed back to a
        /// DateTime in button1_Click. SET_fz_Click never lets the "尚未上报" label reach this field.
        /// </summary>
        public string mk_time = "";//选中的上报时间

        #region 控件声明
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label PIC;
        private System.Windows.Forms.Button tj_display;
        private System.Windows.Forms.CheckBox KS_PCCheckBox;
        private System.Windows.Forms.CheckBox BJCheckBox;
        private System.Windows.Forms.ComboBox XYCombo;
        private System.Windows.Forms.CheckBox ZYCheckBox;
        private System.Windows.Forms.ComboBox ZYCombo;
        /// <summary>
        /// Items are three-character table prefixes plus "所有". Every query appends "tgx" to an item
        /// to get the table name.
        /// </summary>
        private System.Windows.Forms.ComboBox KS_PCCombo;
        private System.Windows.Forms.CheckBox NJCheckBox;
        private System.Windows.Forms.ComboBox BJCombo;
        private System.Windows.Forms.CheckBox XYCheckBox;
        private System.Windows.Forms.ComboBox NJCombo;
        /// <summary>
        /// Holds formatted batch times plus "所有", and possibly "尚未上报".
        /// pc_combo_SelectedIndexChanged parses the selected text back into a DateTime, so the
        /// format_datetime(…, 1) output must parse to the stored apply time.
        /// </summary>
        private System.Windows.Forms.ComboBox pc_combo;
        /// <summary>
        /// Main result grid. Its 学院, 专业, 年级 and 班别 columns are shown or hidden by get_where to
        /// match the grouping.
        /// </summary>
        private System.Windows.Forms.DataGridView BZ_TJ_view;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel show_panel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel refresh_toolStrip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.Button save_btn;
        /// <summary>
        /// Picker grid inside panel1. Its fourth column (index 3) is the 选择 checkbox that
        /// BZ_time_view_CellContentClick tests by index.
        /// </summary>
        private System.Windows.Forms.DataGridView BZ_time_view;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 上报时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 涉及的考试批次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学院;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年级;
        private System.Windows.Forms.DataGridViewTextBoxColumn 班别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 办证人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 发证时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 办证总人数P;
        private System.Windows.Forms.DataGridViewTextBoxColumn 发证时间P;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel SET_fz;
        private System.Windows.Forms.DataGridViewTextBoxColumn 上报时间P;
        /// <summary>
        /// Overlay holding the dmg calendar. It is opened by SET_fz_Click and closed by save,
        /// cancel, or a successful update.
        /// </summary>
        private System.Windows.Forms.Panel date_panel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cancle_btn;
        private System.Windows.Forms.MonthCalendar dmg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button2;
        #endregion
        #region 构造函数
        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event.
        /// </summary>
        public BZ_detail()
        {
            InitializeComponent();
        }
        #endregion
        //WinForm窗体初始加载方法
        private void BZ_detail_Load(object sender, EventArgs e)
        {
            // Rebuilds the aggregated batch records before init_BZ_PC reads the batch list through
            // BZ_rec.
            refresh_BZrecord();
            init_BZ_PC();

            // Must follow init_BZ_PC, because it iterates BZ_tbl, which stays null until
            // init_BZ_PC has run.
            init_BZ_TJ();//办证的统计信息
        }
        //刷新办证记录
        public void refresh_BZrecord()
        {
            try
            {
                Stud_Score_Tbl st = new Stud_Score_Tbl();
                tgx_tbl = st.get_tgx_tbl_name();
                // Runs before any insert or update, so the merge below starts from whatever state
                // reset_record leaves.
                record.reset_record();
                string KS_PC = "";
                string pc_short = "";
                DataTable record_tbl = null;
                DateTime Apply_cert_time;
                int apply_amount;
                DataRow row;
                DateTime fz_time;
                int amuont;
                string KS_PC_new;
                // Each row names one batch table, and the counts in the loop below are read from
                // that table.
                foreach (DataRow r in tgx_tbl)
                {
                    KS_PC = Convert_Cls.get_fieldvalue_str(r["TABLE_NAME"]);
                    // Returns per-time rows with Apply_cert_time and num. A null result ends the
                    // whole method at once, so later tables and dete_record0 are skipped.
                    record_tbl = st.get_BZ_num(KS_PC);
                    if (record_tbl == null)
                        return;
                    foreach (DataRow r1 in record_tbl.Rows)
                    {
                        // The record stores only the first three characters of the table name,
                        // e.g. "ABC" for a table named "ABCtgx". A name shorter than three
                        // characters throws and lands in the catch.
                        pc_short = KS_PC.Substring(0, 3);
                        Apply_cert_time = Convert_Cls.get_fieldvalue_dtime(r1["Apply_cert_time"]);
                        apply_amount = Convert_Cls.get_fieldvalue_int(r1["num"]);
                        // Rows stamped "2001-1-1" are not merged here; tj_apply_BZ counts those
                        // separately as the unreported group.
                        if (!Apply_cert_time.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                        {
                            // A non-null row means another table already contributed to this
                            // reporting time, so the counts must be added rather than inserted
                            // twice.
                            row = record.get_KS_PC(Apply_cert_time);
                            if (row == null)
                            {
                                // A new record starts with fz_time "2001-1-1", which init_BZ_TJ
                                // and show_panel_Click treat as "no fz date", leaving the cell
                                // blank.
                                fz_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                                record.insert_BZrecord(apply_amount, Apply_cert_time, fz_time, pc_short);
                            }
                            else
                            {
                                amuont = Convert_Cls.get_fieldvalue_int(row["apply_amount"]);
                                // Example: the stored record holds 30 and this table adds 12, so
                                // the record is updated to 42.
                                amuont = amuont + apply_amount;
                                KS_PC_new = Convert_Cls.get_fieldvalue_str(row["KS_PC"]);
                                if (KS_PC_new.Length > 2)
                                    if (!KS_PC_new.Contains(pc_short))
                                    {
                                        // The new prefix goes in front of the stored list.
                                        // Example: stored "ABC" and new "DEF" become "DEF◎ABC",
                                        // which later Split('◎') calls turn back into two
                                        // KS_PCCombo items.
                                        pc_short = pc_short + "◎" + KS_PC_new;
                                    }
                                record.update_record(amuont, Apply_cert_time, pc_short);

                            }
                        }
                    }
                }
                // Called once, after every table has been merged.
                record.dete_record0();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        //初始化办证批次
        public void init_BZ_PC()
        {
            // This call sits outside the try, so a failure here propagates to the caller instead
            // of showing a message box.
            BZ_tbl = BZ_rec.get_BZ_PC();
            pc_combo.Items.Clear();
            try
            {
                // With fewer than five batches, all of them go into the combo and the older-batch
                // picker is hidden. Otherwise only rows 0–4 are listed; with 8 rows, for example,
                // rows 5–7 can be reached only through show_panel.
                if (BZ_tbl.Rows.Count < 5)
                {
                    foreach (DataRow r in BZ_tbl.Rows)
                    {
                        DateTime dt = Convert_Cls.get_fieldvalue_dtime(r["apply_time"]);
                        string dts = Format_Cls.format_datetime(dt, 1);
                        pc_combo.Items.Add(dts);
                    }
                    show_panel.Visible = false;
                    toolStripSeparator1.Visible = false;
                }
                else
                {
                    for (int i = 0; i < 5; i++)
                    {
                        DateTime dt = Convert_Cls.get_fieldvalue_dtime(BZ_tbl.Rows[i]["apply_time"]);
                        string dts = Format_Cls.format_datetime(dt, 1);
                        pc_combo.Items.Add(dts);
                    }
                    show_panel.Visible = true;
                    toolStripSeparator1.Visible = true;
                }
                // "所有" is always added last and made current. On this DropDownList combo that
                // selects the item, and the selection handler then only retitles the form.
                pc_combo.Items.Add("所有");
                pc_combo.Text = "所有";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        //统计各办证批次，先填入已上报办证的，之后填入尚未上报的
        public void init_BZ_TJ()
        {
            // Re-enabled here because tj_display_Click hides it in single-batch views, so fz dates
            // can be set only from this overview.
            SET_fz.Visible = true;
            BZ_TJ_view.Rows.Clear();
            // One grid row per batch, in BZ_tbl order. Apply and fz times are formatted the same
            // way as the pc_combo items.
            foreach (DataRow r in BZ_tbl.Rows)
            {
                int row = BZ_TJ_view.Rows.Add();
                BZ_TJ_view.Rows[row].Cells["上报时间"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(r["apply_time"]), 1);
                BZ_TJ_view.Rows[row].Cells["涉及的考试批次"].Value = Convert_Cls.get_fieldvalue_str(r["KS_PC"]);
                BZ_TJ_view.Rows[row].Cells["办证人数"].Value = Convert_Cls.get_fieldvalue_str(r["apply_amount"]);
                DateTime t = Convert_Cls.get_fieldvalue_dtime(r["fz_time"]);
                // The "2001-1-1" marker leaves 发证时间 empty instead of printing that date.
                if (!t.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                {
                    BZ_TJ_view.Rows[row].Cells["发证时间"].Value = Format_Cls.format_datetime(t, 1);
                }
            }
            int apply_amount = 0;
            // Also refreshes BZ_KS_PC as a side effect. A result of 0, or -1 on error, adds no
            // extra row.
            string str_PC = tj_apply_BZ(out apply_amount);
            if (apply_amount > 0)
            {
                int row = BZ_TJ_view.Rows.Add();
                // SET_fz_Click compares against this exact label to refuse setting an fz date on
                // the unreported group.
                BZ_TJ_view.Rows[row].Cells["上报时间"].Value = "尚未上报";
                BZ_TJ_view.Rows[row].Cells["发证时间"].Value = "";
                BZ_TJ_view.Rows[row].Cells["涉及的考试批次"].Value = str_PC;
                BZ_TJ_view.Rows[row].Cells["办证人数"].Value = apply_amount.ToString();
                // init_BZ_PC clears the combo first, but this method is also reached from
                // tj_display_Click without that clear, so the check keeps the entry from being
                // added twice.
                if (!pc_combo.Items.Contains("尚未上报"))
                    pc_combo.Items.Add("尚未上报");
            }
        }
        //统计尚未上报的申请办证信息
        //apply_amount ：-1 遇到error ；0 申请办证人数为0
        public string tj_apply_BZ(out int apply_amount)
        {
            try
            {
                apply_amount = 0;
                string KS_PC = "";
                Stud_Score_Tbl st = new Stud_Score_Tbl();
                DateTime appley_cert_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                DataRow[] tgx_rows = st.get_tgx_tbl_name();
                foreach (DataRow r in tgx_rows)
                {
                    string str_temp = Convert_Cls.get_fieldvalue_str(r["TABLE_NAME"]);
                    DataTable t = st.get_apply_amount(str_temp, appley_cert_time, "", "", "");
                    int app_temp = Convert_Cls.get_fieldvalue_int(t.Rows[0][0]);
                    if (app_temp > 0)
                    {
                        apply_amount = apply_amount + app_temp;
                        // Builds the list with a trailing "◎", e.g. "ABC◎DEF◎". The step below
                        // trims it to "ABC◎DEF".
                        KS_PC = KS_PC + str_temp.Substring(0, 3) + "◎";
                    }
                }
                if (KS_PC.EndsWith("◎"))
                    KS_PC = KS_PC.Substring(0, KS_PC.Length - 1);
                // Stored so that choosing "尚未上报" can fill KS_PCCombo without querying again.
                BZ_KS_PC = KS_PC;
                return KS_PC;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + "出现异常了，亲");
                apply_amount = -1;
                return "";
            }
        }

        //获取WHERE
        public string get_where(out string group_by, out string select_name)
        {
            group_by = "";
            select_name = "";
            // Each condition starts with " and " so the fragment can follow a condition already
            // present in the query.
            string where = "";
            try
            {
                if (XYCheckBox.Checked)
                {
                    if (!XYCombo.Text.Equals("所有"))
                    {
                        if (XYCombo.Text.Equals("NULL") || (XYCombo.Text.Trim().Length < 1))
                        {
                            where = " and (len(KS_XY)<1 or KS_XY is null)";
                        }
                        else
                        {
                            where = " and KS_XY='" + XYCombo.Text.Replace("'", "''") + "'";
                        }
                    }
                    select_name = select_name + " KS_XY,";
                    group_by = group_by + " KS_XY,";
                    // Column visibility is set here as a side effect, so the grid layout follows
                    // the checkboxes at the moment the query is built.
                    BZ_TJ_view.Columns["学院"].Visible = true;
                }
                else
                    BZ_TJ_view.Columns["学院"].Visible = false;
                if (ZYCheckBox.Checked)
                {
                    if (!ZYCombo.Text.Equals("所有"))
                    {
                        if (ZYCombo.Text.Equals("NULL") || (ZYCombo.Text.Trim().Length < 1))
                        {
                            where = where + " and (len(KS_ZY_new)<1 or KS_ZY_new is null)";
                        }
                        else
                        {
                            where = where + " and KS_ZY_new='" + ZYCombo.Text.Replace("'", "''") + "'";
                        }
                    }
                    select_name = select_name + " KS_ZY_new,";
                    group_by = group_by + " KS_ZY_new,";
                    BZ_TJ_view.Columns["专业"].Visible = true;
                }
                else
                    BZ_TJ_view.Columns["专业"].Visible = false;
                if (NJCheckBox.Checked)
                {
                    if (!NJCombo.Text.Equals("所有"))
                    {
                        if (NJCombo.Text.Equals("NULL") || (NJCombo.Text.Trim().Length < 1))
                        {
                            where = where + " and (len(KS_NJ)<1 or KS_NJ is null)";
                        }
                        else
                        {
                            where = where + " and KS_NJ='" + NJCombo.Text.Replace("'", "''") + "'";
                        }
                    }
                    select_name = select_name + " KS_NJ,";
                    group_by = group_by + " KS_NJ,";
                    BZ_TJ_view.Columns["年级"].Visible = true;
                }
                else
                    BZ_TJ_view.Columns["年级"].Visible = false;
                if (BJCheckBox.Checked)
                {
                    if (!BJCombo.Text.Equals("所有"))
                    {
                        if (BJCombo.Text.Equals("NULL") || (BJCombo.Text.Trim().Length < 1))
                        {
                            where = where + " and (len(KS_class)<1 or KS_class is null)";
                        }
                        else
                        {
                            where = where + " and KS_class='" + BJCombo.Text.Replace("'", "''") + "'";
                        }
                    }
                    select_name = select_name + " KS_class,";
                    group_by = group_by + " KS_class ,";
                    BZ_TJ_view.Columns["班别"].Visible = true;
                }
                else
                    BZ_TJ_view.Columns["班别"].Visible = false;
                // select_name and group_by keep their trailing commas here; tj_display_Click trims
                // group_by before using it.
                return where;
            }
            catch
            {
                // On an exception the WHERE becomes empty, but group_by and select_name keep
                // whatever was built before the failure.
                return "";
            }
        }
        //统计
        private void tj_display_Click(object sender, EventArgs e)
        {
            try
            {
                if (pc_combo.SelectedItem.ToString().Equals("所有"))
                {
                    init_BZ_TJ();
                }
                else
                {
                    //所选办证批次的统计
                    SET_fz.Visible = false;
                    DataTable tj_tbl = new DataTable();//统计临时表
                    BZ_TJ_view.Rows.Clear();
                    string group_by = "";
                    string select_name = "";
                    string where = get_where(out group_by, out select_name);//获取选项条件
                    // Example: " KS_XY, KS_NJ," becomes "group by  KS_XY, KS_NJ". With no box
                    // checked the clause stays empty and each table yields one total row.
                    if (group_by.EndsWith(","))
                        group_by = "group by " + group_by.Substring(0, group_by.Length - 1);
                    string pc = "所有";
                    Stud_Score_Tbl st = new Stud_Score_Tbl();

                    // The KS_PC filter applies only when its box is checked and a specific prefix
                    // is chosen. Otherwise pc stays "所有" and every prefix in KS_PCCombo is
                    // queried.
                    if (KS_PCCheckBox.Checked && !KS_PCCombo.Text.Equals("所有"))
                    {
                        pc = KS_PCCombo.Text;
                    }
                    if (pc.Equals("所有"))
                    {
                        foreach (string s in KS_PCCombo.Items)
                        {
                            if (!s.Equals("所有"))
                            {
                                // BZ_Apply_time picks the batch inside each table; "2001-1-1"
                                // selects the unreported applications.
                                tj_tbl = st.get_apply_amount(s + "tgx", BZ_Apply_time, where, group_by, select_name);

                                foreach (DataRow r in tj_tbl.Rows)
                                {
                                    int row = BZ_TJ_view.Rows.Add();
                                    // The "2001-1-1" marker is shown as "尚未上报" rather than as a
                                    // date.
                                    if (!BZ_Apply_time.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                                    {
                                        BZ_TJ_view.Rows[row].Cells["上报时间"].Value = Format_Cls.format_datetime(BZ_Apply_time, 1);
                                    }
                                    else
                                        BZ_TJ_view.Rows[row].Cells["上报时间"].Value = "尚未上报";
                                    BZ_TJ_view.Rows[row].Cells["涉及的考试批次"].Value = s;
                                    BZ_TJ_view.Rows[row].Cells["办证人数"].Value = Convert_Cls.get_fieldvalue_str(r["apply_amount"]);
                                    // The grouped columns exist in the result only when grouped,
                                    // so each cell is read only if its column name appears in
                                    // group_by.
                                    if (group_by.Contains("KS_XY"))
                                        BZ_TJ_view.Rows[row].Cells["学院"].Value = Convert_Cls.get_fieldvalue_str(r["KS_XY"]);
                                    if (group_by.Contains("KS_ZY_new"))
                                        BZ_TJ_view.Rows[row].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(r["KS_ZY_new"]);
                                    if (group_by.Contains("KS_NJ"))
                                        BZ_TJ_view.Rows[row].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(r["KS_NJ"]);
                                    if (group_by.Contains("KS_class"))
                                        BZ_TJ_view.Rows[row].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(r["KS_class"]);
                                    if (!FZ_time.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                                    {
                                        BZ_TJ_view.Rows[row].Cells["发证时间"].Value = Format_Cls.format_datetime(FZ_time, 1);
                                    }
                                    BZ_TJ_view.Rows[row].Tag = r;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same query and row filling as the loop above, but for the single prefix
                        // chosen in KS_PCCombo.
                        tj_tbl = st.get_apply_amount(pc + "tgx", BZ_Apply_time, where, group_by, select_name);

                        foreach (DataRow r in tj_tbl.Rows)
                        {
                            int row = BZ_TJ_view.Rows.Add();
                            if (!BZ_Apply_time.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                            {
                                BZ_TJ_view.Rows[row].Cells["上报时间"].Value = Format_Cls.format_datetime(BZ_Apply_time, 1);
                            }
                            else
                                BZ_TJ_view.Rows[row].Cells["上报时间"].Value = "尚未上报";
                            BZ_TJ_view.Rows[row].Cells["涉及的考试批次"].Value = pc;
                            BZ_TJ_view.Rows[row].Cells["办证人数"].Value = Convert_Cls.get_fieldvalue_str(r["apply_amount"]);
                            if (group_by.Contains("KS_XY"))
                                BZ_TJ_view.Rows[row].Cells["学院"].Value = Convert_Cls.get_fieldvalue_str(r["KS_XY"]);
                            if (group_by.Contains("KS_ZY_new"))
                                BZ_TJ_view.Rows[row].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(r["KS_ZY_new"]);
                            if (group_by.Contains("KS_NJ"))
                                BZ_TJ_view.Rows[row].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(r["KS_NJ"]);
                            if (group_by.Contains("KS_class"))
                                BZ_TJ_view.Rows[row].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(r["KS_class"]);
                            BZ_TJ_view.Rows[row].Tag = r;
                            if (!FZ_time.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                            {
                                BZ_TJ_view.Rows[row].Cells["发证时间"].Value = Format_Cls.format_datetime(FZ_time, 1);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("统计出错了~" + err.Message);
            }
        }

        //表格添加序号列
        private void BZ_TJ_view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        //办证批次列表选项改变
        private void pc_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string pc = pc_combo.SelectedItem.ToString();
            // Returns before touching KS_PCCombo or the filter lists, so these keep the previously
            // chosen batch until the user presses 统计.
            if (pc.Equals("所有"))
            {
                this.Text = "所有办证批次 办证统计";
                return;
            }
            else if (pc.Equals("尚未上报"))
            {
                // Both markers are set so tj_display_Click labels rows "尚未上报" and leaves the fz
                // cell empty.
                BZ_Apply_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                FZ_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                this.Text = pc + "的办证信息统计";
                KS_PCCombo.Items.Clear();
                // An empty BZ_KS_PC splits into a single empty item, which is added alongside
                // "所有".
                string[] strs = BZ_KS_PC.Split(new char[] { '◎' });
                foreach (string t in strs)
                {
                    KS_PCCombo.Items.Add(t);
                }
                KS_PCCombo.Items.Add("所有");
                // Selecting "所有" raises KS_PCCombo_SelectedIndexChanged, which reloads the XY list
                // over all prefixes.
                KS_PCCombo.Text = "所有";
            }
            else
            {
                // The combo text is parsed back into a DateTime. get_KS_PC needs it to match the
                // stored apply time to return the batch row read below.
                BZ_Apply_time = Convert_Cls.get_fieldvalue_dtime(pc);
                this.Text = pc + "上报办证信息统计";
                KS_PCCombo.Items.Clear();
                DataRow r = BZ_rec.get_KS_PC(BZ_Apply_time);
                FZ_time = Convert_Cls.get_fieldvalue_dtime(r["fz_time"]);
                string KS_PC = Convert_Cls.get_fieldvalue_str(r["KS_PC"]);
                string[] strs = KS_PC.Split(new char[] { '◎' });
                foreach (string t in strs)
                {
                    KS_PCCombo.Items.Add(t);
                }
                KS_PCCombo.Items.Add("所有");
                KS_PCCombo.Text = "所有";
            }
            // Order matters: get_ZY reads XYCombo, get_NJ reads XY and ZY, and get_BJ reads all
            // three. Each call resets its own combo to "所有" first, so no stale filter carries into
            // the next list.
            get_XY("所有");
            get_ZY("所有");
            get_NJ("所有");
            get_BJ("所有");
        }

        //获取学院列表
        public void get_XY(string tbl_name)
        {
            try
            {
                DataTable dt = new DataTable();
                if (tbl_name.Equals("所有"))
                {
                    string sql2 = "";
                    int i = 0;
                    foreach (string g in KS_PCCombo.Items)
                    {
                        if (!g.Equals("所有"))
                        {
                            string tbl = g + "tgx";
                            // OleDb binds "?" placeholders by position, so the "@KS_type" name
                            // below is only a label and the value comes from
                            // mainFrm.test_tbl.test_type.
                            sql2 = "select  KS_XY from " + tbl + " where  KS_type=?  group by KS_XY order by  KS_XY";
                            System.Data.OleDb.OleDbCommand comm1 = new System.Data.OleDb.OleDbCommand(sql2, mainFrm.DB.dbconn);
                            comm1.Parameters.Add("@KS_type", System.Data.OleDb.OleDbType.WChar, 20);
                            comm1.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;

                            DataTable dt2 = new DataTable();
                            System.Data.OleDb.OleDbDataAdapter adpter1 = new System.Data.OleDb.OleDbDataAdapter();
                            adpter1.SelectCommand = comm1;
                            adpter1.Fill(dt2);
                            if (i == 0)
                            {
                                // The first table's result is adopted whole so dt has the KS_XY
                                // column before later tables' rows are imported into it.
                                dt = dt2;
                            }
                            else
                            {
                                foreach (DataRow row in dt2.Rows)
                                {
                                    dt.ImportRow(row);
                                }
                            }
                            i++;
                        }
                    }
                    DataView dv = new DataView(dt);
                    // ToTable(true, …) drops values repeated across tables and keeps first-seen
                    // order. Only each table's own rows come back sorted.
                    dt = dv.ToTable(true, new string[] { "KS_XY" });
                }
                else
                {
                    string tbl = tbl_name + "tgx";
                    string sql2 = "";
                    sql2 = "select  KS_XY from " + tbl + " where  KS_type=?  group by KS_XY order by  KS_XY";
                    System.Data.OleDb.OleDbCommand comm1 = new System.Data.OleDb.OleDbCommand(sql2, mainFrm.DB.dbconn);
                    comm1.Parameters.Add("@KS_type", System.Data.OleDb.OleDbType.WChar, 20);
                    comm1.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;

                    System.Data.OleDb.OleDbDataAdapter adpter1 = new System.Data.OleDb.OleDbDataAdapter();
                    adpter1.SelectCommand = comm1;
                    adpter1.Fill(dt);
                }
                // The list is rebuilt from scratch with "所有" first, then reset to "所有" so the new
                // list starts unfiltered.
                XYCombo.Items.Clear();
                XYCombo.Items.Add("所有");
                foreach (DataRow r in dt.Rows)
                {
                    string str = Convert_Cls.get_fieldvalue_str(r["KS_XY"]);
                    if (str.Length < 1)
                        str = "NULL";
                    XYCombo.Items.Add(str);
                }
                XYCombo.Text = "所有";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        //获取所有专业列表
        public void get_ZY(string tbl_name)
        {
            try
            {
                DataTable dt = new DataTable();
                string sql3 = "";
                if (XYCheckBox.Checked && !XYCombo.Text.Equals("所有"))
                {
                    if (XYCombo.Text.Equals("NULL"))
                    {
                        sql3 = " and (len(KS_XY)<1 or KS_XY is null)";
                    }
                    else
                    {
                        sql3 = " and KS_XY='" + XYCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (tbl_name.Equals("所有"))
                {
                    int i = 0;
                    foreach (string g in KS_PCCombo.Items)
                    {
                        if (!g.Equals("所有"))
                        {
                            string tbl = g + "tgx";
                            string sql1 = "";
                            sql1 = "select  KS_ZY_new from " + tbl + " where  KS_type=? " + sql3 + " group by KS_ZY_new order by  KS_ZY_new";
                            System.Data.OleDb.OleDbCommand comm1 = new System.Data.OleDb.OleDbCommand(sql1, mainFrm.DB.dbconn);
                            comm1.Parameters.Add("@KS_type", System.Data.OleDb.OleDbType.WChar, 20);
                            comm1.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;

                            DataTable dt1 = new DataTable();
                            System.Data.OleDb.OleDbDataAdapter adpter1 = new System.Data.OleDb.OleDbDataAdapter();
                            adpter1.SelectCommand = comm1;
                            adpter1.Fill(dt1);
                            if (i == 0)
                            {
                                dt = dt1;
                            }
                            else
                            {
                                foreach (DataRow row in dt1.Rows)
                                {
                                    dt.ImportRow(row);
                                }
                            }
                            i++;
                        }
                    }
                    DataView dv = new DataView(dt);
                    dt = dv.ToTable(true, new string[] { "KS_ZY_new" });
                }
                else
                {
                    string tbl = tbl_name + "tgx";
                    string sql1 = "";
                    sql1 = "select  KS_ZY_new from " + tbl + " where  KS_type=?  " + sql3 + " group by KS_ZY_new order by  KS_ZY_new";
                    System.Data.OleDb.OleDbCommand comm1 = new System.Data.OleDb.OleDbCommand(sql1, mainFrm.DB.dbconn);
                    comm1.Parameters.Add("@KS_type", System.Data.OleDb.OleDbType.WChar, 20);
                    comm1.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;

                    System.Data.OleDb.OleDbDataAdapter adpter1 = new System.Data.OleDb.OleDbDataAdapter();
                    adpter1.SelectCommand = comm1;
                    adpter1.Fill(dt);
                }
                ZYCombo.Items.Clear();
                ZYCombo.Items.Add("所有");
                foreach (DataRow r in dt.Rows)
                {
                    string str = Convert_Cls.get_fieldvalue_str(r["KS_ZY_new"]);
                    if (str.Length < 1)
                        str = "NULL";
                    ZYCombo.Items.Add(str);
                }
                ZYCombo.Text = "所有";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        //获取所有年级列表
        public void get_NJ(string tbl_name)
        {
            try
            {
                DataTable dt = new DataTable();
                string sql3 = "";
                if (XYCheckBox.Checked && !XYCombo.Text.Equals("所有"))
                {
                    if (XYCombo.Text.Equals("NULL"))
                    {
                        sql3 = " and (len(KS_XY)<1 or KS_XY is null)";
                    }
                    else
                    {
                        sql3 = " and KS_XY='" + XYCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (ZYCheckBox.Checked && !ZYCombo.Text.Equals("所有"))
                {
                    if (ZYCombo.Text.Equals("NULL"))
                    {
                        sql3 = sql3 + " and (len(KS_ZY_new)<1 or KS_ZY_new is null)";
                    }
                    else
                    {
                        sql3 = sql3 + " and KS_ZY_new='" + ZYCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (tbl_name.Equals("所有"))
                {
                    int i = 0;
                    foreach (string g in KS_PCCombo.Items)
                    {
                        if (!g.Equals("所有"))
                        {
                            string tbl = g + "tgx";
                            string sql1 = "";
                            sql1 = "select  KS_NJ from " + tbl + " where  KS_type=? " + sql3 + " group by KS_NJ order by  KS_NJ";
                            System.Data.OleDb.OleDbCommand comm1 = new System.Data.OleDb.OleDbCommand(sql1, mainFrm.DB.dbconn);
                            comm1.Parameters.Add("@KS_type", System.Data.OleDb.OleDbType.WChar, 20);
                            comm1.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;

                            DataTable dt1 = new DataTable();
                            System.Data.OleDb.OleDbDataAdapter adpter1 = new System.Data.OleDb.OleDbDataAdapter();
                            adpter1.SelectCommand = comm1;
                            adpter1.Fill(dt1);
                            if (i == 0)
                            {
                                dt = dt1;
                            }
                            else
                            {
                                foreach (DataRow row in dt1.Rows)
                                {
                                    dt.ImportRow(row);
                                }
                            }
                            i++;
                        }
                    }
                    DataView dv = new DataView(dt);
                    dt = dv.ToTable(true, new string[] { "KS_NJ" });
                }
                else
                {
                    string tbl = tbl_name + "tgx";
                    string sql1 = "";
                    sql1 = "select  KS_NJ from " + tbl + " where  KS_type=? " + sql3 + " group by KS_NJ order by  KS_NJ";
                    System.Data.OleDb.OleDbCommand comm1 = new System.Data.OleDb.OleDbCommand(sql1, mainFrm.DB.dbconn);
                    comm1.Parameters.Add("@KS_type", System.Data.OleDb.OleDbType.WChar, 20);
                    comm1.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;

                    System.Data.OleDb.OleDbDataAdapter adpter1 = new System.Data.OleDb.OleDbDataAdapter();
                    adpter1.SelectCommand = comm1;
                    adpter1.Fill(dt);
                }
                NJCombo.Items.Clear();
                NJCombo.Items.Add("所有");
                foreach (DataRow r in dt.Rows)
                {
                    string str = Convert_Cls.get_fieldvalue_str(r["KS_NJ"]);
                    if (str.Length < 1)
                    {
                        str = "NULL";
                    }
                    NJCombo.Items.Add(str);
                }
                NJCombo.Text = "所有";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        //获取所有班级列表
        public void get_BJ(string tbl_name)
        {
            try
            {
                DataTable dt = new DataTable();
                string sql3 = "";
                if (XYCheckBox.Checked && !XYCombo.Text.Equals("所有"))
                {
                    if (XYCombo.Text.Equals("NULL"))
                    {
                        sql3 = " and (len(KS_XY)<1 or KS_XY is null)";
                    }
                    else
                    {
                        sql3 = " and KS_XY='" + XYCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (ZYCheckBox.Checked && !ZYCombo.Text.Equals("所有"))
                {
                    if (ZYCombo.Text.Equals("NULL"))
                    {
                        sql3 = sql3 + " and (len(KS_ZY_new)<1 or KS_ZY_new is null)";
                    }
                    else
                    {
                        sql3 = sql3 + " and KS_ZY_new='" + ZYCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (NJCheckBox.Checked && !NJCombo.Text.Equals("所有"))
                {
                    if (NJCombo.Text.Equals("NULL"))
                    {
                        sql3 = sql3 + " and (len(KS_NJ)<1 or KS_NJ is null)";
                    }
                    else
                    {
                        sql3 = sql3 + " and KS_NJ='" + NJCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (tbl_name.Equals("所有"))
                {
                    int i = 0;
                    foreach (string g in KS_PCCombo.Items)
                    {
                        if (!g.Equals("所有"))
                        {
                            string tbl = g + "tgx";
                            string sql1 = "";
                            sql1 = "select  KS_class from " + tbl + " where  KS_type=? " + sql3 + " group by KS_class order by  KS_class";
                            System.Data.OleDb.OleDbCommand comm1 = new System.Data.OleDb.OleDbCommand(sql1, mainFrm.DB.dbconn);
                            comm1.Parameters.Add("@KS_type", System.Data.OleDb.OleDbType.WChar, 20);
                            comm1.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;

                            DataTable dt1 = new DataTable();
                            System.Data.OleDb.OleDbDataAdapter adpter1 = new System.Data.OleDb.OleDbDataAdapter();
                            adpter1.SelectCommand = comm1;
                            adpter1.Fill(dt1);
                            if (i == 0)
                            {
                                dt = dt1;
                            }
                            else
                            {
                                foreach (DataRow row in dt1.Rows)
                                {
                                    dt.ImportRow(row);
                                }
                            }
                            i++;
                        }
                    }
                    DataView dv = new DataView(dt);
                    dt = dv.ToTable(true, new string[] { "KS_class" });
                }
                else
                {
                    string tbl = tbl_name + "tgx";
                    string sql1 = "";
                    sql1 = "select  KS_class from " + tbl + " where  KS_type=? " + sql3 + " group by KS_class order by  KS_class";
                    System.Data.OleDb.OleDbCommand comm1 = new System.Data.OleDb.OleDbCommand(sql1, mainFrm.DB.dbconn);
                    comm1.Parameters.Add("@KS_type", System.Data.OleDb.OleDbType.WChar, 20);
                    comm1.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;

                    System.Data.OleDb.OleDbDataAdapter adpter1 = new System.Data.OleDb.OleDbDataAdapter();
                    adpter1.SelectCommand = comm1;
                    adpter1.Fill(dt);
                }
                BJCombo.Items.Clear();
                BJCombo.Items.Add("所有");
                foreach (DataRow r in dt.Rows)
                {
                    string str = Convert_Cls.get_fieldvalue_str(r["KS_class"]);
                    if (str.Length < 1)
                    {
                        str = "NULL";
                    }
                    BJCombo.Items.Add(str);
                }
                BJCombo.Text = "所有";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //考试批次
        private void KS_PCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1"))
                {
                    MessageBox.Show("请选择办证批次的上报时间");
                    return;
                }
                KS_PCCombo.Items.Clear();
                string tmp = "";
                if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2001-1-1"))
                {
                    tmp = BZ_KS_PC;
                }
                else
                {
                    DataRow r = BZ_rec.get_KS_PC(BZ_Apply_time);
                    tmp = Convert_Cls.get_fieldvalue_str(r["KS_PC"]);
                }
                string[] strs = tmp.Split(new char[] { '◎' });
                foreach (string t in strs)
                {
                    KS_PCCombo.Items.Add(t);
                }
                KS_PCCombo.Items.Add("所有");
                KS_PCCombo.Text = "所有";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        //学院
        private void XYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1"))
            {
                MessageBox.Show("请选择办证批次的上报时间");
                return;
            }
            string tmp = KS_PCCombo.Text;
            if (tmp.Length == 0)
                tmp = "所有";
            get_XY(tmp);
        }
        //专业
        private void ZYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1"))
            {
                MessageBox.Show("请选择办证批次的上报时间");
                return;
            }
            string tmp = KS_PCCombo.Text;
            if (tmp.Length == 0)
                tmp = "所有";
            get_ZY(tmp);
        }
        //年级
        private void NJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1"))
            {
                MessageBox.Show("请选择办证批次的上报时间");
                return;
            }
            string tmp = KS_PCCombo.Text;
            if (tmp.Length == 0)
                tmp = "所有";
            get_NJ(tmp);
        }
        //班别
        private void BJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1"))
            {
                MessageBox.Show("请选择办证批次的上报时间");
                return;
            }
            string tmp = KS_PCCombo.Text;
            if (tmp.Length == 0)
                tmp = "所有";
            get_BJ(tmp);
        }
        //考试批次列表选项改变
        private void KS_PCCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tmp = KS_PCCombo.Text;
            if (tmp.Length == 0)
                tmp = "所有";
            get_XY(tmp);
        }
        //学院选项改变
        private void XYCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1"))
            {
                MessageBox.Show("请选择办证批次的上报时间");
                return;
            }
            string tmp = KS_PCCombo.Text;
            if (tmp.Length == 0)
                tmp = "所有";
            get_ZY(tmp);
        }
        //专业选项改变
        private void ZYCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1"))
            {
                MessageBox.Show("请选择办证批次的上报时间");
                return;
            }
            string tmp = KS_PCCombo.Text;
            if (tmp.Length == 0)
                tmp = "所有";
            get_NJ(tmp);
        }
        //年级选项改变
        private void NJCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BZ_Apply_time == Convert_Cls.get_fieldvalue_dtime("2000-1-1"))
            {
                MessageBox.Show("请选择办证批次的上报时间");
                return;
            }
            string tmp = KS_PCCombo.Text;
            if (tmp.Length == 0)
                tmp = "所有";
            get_BJ(tmp);
        }

        //弹出办证批次的选项框
        private void show_panel_Click(object sender, EventArgs e)
        {
            if (BZ_tbl == null)
            {
                MessageBox.Show("办证批次为空集");
                return;
            }
            BZ_time_view.Rows.Clear();
            foreach (DataRow r in BZ_tbl.Rows)
            {
                int line = BZ_time_view.Rows.Add();
                DateTime dt = Convert_Cls.get_fieldvalue_dtime(r["apply_time"]);
                string dts = Format_Cls.format_datetime(dt, 1);
                BZ_time_view.Rows[line].Cells["上报时间P"].Value = dts;
                BZ_time_view.Rows[line].Cells["办证总人数P"].Value = Convert_Cls.get_fieldvalue_str(r["apply_amount"]);
                dt = Convert_Cls.get_fieldvalue_dtime(r["fz_time"]);
                if (!dt.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                {
                    dts = Format_Cls.format_datetime(dt, 1);
                    BZ_time_view.Rows[line].Cells["发证时间P"].Value = dts;
                }
                BZ_time_view.Rows[line].Cells["选择"].Value = false;
                BZ_time_view.Rows[line].Tag = r;
            }
            // Column 0 holds the apply time that save_btn_Click copies into pc_combo, so it is
            // locked against editing.
            BZ_time_view.Columns[0].ReadOnly = true;
            panel1.Visible = true;
        }
        //确定办证时间
        private void save_btn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < BZ_time_view.Rows.Count; i++)
            {
                if (Convert_Cls.get_fieldvalue_bool(BZ_time_view.Rows[i].Cells["选择"].FormattedValue))
                {
                    string ti = BZ_time_view.Rows[i].Cells["上报时间P"].Value.ToString();
                    if (!pc_combo.Items.Contains(ti))
                        pc_combo.Items.Add(ti);
                    pc_combo.Text = ti;

                    panel1.Visible = false;
                    return;
                }
            }
            panel1.Visible = false;
        }
        //取消
        private void cancel_btn_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
        }
        //刷新
        private void refresh_toolStrip_Click(object sender, EventArgs e)
        {
            refresh_BZrecord();
            init_BZ_PC();
            init_BZ_TJ();
        }
        //selection
        private void BZ_time_view_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 3 && !Convert_Cls.get_fieldvalue_bool(BZ_time_view.Rows[e.RowIndex].Cells["选择"].Value))
                {
                    int unselect = e.RowIndex;
                    for (int i = 0; i < BZ_time_view.Rows.Count; i++)
                    {
                        if (i != unselect)
                            BZ_time_view.Rows[i].Cells["选择"].Value = false;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Takes the current row's 上报时间 text as the batch to update and opens the date panel.
        /// Unreported rows are refused because they have no reporting time.
        /// </summary>
        private void SET_fz_Click(object sender, EventArgs e)
        {
            if (BZ_TJ_view.CurrentCell == null)
            {
                MessageBox.Show("请选择需要设置的办证批次");
                return;
            }
            int row = BZ_TJ_view.CurrentCell.RowIndex;
            mk_time = BZ_TJ_view.Rows[row].Cells["上报时间"].Value.ToString();
            if (mk_time.Equals("尚未上报"))
            {
                MessageBox.Show("所选办证批次尚未上报，不能设置发证时间");
                return;
            }
            label3.Text = "该批次上报时间为：" + mk_time;
            date_panel.Visible = true;
            label4.Text = "";
        }

        /// <summary>
        /// Wired to the date panel's 保存 button. The batch record is updated first, then each of its
        /// tables via update_stud_FZ. A -1 from update_record stops before any table is touched.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime Apply_cert_time=Convert_Cls.get_fieldvalue_dtime(mk_time);
                DateTime fz_time = dmg.SelectionStart;
                // When compare_datetime_smalldate returns true for (fz_time, Apply_cert_time), the
                // save is refused with the warning that the fz date must not precede the reporting
                // date.
                if (mainFuns.compare_datetime_smalldate(fz_time, Apply_cert_time))
                {
                    MessageBox.Show(this, "请注意发证时间不应比上报办证时间早！", "系统提示");
                    return;
                }
                // Nothing is written unless the user confirms with OK; the prompt states the
                // change cannot be undone.
                DialogResult result = MessageBox.Show(this, "注意：请确认该批次考生已经领证，设置发证时间后将不可撤销！", "系统提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result != DialogResult.OK)
                {
                    return;
                }
                BZ_record rec = new BZ_record();
                Stud_Score_Tbl ss = new Stud_Score_Tbl();
                DataRow r= rec.get_KS_PC(Apply_cert_time);
                if (r == null)
                {
                    MessageBox.Show("找不到对应的办证记录！");
                    return;
                }
                string KS_PC = Convert_Cls.get_fieldvalue_str(r["KS_PC"]);
                if (rec.update_record(Apply_cert_time, KS_PC, fz_time) == -1)
                {
                    MessageBox.Show("更新发证时间不成功！");
                    return;
                }
                // Example: KS_PC "DEF◎ABC" updates tables "DEFtgx" and "ABCtgx" for this
                // Apply_cert_time.
                string[] strs = KS_PC.Split(new char[] { '◎' });
                string tbl;
                foreach (string s in strs)
                {
                    tbl = s + "tgx";
                    ss.update_stud_FZ(tbl, true, Apply_cert_time);
                }
                date_panel.Visible = false;
                //更新
                refresh_BZrecord();
                // Reruns the load sequence so the overview grid shows the newly set fz date.
                init_BZ_PC();
                init_BZ_TJ();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Echoes the picked date in label4. The date actually saved is read again from
        /// SelectionStart in button1_Click.
        /// </summary>
        private void dmg_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                label4.Text = "当前选择的时间为：" + Format_Cls.format_datetime(dmg.SelectionStart, 1);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void cancle_btn_Click(object sender, EventArgs e)
        {
            date_panel.Visible = false;
        }

        /// <summary>
        /// Releases the container's components when disposing, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Creates and lays out the controls and wires the event handlers. panel1, date_panel,
        /// show_panel and the four grouping columns start hidden until code shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PIC = new System.Windows.Forms.Label();
            this.tj_display = new System.Windows.Forms.Button();
            this.KS_PCCheckBox = new System.Windows.Forms.CheckBox();
            this.BJCheckBox = new System.Windows.Forms.CheckBox();
            this.XYCombo = new System.Windows.Forms.ComboBox();
            this.ZYCheckBox = new System.Windows.Forms.CheckBox();
            this.ZYCombo = new System.Windows.Forms.ComboBox();
            this.KS_PCCombo = new System.Windows.Forms.ComboBox();
            this.NJCheckBox = new System.Windows.Forms.CheckBox();
            this.BJCombo = new System.Windows.Forms.ComboBox();
            this.XYCheckBox = new System.Windows.Forms.CheckBox();
            this.NJCombo = new System.Windows.Forms.ComboBox();
            this.pc_combo = new System.Windows.Forms.ComboBox();
            this.BZ_TJ_view = new System.Windows.Forms.DataGridView();
            this.上报时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.涉及的考试批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学院 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.班别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.办证人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.发证时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.show_panel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.refresh_toolStrip = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SET_fz = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.save_btn = new System.Windows.Forms.Button();
            this.BZ_time_view = new System.Windows.Forms.DataGridView();
            this.上报时间P = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.办证总人数P = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.发证时间P = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.date_panel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.cancle_btn = new System.Windows.Forms.Button();
            this.dmg = new System.Windows.Forms.MonthCalendar();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BZ_TJ_view)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BZ_time_view)).BeginInit();
            this.date_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.PIC);
            this.groupBox1.Controls.Add(this.tj_display);
            this.groupBox1.Controls.Add(this.KS_PCCheckBox);
            this.groupBox1.Controls.Add(this.BJCheckBox);
            this.groupBox1.Controls.Add(this.XYCombo);
            this.groupBox1.Controls.Add(this.ZYCheckBox);
            this.groupBox1.Controls.Add(this.ZYCombo);
            this.groupBox1.Controls.Add(this.KS_PCCombo);
            this.groupBox1.Controls.Add(this.NJCheckBox);
            this.groupBox1.Controls.Add(this.BJCombo);
            this.groupBox1.Controls.Add(this.XYCheckBox);
            this.groupBox1.Controls.Add(this.NJCombo);
            this.groupBox1.Controls.Add(this.pc_combo);
            this.groupBox1.Location = new System.Drawing.Point(6, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(986, 45);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "统计项目";
            // 
            // PIC
            // 
            this.PIC.AutoSize = true;
            this.PIC.Location = new System.Drawing.Point(3, 22);
            this.PIC.Name = "PIC";
            this.PIC.Size = new System.Drawing.Size(53, 12);
            this.PIC.TabIndex = 9;
            this.PIC.Text = "上报时间";
            // 
            // tj_display
            // 
            this.tj_display.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tj_display.Location = new System.Drawing.Point(926, 12);
            this.tj_display.Name = "tj_display";
            this.tj_display.Size = new System.Drawing.Size(53, 23);
            this.tj_display.TabIndex = 8;
            this.tj_display.Text = "统计";
            this.tj_display.UseVisualStyleBackColor = true;
            this.tj_display.Click += new System.EventHandler(this.tj_display_Click);
            // 
            // KS_PCCheckBox
            // 
            this.KS_PCCheckBox.AutoSize = true;
            this.KS_PCCheckBox.Location = new System.Drawing.Point(170, 18);
            this.KS_PCCheckBox.Name = "KS_PCCheckBox";
            this.KS_PCCheckBox.Size = new System.Drawing.Size(72, 16);
            this.KS_PCCheckBox.TabIndex = 7;
            this.KS_PCCheckBox.Text = "考试批次";
            this.KS_PCCheckBox.UseVisualStyleBackColor = true;
            this.KS_PCCheckBox.CheckedChanged += new System.EventHandler(this.KS_PCCheckBox_CheckedChanged);
            // 
            // BJCheckBox
            // 
            this.BJCheckBox.AutoSize = true;
            this.BJCheckBox.Location = new System.Drawing.Point(784, 18);
            this.BJCheckBox.Name = "BJCheckBox";
            this.BJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.BJCheckBox.TabIndex = 7;
            this.BJCheckBox.Text = "班别";
            this.BJCheckBox.UseVisualStyleBackColor = true;
            this.BJCheckBox.CheckedChanged += new System.EventHandler(this.BJCheckBox_CheckedChanged);
            // 
            // XYCombo
            // 
            this.XYCombo.AutoCompleteCustomSource.AddRange(new string[] {
            "所有"});
            this.XYCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.XYCombo.FormattingEnabled = true;
            this.XYCombo.Items.AddRange(new object[] {
            "所有"});
            this.XYCombo.Location = new System.Drawing.Point(372, 14);
            this.XYCombo.Name = "XYCombo";
            this.XYCombo.Size = new System.Drawing.Size(98, 20);
            this.XYCombo.TabIndex = 6;
            this.XYCombo.SelectedIndexChanged += new System.EventHandler(this.XYCombo_SelectedIndexChanged);
            // 
            // ZYCheckBox
            // 
            this.ZYCheckBox.AutoSize = true;
            this.ZYCheckBox.Location = new System.Drawing.Point(476, 18);
            this.ZYCheckBox.Name = "ZYCheckBox";
            this.ZYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.ZYCheckBox.TabIndex = 5;
            this.ZYCheckBox.Text = "专业";
            this.ZYCheckBox.UseVisualStyleBackColor = true;
            this.ZYCheckBox.CheckedChanged += new System.EventHandler(this.ZYCheckBox_CheckedChanged);
            // 
            // ZYCombo
            // 
            this.ZYCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ZYCombo.FormattingEnabled = true;
            this.ZYCombo.Items.AddRange(new object[] {
            "所有"});
            this.ZYCombo.Location = new System.Drawing.Point(525, 14);
            this.ZYCombo.Name = "ZYCombo";
            this.ZYCombo.Size = new System.Drawing.Size(108, 20);
            this.ZYCombo.TabIndex = 4;
            this.ZYCombo.SelectedIndexChanged += new System.EventHandler(this.ZYCombo_SelectedIndexChanged);
            // 
            // KS_PCCombo
            // 
            this.KS_PCCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KS_PCCombo.FormattingEnabled = true;
            this.KS_PCCombo.Items.AddRange(new object[] {
            "所有"});
            this.KS_PCCombo.Location = new System.Drawing.Point(243, 14);
            this.KS_PCCombo.Name = "KS_PCCombo";
            this.KS_PCCombo.Size = new System.Drawing.Size(72, 20);
            this.KS_PCCombo.TabIndex = 2;
            this.KS_PCCombo.SelectedIndexChanged += new System.EventHandler(this.KS_PCCombo_SelectedIndexChanged);
            // 
            // NJCheckBox
            // 
            this.NJCheckBox.AutoSize = true;
            this.NJCheckBox.Location = new System.Drawing.Point(639, 18);
            this.NJCheckBox.Name = "NJCheckBox";
            this.NJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.NJCheckBox.TabIndex = 3;
            this.NJCheckBox.Text = "年级";
            this.NJCheckBox.UseVisualStyleBackColor = true;
            this.NJCheckBox.CheckedChanged += new System.EventHandler(this.NJCheckBox_CheckedChanged);
            // 
            // BJCombo
            // 
            this.BJCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BJCombo.FormattingEnabled = true;
            this.BJCombo.Items.AddRange(new object[] {
            "所有"});
            this.BJCombo.Location = new System.Drawing.Point(833, 14);
            this.BJCombo.Name = "BJCombo";
            this.BJCombo.Size = new System.Drawing.Size(89, 20);
            this.BJCombo.TabIndex = 2;
            // 
            // XYCheckBox
            // 
            this.XYCheckBox.AutoSize = true;
            this.XYCheckBox.Location = new System.Drawing.Point(323, 18);
            this.XYCheckBox.Name = "XYCheckBox";
            this.XYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.XYCheckBox.TabIndex = 3;
            this.XYCheckBox.Text = "学院";
            this.XYCheckBox.UseVisualStyleBackColor = true;
            this.XYCheckBox.CheckedChanged += new System.EventHandler(this.XYCheckBox_CheckedChanged);
            // 
            // NJCombo
            // 
            this.NJCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NJCombo.FormattingEnabled = true;
            this.NJCombo.Items.AddRange(new object[] {
            "所有"});
            this.NJCombo.Location = new System.Drawing.Point(689, 14);
            this.NJCombo.Name = "NJCombo";
            this.NJCombo.Size = new System.Drawing.Size(89, 20);
            this.NJCombo.TabIndex = 2;
            this.NJCombo.SelectedIndexChanged += new System.EventHandler(this.NJCombo_SelectedIndexChanged);
            // 
            // pc_combo
            // 
            this.pc_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pc_combo.FormattingEnabled = true;
            this.pc_combo.Location = new System.Drawing.Point(57, 14);
            this.pc_combo.Name = "pc_combo";
            this.pc_combo.Size = new System.Drawing.Size(104, 20);
            this.pc_combo.TabIndex = 0;
            this.pc_combo.SelectedIndexChanged += new System.EventHandler(this.pc_combo_SelectedIndexChanged);
            // 
            // BZ_TJ_view
            // 
            this.BZ_TJ_view.AllowUserToAddRows = false;
            this.BZ_TJ_view.AllowUserToDeleteRows = false;
            this.BZ_TJ_view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BZ_TJ_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BZ_TJ_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.上报时间,
            this.涉及的考试批次,
            this.学院,
            this.专业,
            this.年级,
            this.班别,
            this.办证人数,
            this.发证时间});
            this.BZ_TJ_view.Location = new System.Drawing.Point(9, 79);
            this.BZ_TJ_view.Name = "BZ_TJ_view";
            this.BZ_TJ_view.ReadOnly = true;
            this.BZ_TJ_view.RowTemplate.Height = 23;
            this.BZ_TJ_view.Size = new System.Drawing.Size(973, 326);
            this.BZ_TJ_view.TabIndex = 3;
            this.BZ_TJ_view.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.BZ_TJ_view_RowPostPaint);
            // 
            // 上报时间
            // 
            this.上报时间.HeaderText = "上报时间";
            this.上报时间.Name = "上报时间";
            this.上报时间.ReadOnly = true;
            // 
            // 涉及的考试批次
            // 
            this.涉及的考试批次.HeaderText = "涉及的考试批次";
            this.涉及的考试批次.Name = "涉及的考试批次";
            this.涉及的考试批次.ReadOnly = true;
            this.涉及的考试批次.Width = 150;
            // 
            // 学院
            // 
            this.学院.HeaderText = "学院";
            this.学院.Name = "学院";
            this.学院.ReadOnly = true;
            this.学院.Visible = false;
            this.学院.Width = 120;
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            this.专业.Visible = false;
            this.专业.Width = 140;
            // 
            // 年级
            // 
            this.年级.HeaderText = "年级";
            this.年级.Name = "年级";
            this.年级.ReadOnly = true;
            this.年级.Visible = false;
            // 
            // 班别
            // 
            this.班别.HeaderText = "班别";
            this.班别.Name = "班别";
            this.班别.ReadOnly = true;
            this.班别.Visible = false;
            // 
            // 办证人数
            // 
            this.办证人数.HeaderText = "办证人数";
            this.办证人数.Name = "办证人数";
            this.办证人数.ReadOnly = true;
            // 
            // 发证时间
            // 
            this.发证时间.HeaderText = "发证时间";
            this.发证时间.Name = "发证时间";
            this.发证时间.ReadOnly = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.show_panel,
            this.toolStripSeparator1,
            this.refresh_toolStrip,
            this.toolStripSeparator2,
            this.SET_fz});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(992, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // show_panel
            // 
            this.show_panel.Name = "show_panel";
            this.show_panel.Size = new System.Drawing.Size(125, 22);
            this.show_panel.Text = "往年办证上报时间选择";
            this.show_panel.Visible = false;
            this.show_panel.Click += new System.EventHandler(this.show_panel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // refresh_toolStrip
            // 
            this.refresh_toolStrip.Name = "refresh_toolStrip";
            this.refresh_toolStrip.Size = new System.Drawing.Size(29, 22);
            this.refresh_toolStrip.Text = "刷新";
            this.refresh_toolStrip.Click += new System.EventHandler(this.refresh_toolStrip_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // SET_fz
            // 
            this.SET_fz.Name = "SET_fz";
            this.SET_fz.Size = new System.Drawing.Size(161, 22);
            this.SET_fz.Text = "为选中办证批次设置发证时间";
            this.SET_fz.Click += new System.EventHandler(this.SET_fz_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cancel_btn);
            this.panel1.Controls.Add(this.save_btn);
            this.panel1.Controls.Add(this.BZ_time_view);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(599, 101);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 243);
            this.panel1.TabIndex = 8;
            this.panel1.Visible = false;
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new System.Drawing.Point(221, 209);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(62, 23);
            this.cancel_btn.TabIndex = 6;
            this.cancel_btn.Text = "取消";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // save_btn
            // 
            this.save_btn.Location = new System.Drawing.Point(131, 209);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new System.Drawing.Size(62, 23);
            this.save_btn.TabIndex = 5;
            this.save_btn.Text = "确定";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new System.EventHandler(this.save_btn_Click);
            // 
            // BZ_time_view
            // 
            this.BZ_time_view.AllowUserToAddRows = false;
            this.BZ_time_view.AllowUserToDeleteRows = false;
            this.BZ_time_view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BZ_time_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BZ_time_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.上报时间P,
            this.办证总人数P,
            this.发证时间P,
            this.选择});
            this.BZ_time_view.Location = new System.Drawing.Point(14, 31);
            this.BZ_time_view.Name = "BZ_time_view";
            this.BZ_time_view.RowTemplate.Height = 23;
            this.BZ_time_view.Size = new System.Drawing.Size(353, 170);
            this.BZ_time_view.TabIndex = 4;
            this.BZ_time_view.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BZ_time_view_CellContentClick);
            // 
            // 上报时间P
            // 
            this.上报时间P.HeaderText = "上报时间";
            this.上报时间P.Name = "上报时间P";
            this.上报时间P.Width = 80;
            // 
            // 办证总人数P
            // 
            this.办证总人数P.HeaderText = "办证总人数";
            this.办证总人数P.Name = "办证总人数P";
            this.办证总人数P.Width = 90;
            // 
            // 发证时间P
            // 
            this.发证时间P.HeaderText = "发证时间";
            this.发证时间P.Name = "发证时间P";
            this.发证时间P.Width = 80;
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.选择.Width = 60;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label1.Location = new System.Drawing.Point(-2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(381, 28);
            this.label1.TabIndex = 3;
            this.label1.Text = "办证信息上报时间选择框";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // date_panel
            // 
            this.date_panel.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.date_panel.Controls.Add(this.label4);
            this.date_panel.Controls.Add(this.label3);
            this.date_panel.Controls.Add(this.label2);
            this.date_panel.Controls.Add(this.button2);
            this.date_panel.Controls.Add(this.cancle_btn);
            this.date_panel.Controls.Add(this.dmg);
            this.date_panel.Location = new System.Drawing.Point(508, 105);
            this.date_panel.Name = "date_panel";
            this.date_panel.Size = new System.Drawing.Size(296, 252);
            this.date_panel.TabIndex = 12;
            this.date_panel.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 225);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "label4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 204);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "label3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(90, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "发证日期选择控件";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(190, 176);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(41, 24);
            this.button2.TabIndex = 10;
            this.button2.Text = "保存";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button1_Click);
            // 
            // cancle_btn
            // 
            this.cancle_btn.Location = new System.Drawing.Point(235, 176);
            this.cancle_btn.Name = "cancle_btn";
            this.cancle_btn.Size = new System.Drawing.Size(41, 24);
            this.cancle_btn.TabIndex = 10;
            this.cancle_btn.Text = "取消";
            this.cancle_btn.UseVisualStyleBackColor = true;
            this.cancle_btn.Click += new System.EventHandler(this.cancle_btn_Click);
            // 
            // dmg
            // 
            this.dmg.BackColor = System.Drawing.Color.White;
            this.dmg.Location = new System.Drawing.Point(9, 25);
            this.dmg.Name = "dmg";
            this.dmg.TabIndex = 9;
            this.dmg.TitleBackColor = System.Drawing.Color.DarkSeaGreen;
            this.dmg.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.dmg_DateSelected);
            // 
            // BZ_detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 417);
            this.Controls.Add(this.date_panel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.BZ_TJ_view);
            this.Controls.Add(this.groupBox1);
            this.Name = "BZ_detail";
            this.Text = "办证信息统计";
            this.Load += new System.EventHandler(this.BZ_detail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BZ_TJ_view)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BZ_time_view)).EndInit();
            this.date_panel.ResumeLayout(false);
            this.date_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

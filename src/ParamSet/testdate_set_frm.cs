/*
 * Lets the user review and save the exam batches of the current course held in the shared
 * mainFrm.course_tbl. show_testdate fills the grid from course_tbl.test_time_list. When
 * course_tbl.b_self is 1 it also opens the date and time columns and a pop-up calendar for date
 * cells; otherwise a save writes only the 安排考试 checkbox. Saving a row through the 操作 button, or
 * every row through save_all_Click, validates it, edits the ksdtime entries under the matching
 * course element of course_tbl.xml, and calls save_xml. save_xml writes the whole document over
 * sysdat/test.lic after a backup and reloads course_tbl.
 */
namespace 新版校级报名管理系统.ParamSet
{
    using 新版校级报名管理系统.Interface;
    using 新版校级报名管理系统.Tbl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Relies on the normal_frm base for message boxes, the tip label, the icon and
    /// exist_application. msg_box_information is called with 3 beside warnings and with 1 beside
    /// the saved confirmations.
    /// </summary>
    public class testdate_set_frm : normal_frm
    {
        private IContainer components = null;
        private DataGridView ksdtimeview;
        private MonthCalendar dmg;
        /// <summary>
        /// Holds the calendar, its caption and the close button. show_testdate moves it into the
        /// grid's own Controls, so the Left and Top set in ksdtimeview_CurrentCellChanged are
        /// grid-relative coordinates.
        /// </summary>
        private Panel date_panel;
        private Button button1;
        private Label label1;
        private Label tiplab;
        private ToolStrip toolStrip1;
        private ToolStripLabel Add_toolstr;
        /// <summary>
        /// Range warning text reused by every date check. show_testdate fills it only when
        /// course_tbl.b_self is 1, so in other modes it stays empty.
        /// </summary>
        public string error_msg = "";
        private DataGridViewTextBoxColumn 批次;
        private DataGridViewTextBoxColumn 考试日期;
        private DataGridViewTextBoxColumn 考试时间;
        private DataGridViewCheckBoxColumn 安排考试;
        private DataGridViewButtonColumn 操作;
        private ToolStripLabel refresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel save_all;
        private ToolStripSeparator toolStripSeparator2;

        public testdate_set_frm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Appends a blank batch row for the user to fill in and save. The label that raises this
        /// is made visible only when b_self is 1. Any exception is swallowed, so a failure leaves
        /// at most a partly filled row.
        /// </summary>
        private void Add_toolstr_Click(object sender, EventArgs e)
        {
            try
            {
                // The row must be added before find_pici runs, because find_pici counts it: with
                // three rows already present, rowCount there is 4 and the new row gets batch 4.
                int index = this.ksdtimeview.Rows.Add();
                this.ksdtimeview.Rows[index].Cells["批次"].Value = this.find_pici();
                this.ksdtimeview.Rows[index].Cells["考试日期"].Value = "";
                this.ksdtimeview.Rows[index].Cells["考试时间"].Value = "";
                this.ksdtimeview.Rows[index].Cells["安排考试"].Value = true;
                this.ksdtimeview.Rows[index].Cells["操作"].Value = "保存";
                // Rows loaded by show_testdate carry their ksdtime_cls in Tag, so a null Tag marks
                // a row that did not come from test_time_list.
                this.ksdtimeview.Rows[index].Tag = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides the calendar without touching the current cell.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.date_panel.Visible = false;
        }

        /// <summary>
        /// Writes the date picked in the calendar into the grid's current cell. The panel is shown
        /// only while the current cell is in column 1, 考试日期. The range checks only show error_msg,
        /// and in each branch the cell is still overwritten with the chosen date, formatted by
        /// Format_Cls.format_datetime with style 1.
        /// </summary>
        private void dmg_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                if (this.ksdtimeview.CurrentCell != null)
                {
                    // The course type is read from mainFrm.test_tbl here, while the XML matching
                    // elsewhere uses course_tbl. A test_type containing "高级" takes this first
                    // branch.
                    if (mainFrm.test_tbl.test_type.Contains("高级"))
                    {
                        DateTime selectionStart = this.dmg.SelectionStart;
                        // Only the date parts are compared, so picking the start day itself skips
                        // both checks and writes at once, whatever its time of day; any other day
                        // goes through the checks below.
                        if (selectionStart.Date.CompareTo(mainFrm.course_tbl.start_date.Date) != 0)
                        {
                            // In this branch the first check is made against one day before
                            // end_date, not against start_date; like the second check, it only
                            // warns.
                            if (mainFuns.compare_datetime_smalldate(this.dmg.SelectionStart, mainFrm.course_tbl.end_date.AddDays(-1.0)))
                            {
                                base.msg_box_information(this.error_msg, 3);
                            }
                            if (!mainFuns.compare_datetime_bigdate(this.dmg.SelectionStart, mainFrm.course_tbl.end_date))
                            {
                                base.msg_box_information(this.error_msg, 3);
                            }
                        }
                        // Reached whether or not a warning was shown, so an out-of-range pick
                        // still lands in the cell. The save handlers repeat range checks against
                        // start_date and end_date before anything is written to XML.
                        this.ksdtimeview.CurrentCell.Value = Format_Cls.format_datetime(this.dmg.SelectionStart, 1);
                    }
                    else
                    {
                        // Other course types are checked against start_date and end_date, the same
                        // pair the save handlers use.
                        if (mainFuns.compare_datetime_smalldate(this.dmg.SelectionStart, mainFrm.course_tbl.start_date))
                        {
                            base.msg_box_information(this.error_msg, 3);
                        }
                        if (!mainFuns.compare_datetime_bigdate(this.dmg.SelectionStart, mainFrm.course_tbl.end_date))
                        {
                            base.msg_box_information(this.error_msg, 3);
                        }
                        this.ksdtimeview.CurrentCell.Value = Format_Cls.format_datetime(this.dmg.SelectionStart, 1);
                    }
                }
            }
            catch
            {
            }
            // Placed after the empty catch, so the panel closes even when the update throws.
            this.date_panel.Visible = false;
        }

        /// <summary>
        /// Chooses the batch number for a row that Add_toolstr_Click has just appended, so the new
        /// row is already counted. If the previous last row's batch is below the row count, the
        /// count itself is returned; otherwise the first gap in the 1, 2, 3 sequence is reused.
        /// Example: batches 1, 3, 4 plus the new row give rowCount 4. Row index 2 holds 4, which is
        /// not below 4, so the scan runs, finds row 1 holding 3 instead of 2, and returns 2.
        /// </summary>
        private int find_pici()
        {
            int rowCount = this.ksdtimeview.Rows.Count;
            // Fast path. Fewer than two rows means the new row is alone and gets 1. With batches
            // 1, 2, 3 plus the new row, rowCount is 4 and row index 2 holds 3 < 4, so 4 is
            // returned.
            if ((rowCount < 2) || (Convert_Cls.get_fieldvalue_int_0(this.ksdtimeview.Rows[rowCount - 2].Cells["批次"].Value) < rowCount))
            {
                return rowCount;
            }
            // The scan also reaches the new row, whose cell is still empty. Its position gives i +
            // 1 = rowCount, so if no earlier row breaks the sequence the result is rowCount either
            // way.
            for (int i = 0; i < rowCount; i++)
            {
                if (Convert_Cls.get_fieldvalue_int(this.ksdtimeview.Rows[i].Cells["批次"].Value) != (i + 1))
                {
                    rowCount = i + 1;
                    break;
                }
            }
            return rowCount;
        }

        /// <summary>
        /// Builds the form's controls and wires the handlers. The grid forbids user-added and
        /// user-deleted rows, so rows come only from show_testdate and Add_toolstr_Click. 批次 stays
        /// read-only on a silver background. 考试日期 and 考试时间 start read-only until show_testdate
        /// unlocks them for b_self 1. date_panel groups the calendar, a caption and the close
        /// button, and Add_toolstr starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.ksdtimeview = new DataGridView();
            this.批次 = new DataGridViewTextBoxColumn();
            this.考试日期 = new DataGridViewTextBoxColumn();
            this.考试时间 = new DataGridViewTextBoxColumn();
            this.安排考试 = new DataGridViewCheckBoxColumn();
            this.操作 = new DataGridViewButtonColumn();
            this.dmg = new MonthCalendar();
            this.date_panel = new Panel();
            this.label1 = new Label();
            this.button1 = new Button();
            this.tiplab = new Label();
            this.toolStrip1 = new ToolStrip();
            this.refresh = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.save_all = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.Add_toolstr = new ToolStripLabel();
            ((ISupportInitialize)this.ksdtimeview).BeginInit();
            this.date_panel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.ksdtimeview.AllowUserToAddRows = false;
            this.ksdtimeview.AllowUserToDeleteRows = false;
            this.ksdtimeview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ksdtimeview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ksdtimeview.Columns.AddRange(new DataGridViewColumn[] { this.批次, this.考试日期, this.考试时间, this.安排考试, this.操作 });
            this.ksdtimeview.Location = new Point(0, 0x1c);
            this.ksdtimeview.Name = "ksdtimeview";
            this.ksdtimeview.RowTemplate.Height = 0x17;
            this.ksdtimeview.Size = new Size(0x24a, 0x15a);
            this.ksdtimeview.TabIndex = 8;
            this.ksdtimeview.CellClick += new DataGridViewCellEventHandler(this.ksdtimeview_CellClick);
            this.ksdtimeview.CurrentCellChanged += new EventHandler(this.ksdtimeview_CurrentCellChanged);
            style.BackColor = Color.Silver;
            this.批次.DefaultCellStyle = style;
            this.批次.HeaderText = "批次";
            this.批次.Name = "批次";
            this.批次.ReadOnly = true;
            this.批次.Width = 50;
            this.考试日期.HeaderText = "考试日期";
            this.考试日期.Name = "考试日期";
            this.考试日期.ReadOnly = true;
            this.考试日期.Width = 120;
            this.考试时间.HeaderText = "考试时间";
            this.考试时间.Name = "考试时间";
            this.考试时间.ReadOnly = true;
            this.考试时间.Width = 120;
            this.安排考试.HeaderText = "安排考试";
            this.安排考试.Name = "安排考试";
            this.安排考试.Resizable = DataGridViewTriState.True;
            this.安排考试.SortMode = DataGridViewColumnSortMode.Automatic;
            this.操作.HeaderText = "操作";
            this.操作.Name = "操作";
            this.操作.Resizable = DataGridViewTriState.True;
            this.操作.SortMode = DataGridViewColumnSortMode.Automatic;
            this.操作.Width = 70;
            this.dmg.BackColor = Color.White;
            this.dmg.Location = new Point(4, 0x17);
            this.dmg.Name = "dmg";
            this.dmg.TabIndex = 9;
            this.dmg.TitleBackColor = Color.DarkSeaGreen;
            this.dmg.DateSelected += new DateRangeEventHandler(this.dmg_DateSelected);
            this.date_panel.BackColor = Color.DarkSeaGreen;
            this.date_panel.Controls.Add(this.label1);
            this.date_panel.Controls.Add(this.button1);
            this.date_panel.Controls.Add(this.dmg);
            this.date_panel.Location = new Point(0xd3, 0x3f);
            this.date_panel.Name = "date_panel";
            this.date_panel.Size = new Size(0x115, 0xc5);
            this.date_panel.TabIndex = 11;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0x55, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x6d, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "考试日期选择控件";
            this.button1.Location = new Point(0xdb, 0xad);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x3a, 0x18);
            this.button1.TabIndex = 10;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.tiplab.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tiplab.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tiplab.Location = new Point(0x30, 0x181);
            this.tiplab.Name = "tiplab";
            this.tiplab.Size = new Size(0x1de, 0x44);
            this.tiplab.TabIndex = 12;
            this.tiplab.Text = "提示：";
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.refresh, this.toolStripSeparator1, this.save_all, this.toolStripSeparator2, this.Add_toolstr });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(590, 0x19);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            this.refresh.Name = "refresh";
            this.refresh.Size = new Size(56, 0x16);
            this.refresh.Text = "刷新列表";
            this.refresh.Click += new EventHandler(this.refresh_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x19);
            this.save_all.Name = "save_all";
            this.save_all.Size = new Size(0x38, 0x16);
            this.save_all.Text = "一键保存";
            this.save_all.Click += new EventHandler(this.save_all_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x19);
            this.Add_toolstr.Name = "Add_toolstr";
            this.Add_toolstr.Size = new Size(0x38, 0x16);
            this.Add_toolstr.Text = "增加批次";
            this.Add_toolstr.Visible = false;
            this.Add_toolstr.Click += new EventHandler(this.Add_toolstr_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(590, 0x1ce);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.tiplab);
            base.Controls.Add(this.date_panel);
            base.Controls.Add(this.ksdtimeview);
            base.Name = "testdate_set_frm";
            this.Text = "考试时间设置";
            base.Load += new EventHandler(this.testdate_set_frm_Load);
            ((ISupportInitialize)this.ksdtimeview).EndInit();
            this.date_panel.ResumeLayout(false);
            this.date_panel.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Saves the clicked row when the click lands in the 操作 column. Each branch walks
        /// course_tbl.xml.root and picks the course element whose year_id, year_no and test_type
        /// equal the current course_tbl's. It then edits the ksdtime entries under that element's
        /// test_time child. The empty catch makes any failure end the handler without a message.
        /// </summary>
        private void ksdtimeview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the 操作 header arrives with RowIndex -1. The first Rows lookup in
                // either branch then throws, and the empty catch turns the click into a no-op.
                if (this.ksdtimeview.Columns[e.ColumnIndex].Name.Equals("操作"))
                {
                    // With b_self 1 the whole row (date, time and 安排考试) is validated and written;
                    // otherwise only the 安排考试 flag is written.
                    if (mainFrm.course_tbl.b_self == 1)
                    {
                        DateTime test_date = Convert_Cls.get_fieldvalue_dtime(this.ksdtimeview.Rows[e.RowIndex].Cells["考试日期"].Value);
                        DateTime test_time = Convert_Cls.get_fieldvalue_dtime(this.ksdtimeview.Rows[e.RowIndex].Cells["考试时间"].Value);
                        int pici = Convert_Cls.get_fieldvalue_int_0(this.ksdtimeview.Rows[e.RowIndex].Cells["批次"].Value);
                        int b_ap = 0;
                        b_ap = Convert_Cls.get_fieldvalue_bool(this.ksdtimeview.Rows[e.RowIndex].Cells["安排考试"].Value) ? 1 : 0;
                        // The checks run in a fixed order: date before start_date, date not
                        // accepted against end_date, a time equal to 2001-1-1, then a duplicate
                        // date and time elsewhere in the grid. The first failure marks the
                        // offending cell or row with ErrorText, shows a message and skips the
                        // write.
                        if (mainFuns.compare_datetime_smalldate(test_date, mainFrm.course_tbl.start_date))
                        {
                            this.ksdtimeview.Rows[e.RowIndex].Cells["考试日期"].ErrorText = "请重设考试日期";
                            base.msg_box_information(this.error_msg, 3);
                        }
                        else if (!mainFuns.compare_datetime_bigdate(test_date, mainFrm.course_tbl.end_date))
                        {
                            this.ksdtimeview.Rows[e.RowIndex].Cells["考试日期"].ErrorText = "请重设考试日期";
                            base.msg_box_information(this.error_msg, 3);
                        }
                        else if (test_time.CompareTo(Convert.ToDateTime("2001-1-1")) == 0)
                        {
                            this.ksdtimeview.Rows[e.RowIndex].Cells["考试时间"].ErrorText = "请重设考试时间";
                            base.msg_box_information("考试时间设置格式应为：00:00，请不要设置无效的时间！", 3);
                        }
                        else if (this.ksdtimeview_double_rows(test_date, test_time))
                        {
                            // ksdtimeview_double_rows counts this row too, so it reports a
                            // duplicate only when another row shares both the date and the time.
                            this.ksdtimeview.Rows[e.RowIndex].ErrorText = "已存在该考试时段，请重设或刷新列表";
                            base.msg_box_information("已存在该考试时段，请重设或刷新列表", 3);
                        }
                        else
                        {
                            // An empty root returns here, without the confirmation message.
                            if (!mainFrm.course_tbl.xml.root.HasChildNodes)
                            {
                                return;
                            }
                            foreach (XmlNode node in mainFrm.course_tbl.xml.root.ChildNodes)
                            {
                                XmlElement elem = (XmlElement)node;
                                Course_Tbl ktbl = new Course_Tbl();
                                // Elements missing any of the seven attributes are skipped. Of the
                                // parsed Course_Tbl, only year_id, year_no and test_type take part
                                // in the match below.
                                if ((((((elem.HasAttribute("year_id") && elem.HasAttribute("year_no")) && (elem.HasAttribute("test_type") && elem.HasAttribute("b_self"))) && elem.HasAttribute("b_more")) && elem.HasAttribute("start_date")) && elem.HasAttribute("end_date")))
                                {
                                    ktbl.year_id = Convert_Cls.get_fieldvalue_str(elem.Attributes["year_id"].Value);
                                    ktbl.year_no = Convert_Cls.get_fieldvalue_str(elem.Attributes["year_no"].Value);
                                    ktbl.test_type = Convert_Cls.get_fieldvalue_str(elem.Attributes["test_type"].Value);
                                    ktbl.b_self = Convert_Cls.get_fieldvalue_int_0(elem.Attributes["b_self"].Value);
                                    ktbl.b_more = Convert_Cls.get_fieldvalue_int_0(elem.Attributes["b_more"].Value);
                                    ktbl.start_date = Convert_Cls.get_fieldvalue_dtime(elem.Attributes["start_date"].Value);
                                    ktbl.end_date = Convert_Cls.get_fieldvalue_dtime(elem.Attributes["end_date"].Value);
                                    // Compares against the live course_tbl, so only the current
                                    // course's element is edited and all others are left
                                    // untouched.
                                    if (mainFrm.course_tbl.year_id.Equals(ktbl.year_id) && mainFrm.course_tbl.year_no.Equals(ktbl.year_no) && mainFrm.course_tbl.test_type.Equals(ktbl.test_type))
                                    {
                                        // The matched element must have exactly two child nodes.
                                        // Any other count ends the handler at once, before
                                        // save_xml and with no confirmation.
                                        if (elem.ChildNodes.Count != 2)
                                        {
                                            return;
                                        }
                                        for (int n = 0; n < elem.ChildNodes.Count; n++)
                                        {
                                            XmlElement el = (XmlElement)elem.ChildNodes[n];
                                            if (el != null)
                                            {
                                                // The name check is case-insensitive through
                                                // ToLower. Children not named test_time are left
                                                // alone.
                                                if (el.Name.ToLower() == "test_time")
                                                {
                                                    // First entry for this course: a new ksdtime is
                                                    // appended with idx set to the batch and b_ap as 0
                                                    // or 1. The date is written with format style 1 and
                                                    // the time with style 2.
                                                    if (!el.HasChildNodes)
                                                    {
                                                        XmlElement newChild = mainFrm.course_tbl.xml.xdoc.CreateElement("ksdtime");
                                                        newChild.SetAttribute("idx", Convert_Cls.get_fieldvalue_str(pici));
                                                        newChild.SetAttribute("b_ap", Convert_Cls.get_fieldvalue_str(b_ap));
                                                        newChild.SetAttribute("test_date", Format_Cls.format_datetime(test_date, 1));
                                                        newChild.SetAttribute("test_time", Format_Cls.format_datetime(test_time, 2));
                                                        el.AppendChild(newChild);
                                                    }
                                                    else
                                                    {
                                                        // Starts at 1 and drops by one for each entry whose
                                                        // idx equals the batch. Exactly one match leaves 0,
                                                        // which suppresses the append below.
                                                        int not_found = 1;
                                                        for (int i = 0; i < el.ChildNodes.Count; i++)
                                                        {
                                                            XmlElement ksd_elem = (XmlElement)el.ChildNodes[i];
                                                            if ((ksd_elem.Name.ToLower().Equals("ksdtime") && ksd_elem.HasAttribute("idx")) && (ksd_elem.HasAttribute("b_ap") && ksd_elem.HasAttribute("test_date")) && ksd_elem.HasAttribute("test_time"))
                                                            {
                                                                ksdtime_cls dtime = new ksdtime_cls();
                                                                dtime.idx = Convert_Cls.get_fieldvalue_int_0(ksd_elem.Attributes["idx"].Value);
                                                                dtime.b_ap = Convert_Cls.get_fieldvalue_int_0(ksd_elem.Attributes["b_ap"].Value);
                                                                dtime.test_date = Convert_Cls.get_fieldvalue_dtime(ksd_elem.Attributes["test_date"].Value);
                                                                dtime.test_time = Convert_Cls.get_fieldvalue_dtime(ksd_elem.Attributes["test_time"].Value);
                                                                // Entries are matched on idx alone; the date and
                                                                // time already stored in the entry are not compared.
                                                                if (dtime.idx == pici)
                                                                {
                                                                    ksd_elem.Attributes["test_date"].Value = Format_Cls.format_datetime(test_date, 1);
                                                                    ksd_elem.Attributes["test_time"].Value = Format_Cls.format_datetime(test_time, 2);
                                                                    ksd_elem.Attributes["b_ap"].Value = b_ap.ToString();
                                                                    not_found--;
                                                                }
                                                            }
                                                        }
                                                        // With no match, the batch gets a new ksdtime
                                                        // appended at the end of test_time, in the same
                                                        // shape as in the empty-list case.
                                                        if (not_found != 0)
                                                        {
                                                            XmlElement new_elem = mainFrm.course_tbl.xml.xdoc.CreateElement("ksdtime");
                                                            new_elem.SetAttribute("idx", Convert_Cls.get_fieldvalue_str(pici));
                                                            new_elem.SetAttribute("b_ap", Convert_Cls.get_fieldvalue_str(b_ap));
                                                            new_elem.SetAttribute("test_date", Format_Cls.format_datetime(test_date, 1));
                                                            new_elem.SetAttribute("test_time", Format_Cls.format_datetime(test_time, 2));
                                                            el.AppendChild(new_elem);
                                                        }
                                                    }
                                                    // Writes the file once for each test_time child
                                                    // processed, after that child's entries are edited.
                                                    this.save_xml();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Shown whenever the loop finishes, even if no course element matched
                            // and nothing was written.
                            base.msg_box_information("批次设置信息已保存。", 1);
                        }
                    }
                    else
                    {
                        // Only the 安排考试 flag is written here. The date and time cells are not
                        // read, so they cannot cause a rejection.
                        int pici = Convert_Cls.get_fieldvalue_int_0(this.ksdtimeview.Rows[e.RowIndex].Cells["批次"].Value);
                        int b_ap = 0;
                        b_ap = Convert_Cls.get_fieldvalue_bool(this.ksdtimeview.Rows[e.RowIndex].Cells["安排考试"].Value) ? 1 : 0;
                        if (mainFrm.course_tbl.xml.root.HasChildNodes)
                        {
                            foreach (XmlNode node2 in mainFrm.course_tbl.xml.root.ChildNodes)
                            {
                                XmlElement course_elem = (XmlElement)node2;
                                Course_Tbl ctbl = new Course_Tbl();
                                if ((((((course_elem.HasAttribute("year_id") && course_elem.HasAttribute("year_no")) && (course_elem.HasAttribute("test_type") && course_elem.HasAttribute("b_self"))) && course_elem.HasAttribute("b_more")) && course_elem.HasAttribute("start_date")) && course_elem.HasAttribute("end_date")))
                                {
                                    ctbl.year_id = Convert_Cls.get_fieldvalue_str(course_elem.Attributes["year_id"].Value);
                                    ctbl.year_no = Convert_Cls.get_fieldvalue_str(course_elem.Attributes["year_no"].Value);
                                    ctbl.test_type = Convert_Cls.get_fieldvalue_str(course_elem.Attributes["test_type"].Value);
                                    ctbl.b_self = Convert_Cls.get_fieldvalue_int_0(course_elem.Attributes["b_self"].Value);
                                    ctbl.b_more = Convert_Cls.get_fieldvalue_int_0(course_elem.Attributes["b_more"].Value);
                                    ctbl.start_date = Convert_Cls.get_fieldvalue_dtime(course_elem.Attributes["start_date"].Value);
                                    ctbl.end_date = Convert_Cls.get_fieldvalue_dtime(course_elem.Attributes["end_date"].Value);
                                    if (mainFrm.course_tbl.year_id.Equals(ctbl.year_id) && mainFrm.course_tbl.year_no.Equals(ctbl.year_no) && mainFrm.course_tbl.test_type.Equals(ctbl.test_type))
                                    {
                                        if (course_elem.ChildNodes.Count != 2)
                                        {
                                            return;
                                        }
                                        for (int k = 0; k < course_elem.ChildNodes.Count; k++)
                                        {
                                            XmlElement time_elem = (XmlElement)course_elem.ChildNodes[k];
                                            // A test_time child with no entries is skipped, so in
                                            // this mode a batch without an existing ksdtime is
                                            // never added.
                                            if ((time_elem != null) && ((time_elem.Name.ToLower() == "test_time") && time_elem.HasChildNodes))
                                            {
                                                for (int j = 0; j < time_elem.ChildNodes.Count; j++)
                                                {
                                                    XmlElement ksd_elem = (XmlElement)time_elem.ChildNodes[j];
                                                    if ((ksd_elem.Name.ToLower().Equals("ksdtime") && ksd_elem.HasAttribute("idx")) && (ksd_elem.HasAttribute("b_ap") && ksd_elem.HasAttribute("test_date")) && ksd_elem.HasAttribute("test_time"))
                                                    {
                                                        ksdtime_cls dtime = new ksdtime_cls();
                                                        dtime.idx = Convert_Cls.get_fieldvalue_int_0(ksd_elem.Attributes["idx"].Value);
                                                        dtime.b_ap = Convert_Cls.get_fieldvalue_int_0(ksd_elem.Attributes["b_ap"].Value);
                                                        dtime.test_date = Convert_Cls.get_fieldvalue_dtime(ksd_elem.Attributes["test_date"].Value);
                                                        dtime.test_time = Convert_Cls.get_fieldvalue_dtime(ksd_elem.Attributes["test_time"].Value);
                                                        if (dtime.idx == pici)
                                                        {
                                                            // Only b_ap changes; the entry's test_date and
                                                            // test_time stay as they were.
                                                            ksd_elem.Attributes["b_ap"].Value = b_ap.ToString();
                                                        }
                                                    }
                                                }
                                                // save_xml runs once for each non-empty test_time
                                                // child, even when no idx matched.
                                                this.save_xml();
                                            }
                                        }
                                    }
                                }
                            }
                            // Reached whenever root has children, whether or not an entry changed.
                            base.msg_box_information("批次设置信息已保存。", 1);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When course_tbl.b_self is 1, shows date_panel beside the current cell if that cell is in
        /// column 1 and hides it for any other column. With b_self not 1 the panel keeps its state,
        /// which show_testdate sets to hidden.
        /// </summary>
        private void ksdtimeview_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if ((mainFrm.course_tbl.b_self == 1) && (this.ksdtimeview.CurrentCell != null))
                {
                    // Column 1 is 考试日期 by its place in the AddRange order in InitializeComponent;
                    // inserting a column before it would shift this index.
                    if (this.ksdtimeview.CurrentCell.ColumnIndex == 1)
                    {
                        // Uses the rectangle of the next column (考试时间) in the same row, so the
                        // panel's left edge sits just right of the date cell and does not cover
                        // it.
                        Rectangle cellDisplayRectangle = this.ksdtimeview.GetCellDisplayRectangle(this.ksdtimeview.CurrentCell.ColumnIndex + 1, this.ksdtimeview.CurrentCell.RowIndex, false);
                        this.date_panel.Left = cellDisplayRectangle.Left;
                        int top = cellDisplayRectangle.Top;
                        // Keeps the panel inside the grid. At the designed sizes the grid is 346
                        // high and the panel 197, so a cell whose top is 200 would reach 397, and
                        // the panel is lifted to 346 - 197 = 149.
                        if ((top + this.date_panel.Height) > this.ksdtimeview.Height)
                        {
                            top = this.ksdtimeview.Height - this.date_panel.Height;
                        }
                        this.date_panel.Top = top;
                        this.date_panel.Visible = true;
                    }
                    else
                    {
                        this.date_panel.Visible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                // Unlike most handlers in this form, this one shows its errors to the user.
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Reports whether at least two grid rows share the given date and time after conversion
        /// through Convert_Cls.get_fieldvalue_dtime. Callers pass values read from one of the
        /// grid's own rows, so that row matches itself, and starting same_count at -1 cancels that
        /// self-match. Example: if two of three rows share both date and time, checking that pair
        /// gives -1 + 2 = 1 &gt; 0, so true; a unique pair gives 0, so false.
        /// </summary>
        public bool ksdtimeview_double_rows(DateTime ks_date, DateTime ks_time)
        {
            try
            {
                int rowCount = this.ksdtimeview.Rows.Count;
                int same_count = -1;
                for (int i = 0; i < rowCount; i++)
                {
                    if ((Convert_Cls.get_fieldvalue_dtime(this.ksdtimeview.Rows[i].Cells["考试日期"].Value) == ks_date) && (Convert_Cls.get_fieldvalue_dtime(this.ksdtimeview.Rows[i].Cells["考试时间"].Value) == ks_time))
                    {
                        same_count++;
                    }
                }
                if (same_count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                // A failure counts as a duplicate, so the caller refuses the save.
                return true;
            }
        }

        /// <summary>
        /// Discards unsaved edits in the grid and rebuilds it from course_tbl.test_time_list.
        /// </summary>
        private void refresh_Click(object sender, EventArgs e)
        {
            this.ksdtimeview.Rows.Clear();
            this.show_testdate();
        }

        /// <summary>
        /// Persists the whole course_tbl.xml document and reloads the course; every save path in
        /// this form goes through here. The steps run in order: back up test.lic, write the
        /// document to test.tmp, and pass test.tmp to FIO.EncryptFile as both source and target. It
        /// then copies test.tmp over test.lic, reloads and verifies. Returns false on any caught
        /// error or failed verification.
        /// </summary>
        public bool save_xml()
        {
            string backfile = Path.Combine(Application.StartupPath, @"sysdat/test.tmp");
            string oldfile = Path.Combine(Application.StartupPath, @"sysdat/test.lic");
            // The backup name embeds the current time from format style 4, with ':', '-' and
            // spaces turned into '_' so it can be used as a file name. A second save with the same
            // timestamp reuses the same name.
            string bkfile = Path.Combine(Application.StartupPath, @"sysdat/bk/test_" + Format_Cls.format_datetime(DateTime.Now, 4).Replace(":", "_").Replace("-", "_").Replace(" ", "_") + ".bk");
            // This copy runs before the try, so a failure here propagates to the calling handler's
            // catch rather than to the message in this method.
            FIO.copy_file(oldfile, bkfile, true);
            try
            {
                // Writes the document as indented UTF-8. The writer is closed before
                // FIO.EncryptFile works on the file.
                XmlTextWriter w = new XmlTextWriter(backfile, Encoding.UTF8);
                w.Formatting = Formatting.Indented;
                mainFrm.course_tbl.xml.xdoc.Save(w);
                w.Close();
                FIO.EncryptFile(backfile, backfile);
                // Application.DoEvents lets queued window messages, including clicks on this form,
                // be handled before the copy continues.
                Thread.Sleep(30);
                Application.DoEvents();
                // test.lic is replaced only after the temporary file is complete, so a failure
                // while writing leaves the previous test.lic in place, with its copy also kept
                // under sysdat/bk.
                FIO.copy_file(backfile, oldfile, true);
                // The reload key comes from mainFrm.test_tbl, not from course_tbl, whose values
                // were matched during the edit.
                mainFrm.course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                // A reloaded course that fails check_ksdata leads to the message and a call to
                // exist_application before returning false.
                if (!mainFrm.course_tbl.check_ksdata())
                {
                    MessageBox.Show("无法读取考试参数。");
                    base.exist_application();
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                base.msg_box_information(exception.Message, 3);
                return false;
            }
        }

        /// <summary>
        /// Saves every row in grid order with the same per-row logic as the 操作 button, then
        /// confirms once and rebuilds the grid. Each row is written to disk before the next one is
        /// checked. A row that fails validation therefore stops the loop with all earlier rows
        /// already saved and the grid not reloaded.
        /// </summary>
        private void save_all_Click(object sender, EventArgs e)
        {
            try
            {
                int rowCount = this.ksdtimeview.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    XmlElement element;
                    Course_Tbl tbl;
                    DateTime test_date = default(DateTime);
                    DateTime test_time = default(DateTime);
                    int pici = 0;
                    if (mainFrm.course_tbl.b_self == 1)
                    {
                        test_date = Convert_Cls.get_fieldvalue_dtime(this.ksdtimeview.Rows[i].Cells["考试日期"].Value);
                        test_time = Convert_Cls.get_fieldvalue_dtime(this.ksdtimeview.Rows[i].Cells["考试时间"].Value);
                        pici = Convert_Cls.get_fieldvalue_int_0(this.ksdtimeview.Rows[i].Cells["批次"].Value);
                        int b_ap = 0;
                        b_ap = Convert_Cls.get_fieldvalue_bool(this.ksdtimeview.Rows[i].Cells["安排考试"].Value) ? 1 : 0;
                        if (mainFuns.compare_datetime_smalldate(test_date, mainFrm.course_tbl.start_date))
                        {
                            this.ksdtimeview.Rows[i].Cells["考试日期"].ErrorText = "请重设考试日期";
                            base.msg_box_information(this.error_msg, 3);
                            // Returning here skips the final message and the reload, so the error
                            // marks stay visible on the row.
                            return;
                        }
                        if (!mainFuns.compare_datetime_bigdate(test_date, mainFrm.course_tbl.end_date))
                        {
                            this.ksdtimeview.Rows[i].Cells["考试日期"].ErrorText = "请重设考试日期";
                            base.msg_box_information(this.error_msg, 3);
                            return;
                        }
                        if (test_time.CompareTo(Convert.ToDateTime("2001-1-1")) == 0)
                        {
                            this.ksdtimeview.Rows[i].Cells["考试时间"].ErrorText = "请重设考试时间";
                            base.msg_box_information("考试时间设置格式应为：*时*分，请不要设置无效的时间！", 3);
                            return;
                        }
                        // Each row is checked against the whole grid, so when two rows share a
                        // date and time, the first of them stops the loop.
                        if (this.ksdtimeview_double_rows(test_date, test_time))
                        {
                            this.ksdtimeview.Rows[i].ErrorText = "已存在该考试时段，请重设或刷新列表";
                            base.msg_box_information("已存在该考试时段，请重设或刷新列表", 3);
                            return;
                        }
                        if (!mainFrm.course_tbl.xml.root.HasChildNodes)
                        {
                            return;
                        }
                        foreach (XmlNode node in mainFrm.course_tbl.xml.root.ChildNodes)
                        {
                            element = (XmlElement)node;
                            tbl = new Course_Tbl();
                            if ((((((element.HasAttribute("year_id") && element.HasAttribute("year_no")) && (element.HasAttribute("test_type") && element.HasAttribute("b_self"))) && element.HasAttribute("b_more")) && element.HasAttribute("start_date")) && element.HasAttribute("end_date")))
                            {
                                tbl.year_id = Convert_Cls.get_fieldvalue_str(element.Attributes["year_id"].Value);
                                tbl.year_no = Convert_Cls.get_fieldvalue_str(element.Attributes["year_no"].Value);
                                tbl.test_type = Convert_Cls.get_fieldvalue_str(element.Attributes["test_type"].Value);
                                tbl.b_self = Convert_Cls.get_fieldvalue_int_0(element.Attributes["b_self"].Value);
                                tbl.b_more = Convert_Cls.get_fieldvalue_int_0(element.Attributes["b_more"].Value);
                                tbl.start_date = Convert_Cls.get_fieldvalue_dtime(element.Attributes["start_date"].Value);
                                tbl.end_date = Convert_Cls.get_fieldvalue_dtime(element.Attributes["end_date"].Value);
                                if (mainFrm.course_tbl.year_id.Equals(tbl.year_id) && mainFrm.course_tbl.year_no.Equals(tbl.year_no) && mainFrm.course_tbl.test_type.Equals(tbl.test_type))
                                {
                                    // As in the single-row save, a course element without exactly
                                    // two children ends the whole loop, skipping the remaining
                                    // rows and the reload.
                                    if (element.ChildNodes.Count != 2)
                                    {
                                        return;
                                    }
                                    for (int n = 0; n < element.ChildNodes.Count; n++)
                                    {
                                        XmlElement time_elem = (XmlElement)element.ChildNodes[n];
                                        if (time_elem != null)
                                        {
                                            if (time_elem.Name.ToLower() == "test_time")
                                            {
                                                if (!time_elem.HasChildNodes)
                                                {
                                                    XmlElement newChild = mainFrm.course_tbl.xml.xdoc.CreateElement("ksdtime");
                                                    newChild.SetAttribute("idx", Convert_Cls.get_fieldvalue_str(pici));
                                                    newChild.SetAttribute("b_ap", Convert_Cls.get_fieldvalue_str(b_ap));
                                                    newChild.SetAttribute("test_date", Format_Cls.format_datetime(test_date, 1));
                                                    newChild.SetAttribute("test_time", Format_Cls.format_datetime(test_time, 2));
                                                    time_elem.AppendChild(newChild);
                                                }
                                                else
                                                {
                                                    int not_found = 1;
                                                    for (int j = 0; j < time_elem.ChildNodes.Count; j++)
                                                    {
                                                        XmlElement ksd_elem = (XmlElement)time_elem.ChildNodes[j];
                                                        if ((ksd_elem.Name.ToLower().Equals("ksdtime") && ksd_elem.HasAttribute("idx")) && (ksd_elem.HasAttribute("b_ap") && ksd_elem.HasAttribute("test_date")) && ksd_elem.HasAttribute("test_time"))
                                                        {
                                                            ksdtime_cls dtime = new ksdtime_cls();
                                                            dtime.idx = Convert_Cls.get_fieldvalue_int_0(ksd_elem.Attributes["idx"].Value);
                                                            dtime.b_ap = Convert_Cls.get_fieldvalue_int_0(ksd_elem.Attributes["b_ap"].Value);
                                                            dtime.test_date = Convert_Cls.get_fieldvalue_dtime(ksd_elem.Attributes["test_date"].Value);
                                                            dtime.test_time = Convert_Cls.get_fieldvalue_dtime(ksd_elem.Attributes["test_time"].Value);
                                                            if (dtime.idx == pici)
                                                            {
                                                                ksd_elem.Attributes["test_date"].Value = Format_Cls.format_datetime(test_date, 1);
                                                                ksd_elem.Attributes["test_time"].Value = Format_Cls.format_datetime(test_time, 2);
                                                                ksd_elem.Attributes["b_ap"].Value = b_ap.ToString();
                                                                not_found--;
                                                            }
                                                        }
                                                    }
                                                    if (not_found != 0)
                                                    {
                                                        XmlElement new_elem = mainFrm.course_tbl.xml.xdoc.CreateElement("ksdtime");
                                                        new_elem.SetAttribute("idx", Convert_Cls.get_fieldvalue_str(pici));
                                                        new_elem.SetAttribute("b_ap", Convert_Cls.get_fieldvalue_str(b_ap));
                                                        new_elem.SetAttribute("test_date", Format_Cls.format_datetime(test_date, 1));
                                                        new_elem.SetAttribute("test_time", Format_Cls.format_datetime(test_time, 2));
                                                        time_elem.AppendChild(new_elem);
                                                    }
                                                }
                                                // One write per row for each test_time child
                                                // processed, so saving many rows replaces test.lic
                                                // and makes a backup many times.
                                                this.save_xml();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the 安排考试 flag is saved in this mode; a row whose batch has no
                        // ksdtime entry is silently left out.
                        pici = Convert_Cls.get_fieldvalue_int_0(this.ksdtimeview.Rows[i].Cells["批次"].Value);
                        int b_ap = 0;
                        b_ap = Convert_Cls.get_fieldvalue_bool(this.ksdtimeview.Rows[i].Cells["安排考试"].Value) ? 1 : 0;
                        if (!mainFrm.course_tbl.xml.root.HasChildNodes)
                        {
                            return;
                        }
                        foreach (XmlNode node2 in mainFrm.course_tbl.xml.root.ChildNodes)
                        {
                            element = (XmlElement)node2;
                            tbl = new Course_Tbl();
                            if ((((((element.HasAttribute("year_id") && element.HasAttribute("year_no")) && (element.HasAttribute("test_type") && element.HasAttribute("b_self"))) && element.HasAttribute("b_more")) && element.HasAttribute("start_date")) && element.HasAttribute("end_date")))
                            {
                                tbl.year_id = Convert_Cls.get_fieldvalue_str(element.Attributes["year_id"].Value);
                                tbl.year_no = Convert_Cls.get_fieldvalue_str(element.Attributes["year_no"].Value);
                                tbl.test_type = Convert_Cls.get_fieldvalue_str(element.Attributes["test_type"].Value);
                                tbl.b_self = Convert_Cls.get_fieldvalue_int_0(element.Attributes["b_self"].Value);
                                tbl.b_more = Convert_Cls.get_fieldvalue_int_0(element.Attributes["b_more"].Value);
                                tbl.start_date = Convert_Cls.get_fieldvalue_dtime(element.Attributes["start_date"].Value);
                                tbl.end_date = Convert_Cls.get_fieldvalue_dtime(element.Attributes["end_date"].Value);
                                if (mainFrm.course_tbl.year_id.Equals(tbl.year_id) && mainFrm.course_tbl.year_no.Equals(tbl.year_no) && mainFrm.course_tbl.test_type.Equals(tbl.test_type))
                                {
                                    if (element.ChildNodes.Count != 2)
                                    {
                                        return;
                                    }
                                    for (int n = 0; n < element.ChildNodes.Count; n++)
                                    {
                                        XmlElement time_elem = (XmlElement)element.ChildNodes[n];
                                        if ((time_elem != null) && ((time_elem.Name.ToLower() == "test_time") && time_elem.HasChildNodes))
                                        {
                                            for (int k = 0; k < time_elem.ChildNodes.Count; k++)
                                            {
                                                XmlElement ksd_elem = (XmlElement)time_elem.ChildNodes[k];
                                                if ((ksd_elem.Name.ToLower().Equals("ksdtime") && ksd_elem.HasAttribute("idx")) && (ksd_elem.HasAttribute("b_ap") && ksd_elem.HasAttribute("test_date")) && ksd_elem.HasAttribute("test_time"))
                                                {
                                                    ksdtime_cls dtime = new ksdtime_cls();
                                                    dtime.idx = Convert_Cls.get_fieldvalue_int_0(ksd_elem.Attributes["idx"].Value);
                                                    dtime.b_ap = Convert_Cls.get_fieldvalue_int_0(ksd_elem.Attributes["b_ap"].Value);
                                                    dtime.test_date = Convert_Cls.get_fieldvalue_dtime(ksd_elem.Attributes["test_date"].Value);
                                                    dtime.test_time = Convert_Cls.get_fieldvalue_dtime(ksd_elem.Attributes["test_time"].Value);
                                                    if (dtime.idx == pici)
                                                    {
                                                        ksd_elem.Attributes["b_ap"].Value = b_ap.ToString();
                                                    }
                                                }
                                            }
                                            this.save_xml();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when no row stopped the loop.
                base.msg_box_information("批次设置信息已全部保存。", 1);
                // Rebuilds the grid from the reloaded course data, which also clears any ErrorText
                // marks.
                this.ksdtimeview.Rows.Clear();
                this.show_testdate();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Builds the grid rows and the tip text from mainFrm.course_tbl. It only appends rows, so
        /// the refresh and save-all paths clear the grid first. The b_self value decides whether
        /// the date and time columns are editable and whether error_msg gets its text.
        /// </summary>
        public void show_testdate()
        {
            string str = "";
            // When check_ksdata fails, the grid is disabled after the message, but the tip text
            // and rows are still filled in below.
            if (!mainFrm.course_tbl.check_ksdata())
            {
                str = str + "该考试已过期，不能安排考试信息。";
                base.msg_box_information(str, 3);
                this.ksdtimeview.Enabled = false;
            }
            if (mainFrm.course_tbl.b_self == 1)
            {
                this.Add_toolstr.Visible = true;
                // Columns 1 and 2 are addressed by index, matching 考试日期 and 考试时间 in the AddRange
                // order.
                this.ksdtimeview.Columns[1].ReadOnly = false;
                this.ksdtimeview.Columns[1].DefaultCellStyle.BackColor = Color.White;
                this.ksdtimeview.Columns[2].ReadOnly = false;
                this.ksdtimeview.Columns[2].DefaultCellStyle.BackColor = Color.White;
                // The range shown uses format style 0 for start_date and end_date, the bounds the
                // save handlers enforce.
                string text = "提示：本次考试你可以修改各个批次的考试日期和考试时段。\r\n      考试日期修改范围为：[" + Format_Cls.format_datetime(mainFrm.course_tbl.start_date, 0);
                text = (text + " 至 " + Format_Cls.format_datetime(mainFrm.course_tbl.end_date, 0)) + "]";
                string[] strArray1 = new string[5];
                strArray1[0] = "请注意，本次考试的日期范围为：[";
                strArray1[1] = Format_Cls.format_datetime(mainFrm.course_tbl.start_date, 0);
                strArray1[2] = " 至 ";
                strArray1[3] = Format_Cls.format_datetime(mainFrm.course_tbl.end_date, 0);
                strArray1[4] = "]";
                // The same range as the tip, kept as the warning text for every date check in this
                // form.
                this.error_msg = string.Concat(strArray1);
                text = text + "\r\n\r\n修改方法：修改【考试日期】请单击需修改的单元格，在弹出的日历表选择日期；\r\n          修改【考试时间】请单击单元格进行编辑，时间形式为：00:00";
                base.set_txt_label(this.tiplab, text);
            }
            else
            {
                this.Add_toolstr.Visible = false;
                this.ksdtimeview.Columns[1].ReadOnly = true;
                this.ksdtimeview.Columns[1].DefaultCellStyle.BackColor = Color.Silver;
                this.ksdtimeview.Columns[2].ReadOnly = true;
                this.ksdtimeview.Columns[2].DefaultCellStyle.BackColor = Color.Silver;
                base.set_txt_label(this.tiplab, "提示：本次考试各批次考试日期和时间系统已指定，不能修改。");
            }
            // Adds one row per ksdtime_cls in test_time_list, in list order. The batch value comes
            // from idx, and 安排考试 is checked only when b_ap is exactly 1.
            foreach (ksdtime_cls cls in mainFrm.course_tbl.test_time_list)
            {
                int index = this.ksdtimeview.Rows.Add();
                this.ksdtimeview.Rows[index].Cells["批次"].Value = cls.idx;
                this.ksdtimeview.Rows[index].Cells["考试日期"].Value = Format_Cls.format_datetime(cls.test_date, 1);
                // The time is displayed with format style 7 but written back with style 2 after
                // conversion, so the displayed text is what get_fieldvalue_dtime later parses.
                this.ksdtimeview.Rows[index].Cells["考试时间"].Value = Format_Cls.format_datetime(cls.test_time, 7);
                if (cls.b_ap == 1)
                {
                    this.ksdtimeview.Rows[index].Cells["安排考试"].Value = true;
                }
                else
                {
                    this.ksdtimeview.Rows[index].Cells["安排考试"].Value = false;
                }
                this.ksdtimeview.Rows[index].Cells["操作"].Value = "保存";
                // Keeps the loaded entry on the row; new rows from Add_toolstr_Click get null
                // instead.
                this.ksdtimeview.Rows[index].Tag = cls;
            }
            // Moves date_panel from the form into the grid, which draws it above the cells and
            // makes its position grid-relative. It stays hidden until a date cell becomes current.
            this.ksdtimeview.Controls.Add(this.date_panel);
            this.date_panel.Visible = false;
        }

        /// <summary>
        /// Sets the icon and fills the grid once when the form first loads.
        /// </summary>
        private void testdate_set_frm_Load(object sender, EventArgs e)
        {
            base.init_icon();
            this.show_testdate();
        }
    }
}

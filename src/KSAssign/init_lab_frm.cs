/*
 * Keeps the list of exam labs for the current unit and test. The left grid lists the stored labs,
 * and the right panel edits one lab's name, exam capacity, can-schedule flag and its preferred and
 * forbidden courses. Loading reads the test parameters into the shared course_tbl, which later
 * refreshes, row clicks and saves use to turn stored course lists into names. Clicking a lab row
 * copies the DataRow kept in that row's Tag into the editor and puts its id in the hidden lidbox.
 * Saving updates the lab when that id is positive and inserts a new one otherwise, then reloads
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.KSAssign
{
    /// <summary>
    /// 类说明：实验室初始化窗口
    /// </summary>
    public class init_lab_frm : Interface.normal_frm
    {
        #region 输入法辅助（保持原样）
        /// <summary>
        /// Win32 input-method calls used only by OnActivated to read and change the IME state of
        /// this window.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("imm32.dll", EntryPoint = "ImmGetContext")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);
        [System.Runtime.InteropServices.DllImport("imm32.dll", EntryPoint = "ImmGetOpenStatus")]
        public static extern bool ImmGetOpenStatus(IntPtr himc);
        [System.Runtime.InteropServices.DllImport("imm32.dll", EntryPoint = "ImmSetOpenStatus")]
        public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);
        [System.Runtime.InteropServices.DllImport("imm32.dll", EntryPoint = "ImmGetConversionStatus")]
        public static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);
        [System.Runtime.InteropServices.DllImport("imm32.dll", EntryPoint = "ImmSimulateHotKey")]
        public static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);
        /// <summary>
        /// Bit tested against the conversion mode from ImmGetConversionStatus to detect full-width
        /// character input.
        /// </summary>
        private const int IME_CMODE_FULLSHAPE = 0x0008;
        /// <summary>
        /// Hot-key id passed to ImmSimulateHotKey to toggle the input shape when full-width mode is
        /// found.
        /// </summary>
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;
        #endregion

        #region 窗体设计器生成的代码
        private IContainer components;
        private DataGridView labview;
        private Label label1;
        private TextBox labnamebox;
        private Label label2;
        private TextBox ksshubox;
        private Label label3;
        private DataGridView yxcourseview;
        /// <summary>
        /// Hidden, read-only box holding the id of the lab being edited; an empty box means the
        /// editor is in insert mode, which savebtn_Click and delbtn_Click rely on.
        /// </summary>
        private TextBox lidbox;
        private Button savebtn;
        private Button delbtn;
        private Button addlabbtn;
        private CheckBox canapchbox;
        private DataGridViewTextBoxColumn 实验室名称;
        private DataGridViewTextBoxColumn 考试人数;
        private DataGridViewTextBoxColumn 可以安排;
        private DataGridViewTextBoxColumn 优先安排科目列表;
        private DataGridViewTextBoxColumn 不许安排科目列表;
        private DataGridViewTextBoxColumn 绑定;
        private DataGridViewTextBoxColumn 课程名称1;
        private DataGridViewCheckBoxColumn 选择1;
        private DataGridViewCheckBoxColumn 不许;
        private Button bind_lab_btn;

        /// <summary>
        /// Standard designer disposal: releases the component container only on an explicit
        /// Dispose, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both grids. labview is read-only with no user add or delete, so rows only come
        /// from show_labview. yxcourseview uses EditOnEnter, so a single click on a checkbox cell
        /// starts editing it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labview = new DataGridView();
            this.实验室名称 = new DataGridViewTextBoxColumn();
            this.考试人数 = new DataGridViewTextBoxColumn();
            this.可以安排 = new DataGridViewTextBoxColumn();
            this.优先安排科目列表 = new DataGridViewTextBoxColumn();
            this.不许安排科目列表 = new DataGridViewTextBoxColumn();
            this.绑定 = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.labnamebox = new TextBox();
            this.label2 = new Label();
            this.ksshubox = new TextBox();
            this.label3 = new Label();
            this.yxcourseview = new DataGridView();
            this.课程名称1 = new DataGridViewTextBoxColumn();
            this.选择1 = new DataGridViewCheckBoxColumn();
            this.不许 = new DataGridViewCheckBoxColumn();
            this.lidbox = new TextBox();
            this.savebtn = new Button();
            this.delbtn = new Button();
            this.addlabbtn = new Button();
            this.canapchbox = new CheckBox();
            this.bind_lab_btn = new Button();
            ((ISupportInitialize)(this.labview)).BeginInit();
            ((ISupportInitialize)(this.yxcourseview)).BeginInit();
            this.SuspendLayout();
            // 
            // labview
            // 
            this.labview.AllowUserToAddRows = false;
            this.labview.AllowUserToDeleteRows = false;
            this.labview.ColumnHeadersHeight = 21;
            this.labview.Columns.AddRange(new DataGridViewColumn[] {
                this.实验室名称,
                this.考试人数,
                this.可以安排,
                this.优先安排科目列表,
                this.不许安排科目列表,
                this.绑定});
            this.labview.Location = new Point(1, 1);
            this.labview.Name = "labview";
            this.labview.ReadOnly = true;
            this.labview.RowTemplate.Height = 23;
            this.labview.Size = new Size(706, 524);
            this.labview.TabIndex = 0;
            this.labview.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.labview_RowPostPaint);
            this.labview.CellClick += new DataGridViewCellEventHandler(this.labview_CellClick);
            // 
            // 实验室名称
            // 
            this.实验室名称.HeaderText = "实验室名称";
            this.实验室名称.Name = "实验室名称";
            this.实验室名称.ReadOnly = true;
            this.实验室名称.Width = 120;
            // 
            // 考试人数
            // 
            this.考试人数.HeaderText = "考试人数";
            this.考试人数.Name = "考试人数";
            this.考试人数.ReadOnly = true;
            this.考试人数.Width = 60;
            // 
            // 可以安排
            // 
            this.可以安排.HeaderText = "可以安排";
            this.可以安排.Name = "可以安排";
            this.可以安排.ReadOnly = true;
            this.可以安排.Width = 60;
            // 
            // 优先安排科目列表
            // 
            this.优先安排科目列表.HeaderText = "优先安排科目";
            this.优先安排科目列表.Name = "优先安排科目列表";
            this.优先安排科目列表.ReadOnly = true;
            this.优先安排科目列表.Width = 180;
            // 
            // 不许安排科目列表
            // 
            this.不许安排科目列表.HeaderText = "不许安排科目";
            this.不许安排科目列表.Name = "不许安排科目列表";
            this.不许安排科目列表.ReadOnly = true;
            this.不许安排科目列表.Width = 180;
            // 
            // 绑定
            // 
            this.绑定.HeaderText = "绑定";
            this.绑定.Name = "绑定";
            this.绑定.ReadOnly = true;
            this.绑定.Width = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(721, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "实验室名称";
            // 
            // labnamebox
            // 
            this.labnamebox.Location = new Point(793, 13);
            this.labnamebox.Name = "labnamebox";
            this.labnamebox.Size = new Size(163, 21);
            this.labnamebox.TabIndex = 2;
            this.labnamebox.TextChanged += new EventHandler(this.labnamebox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(733, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "考试人数";
            // 
            // ksshubox
            // 
            this.ksshubox.Location = new Point(793, 40);
            this.ksshubox.Name = "ksshubox";
            this.ksshubox.Size = new Size(74, 21);
            this.ksshubox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(719, 77);
            this.label3.Name = "label3";
            this.label3.Size = new Size(137, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "实验室考试科目选择列表";
            // 
            // yxcourseview
            // 
            this.yxcourseview.AllowUserToAddRows = false;
            this.yxcourseview.AllowUserToDeleteRows = false;
            this.yxcourseview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.yxcourseview.Columns.AddRange(new DataGridViewColumn[] {
                this.课程名称1,
                this.选择1,
                this.不许});
            this.yxcourseview.EditMode = DataGridViewEditMode.EditOnEnter;
            this.yxcourseview.Location = new Point(713, 103);
            this.yxcourseview.Name = "yxcourseview";
            this.yxcourseview.RowTemplate.Height = 23;
            this.yxcourseview.Size = new Size(246, 388);
            this.yxcourseview.TabIndex = 4;
            this.yxcourseview.CellValueChanged += new DataGridViewCellEventHandler(this.yxcourseview_CellValueChanged);
            this.yxcourseview.MouseClick += new MouseEventHandler(this.yxcourseview_MouseClick);
            this.yxcourseview.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.yxcourseview_RowPostPaint);
            this.yxcourseview.MouseUp += new MouseEventHandler(this.yxcourseview_MouseUp);
            this.yxcourseview.CellClick += new DataGridViewCellEventHandler(this.yxcourseview_CellClick);
            // 
            // 课程名称1
            // 
            this.课程名称1.HeaderText = "课程名称";
            this.课程名称1.Name = "课程名称1";
            this.课程名称1.ReadOnly = true;
            this.课程名称1.Width = 120;
            // 
            // 选择1
            // 
            this.选择1.HeaderText = "优先";
            this.选择1.Name = "选择1";
            this.选择1.Width = 40;
            // 
            // 不许
            // 
            this.不许.HeaderText = "不许";
            this.不许.Name = "不许";
            this.不许.Resizable = DataGridViewTriState.True;
            this.不许.SortMode = DataGridViewColumnSortMode.Automatic;
            this.不许.Width = 40;
            // 
            // lidbox
            // 
            this.lidbox.Location = new Point(713, 74);
            this.lidbox.Name = "lidbox";
            this.lidbox.ReadOnly = true;
            this.lidbox.Size = new Size(64, 21);
            this.lidbox.TabIndex = 4;
            this.lidbox.Visible = false;
            // 
            // savebtn
            // 
            this.savebtn.Location = new Point(809, 500);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new Size(57, 25);
            this.savebtn.TabIndex = 6;
            this.savebtn.Text = "保存";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new EventHandler(this.savebtn_Click);
            // 
            // delbtn
            // 
            this.delbtn.Location = new Point(873, 500);
            this.delbtn.Name = "delbtn";
            this.delbtn.Size = new Size(85, 25);
            this.delbtn.TabIndex = 7;
            this.delbtn.Text = "删除实验室";
            this.delbtn.UseVisualStyleBackColor = true;
            this.delbtn.Click += new EventHandler(this.delbtn_Click);
            // 
            // addlabbtn
            // 
            this.addlabbtn.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.addlabbtn.Location = new Point(713, 500);
            this.addlabbtn.Name = "addlabbtn";
            this.addlabbtn.Size = new Size(90, 25);
            this.addlabbtn.TabIndex = 1;
            this.addlabbtn.Text = "增加实验室";
            this.addlabbtn.UseVisualStyleBackColor = true;
            this.addlabbtn.Click += new EventHandler(this.addlabbtn_Click);
            // 
            // canapchbox
            // 
            this.canapchbox.AutoSize = true;
            this.canapchbox.Location = new Point(874, 44);
            this.canapchbox.Name = "canapchbox";
            this.canapchbox.Size = new Size(72, 16);
            this.canapchbox.TabIndex = 8;
            this.canapchbox.Text = "可以安排";
            this.canapchbox.UseVisualStyleBackColor = true;
            // 
            // bind_lab_btn
            // 
            this.bind_lab_btn.BackColor = SystemColors.ControlLightLight;
            this.bind_lab_btn.ForeColor = SystemColors.ControlText;
            this.bind_lab_btn.Location = new Point(885, 74);
            this.bind_lab_btn.Name = "bind_lab_btn";
            this.bind_lab_btn.Size = new Size(74, 23);
            this.bind_lab_btn.TabIndex = 9;
            this.bind_lab_btn.Text = "绑定实验室";
            this.bind_lab_btn.UseVisualStyleBackColor = false;
            this.bind_lab_btn.Click += new EventHandler(this.bind_lab_btn_Click);
            // 
            // init_lab_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(964, 530);
            this.Controls.Add(this.bind_lab_btn);
            this.Controls.Add(this.canapchbox);
            this.Controls.Add(this.addlabbtn);
            this.Controls.Add(this.delbtn);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.yxcourseview);
            this.Controls.Add(this.ksshubox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labnamebox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labview);
            this.Controls.Add(this.lidbox);
            this.Name = "init_lab_frm";
            this.Text = "实验室初始化";
            this.Load += new EventHandler(this.init_lab_frm_Load);
            ((ISupportInitialize)(this.labview)).EndInit();
            ((ISupportInitialize)(this.yxcourseview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public init_lab_frm()
        {
            // Must run before any handler because every field used below is created here.
            InitializeComponent();
        }
        /// <summary>
        /// Shared course parameters loaded in init_lab_frm_Load; show_labview, the row click, the
        /// save and both binding dialogs read it to map stored course lists.
        /// </summary>
        Course_Tbl course_tbl = new Course_Tbl();  //必须修考试科目列表表

        /// <summary>
        /// Each time the form is activated, full-width input is switched back to half-width if the
        /// IME is open, so names and numbers are typed in half-width characters.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            IntPtr HIme = ImmGetContext(this.Handle);
            if (ImmGetOpenStatus(HIme))
            {
                int iMode = 0; int iSentence = 0;
                bool bSuccess = ImmGetConversionStatus(HIme, ref iMode, ref iSentence);
                // The hot key is sent only when the status call succeeded and the full-shape bit
                // is set; calling it in half-width mode would switch the input to full-width
                // instead.
                if (bSuccess && (iMode & IME_CMODE_FULLSHAPE) > 0)
                    ImmSimulateHotKey(this.Handle, IME_CHOTKEY_SHAPE_TOGGLE);
            }
        }

        #region 首次加载
        private void init_lab_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            // The parameters depend on the unit-wide test settings held in mainFrm.test_tbl, so
            // they are read before anything is shown.
            course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // If the parameters cannot be read, the form stays empty and the buttons keep their
            // designer state.
            if (!course_tbl.check_ksdata())
            {
                MessageBox.Show("无法读取考试参数。");
                return;
            }
            show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // init_null disables savebtn, so the two lines after it must stay in this order to
            // leave the form ready for entering a new lab.
            init_null();
            savebtn.Enabled = true;
            addlabbtn.Enabled = false;
        }
        #endregion

        #region 显示实验室列表
        /// <summary>
        /// Rebuilds labview from the stored lab records of one unit and test. When the query
        /// returns null, the grid is left cleared.
        /// </summary>
        public void show_labview(string unit_id, string year_id, string year_no, string test_type)
        {
            labview.Rows.Clear();
            LabMsg_Tbl limsg_tbl = new LabMsg_Tbl();
            DataTable limsg_dt = limsg_tbl.get_LabMsg_Tbl_dt(unit_id, year_id, year_no, test_type);
            if (limsg_dt == null)
                return;
            foreach (DataRow limsgrow in limsg_dt.Rows)
            {
                int newrow = labview.Rows.Add();
                labview.Rows[newrow].Cells["实验室名称"].Value = Convert_Cls.get_fieldvalue_str(limsgrow["lab_name"]);
                labview.Rows[newrow].Cells["考试人数"].Value = Convert_Cls.get_fieldvalue_int_0(limsgrow["max_shu"]);
                // 优先安排
                string yxcourselist_s = Convert_Cls.get_fieldvalue_str(limsgrow["yxlist"]);
                // Stored course lists are strings; course_tbl is used to turn each one into a list
                // of names and then into the text shown in the cell.
                List<string> labyxcourselist_s = limsg_tbl.get_course_list(course_tbl, yxcourselist_s);
                labview.Rows[newrow].Cells["优先安排科目列表"].Value = limsg_tbl.get_course_list_str_show(course_tbl, labyxcourselist_s);
                // 禁止安排
                string nocourselist_s = Convert_Cls.get_fieldvalue_str(limsgrow["nolist"]);
                List<string> labnocourselist_s = limsg_tbl.get_course_list(course_tbl, nocourselist_s);
                labview.Rows[newrow].Cells["不许安排科目列表"].Value = limsg_tbl.get_course_list_str_show(course_tbl, labnocourselist_s);
                // 可以安排
                int b_canap = Convert_Cls.get_fieldvalue_int_0(limsgrow["b_canap"]);
                // Only the value 1 shows 是; 0, a missing value or any other number shows 否.
                if (b_canap == 1)
                    labview.Rows[newrow].Cells["可以安排"].Value = "是";
                else
                    labview.Rows[newrow].Cells["可以安排"].Value = "否";
                // 绑定
                int linkno = Convert_Cls.get_fieldvalue_int_0(limsgrow["linkno"]);
                // A lab in a binding group shows its group number, e.g. linkno 3 gives 3组; a value
                // of 0 or less leaves the cell blank.
                if (linkno > 0)
                    labview.Rows[newrow].Cells["绑定"].Value = linkno.ToString() + "组";
                else
                    labview.Rows[newrow].Cells["绑定"].Value = "";

                // The whole record is kept on the row so that labview_CellClick can fill the
                // editor without another query.
                labview.Rows[newrow].Tag = limsgrow;
            }
        }
        #endregion

        #region 初始化“优先安排科目列表”lst_course_list和“不许安排科目列表”lst_noable_list
        /// <summary>
        /// 初始化“优先安排科目列表”lst_course_list和“不许安排科目列表”lst_noable_list
        /// </summary>
        /// <param name="course_tbl">考试科目列表表</param>
        /// <param name="course_list">优先安排考试科目列表</param>
        /// <param name="no_course_list">不许安排考试科目列表</param>
        public void init_yxcourseview(Course_Tbl course_tbl,
                                        List<string> course_list,
                                        List<string> no_course_list)
        {
            try
            {
                // Adds one row per course in course_tbl in course_tbl's order; the two checkboxes
                // show whether that course name is in each list. The course object is stored in
                // the row Tag.
                yxcourseview.Rows.Clear();
                foreach (course_cls cls in course_tbl.course_list)
                {
                    int newrow = yxcourseview.Rows.Add();
                    yxcourseview.Rows[newrow].Cells["课程名称1"].Value = cls.course_name;
                    yxcourseview.Rows[newrow].Cells["选择1"].Value = course_in_courselist(course_list, cls.course_name);
                    yxcourseview.Rows[newrow].Cells["不许"].Value = course_in_courselist(no_course_list, cls.course_name);
                    yxcourseview.Rows[newrow].Tag = cls;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 检查课程是否在指定列表里面
        /// <summary>
        /// 检查课程是否在指定列表里面
        /// </summary>
        /// <param name="course_list">课程列表</param>
        /// <param name="course_name">课程名称</param>
        /// <returns></returns>
        public bool course_in_courselist(List<string> course_list, string course_name)
        {
            // A linear scan with exact, case-sensitive string equality. Any exception, such as
            // from a null list, makes the result false.
            try
            {
                foreach (string course_name1 in course_list)
                {
                    if (course_name1.Equals(course_name))
                        return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 单击“实验室名称”记录，在右边显示详细信息
        /// <summary>
        /// Clicking a column header gives RowIndex -1, so indexing the row throws and the empty
        /// catch ignores the click.
        /// </summary>
        private void labview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataRow limsgrow = (DataRow)labview.Rows[e.RowIndex].Tag;
                if (limsgrow == null)
                {
                    return;
                }

                Int64 id = Convert_Cls.get_fieldvalue_long_0(limsgrow["id"]);
                // Putting the id in lidbox switches the editor to update mode for savebtn_Click
                // and delbtn_Click.
                lidbox.Text = id.ToString();
                labnamebox.Text = Convert_Cls.get_fieldvalue_str(limsgrow["lab_name"]);
                ksshubox.Text = Convert_Cls.get_fieldvalue_int_0(limsgrow["max_shu"]).ToString();
                int b_canap = Convert_Cls.get_fieldvalue_int_0(limsgrow["b_canap"]);
                if (b_canap == 1)
                    canapchbox.Checked = true;
                else
                    canapchbox.Checked = false;

                // The test parameters are checked again because the course grid below depends on
                // course_tbl.
                if (!course_tbl.check_ksdata())
                {
                    MessageBox.Show("无法读取考试参数。");
                    return;
                }

                string yxcourselist_s = Convert_Cls.get_fieldvalue_str(limsgrow["yxlist"]);
                string nocourselist_s = Convert_Cls.get_fieldvalue_str(limsgrow["nolist"]);
                LabMsg_Tbl limsg_tbl = new LabMsg_Tbl();
                List<string> courselist = limsg_tbl.get_course_list(course_tbl, yxcourselist_s);
                List<string> nocourselist = limsg_tbl.get_course_list(course_tbl, nocourselist_s);
                // The course grid is rebuilt from this lab's stored lists, which discards any
                // ticks not yet saved for the lab shown before.
                init_yxcourseview(course_tbl,  //考试科目列表表
                                    courselist, //优先安排考试科目列表
                                    nocourselist);    //不许安排考试科目列表
                savebtn.Enabled = true;
            }
            catch
            {
            }
        }
        #endregion

        #region 将课程名称列表合并为字符串
        /// <summary>
        /// 将课程名称列表合并为字符串
        /// </summary>
        /// <returns>合并后的课程名称字符串</returns>
        public string get_course_list_str(List<string> course_list)
        {
            // The names are joined with no separator added and one trailing ◎ is removed. For
            // example ["A◎","B◎"] gives "A◎B", and an empty list gives an empty string.
            string course_list_current_str = "";
            foreach (string course_name in course_list)
            {
                course_list_current_str += course_name;
            }
            if (course_list_current_str.EndsWith("◎"))
            {
                course_list_current_str = course_list_current_str.Substring(0, course_list_current_str.Length - 1);
            }
            return course_list_current_str;
        }
        #endregion
        #region 提取被选中的优先安排课程名称列表
        /// <summary>
        /// 提取被选中的优先安排课程名称列表
        /// </summary>
        /// <returns>被选中的优先安排课程名称列表</returns>
        public List<string> get_yxcourse_list_str()
        {
            List<string> course_list = new List<string>();
            for (int i = 0; i < yxcourseview.Rows.Count; i++)
            {
                string cname = Convert_Cls.get_fieldvalue_str(yxcourseview.Rows[i].Cells["课程名称1"].Value);
                // EditedFormattedValue is read instead of Value because, with EditOnEnter, the
                // checkbox the user just ticked may still be in edit mode and not yet committed.
                bool b_user = Convert_Cls.get_fieldvalue_bool(yxcourseview.Rows[i].Cells["选择1"].EditedFormattedValue);
                if (b_user)
                    course_list.Add(cname);
            }

            return course_list;
        }
        #endregion
        #region 提取被选中的不许安排课程名称列表
        /// <summary>
        /// 提取被选中的不许安排课程名称列表
        /// </summary>
        /// <returns>被选中的不许安排课程名称列表</returns>
        public List<string> get_nocourse_list_str()
        {
            List<string> nocourse_list = new List<string>();
            for (int i = 0; i < yxcourseview.Rows.Count; i++)
            {
                string cname = Convert_Cls.get_fieldvalue_str(yxcourseview.Rows[i].Cells["课程名称1"].Value);
                // Reads the 不许 column in the same way, so a ticked box still being edited counts
                // as ticked.
                bool b_user = Convert_Cls.get_fieldvalue_bool(yxcourseview.Rows[i].Cells["不许"].EditedFormattedValue);
                if (b_user)
                    nocourse_list.Add(cname);
            }

            return nocourse_list;
        }
        #endregion
        #region 过滤掉filter_list中他在standard_list中出现的项
        /// <summary>
        /// 过滤掉filter_list中他在standard_list中出现的项
        /// </summary>
        /// <param name="standard_list"></param>
        /// <param name="filter_list"></param>
        /// <returns></returns>
        public List<string> get_filter_course(List<string> standard_list, List<string> filter_list)
        {
            // Returns the items of filter_list that are not in standard_list. Because the loop
            // walks backwards, the result is in reverse order, and repeated items are kept. For
            // example standard ["A"] and filter ["A","B","C"] give ["C","B"].
            List<string> list_temp = new List<string>();
            for (int i = filter_list.Count - 1; i >= 0; i--)
            {
                bool b_inlist = false;
                foreach (string course_name in standard_list)
                {
                    if (filter_list[i].Equals(course_name))
                    {
                        b_inlist = true;
                        break;
                    }
                }
                if (!b_inlist)
                {
                    list_temp.Add(filter_list[i]);
                }
            }

            return list_temp;
        }
        #endregion
        #region 优先安排的考试科目列表点击和值被修改
        /// <summary>
        /// Event handlers wired to yxcourseview that do nothing; checkbox states are read only when
        /// the lab is saved.
        /// </summary>
        private void yxcourseview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void yxcourseview_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void yxcourseview_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void yxcourseview_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void noablecourseview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void noablecourseview_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region 保存实验室信息
        /// <summary>
        /// Validates the editor, then either updates the lab whose id is in lidbox or inserts a new
        /// lab for the current unit and test, and reloads labview after a write that succeeds.
        /// </summary>
        private void savebtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!course_tbl.check_ksdata())
                {
                    MessageBox.Show("无法读取考试参数。");
                    return;
                }

                // A blank lidbox, as left by init_null or addlabbtn_Click, is expected to convert
                // to an id of 0 or less and so take the insert path.
                Int64 id = Convert_Cls.get_fieldvalue_long_0(lidbox.Text);
                string labname_str = Convert_Cls.get_fieldvalue_str(labnamebox.Text);
                int max_shu = Convert_Cls.get_fieldvalue_int_0(ksshubox.Text);
                // The checkbox maps to 1 or 0, the same values show_labview reads back from
                // b_canap.
                int b_canap = 0;
                if (canapchbox.Checked)
                {
                    b_canap = 1;
                }
                else
                {
                    b_canap = 0;
                }
                //检查数据
                if (labname_str.Length < 1)
                {
                    MessageBox.Show("请输入实验室名称。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A capacity that is not a number is expected to read as 0 here, so it is rejected
                // like an empty box.
                if (max_shu < 1)
                {
                    MessageBox.Show("请输入实验室考试人数。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                List<string> yx_course_list_str = get_yxcourse_list_str();
                List<string> no_course_list_str = get_nocourse_list_str();
                // A course ticked as both preferred and forbidden is dropped from the forbidden
                // list, so preferred wins. For example yx ["A"] and no ["A","B"] save no as ["B"].
                no_course_list_str = get_filter_course(yx_course_list_str, no_course_list_str);

                LabMsg_Tbl limsg_tbl = new LabMsg_Tbl();
                if (id > 0)
                {
                    int ir = limsg_tbl.update_LabMsg_Tbl_row(id,
                                                                labname_str,
                                                                max_shu,
                                                                b_canap,
                                                                yx_course_list_str,
                                                                no_course_list_str,
                                                                course_tbl);
                    // A positive return value counts as success; only then is the grid reloaded.
                    if (ir > 0)
                    {
                        show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                        MessageBox.Show("实验室信息已修改。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        MessageBox.Show("修改实验室信息时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Before an insert, the name is looked up within the same unit and test. A
                    // null result means the lookup itself failed, and any matching row blocks the
                    // insert.
                    DataTable table_yn = limsg_tbl.lab_exist(
                            mainFrm.unit_tbl.unit_id,
                            mainFrm.test_tbl.year_id,
                            mainFrm.test_tbl.year_no,
                            mainFrm.test_tbl.test_type,
                            labname_str
                        );
                    if (table_yn == null)
                    {
                        MessageBox.Show("查找实验室名称是否存在语句出错！");
                        return;
                    }
                    if (table_yn.Rows.Count == 0)
                    {
                        int ir = limsg_tbl.insert_LabMsg_Tbl_row(mainFrm.unit_tbl.unit_id,
                                                                mainFrm.test_tbl.year_id,
                                                                mainFrm.test_tbl.year_no,
                                                                mainFrm.test_tbl.test_type,
                                                                labname_str,
                                                                max_shu,
                                                                b_canap,
                                                                yx_course_list_str,
                                                                no_course_list_str,
                                                                course_tbl);
                        if (ir > 0)
                        {
                            show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                            MessageBox.Show("实验室信息已增加。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                            MessageBox.Show("增加实验室信息时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("该实验室名称已存在，不能新增该实验室！");
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show("保存实验室信息时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Reached after a save that succeeds, after a failed write and after an exception. The
            // early returns for bad input, a failed lookup or a duplicate name leave addlabbtn as
            // it was.
            addlabbtn.Enabled = true;
        }
        #endregion

        #region 删除实验室信息
        /// <summary>
        /// Deletes the lab whose id is in lidbox after a Yes/No confirmation. Any exception is
        /// ignored without a message.
        /// </summary>
        private void delbtn_Click(object sender, EventArgs e)
        {
            try
            {
                Int64 id = Convert_Cls.get_fieldvalue_long_0(lidbox.Text);
                if (id < 1)
                {
                    MessageBox.Show("请选择要删除的实验室。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                string message_str = "确认要删除实验室[" + labnamebox.Text + "]信息吗？\r\n\r\n1）单击“是”，将删除该实验室信息。\r\n2）单击“否”，取消本次操作。";
                DialogResult dr = MessageBox.Show(message_str, "系统警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    LabMsg_Tbl limsg_tbl = new LabMsg_Tbl();
                    // The lab's binding is cancelled before its row is deleted, so that other labs
                    // no longer refer to the deleted lab's group.
                    limsg_tbl.cancel_LabMsg_Tbl_bind(id);
                    int ir = limsg_tbl.delete_LabMsg_Tbl_row(id);
                    // The grid is reloaded whatever the delete returned; the editor is cleared
                    // only when the delete succeeded, so after a failure the lab stays shown for a
                    // retry.
                    show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                    if (ir > 0)
                    {
                        init_null();
                        MessageBox.Show("实验室记录已删除。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        MessageBox.Show("删除实验室信息时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public void init_null()
        {
            // Resets the editor to an empty new-lab state: no id, can-schedule ticked by default,
            // and every course unticked because init_yxcourseview gets two empty lists. It also
            // disables savebtn, so callers that want saving enabled must turn it back on
            // afterwards.
            try
            {
                savebtn.Enabled = false;
                lidbox.Text = "";
                labnamebox.Text = "";
                ksshubox.Text = "";
                canapchbox.Checked = true;

                yxcourseview.Rows.Clear();

                List<string> courselist = new List<string>();
                List<string> nocourselist = new List<string>();
                init_yxcourseview(course_tbl,  //考试科目列表表
                                    courselist, //优先安排考试科目列表
                                    nocourselist);    //不许安排考试科目列表

                labnamebox.Focus();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Enters insert mode. Clearing lidbox makes the next save insert a new lab, and addlabbtn
        /// stays disabled until a save is attempted.
        /// </summary>
        private void addlabbtn_Click(object sender, EventArgs e)
        {
            init_null();
            savebtn.Enabled = true;
            addlabbtn.Enabled = false;
        }

        /// <summary>
        /// Opens the binding dialog modally with the shared course parameters, then reloads labview
        /// if the test parameters are still readable, so group numbers changed in the dialog are
        /// shown.
        /// </summary>
        private void bindbtn_Click(object sender, EventArgs e)
        {
            lab_bind_frm frm = new lab_bind_frm(course_tbl);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (!course_tbl.check_ksdata())
            {
                MessageBox.Show("无法读取考试参数。");
                return;
            }
            show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
        }

        /// <summary>
        /// Draws the 1-based row number into the row header, 15 pixels from the left and 4 from the
        /// top, for example "1" for RowIndex 0. It uses the row's font, or the default control font
        /// if the row has none.
        /// </summary>
        private void labview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Same row numbering for the course grid.
        /// </summary>
        private void yxcourseview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Same row numbering with a 20-pixel left offset.
        /// </summary>
        private void noablecourseview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        private void labnamebox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Explains to the user that labs bound together share one server for an exam session,
        /// opens the binding dialog, and reloads labview afterwards without checking the test
        /// parameters again.
        /// </summary>
        private void bind_lab_btn_Click(object sender, EventArgs e)
        {
            MessageBox.Show("“绑定”的意思为：绑定后的多个实验室将使用同一台服务器进行一个考试场次的考试。请根据实际情况进行绑定!", "系统提醒", MessageBoxButtons.OK, MessageBoxIcon.Question);
            lab_bind_frm frm = new lab_bind_frm(course_tbl);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
        }
    }
}

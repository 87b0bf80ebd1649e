namespace 新版校级报名管理系统.KSAssign
{
    partial class handmade_ap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.add_kc = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.delete_kc = new System.Windows.Forms.ToolStripLabel();
            this.need_ap = new System.Windows.Forms.GroupBox();
            this.randcheakbox = new System.Windows.Forms.CheckBox();
            this.label = new System.Windows.Forms.Label();
            this.fwdlist = new System.Windows.Forms.ComboBox();
            this.KMCombo = new System.Windows.Forms.ComboBox();
            this.KMCheckBox = new System.Windows.Forms.CheckBox();
            this.ZYCombo = new System.Windows.Forms.ComboBox();
            this.XYCombo = new System.Windows.Forms.ComboBox();
            this.selec_btn = new System.Windows.Forms.Button();
            this.BJCombo = new System.Windows.Forms.ComboBox();
            this.XYCheckBox = new System.Windows.Forms.CheckBox();
            this.BJCheckBox = new System.Windows.Forms.CheckBox();
            this.NJCombo = new System.Windows.Forms.ComboBox();
            this.NJCheckBox = new System.Windows.Forms.CheckBox();
            this.ZYCheckBox = new System.Windows.Forms.CheckBox();
            this.stud_select_view = new System.Windows.Forms.DataGridView();
            this.学院 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.班级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否已安排 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.select_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.取消全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选择选中行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消选择ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kcapview = new System.Windows.Forms.DataGridView();
            this.批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.场次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.可安排人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室列表 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lab_msg_view = new System.Windows.Forms.DataGridView();
            this.实验室名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.容量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.不可安排科目列表 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kc_new = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.select_count = new System.Windows.Forms.Label();
            this.lab_count = new System.Windows.Forms.Label();
            this.save_kc = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.select = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip1.SuspendLayout();
            this.need_ap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stud_select_view)).BeginInit();
            this.select_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcapview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lab_msg_view)).BeginInit();
            this.kc_new.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add_kc,
            this.toolStripSeparator2,
            this.delete_kc});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1016, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // add_kc
            // 
            this.add_kc.Name = "add_kc";
            this.add_kc.Size = new System.Drawing.Size(56, 22);
            this.add_kc.Text = "增加考场";
            this.add_kc.Click += new System.EventHandler(this.add_kc_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // delete_kc
            // 
            this.delete_kc.Name = "delete_kc";
            this.delete_kc.Size = new System.Drawing.Size(80, 22);
            this.delete_kc.Text = "删除选中考场";
            this.delete_kc.Click += new System.EventHandler(this.delete_kc_Click);
            // 
            // need_ap
            // 
            this.need_ap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.need_ap.Controls.Add(this.randcheakbox);
            this.need_ap.Controls.Add(this.label);
            this.need_ap.Controls.Add(this.fwdlist);
            this.need_ap.Controls.Add(this.KMCombo);
            this.need_ap.Controls.Add(this.KMCheckBox);
            this.need_ap.Controls.Add(this.ZYCombo);
            this.need_ap.Controls.Add(this.XYCombo);
            this.need_ap.Controls.Add(this.selec_btn);
            this.need_ap.Controls.Add(this.BJCombo);
            this.need_ap.Controls.Add(this.XYCheckBox);
            this.need_ap.Controls.Add(this.BJCheckBox);
            this.need_ap.Controls.Add(this.NJCombo);
            this.need_ap.Controls.Add(this.NJCheckBox);
            this.need_ap.Controls.Add(this.ZYCheckBox);
            this.need_ap.Controls.Add(this.stud_select_view);
            this.need_ap.Location = new System.Drawing.Point(0, 313);
            this.need_ap.Name = "need_ap";
            this.need_ap.Size = new System.Drawing.Size(1014, 381);
            this.need_ap.TabIndex = 2;
            this.need_ap.TabStop = false;
            this.need_ap.Text = "考生列表";
            // 
            // randcheakbox
            // 
            this.randcheakbox.AutoSize = true;
            this.randcheakbox.Location = new System.Drawing.Point(911, 15);
            this.randcheakbox.Name = "randcheakbox";
            this.randcheakbox.Size = new System.Drawing.Size(48, 16);
            this.randcheakbox.TabIndex = 21;
            this.randcheakbox.Text = "随机";
            this.randcheakbox.UseVisualStyleBackColor = true;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(794, 17);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(29, 12);
            this.label.TabIndex = 20;
            this.label.Text = "范围";
            // 
            // fwdlist
            // 
            this.fwdlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fwdlist.FormattingEnabled = true;
            this.fwdlist.Items.AddRange(new object[] {
            "尚未安排",
            "已安排",
            "所有考生"});
            this.fwdlist.Location = new System.Drawing.Point(828, 13);
            this.fwdlist.Name = "fwdlist";
            this.fwdlist.Size = new System.Drawing.Size(80, 20);
            this.fwdlist.TabIndex = 19;
            // 
            // KMCombo
            // 
            this.KMCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KMCombo.FormattingEnabled = true;
            this.KMCombo.Location = new System.Drawing.Point(679, 14);
            this.KMCombo.Name = "KMCombo";
            this.KMCombo.Size = new System.Drawing.Size(109, 20);
            this.KMCombo.TabIndex = 17;
            // 
            // KMCheckBox
            // 
            this.KMCheckBox.AutoSize = true;
            this.KMCheckBox.Location = new System.Drawing.Point(633, 17);
            this.KMCheckBox.Name = "KMCheckBox";
            this.KMCheckBox.Size = new System.Drawing.Size(48, 16);
            this.KMCheckBox.TabIndex = 16;
            this.KMCheckBox.Text = "科目";
            this.KMCheckBox.UseVisualStyleBackColor = true;
            this.KMCheckBox.CheckedChanged += new System.EventHandler(this.KMcheckBox_CheckedChanged);
            // 
            // ZYCombo
            // 
            this.ZYCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ZYCombo.FormattingEnabled = true;
            this.ZYCombo.Location = new System.Drawing.Point(221, 14);
            this.ZYCombo.Name = "ZYCombo";
            this.ZYCombo.Size = new System.Drawing.Size(131, 20);
            this.ZYCombo.TabIndex = 11;
            // 
            // XYCombo
            // 
            this.XYCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.XYCombo.FormattingEnabled = true;
            this.XYCombo.Location = new System.Drawing.Point(54, 15);
            this.XYCombo.Name = "XYCombo";
            this.XYCombo.Size = new System.Drawing.Size(117, 20);
            this.XYCombo.TabIndex = 13;
            // 
            // selec_btn
            // 
            this.selec_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selec_btn.Location = new System.Drawing.Point(961, 12);
            this.selec_btn.Name = "selec_btn";
            this.selec_btn.Size = new System.Drawing.Size(47, 22);
            this.selec_btn.TabIndex = 15;
            this.selec_btn.Text = "查询";
            this.selec_btn.UseVisualStyleBackColor = true;
            this.selec_btn.Click += new System.EventHandler(this.selec_btn_Click);
            // 
            // BJCombo
            // 
            this.BJCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BJCombo.FormattingEnabled = true;
            this.BJCombo.Location = new System.Drawing.Point(525, 15);
            this.BJCombo.Name = "BJCombo";
            this.BJCombo.Size = new System.Drawing.Size(102, 20);
            this.BJCombo.TabIndex = 14;
            // 
            // XYCheckBox
            // 
            this.XYCheckBox.AutoSize = true;
            this.XYCheckBox.Location = new System.Drawing.Point(9, 17);
            this.XYCheckBox.Name = "XYCheckBox";
            this.XYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.XYCheckBox.TabIndex = 5;
            this.XYCheckBox.Text = "学院";
            this.XYCheckBox.UseVisualStyleBackColor = true;
            this.XYCheckBox.CheckedChanged += new System.EventHandler(this.XYCheckBox_CheckedChanged);
            // 
            // BJCheckBox
            // 
            this.BJCheckBox.AutoSize = true;
            this.BJCheckBox.Location = new System.Drawing.Point(479, 18);
            this.BJCheckBox.Name = "BJCheckBox";
            this.BJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.BJCheckBox.TabIndex = 7;
            this.BJCheckBox.Text = "班级";
            this.BJCheckBox.UseVisualStyleBackColor = true;
            this.BJCheckBox.CheckedChanged += new System.EventHandler(this.BJCheckBox_CheckedChanged);
            // 
            // NJCombo
            // 
            this.NJCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NJCombo.FormattingEnabled = true;
            this.NJCombo.Location = new System.Drawing.Point(405, 15);
            this.NJCombo.Name = "NJCombo";
            this.NJCombo.Size = new System.Drawing.Size(69, 20);
            this.NJCombo.TabIndex = 10;
            // 
            // NJCheckBox
            // 
            this.NJCheckBox.AutoSize = true;
            this.NJCheckBox.Location = new System.Drawing.Point(357, 17);
            this.NJCheckBox.Name = "NJCheckBox";
            this.NJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.NJCheckBox.TabIndex = 9;
            this.NJCheckBox.Text = "年级";
            this.NJCheckBox.UseVisualStyleBackColor = true;
            this.NJCheckBox.CheckedChanged += new System.EventHandler(this.NJCheckBox_CheckedChanged);
            // 
            // ZYCheckBox
            // 
            this.ZYCheckBox.AutoSize = true;
            this.ZYCheckBox.Location = new System.Drawing.Point(175, 16);
            this.ZYCheckBox.Name = "ZYCheckBox";
            this.ZYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.ZYCheckBox.TabIndex = 8;
            this.ZYCheckBox.Text = "专业";
            this.ZYCheckBox.UseVisualStyleBackColor = true;
            this.ZYCheckBox.CheckedChanged += new System.EventHandler(this.ZYCheckBox_CheckedChanged);
            // 
            // stud_select_view
            // 
            this.stud_select_view.AllowUserToAddRows = false;
            this.stud_select_view.AllowUserToDeleteRows = false;
            this.stud_select_view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stud_select_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.stud_select_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.学院,
            this.专业,
            this.年级,
            this.班级,
            this.科目,
            this.姓名,
            this.学号,
            this.是否已安排,
            this.选择});
            this.stud_select_view.ContextMenuStrip = this.select_Menu;
            this.stud_select_view.Location = new System.Drawing.Point(6, 41);
            this.stud_select_view.Name = "stud_select_view";
            this.stud_select_view.RowTemplate.Height = 23;
            this.stud_select_view.Size = new System.Drawing.Size(1002, 330);
            this.stud_select_view.TabIndex = 0;
            this.stud_select_view.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.stud_select_view_CellBeginEdit);
            this.stud_select_view.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.stud_select_view_RowPostPaint);
            this.stud_select_view.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.stud_select_view_CellValidating);
            this.stud_select_view.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.stud_select_view_CellContentClick);
            // 
            // 学院
            // 
            this.学院.HeaderText = "学院";
            this.学院.Name = "学院";
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            // 
            // 年级
            // 
            this.年级.HeaderText = "年级";
            this.年级.Name = "年级";
            // 
            // 班级
            // 
            this.班级.HeaderText = "班级";
            this.班级.Name = "班级";
            // 
            // 科目
            // 
            this.科目.HeaderText = "科目";
            this.科目.Name = "科目";
            this.科目.Width = 130;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.Width = 70;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            // 
            // 是否已安排
            // 
            this.是否已安排.HeaderText = "是否已安排";
            this.是否已安排.Name = "是否已安排";
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // select_Menu
            // 
            this.select_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.取消全选ToolStripMenuItem,
            this.选择选中行ToolStripMenuItem,
            this.取消选择ToolStripMenuItem});
            this.select_Menu.Name = "select_Menu";
            this.select_Menu.Size = new System.Drawing.Size(137, 70);
            // 
            // 取消全选ToolStripMenuItem
            // 
            this.取消全选ToolStripMenuItem.Name = "取消全选ToolStripMenuItem";
            this.取消全选ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.取消全选ToolStripMenuItem.Text = "取消全选";
            this.取消全选ToolStripMenuItem.Click += new System.EventHandler(this.取消全选ToolStripMenuItem_Click);
            // 
            // 选择选中行ToolStripMenuItem
            // 
            this.选择选中行ToolStripMenuItem.Name = "选择选中行ToolStripMenuItem";
            this.选择选中行ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.选择选中行ToolStripMenuItem.Text = "选择选中行";
            this.选择选中行ToolStripMenuItem.Click += new System.EventHandler(this.选择选中行ToolStripMenuItem_Click);
            // 
            // 取消选择ToolStripMenuItem
            // 
            this.取消选择ToolStripMenuItem.Name = "取消选择ToolStripMenuItem";
            this.取消选择ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.取消选择ToolStripMenuItem.Text = "取消选中行";
            this.取消选择ToolStripMenuItem.Click += new System.EventHandler(this.取消选择ToolStripMenuItem_Click);
            // 
            // kcapview
            // 
            this.kcapview.AllowUserToAddRows = false;
            this.kcapview.AllowUserToDeleteRows = false;
            this.kcapview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kcapview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.批次,
            this.场次,
            this.考试日期,
            this.考试时间,
            this.可安排人数,
            this.考试人数,
            this.实验室列表});
            this.kcapview.Location = new System.Drawing.Point(6, 14);
            this.kcapview.Name = "kcapview";
            this.kcapview.ReadOnly = true;
            this.kcapview.RowTemplate.Height = 23;
            this.kcapview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kcapview.Size = new System.Drawing.Size(599, 265);
            this.kcapview.TabIndex = 4;
            this.kcapview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.kcapview_RowPostPaint);
            this.kcapview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kcapview_CellClick);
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
            this.场次.Width = 50;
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
            // 可安排人数
            // 
            this.可安排人数.HeaderText = "可安排人数";
            this.可安排人数.Name = "可安排人数";
            this.可安排人数.ReadOnly = true;
            this.可安排人数.Width = 90;
            // 
            // 考试人数
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.考试人数.DefaultCellStyle = dataGridViewCellStyle1;
            this.考试人数.HeaderText = "考试人数";
            this.考试人数.Name = "考试人数";
            this.考试人数.ReadOnly = true;
            this.考试人数.Width = 90;
            // 
            // 实验室列表
            // 
            this.实验室列表.HeaderText = "实验室列表";
            this.实验室列表.Name = "实验室列表";
            this.实验室列表.ReadOnly = true;
            this.实验室列表.Width = 140;
            // 
            // lab_msg_view
            // 
            this.lab_msg_view.AllowUserToAddRows = false;
            this.lab_msg_view.AllowUserToDeleteRows = false;
            this.lab_msg_view.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_msg_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lab_msg_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.实验室名称,
            this.容量,
            this.考试数,
            this.不可安排科目列表});
            this.lab_msg_view.Location = new System.Drawing.Point(6, 14);
            this.lab_msg_view.Name = "lab_msg_view";
            this.lab_msg_view.ReadOnly = true;
            this.lab_msg_view.RowTemplate.Height = 23;
            this.lab_msg_view.Size = new System.Drawing.Size(379, 148);
            this.lab_msg_view.TabIndex = 5;
            this.lab_msg_view.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.lab_msg_view_RowPostPaint);
            this.lab_msg_view.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lab_msg_view_CellClick);
            // 
            // 实验室名称
            // 
            this.实验室名称.HeaderText = "实验室名称";
            this.实验室名称.Name = "实验室名称";
            this.实验室名称.ReadOnly = true;
            this.实验室名称.Width = 90;
            // 
            // 容量
            // 
            this.容量.HeaderText = "可安排人数";
            this.容量.Name = "容量";
            this.容量.ReadOnly = true;
            this.容量.Width = 70;
            // 
            // 考试数
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.考试数.DefaultCellStyle = dataGridViewCellStyle2;
            this.考试数.HeaderText = "目前考试人数";
            this.考试数.Name = "考试数";
            this.考试数.ReadOnly = true;
            this.考试数.Width = 70;
            // 
            // 不可安排科目列表
            // 
            this.不可安排科目列表.HeaderText = "不可安排科目列表";
            this.不可安排科目列表.Name = "不可安排科目列表";
            this.不可安排科目列表.ReadOnly = true;
            // 
            // kc_new
            // 
            this.kc_new.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kc_new.Controls.Add(this.lab_msg_view);
            this.kc_new.Location = new System.Drawing.Point(623, 28);
            this.kc_new.Name = "kc_new";
            this.kc_new.Size = new System.Drawing.Size(391, 168);
            this.kc_new.TabIndex = 6;
            this.kc_new.TabStop = false;
            this.kc_new.Text = "选中场次的实验室信息";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.select_count);
            this.groupBox1.Controls.Add(this.lab_count);
            this.groupBox1.Controls.Add(this.save_kc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.select);
            this.groupBox1.Location = new System.Drawing.Point(635, 230);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 55);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "相关信息";
            // 
            // select_count
            // 
            this.select_count.AutoSize = true;
            this.select_count.Location = new System.Drawing.Point(179, 49);
            this.select_count.Name = "select_count";
            this.select_count.Size = new System.Drawing.Size(41, 12);
            this.select_count.TabIndex = 4;
            this.select_count.Text = "label1";
            // 
            // lab_count
            // 
            this.lab_count.AutoSize = true;
            this.lab_count.Location = new System.Drawing.Point(178, 29);
            this.lab_count.Name = "lab_count";
            this.lab_count.Size = new System.Drawing.Size(41, 12);
            this.lab_count.TabIndex = 3;
            this.lab_count.Text = "label3";
            // 
            // save_kc
            // 
            this.save_kc.Location = new System.Drawing.Point(265, 36);
            this.save_kc.Name = "save_kc";
            this.save_kc.Size = new System.Drawing.Size(98, 23);
            this.save_kc.TabIndex = 2;
            this.save_kc.Text = "保存该考场安排";
            this.save_kc.UseVisualStyleBackColor = true;
            this.save_kc.Click += new System.EventHandler(this.save_kc_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "选中实验室还可安排的人数为:";
            // 
            // select
            // 
            this.select.AutoSize = true;
            this.select.Location = new System.Drawing.Point(13, 50);
            this.select.Name = "select";
            this.select.Size = new System.Drawing.Size(167, 12);
            this.select.TabIndex = 0;
            this.select.Text = "考生列表的选中的考生人数为:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.kcapview);
            this.groupBox2.Location = new System.Drawing.Point(6, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(611, 285);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "场次列表";
            // 
            // handmade_ap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 697);
            this.Controls.Add(this.need_ap);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.kc_new);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "handmade_ap";
            this.Text = "手工安排考场";
            this.Load += new System.EventHandler(this.handmade_ap_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.handmade_ap_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.need_ap.ResumeLayout(false);
            this.need_ap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stud_select_view)).EndInit();
            this.select_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcapview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lab_msg_view)).EndInit();
            this.kc_new.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel delete_kc;
        private System.Windows.Forms.GroupBox need_ap;
        private System.Windows.Forms.DataGridView stud_select_view;
        private System.Windows.Forms.DataGridView kcapview;
        private System.Windows.Forms.ComboBox ZYCombo;
        private System.Windows.Forms.ComboBox XYCombo;
        private System.Windows.Forms.Button selec_btn;
        private System.Windows.Forms.ComboBox BJCombo;
        private System.Windows.Forms.CheckBox XYCheckBox;
        private System.Windows.Forms.CheckBox BJCheckBox;
        private System.Windows.Forms.ComboBox NJCombo;
        private System.Windows.Forms.CheckBox NJCheckBox;
        private System.Windows.Forms.CheckBox ZYCheckBox;
        private System.Windows.Forms.ComboBox KMCombo;
        private System.Windows.Forms.CheckBox KMCheckBox;
        private System.Windows.Forms.ToolStripLabel add_kc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridView lab_msg_view;
        private System.Windows.Forms.GroupBox kc_new;
        private System.Windows.Forms.ComboBox fwdlist;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label select;
        private System.Windows.Forms.Button save_kc;
        private System.Windows.Forms.Label lab_count;
        private System.Windows.Forms.Label select_count;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 场次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 可安排人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室列表;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学院;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年级;
        private System.Windows.Forms.DataGridViewTextBoxColumn 班级;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否已安排;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.ContextMenuStrip select_Menu;
        private System.Windows.Forms.ToolStripMenuItem 取消选择ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消全选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选择选中行ToolStripMenuItem;
        private System.Windows.Forms.CheckBox randcheakbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 容量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 不可安排科目列表;
    }
}

namespace 新版校级报名管理系统.scoreManage
{
    partial class BZ_information
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BZ_information));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.show_panel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.Find_photo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.add_BZ_stud = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.dete_stud = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.cx_txt = new System.Windows.Forms.ToolStripLabel();
            this.cx_combo = new System.Windows.Forms.ToolStripComboBox();
            this.cx_textbox = new System.Windows.Forms.ToolStripTextBox();
            this.search_btn = new System.Windows.Forms.ToolStripButton();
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
            this.cx_view = new System.Windows.Forms.DataGridView();
            this.年度 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.成绩 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.准考证号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件号码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学院 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.班别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领证状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.add_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除该生办证信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.修改该考生信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.save_btn = new System.Windows.Forms.Button();
            this.BZ_time_view = new System.Windows.Forms.DataGridView();
            this.上报时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.办证总人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.发证时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cx_view)).BeginInit();
            this.add_menu.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BZ_time_view)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.show_panel,
            this.toolStripSeparator6,
            this.Find_photo,
            this.toolStripSeparator4,
            this.add_BZ_stud,
            this.toolStripSeparator3,
            this.toolStripLabel1,
            this.toolStripSeparator5,
            this.dete_stud,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.toolStripSeparator2,
            this.toolStripLabel4,
            this.cx_txt,
            this.cx_combo,
            this.cx_textbox,
            this.search_btn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1012, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // show_panel
            // 
            this.show_panel.Name = "show_panel";
            this.show_panel.Size = new System.Drawing.Size(125, 22);
            this.show_panel.Text = "往年办证上报时间选择";
            this.show_panel.Click += new System.EventHandler(this.show_panel_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // Find_photo
            // 
            this.Find_photo.Name = "Find_photo";
            this.Find_photo.Size = new System.Drawing.Size(125, 22);
            this.Find_photo.Text = "匹配本次申请办证相片";
            this.Find_photo.Click += new System.EventHandler(this.Find_photo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // add_BZ_stud
            // 
            this.add_BZ_stud.Name = "add_BZ_stud";
            this.add_BZ_stud.Size = new System.Drawing.Size(65, 22);
            this.add_BZ_stud.Text = "添加到办证";
            this.add_BZ_stud.Click += new System.EventHandler(this.add_BZ_stud_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(89, 22);
            this.toolStripLabel1.Text = "修改该考生信息";
            this.toolStripLabel1.Click += new System.EventHandler(this.toolStripLabel1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // dete_stud
            // 
            this.dete_stud.Name = "dete_stud";
            this.dete_stud.Size = new System.Drawing.Size(101, 22);
            this.dete_stud.Text = "删除该生办证信息";
            this.dete_stud.Click += new System.EventHandler(this.dete_stud_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(77, 22);
            this.toolStripLabel2.Text = "个别考生查询";
            this.toolStripLabel2.Click += new System.EventHandler(this.toolStripLabel2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel4.Text = "      ";
            // 
            // cx_txt
            // 
            this.cx_txt.Name = "cx_txt";
            this.cx_txt.Size = new System.Drawing.Size(101, 22);
            this.cx_txt.Text = "请选择查询关键字";
            this.cx_txt.Visible = false;
            // 
            // cx_combo
            // 
            this.cx_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cx_combo.Items.AddRange(new object[] {
            "姓名",
            "学号",
            "证件号码",
            "准考号码"});
            this.cx_combo.Name = "cx_combo";
            this.cx_combo.Size = new System.Drawing.Size(75, 25);
            this.cx_combo.Visible = false;
            // 
            // cx_textbox
            // 
            this.cx_textbox.Name = "cx_textbox";
            this.cx_textbox.Size = new System.Drawing.Size(100, 25);
            this.cx_textbox.Visible = false;
            // 
            // search_btn
            // 
            this.search_btn.BackColor = System.Drawing.Color.LightSkyBlue;
            this.search_btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.search_btn.Image = ((System.Drawing.Image)(resources.GetObject("search_btn.Image")));
            this.search_btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.search_btn.Name = "search_btn";
            this.search_btn.Size = new System.Drawing.Size(33, 22);
            this.search_btn.Text = "查找";
            this.search_btn.Visible = false;
            this.search_btn.Click += new System.EventHandler(this.search_btn_Click);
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
            this.groupBox1.Location = new System.Drawing.Point(3, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1006, 45);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询项目";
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
            this.tj_display.Location = new System.Drawing.Point(899, 13);
            this.tj_display.Name = "tj_display";
            this.tj_display.Size = new System.Drawing.Size(75, 23);
            this.tj_display.TabIndex = 8;
            this.tj_display.Text = "统计";
            this.tj_display.UseVisualStyleBackColor = true;
            this.tj_display.Click += new System.EventHandler(this.tj_display_Click);
            // 
            // KS_PCCheckBox
            // 
            this.KS_PCCheckBox.AutoSize = true;
            this.KS_PCCheckBox.Location = new System.Drawing.Point(162, 19);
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
            this.BJCheckBox.Location = new System.Drawing.Point(756, 19);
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
            this.XYCombo.Location = new System.Drawing.Point(369, 15);
            this.XYCombo.Name = "XYCombo";
            this.XYCombo.Size = new System.Drawing.Size(89, 20);
            this.XYCombo.TabIndex = 6;
            this.XYCombo.SelectedIndexChanged += new System.EventHandler(this.XYCombo_SelectedIndexChanged);
            // 
            // ZYCheckBox
            // 
            this.ZYCheckBox.AutoSize = true;
            this.ZYCheckBox.Location = new System.Drawing.Point(465, 19);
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
            this.ZYCombo.Location = new System.Drawing.Point(514, 15);
            this.ZYCombo.Name = "ZYCombo";
            this.ZYCombo.Size = new System.Drawing.Size(89, 20);
            this.ZYCombo.TabIndex = 4;
            this.ZYCombo.SelectedIndexChanged += new System.EventHandler(this.ZYCombo_SelectedIndexChanged);
            // 
            // KS_PCCombo
            // 
            this.KS_PCCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KS_PCCombo.FormattingEnabled = true;
            this.KS_PCCombo.Items.AddRange(new object[] {
            "所有"});
            this.KS_PCCombo.Location = new System.Drawing.Point(237, 15);
            this.KS_PCCombo.Name = "KS_PCCombo";
            this.KS_PCCombo.Size = new System.Drawing.Size(72, 20);
            this.KS_PCCombo.TabIndex = 2;
            this.KS_PCCombo.SelectedIndexChanged += new System.EventHandler(this.KS_PCCombo_SelectedIndexChanged);
            // 
            // NJCheckBox
            // 
            this.NJCheckBox.AutoSize = true;
            this.NJCheckBox.Location = new System.Drawing.Point(611, 19);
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
            this.BJCombo.Location = new System.Drawing.Point(805, 15);
            this.BJCombo.Name = "BJCombo";
            this.BJCombo.Size = new System.Drawing.Size(89, 20);
            this.BJCombo.TabIndex = 2;
            // 
            // XYCheckBox
            // 
            this.XYCheckBox.AutoSize = true;
            this.XYCheckBox.Location = new System.Drawing.Point(320, 19);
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
            this.NJCombo.Location = new System.Drawing.Point(661, 15);
            this.NJCombo.Name = "NJCombo";
            this.NJCombo.Size = new System.Drawing.Size(89, 20);
            this.NJCombo.TabIndex = 2;
            this.NJCombo.SelectedIndexChanged += new System.EventHandler(this.NJCombo_SelectedIndexChanged);
            // 
            // pc_combo
            // 
            this.pc_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pc_combo.FormattingEnabled = true;
            this.pc_combo.Location = new System.Drawing.Point(57, 15);
            this.pc_combo.Name = "pc_combo";
            this.pc_combo.Size = new System.Drawing.Size(99, 20);
            this.pc_combo.TabIndex = 0;
            this.pc_combo.SelectedIndexChanged += new System.EventHandler(this.pc_combo_SelectedIndexChanged);
            // 
            // cx_view
            // 
            this.cx_view.AllowUserToAddRows = false;
            this.cx_view.AllowUserToDeleteRows = false;
            this.cx_view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cx_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cx_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.年度,
            this.序号,
            this.学号,
            this.姓名,
            this.成绩,
            this.准考证号,
            this.科目,
            this.证件类型,
            this.证件号码,
            this.学院,
            this.专业,
            this.年级,
            this.班别,
            this.领证状态});
            this.cx_view.ContextMenuStrip = this.add_menu;
            this.cx_view.Location = new System.Drawing.Point(5, 79);
            this.cx_view.Name = "cx_view";
            this.cx_view.ReadOnly = true;
            this.cx_view.RowTemplate.Height = 23;
            this.cx_view.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cx_view.Size = new System.Drawing.Size(1004, 635);
            this.cx_view.TabIndex = 6;
            this.cx_view.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.cx_view_RowPostPaint);
            // 
            // 年度
            // 
            this.年度.HeaderText = "年度";
            this.年度.Name = "年度";
            this.年度.ReadOnly = true;
            this.年度.Width = 60;
            // 
            // 序号
            // 
            this.序号.HeaderText = "序号";
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            this.序号.Width = 60;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            this.学号.ReadOnly = true;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 70;
            // 
            // 成绩
            // 
            this.成绩.HeaderText = "成绩";
            this.成绩.Name = "成绩";
            this.成绩.ReadOnly = true;
            this.成绩.Width = 60;
            // 
            // 准考证号
            // 
            this.准考证号.HeaderText = "准考证号";
            this.准考证号.Name = "准考证号";
            this.准考证号.ReadOnly = true;
            // 
            // 科目
            // 
            this.科目.HeaderText = "科目";
            this.科目.Name = "科目";
            this.科目.ReadOnly = true;
            this.科目.Visible = false;
            // 
            // 证件类型
            // 
            this.证件类型.HeaderText = "证件类型";
            this.证件类型.Name = "证件类型";
            this.证件类型.ReadOnly = true;
            this.证件类型.Width = 80;
            // 
            // 证件号码
            // 
            this.证件号码.HeaderText = "证件号码";
            this.证件号码.Name = "证件号码";
            this.证件号码.ReadOnly = true;
            this.证件号码.Width = 130;
            // 
            // 学院
            // 
            this.学院.HeaderText = "学院";
            this.学院.Name = "学院";
            this.学院.ReadOnly = true;
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            this.专业.Width = 140;
            // 
            // 年级
            // 
            this.年级.HeaderText = "年级";
            this.年级.Name = "年级";
            this.年级.ReadOnly = true;
            this.年级.Width = 60;
            // 
            // 班别
            // 
            this.班别.HeaderText = "班别";
            this.班别.Name = "班别";
            this.班别.ReadOnly = true;
            this.班别.Width = 80;
            // 
            // 领证状态
            // 
            this.领证状态.HeaderText = "领证状态";
            this.领证状态.Name = "领证状态";
            this.领证状态.ReadOnly = true;
            this.领证状态.Width = 80;
            // 
            // add_menu
            // 
            this.add_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.删除该生办证信息ToolStripMenuItem,
            this.打印ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.修改该考生信息ToolStripMenuItem});
            this.add_menu.Name = "printmenu";
            this.add_menu.Size = new System.Drawing.Size(191, 82);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(187, 6);
            // 
            // 删除该生办证信息ToolStripMenuItem
            // 
            this.删除该生办证信息ToolStripMenuItem.Name = "删除该生办证信息ToolStripMenuItem";
            this.删除该生办证信息ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.删除该生办证信息ToolStripMenuItem.Text = "删除选中考生办证信息";
            this.删除该生办证信息ToolStripMenuItem.Click += new System.EventHandler(this.删除该生办证信息ToolStripMenuItem_Click);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.打印ToolStripMenuItem.Text = "添加选中考生到办证";
            this.打印ToolStripMenuItem.Click += new System.EventHandler(this.打印ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(187, 6);
            // 
            // 修改该考生信息ToolStripMenuItem
            // 
            this.修改该考生信息ToolStripMenuItem.Name = "修改该考生信息ToolStripMenuItem";
            this.修改该考生信息ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.修改该考生信息ToolStripMenuItem.Text = "修改该考生信息";
            this.修改该考生信息ToolStripMenuItem.Click += new System.EventHandler(this.修改该考生信息ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cancel_btn);
            this.panel1.Controls.Add(this.save_btn);
            this.panel1.Controls.Add(this.BZ_time_view);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(614, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 243);
            this.panel1.TabIndex = 7;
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
            this.上报时间,
            this.办证总人数,
            this.发证时间,
            this.选择});
            this.BZ_time_view.Location = new System.Drawing.Point(14, 31);
            this.BZ_time_view.Name = "BZ_time_view";
            this.BZ_time_view.RowTemplate.Height = 23;
            this.BZ_time_view.Size = new System.Drawing.Size(353, 170);
            this.BZ_time_view.TabIndex = 4;
            this.BZ_time_view.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.BZ_time_view_RowPostPaint);
            this.BZ_time_view.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BZ_time_view_CellContentClick);
            // 
            // 上报时间
            // 
            this.上报时间.HeaderText = "上报时间";
            this.上报时间.Name = "上报时间";
            this.上报时间.Width = 80;
            // 
            // 办证总人数
            // 
            this.办证总人数.HeaderText = "办证总人数";
            this.办证总人数.Name = "办证总人数";
            this.办证总人数.Width = 90;
            // 
            // 发证时间
            // 
            this.发证时间.HeaderText = "发证时间";
            this.发证时间.Name = "发证时间";
            this.发证时间.Width = 80;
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
            // BZ_information
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 726);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cx_view);
            this.Name = "BZ_information";
            this.Text = "日常办证管理";
            this.Load += new System.EventHandler(this.stud_BZ_detail_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cx_view)).EndInit();
            this.add_menu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BZ_time_view)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel add_BZ_stud;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel cx_txt;
        private System.Windows.Forms.ToolStripComboBox cx_combo;
        private System.Windows.Forms.ToolStripTextBox cx_textbox;
        private System.Windows.Forms.ToolStripButton search_btn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label PIC;
        private System.Windows.Forms.Button tj_display;
        private System.Windows.Forms.CheckBox KS_PCCheckBox;
        private System.Windows.Forms.CheckBox BJCheckBox;
        private System.Windows.Forms.ComboBox XYCombo;
        private System.Windows.Forms.CheckBox ZYCheckBox;
        private System.Windows.Forms.ComboBox ZYCombo;
        private System.Windows.Forms.ComboBox KS_PCCombo;
        private System.Windows.Forms.CheckBox NJCheckBox;
        private System.Windows.Forms.ComboBox BJCombo;
        private System.Windows.Forms.CheckBox XYCheckBox;
        private System.Windows.Forms.ComboBox NJCombo;
        private System.Windows.Forms.ComboBox pc_combo;
        private System.Windows.Forms.ToolStripLabel Find_photo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.DataGridView cx_view;
        private System.Windows.Forms.ContextMenuStrip add_menu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel dete_stud;
        private System.Windows.Forms.ToolStripMenuItem 删除该生办证信息ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年度;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成绩;
        private System.Windows.Forms.DataGridViewTextBoxColumn 准考证号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件号码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学院;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年级;
        private System.Windows.Forms.DataGridViewTextBoxColumn 班别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领证状态;
        private System.Windows.Forms.ToolStripMenuItem 修改该考生信息ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView BZ_time_view;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button save_btn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 上报时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 办证总人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 发证时间;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.ToolStripLabel show_panel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Button cancel_btn;
    }
}

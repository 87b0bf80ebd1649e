namespace 新版校级报名管理系统.KSAssign
{
    partial class kcap_frm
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
            this.logbox = new System.Windows.Forms.RichTextBox();
            this.kcapview = new System.Windows.Forms.DataGridView();
            this.批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.场次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目列表 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室列表 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kcapmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.安排考场ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置场次时间与监考老师ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.按场次设置考试时间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.生成准考证号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.取消选定考场ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消全部考场ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.刷新考场列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.morepanel = new System.Windows.Forms.Panel();
            this.closebtn = new System.Windows.Forms.Button();
            this.moreview = new System.Windows.Forms.DataGridView();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.身份证号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.班别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.报考科目数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coursetitlelab = new System.Windows.Forms.Label();
            this.kcaptool = new System.Windows.Forms.ToolStrip();
            this.apkc_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.testtime_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.teach_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mcert_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.canceltno_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.canceltnoall_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.refresh_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ctchange_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.kcapview)).BeginInit();
            this.kcapmenu.SuspendLayout();
            this.morepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moreview)).BeginInit();
            this.kcaptool.SuspendLayout();
            this.SuspendLayout();
            // 
            // logbox
            // 
            this.logbox.Location = new System.Drawing.Point(321, 15);
            this.logbox.Name = "logbox";
            this.logbox.Size = new System.Drawing.Size(283, 35);
            this.logbox.TabIndex = 0;
            this.logbox.Text = "";
            // 
            // kcapview
            // 
            this.kcapview.AllowUserToAddRows = false;
            this.kcapview.AllowUserToDeleteRows = false;
            this.kcapview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.批次,
            this.场次,
            this.考试日期,
            this.考试时间,
            this.考试人数,
            this.科目数,
            this.实验室数,
            this.科目列表,
            this.实验室列表});
            this.kcapview.Location = new System.Drawing.Point(3, 28);
            this.kcapview.Name = "kcapview";
            this.kcapview.ReadOnly = true;
            this.kcapview.RowTemplate.Height = 23;
            this.kcapview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kcapview.Size = new System.Drawing.Size(989, 680);
            this.kcapview.TabIndex = 2;
            this.kcapview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.kcapview_RowPostPaint);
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
            // 考试人数
            // 
            this.考试人数.HeaderText = "考试人数";
            this.考试人数.Name = "考试人数";
            this.考试人数.ReadOnly = true;
            this.考试人数.Width = 60;
            // 
            // 科目数
            // 
            this.科目数.HeaderText = "科目数";
            this.科目数.Name = "科目数";
            this.科目数.ReadOnly = true;
            this.科目数.Width = 60;
            // 
            // 实验室数
            // 
            this.实验室数.HeaderText = "实验室数";
            this.实验室数.Name = "实验室数";
            this.实验室数.ReadOnly = true;
            this.实验室数.Width = 60;
            // 
            // 科目列表
            // 
            this.科目列表.HeaderText = "科目列表";
            this.科目列表.Name = "科目列表";
            this.科目列表.ReadOnly = true;
            this.科目列表.Width = 220;
            // 
            // 实验室列表
            // 
            this.实验室列表.HeaderText = "实验室列表";
            this.实验室列表.Name = "实验室列表";
            this.实验室列表.ReadOnly = true;
            this.实验室列表.Width = 280;
            // 
            // kcapmenu
            // 
            this.kcapmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.安排考场ToolStripMenuItem,
            this.设置场次时间与监考老师ToolStripMenuItem,
            this.按场次设置考试时间ToolStripMenuItem,
            this.生成准考证号ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.取消选定考场ToolStripMenuItem,
            this.取消全部考场ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.刷新考场列表ToolStripMenuItem});
            this.kcapmenu.Name = "kcapmenu";
            this.kcapmenu.Size = new System.Drawing.Size(191, 176);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(187, 6);
            // 
            // 安排考场ToolStripMenuItem
            // 
            this.安排考场ToolStripMenuItem.Name = "安排考场ToolStripMenuItem";
            this.安排考场ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.安排考场ToolStripMenuItem.Text = "安排考场";
            this.安排考场ToolStripMenuItem.Click += new System.EventHandler(this.安排考场ToolStripMenuItem_Click);
            // 
            // 设置场次时间与监考老师ToolStripMenuItem
            // 
            this.设置场次时间与监考老师ToolStripMenuItem.Name = "设置场次时间与监考老师ToolStripMenuItem";
            this.设置场次时间与监考老师ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.设置场次时间与监考老师ToolStripMenuItem.Text = "按批次设置考试时间";
            this.设置场次时间与监考老师ToolStripMenuItem.Click += new System.EventHandler(this.设置场次时间与监考老师ToolStripMenuItem_Click);
            // 
            // 按场次设置考试时间ToolStripMenuItem
            // 
            this.按场次设置考试时间ToolStripMenuItem.Name = "按场次设置考试时间ToolStripMenuItem";
            this.按场次设置考试时间ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.按场次设置考试时间ToolStripMenuItem.Text = "按实验室设置监考老师";
            this.按场次设置考试时间ToolStripMenuItem.Click += new System.EventHandler(this.按场次设置考试时间ToolStripMenuItem_Click);
            // 
            // 生成准考证号ToolStripMenuItem
            // 
            this.生成准考证号ToolStripMenuItem.Name = "生成准考证号ToolStripMenuItem";
            this.生成准考证号ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.生成准考证号ToolStripMenuItem.Text = "生成准考证号";
            this.生成准考证号ToolStripMenuItem.Click += new System.EventHandler(this.生成准考证号ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(187, 6);
            // 
            // 取消选定考场ToolStripMenuItem
            // 
            this.取消选定考场ToolStripMenuItem.Name = "取消选定考场ToolStripMenuItem";
            this.取消选定考场ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.取消选定考场ToolStripMenuItem.Text = "取消选定考场";
            this.取消选定考场ToolStripMenuItem.Click += new System.EventHandler(this.取消选定考场ToolStripMenuItem_Click);
            // 
            // 取消全部考场ToolStripMenuItem
            // 
            this.取消全部考场ToolStripMenuItem.Name = "取消全部考场ToolStripMenuItem";
            this.取消全部考场ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.取消全部考场ToolStripMenuItem.Text = "取消全部考场";
            this.取消全部考场ToolStripMenuItem.Click += new System.EventHandler(this.取消全部考场ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(187, 6);
            // 
            // 刷新考场列表ToolStripMenuItem
            // 
            this.刷新考场列表ToolStripMenuItem.Name = "刷新考场列表ToolStripMenuItem";
            this.刷新考场列表ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.刷新考场列表ToolStripMenuItem.Text = "刷新考场列表";
            this.刷新考场列表ToolStripMenuItem.Click += new System.EventHandler(this.刷新考场列表ToolStripMenuItem_Click);
            // 
            // morepanel
            // 
            this.morepanel.Controls.Add(this.closebtn);
            this.morepanel.Controls.Add(this.moreview);
            this.morepanel.Controls.Add(this.coursetitlelab);
            this.morepanel.Controls.Add(this.logbox);
            this.morepanel.Location = new System.Drawing.Point(184, 43);
            this.morepanel.Name = "morepanel";
            this.morepanel.Size = new System.Drawing.Size(644, 507);
            this.morepanel.TabIndex = 4;
            this.morepanel.Visible = false;
            // 
            // closebtn
            // 
            this.closebtn.Location = new System.Drawing.Point(278, 478);
            this.closebtn.Name = "closebtn";
            this.closebtn.Size = new System.Drawing.Size(73, 26);
            this.closebtn.TabIndex = 2;
            this.closebtn.Text = "关闭";
            this.closebtn.UseVisualStyleBackColor = true;
            this.closebtn.Click += new System.EventHandler(this.button1_Click);
            // 
            // moreview
            // 
            this.moreview.AllowUserToAddRows = false;
            this.moreview.AllowUserToDeleteRows = false;
            this.moreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.moreview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.姓名,
            this.身份证号,
            this.专业,
            this.年级,
            this.班别,
            this.报考科目数});
            this.moreview.Location = new System.Drawing.Point(4, 28);
            this.moreview.Name = "moreview";
            this.moreview.ReadOnly = true;
            this.moreview.RowTemplate.Height = 23;
            this.moreview.Size = new System.Drawing.Size(636, 446);
            this.moreview.TabIndex = 1;
            this.moreview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.moreview_RowPostPaint);
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 80;
            // 
            // 身份证号
            // 
            this.身份证号.HeaderText = "身份证号";
            this.身份证号.Name = "身份证号";
            this.身份证号.ReadOnly = true;
            this.身份证号.Width = 130;
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            this.专业.Width = 120;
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
            // 报考科目数
            // 
            this.报考科目数.HeaderText = "报考科目数";
            this.报考科目数.Name = "报考科目数";
            this.报考科目数.ReadOnly = true;
            this.报考科目数.Width = 80;
            // 
            // coursetitlelab
            // 
            this.coursetitlelab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.coursetitlelab.Location = new System.Drawing.Point(2, 3);
            this.coursetitlelab.Name = "coursetitlelab";
            this.coursetitlelab.Size = new System.Drawing.Size(638, 23);
            this.coursetitlelab.TabIndex = 0;
            this.coursetitlelab.Text = "报考科目不合规定的考生列表";
            this.coursetitlelab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kcaptool
            // 
            this.kcaptool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.apkc_tbtn,
            this.toolStripSeparator1,
            this.testtime_tbtn,
            this.toolStripSeparator2,
            this.teach_tbtn,
            this.toolStripSeparator3,
            this.mcert_tbtn,
            this.toolStripSeparator4,
            this.canceltno_tbtn,
            this.toolStripSeparator5,
            this.canceltnoall_tbtn,
            this.toolStripSeparator6,
            this.refresh_tbtn,
            this.toolStripSeparator7,
            this.ctchange_tbtn,
            this.toolStripSeparator8});
            this.kcaptool.Location = new System.Drawing.Point(0, 0);
            this.kcaptool.Name = "kcaptool";
            this.kcaptool.Size = new System.Drawing.Size(992, 25);
            this.kcaptool.TabIndex = 5;
            this.kcaptool.Text = "toolStrip1";
            // 
            // apkc_tbtn
            // 
            this.apkc_tbtn.Name = "apkc_tbtn";
            this.apkc_tbtn.Size = new System.Drawing.Size(53, 22);
            this.apkc_tbtn.Text = "安排考场";
            this.apkc_tbtn.Click += new System.EventHandler(this.apkc_tbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // testtime_tbtn
            // 
            this.testtime_tbtn.Name = "testtime_tbtn";
            this.testtime_tbtn.Size = new System.Drawing.Size(113, 22);
            this.testtime_tbtn.Text = "按批次设置考试时间";
            this.testtime_tbtn.Click += new System.EventHandler(this.testtime_tbtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // teach_tbtn
            // 
            this.teach_tbtn.Name = "teach_tbtn";
            this.teach_tbtn.Size = new System.Drawing.Size(125, 22);
            this.teach_tbtn.Text = "按实验室设置监考老师";
            this.teach_tbtn.Click += new System.EventHandler(this.teach_tbtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // mcert_tbtn
            // 
            this.mcert_tbtn.Name = "mcert_tbtn";
            this.mcert_tbtn.Size = new System.Drawing.Size(77, 22);
            this.mcert_tbtn.Text = "生成准考证号";
            this.mcert_tbtn.Click += new System.EventHandler(this.mcert_tbtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // canceltno_tbtn
            // 
            this.canceltno_tbtn.Name = "canceltno_tbtn";
            this.canceltno_tbtn.Size = new System.Drawing.Size(77, 22);
            this.canceltno_tbtn.Text = "取消选定考场";
            this.canceltno_tbtn.Click += new System.EventHandler(this.canceltno_tbtn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // canceltnoall_tbtn
            // 
            this.canceltnoall_tbtn.Name = "canceltnoall_tbtn";
            this.canceltnoall_tbtn.Size = new System.Drawing.Size(77, 22);
            this.canceltnoall_tbtn.Text = "取消全部考场";
            this.canceltnoall_tbtn.Click += new System.EventHandler(this.canceltnoall_tbtn_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // refresh_tbtn
            // 
            this.refresh_tbtn.Name = "refresh_tbtn";
            this.refresh_tbtn.Size = new System.Drawing.Size(77, 22);
            this.refresh_tbtn.Text = "刷新考场列表";
            this.refresh_tbtn.Click += new System.EventHandler(this.refresh_tbtn_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator7.Visible = false;
            // 
            // ctchange_tbtn
            // 
            this.ctchange_tbtn.Name = "ctchange_tbtn";
            this.ctchange_tbtn.Size = new System.Drawing.Size(77, 22);
            this.ctchange_tbtn.Text = "冲突考生调整";
            this.ctchange_tbtn.Visible = false;
            this.ctchange_tbtn.Click += new System.EventHandler(this.ctchange_tbtn_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator8.Visible = false;
            // 
            // kcap_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 711);
            this.Controls.Add(this.morepanel);
            this.Controls.Add(this.kcapview);
            this.Controls.Add(this.kcaptool);
            this.Name = "kcap_frm";
            this.Text = "考场安排";
            this.Load += new System.EventHandler(this.kcap_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kcapview)).EndInit();
            this.kcapmenu.ResumeLayout(false);
            this.morepanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moreview)).EndInit();
            this.kcaptool.ResumeLayout(false);
            this.kcaptool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox logbox;
        private System.Windows.Forms.DataGridView kcapview;
        private System.Windows.Forms.ContextMenuStrip kcapmenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 安排考场ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置场次时间与监考老师ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 取消选定考场ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消全部考场ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 刷新考场列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 按场次设置考试时间ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 生成准考证号ToolStripMenuItem;
        private System.Windows.Forms.Panel morepanel;
        private System.Windows.Forms.DataGridView moreview;
        private System.Windows.Forms.Label coursetitlelab;
        private System.Windows.Forms.Button closebtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 身份证号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年级;
        private System.Windows.Forms.DataGridViewTextBoxColumn 班别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 报考科目数;
        private System.Windows.Forms.ToolStrip kcaptool;
        private System.Windows.Forms.ToolStripLabel apkc_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel testtime_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel teach_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel mcert_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel canceltno_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel canceltnoall_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel refresh_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel ctchange_tbtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 场次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目列表;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室列表;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}

namespace 新版校级报名管理系统.Updata
{
    partial class mkdata_frm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.upview = new System.Windows.Forms.DataGridView();
            this.考试类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.场次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试日期与时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考生人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.后备考生人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mkdatamenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.生成上报的考生数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示统计信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.生成考生相片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.检测生成上报相片完整性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.uptjlab = new System.Windows.Forms.Label();
            this.folderdlg = new System.Windows.Forms.FolderBrowserDialog();
            this.msgpanel = new System.Windows.Forms.Panel();
            this.msglab = new System.Windows.Forms.Label();
            this.counterbar = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.maketool = new System.Windows.Forms.ToolStrip();
            this.final_mkda = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.savefiledlg = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.upview)).BeginInit();
            this.mkdatamenu.SuspendLayout();
            this.msgpanel.SuspendLayout();
            this.maketool.SuspendLayout();
            this.SuspendLayout();
            // 
            // upview
            // 
            this.upview.AllowUserToAddRows = false;
            this.upview.AllowUserToDeleteRows = false;
            this.upview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.upview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.考试类型,
            this.场次,
            this.考试日期与时间,
            this.考生人数,
            this.后备考生人数});
            this.upview.Location = new System.Drawing.Point(0, 59);
            this.upview.Margin = new System.Windows.Forms.Padding(4);
            this.upview.Name = "upview";
            this.upview.ReadOnly = true;
            this.upview.RowTemplate.Height = 23;
            this.upview.Size = new System.Drawing.Size(859, 440);
            this.upview.TabIndex = 0;
            this.upview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.upview_RowPostPaint);
            // 
            // 考试类型
            // 
            this.考试类型.HeaderText = "考试类型";
            this.考试类型.Name = "考试类型";
            this.考试类型.ReadOnly = true;
            this.考试类型.Width = 120;
            // 
            // 场次
            // 
            this.场次.HeaderText = "场次";
            this.场次.Name = "场次";
            this.场次.ReadOnly = true;
            this.场次.Width = 80;
            // 
            // 考试日期与时间
            // 
            this.考试日期与时间.HeaderText = "考试日期与时间";
            this.考试日期与时间.Name = "考试日期与时间";
            this.考试日期与时间.ReadOnly = true;
            this.考试日期与时间.Width = 160;
            // 
            // 考生人数
            // 
            this.考生人数.HeaderText = "考生人数";
            this.考生人数.Name = "考生人数";
            this.考生人数.ReadOnly = true;
            // 
            // 后备考生人数
            // 
            this.后备考生人数.HeaderText = "后备考生人数";
            this.后备考生人数.Name = "后备考生人数";
            this.后备考生人数.ReadOnly = true;
            this.后备考生人数.Visible = false;
            // 
            // mkdatamenu
            // 
            this.mkdatamenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.生成上报的考生数据库ToolStripMenuItem,
            this.另存为ToolStripMenuItem,
            this.显示统计信息ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.生成考生相片ToolStripMenuItem,
            this.检测生成上报相片完整性ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.mkdatamenu.Name = "mkdatamenu";
            this.mkdatamenu.Size = new System.Drawing.Size(244, 148);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(240, 6);
            // 
            // 生成上报的考生数据库ToolStripMenuItem
            // 
            this.生成上报的考生数据库ToolStripMenuItem.Name = "生成上报的考生数据库ToolStripMenuItem";
            this.生成上报的考生数据库ToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.生成上报的考生数据库ToolStripMenuItem.Text = "生成上报的考生数据库";
            this.生成上报的考生数据库ToolStripMenuItem.Click += new System.EventHandler(this.生成上报的考生数据库ToolStripMenuItem_Click);
            // 
            // 另存为ToolStripMenuItem
            // 
            this.另存为ToolStripMenuItem.Name = "另存为ToolStripMenuItem";
            this.另存为ToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.另存为ToolStripMenuItem.Text = "另存为...";
            this.另存为ToolStripMenuItem.Click += new System.EventHandler(this.另存为ToolStripMenuItem_Click);
            // 
            // 显示统计信息ToolStripMenuItem
            // 
            this.显示统计信息ToolStripMenuItem.Name = "显示统计信息ToolStripMenuItem";
            this.显示统计信息ToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.显示统计信息ToolStripMenuItem.Text = "显示统计信息";
            this.显示统计信息ToolStripMenuItem.Click += new System.EventHandler(this.显示统计信息ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(240, 6);
            // 
            // 生成考生相片ToolStripMenuItem
            // 
            this.生成考生相片ToolStripMenuItem.Name = "生成考生相片ToolStripMenuItem";
            this.生成考生相片ToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.生成考生相片ToolStripMenuItem.Text = "生成考生相片";
            this.生成考生相片ToolStripMenuItem.Click += new System.EventHandler(this.生成考生相片ToolStripMenuItem_Click);
            // 
            // 检测生成上报相片完整性ToolStripMenuItem
            // 
            this.检测生成上报相片完整性ToolStripMenuItem.Name = "检测生成上报相片完整性ToolStripMenuItem";
            this.检测生成上报相片完整性ToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.检测生成上报相片完整性ToolStripMenuItem.Text = "检测生成上报相片完整性";
            this.检测生成上报相片完整性ToolStripMenuItem.Click += new System.EventHandler(this.检测生成上报相片完整性ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(240, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(240, 6);
            // 
            // uptjlab
            // 
            this.uptjlab.BackColor = System.Drawing.Color.LightBlue;
            this.uptjlab.Location = new System.Drawing.Point(-1, 31);
            this.uptjlab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uptjlab.Name = "uptjlab";
            this.uptjlab.Size = new System.Drawing.Size(860, 30);
            this.uptjlab.TabIndex = 1;
            this.uptjlab.Text = "上报的考生数据库统计表";
            this.uptjlab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // msgpanel
            // 
            this.msgpanel.Controls.Add(this.msglab);
            this.msgpanel.Controls.Add(this.counterbar);
            this.msgpanel.Controls.Add(this.label2);
            this.msgpanel.Location = new System.Drawing.Point(176, 144);
            this.msgpanel.Margin = new System.Windows.Forms.Padding(4);
            this.msgpanel.Name = "msgpanel";
            this.msgpanel.Size = new System.Drawing.Size(481, 169);
            this.msgpanel.TabIndex = 2;
            this.msgpanel.Visible = false;
            // 
            // msglab
            // 
            this.msglab.Location = new System.Drawing.Point(80, 34);
            this.msglab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.msglab.Name = "msglab";
            this.msglab.Size = new System.Drawing.Size(315, 95);
            this.msglab.TabIndex = 2;
            this.msglab.Text = "提示信息";
            // 
            // counterbar
            // 
            this.counterbar.Location = new System.Drawing.Point(1, 132);
            this.counterbar.Margin = new System.Windows.Forms.Padding(4);
            this.counterbar.Name = "counterbar";
            this.counterbar.Size = new System.Drawing.Size(476, 32);
            this.counterbar.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label2.Location = new System.Drawing.Point(4, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(473, 22);
            this.label2.TabIndex = 0;
            this.label2.Text = "相片导出进度框";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maketool
            // 
            this.maketool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.final_mkda,
            this.toolStripSeparator4,
            this.toolStripLabel6,
            this.toolStripLabel4,
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.toolStripLabel7,
            this.toolStripSeparator5,
            this.toolStripLabel2,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.toolStripLabel5,
            this.toolStripSeparator3});
            this.maketool.Location = new System.Drawing.Point(0, 0);
            this.maketool.Name = "maketool";
            this.maketool.Size = new System.Drawing.Size(873, 25);
            this.maketool.TabIndex = 3;
            this.maketool.Text = "toolStrip1";
            // 
            // final_mkda
            // 
            this.final_mkda.Name = "final_mkda";
            this.final_mkda.Size = new System.Drawing.Size(99, 22);
            this.final_mkda.Text = "生成上报数据";
            this.final_mkda.Click += new System.EventHandler(this.final_mkda_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(174, 22);
            this.toolStripLabel6.Text = "检测生成上报相片完整性";
            this.toolStripLabel6.Click += new System.EventHandler(this.toolStripLabel6_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(159, 22);
            this.toolStripLabel1.Text = "生成上报的考生数据库";
            this.toolStripLabel1.Visible = false;
            this.toolStripLabel1.Click += new System.EventHandler(this.toolStripLabel1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLabel7.ForeColor = System.Drawing.Color.OrangeRed;
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(114, 22);
            this.toolStripLabel7.Text = "导出考试安排表";
            this.toolStripLabel7.Click += new System.EventHandler(this.toolStripLabel7_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(66, 22);
            this.toolStripLabel2.Text = "另存为...";
            this.toolStripLabel2.Visible = false;
            this.toolStripLabel2.Click += new System.EventHandler(this.toolStripLabel2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(99, 22);
            this.toolStripLabel3.Text = "显示统计信息";
            this.toolStripLabel3.Click += new System.EventHandler(this.toolStripLabel3_Click);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(99, 22);
            this.toolStripLabel5.Text = "生成考生相片";
            this.toolStripLabel5.Visible = false;
            this.toolStripLabel5.Click += new System.EventHandler(this.toolStripLabel5_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // mkdata_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 501);
            this.Controls.Add(this.msgpanel);
            this.Controls.Add(this.upview);
            this.Controls.Add(this.maketool);
            this.Controls.Add(this.uptjlab);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "mkdata_frm";
            this.Text = "生成上报的考生数据库";
            this.Load += new System.EventHandler(this.mkdata_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.upview)).EndInit();
            this.mkdatamenu.ResumeLayout(false);
            this.msgpanel.ResumeLayout(false);
            this.maketool.ResumeLayout(false);
            this.maketool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView upview;
        private System.Windows.Forms.Label uptjlab;
        private System.Windows.Forms.ContextMenuStrip mkdatamenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 生成上报的考生数据库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 另存为ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 显示统计信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 生成考生相片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.FolderBrowserDialog folderdlg;
        private System.Windows.Forms.Panel msgpanel;
        private System.Windows.Forms.Label msglab;
        private System.Windows.Forms.ProgressBar counterbar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem 检测生成上报相片完整性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStrip maketool;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.SaveFileDialog savefiledlg;
        private System.Windows.Forms.ToolStripLabel final_mkda;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 场次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试日期与时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考生人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 后备考生人数;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}

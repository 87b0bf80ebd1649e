namespace 新版校级报名管理系统.ParamSet
{
    partial class TestSet_Frm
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
            this.testview = new System.Windows.Forms.DataGridView();
            this.年度 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.当前考试 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.保存 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.testmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.将ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ksmsgtitle_lab = new System.Windows.Forms.Label();
            this.ksmsg_lab = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.courseview = new System.Windows.Forms.DataGridView();
            this.科目名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目代码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.unitview = new System.Windows.Forms.DataGridView();
            this.校区代码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学校名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.校区名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.联系人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.电话 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室联系人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室人电话 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.当前校区 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.保存S = new System.Windows.Forms.DataGridViewButtonColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.createnewunit_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.delunit_tbtn = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.testview)).BeginInit();
            this.testmenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.courseview)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitview)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // testview
            // 
            this.testview.AllowUserToAddRows = false;
            this.testview.AllowUserToDeleteRows = false;
            this.testview.ColumnHeadersHeight = 21;
            this.testview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.testview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.年度,
            this.序号,
            this.考试类型,
            this.当前考试,
            this.保存});
            this.testview.Location = new System.Drawing.Point(27, 183);
            this.testview.Name = "testview";
            this.testview.RowTemplate.Height = 21;
            this.testview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.testview.Size = new System.Drawing.Size(394, 453);
            this.testview.TabIndex = 1;
            this.testview.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.testview_RowPrePaint);
            this.testview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.testview_RowPostPaint);
            this.testview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.testview_CellClick);
            // 
            // 年度
            // 
            this.年度.HeaderText = "年度";
            this.年度.Name = "年度";
            this.年度.Width = 50;
            // 
            // 序号
            // 
            this.序号.HeaderText = "考次";
            this.序号.Name = "序号";
            this.序号.Width = 50;
            // 
            // 考试类型
            // 
            this.考试类型.HeaderText = "考试类型";
            this.考试类型.Name = "考试类型";
            this.考试类型.Width = 120;
            // 
            // 当前考试
            // 
            this.当前考试.HeaderText = "当前考试";
            this.当前考试.Name = "当前考试";
            this.当前考试.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.当前考试.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.当前考试.Width = 70;
            // 
            // 保存
            // 
            this.保存.HeaderText = "保存";
            this.保存.Name = "保存";
            this.保存.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.保存.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.保存.Width = 50;
            // 
            // testmenu
            // 
            this.testmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.将ToolStripMenuItem,
            this.toolStripMenuItem2});
            this.testmenu.Name = "unitmenu";
            this.testmenu.Size = new System.Drawing.Size(245, 38);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(241, 6);
            // 
            // 将ToolStripMenuItem
            // 
            this.将ToolStripMenuItem.Name = "将ToolStripMenuItem";
            this.将ToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.将ToolStripMenuItem.Text = "将选定的考试设为当前操作对象";
            this.将ToolStripMenuItem.Click += new System.EventHandler(this.将ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(241, 6);
            // 
            // ksmsgtitle_lab
            // 
            this.ksmsgtitle_lab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ksmsgtitle_lab.Location = new System.Drawing.Point(436, 171);
            this.ksmsgtitle_lab.Name = "ksmsgtitle_lab";
            this.ksmsgtitle_lab.Size = new System.Drawing.Size(291, 21);
            this.ksmsgtitle_lab.TabIndex = 4;
            this.ksmsgtitle_lab.Text = "考试信息";
            this.ksmsgtitle_lab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ksmsg_lab
            // 
            this.ksmsg_lab.BackColor = System.Drawing.Color.White;
            this.ksmsg_lab.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ksmsg_lab.Location = new System.Drawing.Point(436, 194);
            this.ksmsg_lab.Name = "ksmsg_lab";
            this.ksmsg_lab.Size = new System.Drawing.Size(289, 56);
            this.ksmsg_lab.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label3.Location = new System.Drawing.Point(436, 251);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(291, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "考试课程列表";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // courseview
            // 
            this.courseview.AllowUserToAddRows = false;
            this.courseview.AllowUserToDeleteRows = false;
            this.courseview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.科目名称,
            this.科目代码});
            this.courseview.Location = new System.Drawing.Point(429, 112);
            this.courseview.Name = "courseview";
            this.courseview.RowTemplate.Height = 23;
            this.courseview.Size = new System.Drawing.Size(291, 329);
            this.courseview.TabIndex = 7;
            this.courseview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.courseview_RowPostPaint);
            // 
            // 科目名称
            // 
            this.科目名称.HeaderText = "科目名称";
            this.科目名称.Name = "科目名称";
            this.科目名称.Width = 160;
            // 
            // 科目代码
            // 
            this.科目代码.HeaderText = "科目代码";
            this.科目代码.Name = "科目代码";
            this.科目代码.Width = 80;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.courseview);
            this.groupBox1.Location = new System.Drawing.Point(7, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(737, 479);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "考试类型";
            // 
            // unitview
            // 
            this.unitview.AllowUserToAddRows = false;
            this.unitview.AllowUserToDeleteRows = false;
            this.unitview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.unitview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.unitview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.校区代码,
            this.学校名称,
            this.校区名称,
            this.联系人,
            this.电话,
            this.Email,
            this.实验室联系人,
            this.实验室人电话,
            this.当前校区,
            this.保存S});
            this.unitview.Location = new System.Drawing.Point(7, 32);
            this.unitview.Name = "unitview";
            this.unitview.RowTemplate.Height = 23;
            this.unitview.Size = new System.Drawing.Size(738, 125);
            this.unitview.TabIndex = 9;
            this.unitview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.unitview_CellClick);
            // 
            // 校区代码
            // 
            this.校区代码.HeaderText = "校区代码";
            this.校区代码.Name = "校区代码";
            this.校区代码.Width = 70;
            // 
            // 学校名称
            // 
            this.学校名称.HeaderText = "学校名称";
            this.学校名称.Name = "学校名称";
            this.学校名称.ToolTipText = "该名称用于打印证书字段，请填写准确的学校名称！";
            this.学校名称.Width = 140;
            // 
            // 校区名称
            // 
            this.校区名称.HeaderText = "校区名称";
            this.校区名称.Name = "校区名称";
            this.校区名称.Width = 80;
            // 
            // 联系人
            // 
            this.联系人.HeaderText = "考务联系人";
            this.联系人.Name = "联系人";
            this.联系人.Width = 80;
            // 
            // 电话
            // 
            this.电话.HeaderText = "考务人电话";
            this.电话.Name = "电话";
            this.电话.Width = 120;
            // 
            // Email
            // 
            this.Email.HeaderText = "考务人Email";
            this.Email.Name = "Email";
            // 
            // 实验室联系人
            // 
            this.实验室联系人.HeaderText = "实验室联系人";
            this.实验室联系人.Name = "实验室联系人";
            this.实验室联系人.Width = 120;
            // 
            // 实验室人电话
            // 
            this.实验室人电话.HeaderText = "实验室人电话";
            this.实验室人电话.Name = "实验室人电话";
            this.实验室人电话.Width = 120;
            // 
            // 当前校区
            // 
            this.当前校区.HeaderText = "当前校区";
            this.当前校区.Name = "当前校区";
            this.当前校区.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.当前校区.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.当前校区.Width = 60;
            // 
            // 保存S
            // 
            this.保存S.HeaderText = "操作";
            this.保存S.Name = "保存S";
            this.保存S.Width = 60;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createnewunit_tbtn,
            this.toolStripSeparator1,
            this.delunit_tbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(756, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // createnewunit_tbtn
            // 
            this.createnewunit_tbtn.Name = "createnewunit_tbtn";
            this.createnewunit_tbtn.Size = new System.Drawing.Size(68, 22);
            this.createnewunit_tbtn.Text = "创建新校区";
            this.createnewunit_tbtn.Click += new System.EventHandler(this.createnewunit_tbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // delunit_tbtn
            // 
            this.delunit_tbtn.Name = "delunit_tbtn";
            this.delunit_tbtn.Size = new System.Drawing.Size(80, 22);
            this.delunit_tbtn.Text = "删除选定校区";
            this.delunit_tbtn.Click += new System.EventHandler(this.delunit_tbtn_Click);
            // 
            // TestSet_Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 606);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.unitview);
            this.Controls.Add(this.ksmsgtitle_lab);
            this.Controls.Add(this.ksmsg_lab);
            this.Controls.Add(this.testview);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Name = "TestSet_Frm";
            this.Text = "TestSet_Frm";
            this.Load += new System.EventHandler(this.TestSet_Frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.testview)).EndInit();
            this.testmenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.courseview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.unitview)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView testview;
        private System.Windows.Forms.Label ksmsgtitle_lab;
        private System.Windows.Forms.ContextMenuStrip testmenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 将ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.Label ksmsg_lab;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView courseview;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目代码;
        private System.Windows.Forms.DataGridView unitview;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel createnewunit_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel delunit_tbtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 校区代码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学校名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 校区名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室联系人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室人电话;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 当前校区;
        private System.Windows.Forms.DataGridViewButtonColumn 保存S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年度;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试类型;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 当前考试;
        private System.Windows.Forms.DataGridViewButtonColumn 保存;
    }
}

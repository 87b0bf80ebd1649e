namespace 新版校级报名管理系统.ParamSet
{
    partial class UnitSet_Frm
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
            this.unitview = new System.Windows.Forms.DataGridView();
            this.unitmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.创建新校区ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除选定校区ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.将ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.createnewunit_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.delunit_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setuseunit_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.校区代码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学校名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.校区名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.联系人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.电话 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室联系人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室电话 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.当前校区 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.保存 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.unitview)).BeginInit();
            this.unitmenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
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
            this.实验室联系人,
            this.实验室电话,
            this.Email,
            this.当前校区,
            this.保存});
            this.unitview.Location = new System.Drawing.Point(1, 36);
            this.unitview.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.unitview.Name = "unitview";
            this.unitview.RowTemplate.Height = 23;
            this.unitview.Size = new System.Drawing.Size(979, 294);
            this.unitview.TabIndex = 0;
            this.unitview.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.unitview_RowPrePaint);
            this.unitview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.unitview_RowPostPaint);
            this.unitview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.unitview_CellClick);
            // 
            // unitmenu
            // 
            this.unitmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.创建新校区ToolStripMenuItem,
            this.删除选定校区ToolStripMenuItem,
            this.将ToolStripMenuItem,
            this.toolStripMenuItem2});
            this.unitmenu.Name = "unitmenu";
            this.unitmenu.Size = new System.Drawing.Size(289, 88);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(285, 6);
            // 
            // 创建新校区ToolStripMenuItem
            // 
            this.创建新校区ToolStripMenuItem.Name = "创建新校区ToolStripMenuItem";
            this.创建新校区ToolStripMenuItem.Size = new System.Drawing.Size(288, 24);
            this.创建新校区ToolStripMenuItem.Text = "创建新校区";
            this.创建新校区ToolStripMenuItem.Click += new System.EventHandler(this.创建新校区ToolStripMenuItem_Click);
            // 
            // 删除选定校区ToolStripMenuItem
            // 
            this.删除选定校区ToolStripMenuItem.Name = "删除选定校区ToolStripMenuItem";
            this.删除选定校区ToolStripMenuItem.Size = new System.Drawing.Size(288, 24);
            this.删除选定校区ToolStripMenuItem.Text = "删除选定校区";
            this.删除选定校区ToolStripMenuItem.Click += new System.EventHandler(this.删除选定校区ToolStripMenuItem_Click);
            // 
            // 将ToolStripMenuItem
            // 
            this.将ToolStripMenuItem.Name = "将ToolStripMenuItem";
            this.将ToolStripMenuItem.Size = new System.Drawing.Size(288, 24);
            this.将ToolStripMenuItem.Text = "将选定的校区设为当前操作对象";
            this.将ToolStripMenuItem.Click += new System.EventHandler(this.将ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(285, 6);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createnewunit_tbtn,
            this.toolStripSeparator1,
            this.delunit_tbtn,
            this.toolStripSeparator2,
            this.setuseunit_tbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(981, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // createnewunit_tbtn
            // 
            this.createnewunit_tbtn.Name = "createnewunit_tbtn";
            this.createnewunit_tbtn.Size = new System.Drawing.Size(84, 22);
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
            this.delunit_tbtn.Size = new System.Drawing.Size(99, 22);
            this.delunit_tbtn.Text = "删除选定校区";
            this.delunit_tbtn.Click += new System.EventHandler(this.delunit_tbtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // setuseunit_tbtn
            // 
            this.setuseunit_tbtn.Name = "setuseunit_tbtn";
            this.setuseunit_tbtn.Size = new System.Drawing.Size(219, 22);
            this.setuseunit_tbtn.Text = "将选定的校区设为当前操作对象";
            this.setuseunit_tbtn.Visible = false;
            this.setuseunit_tbtn.Click += new System.EventHandler(this.setuseunit_tbtn_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 350);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "操作提示：";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 350);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 15);
            this.label2.TabIndex = 4;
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
            // 
            // 实验室联系人
            // 
            this.实验室联系人.HeaderText = "实验室联系人";
            this.实验室联系人.Name = "实验室联系人";
            // 
            // 实验室电话
            // 
            this.实验室电话.HeaderText = "实验室人电话";
            this.实验室电话.Name = "实验室人电话";
            // 
            // Email
            // 
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            // 
            // 当前校区
            // 
            this.当前校区.HeaderText = "当前校区";
            this.当前校区.Name = "当前校区";
            this.当前校区.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.当前校区.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.当前校区.Width = 60;
            // 
            // 保存
            // 
            this.保存.HeaderText = "操作";
            this.保存.Name = "保存";
            this.保存.Width = 60;
            // 
            // UnitSet_Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 436);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.unitview);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UnitSet_Frm";
            this.Text = "校区设置";
            this.Load += new System.EventHandler(this.UnitSet_Frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.unitview)).EndInit();
            this.unitmenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView unitview;
        private System.Windows.Forms.ContextMenuStrip unitmenu;
        private System.Windows.Forms.ToolStripMenuItem 创建新校区ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除选定校区ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 将ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel createnewunit_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel delunit_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel setuseunit_tbtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 校区代码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学校名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 校区名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室联系人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 当前校区;
        private System.Windows.Forms.DataGridViewButtonColumn 保存;
    }
}

namespace 新版校级报名管理系统.KSAssign
{
    partial class kcap_tj_frm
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
            this.tjview = new System.Windows.Forms.DataGridView();
            this.tjmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.按课程统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.按系别统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.按专业统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.按年级统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.按班级统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tj_tool = new System.Windows.Forms.ToolStrip();
            this.course_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.depaname_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripLabel();
            this.specname_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.gradename_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.classname_tbtn = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tjview)).BeginInit();
            this.tjmenu.SuspendLayout();
            this.tj_tool.SuspendLayout();
            this.SuspendLayout();
            // 
            // tjview
            // 
            this.tjview.AllowUserToAddRows = false;
            this.tjview.AllowUserToDeleteRows = false;
            this.tjview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tjview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tjview.Location = new System.Drawing.Point(1, 26);
            this.tjview.Name = "tjview";
            this.tjview.RowTemplate.Height = 23;
            this.tjview.Size = new System.Drawing.Size(815, 424);
            this.tjview.TabIndex = 0;
            this.tjview.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.tjview_RowPrePaint);
            this.tjview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.tjview_RowPostPaint);
            // 
            // tjmenu
            // 
            this.tjmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.按课程统计ToolStripMenuItem,
            this.按系别统计ToolStripMenuItem,
            this.按专业统计ToolStripMenuItem,
            this.按年级统计ToolStripMenuItem,
            this.按班级统计ToolStripMenuItem,
            this.toolStripMenuItem2});
            this.tjmenu.Name = "tjmenu";
            this.tjmenu.Size = new System.Drawing.Size(131, 126);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(127, 6);
            // 
            // 按课程统计ToolStripMenuItem
            // 
            this.按课程统计ToolStripMenuItem.Name = "按课程统计ToolStripMenuItem";
            this.按课程统计ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.按课程统计ToolStripMenuItem.Text = "按课程统计";
            this.按课程统计ToolStripMenuItem.Click += new System.EventHandler(this.按课程统计ToolStripMenuItem_Click);
            // 
            // 按系别统计ToolStripMenuItem
            // 
            this.按系别统计ToolStripMenuItem.Name = "按系别统计ToolStripMenuItem";
            this.按系别统计ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.按系别统计ToolStripMenuItem.Text = "按系别统计";
            this.按系别统计ToolStripMenuItem.Click += new System.EventHandler(this.按系别统计ToolStripMenuItem_Click);
            // 
            // 按专业统计ToolStripMenuItem
            // 
            this.按专业统计ToolStripMenuItem.Name = "按专业统计ToolStripMenuItem";
            this.按专业统计ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.按专业统计ToolStripMenuItem.Text = "按专业统计";
            this.按专业统计ToolStripMenuItem.Click += new System.EventHandler(this.按专业统计ToolStripMenuItem_Click);
            // 
            // 按年级统计ToolStripMenuItem
            // 
            this.按年级统计ToolStripMenuItem.Name = "按年级统计ToolStripMenuItem";
            this.按年级统计ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.按年级统计ToolStripMenuItem.Text = "按年级统计";
            this.按年级统计ToolStripMenuItem.Click += new System.EventHandler(this.按年级统计ToolStripMenuItem_Click);
            // 
            // 按班级统计ToolStripMenuItem
            // 
            this.按班级统计ToolStripMenuItem.Name = "按班级统计ToolStripMenuItem";
            this.按班级统计ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.按班级统计ToolStripMenuItem.Text = "按班级统计";
            this.按班级统计ToolStripMenuItem.Click += new System.EventHandler(this.按班级统计ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(127, 6);
            // 
            // tj_tool
            // 
            this.tj_tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.course_tbtn,
            this.toolStripSeparator1,
            this.depaname_tbtn,
            this.toolStripLabel3,
            this.toolStripSeparator2,
            this.specname_tbtn,
            this.toolStripSeparator3,
            this.gradename_tbtn,
            this.toolStripSeparator4,
            this.classname_tbtn});
            this.tj_tool.Location = new System.Drawing.Point(0, 0);
            this.tj_tool.Name = "tj_tool";
            this.tj_tool.Size = new System.Drawing.Size(816, 25);
            this.tj_tool.TabIndex = 3;
            this.tj_tool.Text = "toolStrip1";
            // 
            // course_tbtn
            // 
            this.course_tbtn.Name = "course_tbtn";
            this.course_tbtn.Size = new System.Drawing.Size(65, 22);
            this.course_tbtn.Text = "按课程统计";
            this.course_tbtn.Click += new System.EventHandler(this.course_tbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // depaname_tbtn
            // 
            this.depaname_tbtn.Name = "depaname_tbtn";
            this.depaname_tbtn.Size = new System.Drawing.Size(65, 22);
            this.depaname_tbtn.Text = "按系别统计";
            this.depaname_tbtn.Click += new System.EventHandler(this.depaname_tbtn_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(0, 22);
            // 
            // specname_tbtn
            // 
            this.specname_tbtn.Name = "specname_tbtn";
            this.specname_tbtn.Size = new System.Drawing.Size(65, 22);
            this.specname_tbtn.Text = "按专业统计";
            this.specname_tbtn.Click += new System.EventHandler(this.specname_tbtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // gradename_tbtn
            // 
            this.gradename_tbtn.Name = "gradename_tbtn";
            this.gradename_tbtn.Size = new System.Drawing.Size(65, 22);
            this.gradename_tbtn.Text = "按年级统计";
            this.gradename_tbtn.Click += new System.EventHandler(this.gradename_tbtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // classname_tbtn
            // 
            this.classname_tbtn.Name = "classname_tbtn";
            this.classname_tbtn.Size = new System.Drawing.Size(65, 22);
            this.classname_tbtn.Text = "按班别统计";
            this.classname_tbtn.Click += new System.EventHandler(this.classname_tbtn_Click);
            // 
            // kcap_tj_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 452);
            this.Controls.Add(this.tj_tool);
            this.Controls.Add(this.tjview);
            this.Name = "kcap_tj_frm";
            this.Text = "考生信息统计";
            this.Load += new System.EventHandler(this.kcap_tj_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tjview)).EndInit();
            this.tjmenu.ResumeLayout(false);
            this.tj_tool.ResumeLayout(false);
            this.tj_tool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView tjview;
        private System.Windows.Forms.ContextMenuStrip tjmenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 按课程统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 按系别统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 按专业统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 按年级统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 按班级统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStrip tj_tool;
        private System.Windows.Forms.ToolStripLabel course_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel depaname_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel specname_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel gradename_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel classname_tbtn;
    }
}

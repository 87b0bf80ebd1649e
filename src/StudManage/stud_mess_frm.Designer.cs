namespace 新版校级报名管理系统.StudManage
{
    partial class stud_mess_frm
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
            this.studview = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.refresh_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.course_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.photo_tbtn = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // studview
            // 
            this.studview.AllowUserToAddRows = false;
            this.studview.AllowUserToDeleteRows = false;
            this.studview.AutoGenerateColumns = false;
            this.studview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.studview.Location = new System.Drawing.Point(1, 28);
            this.studview.MultiSelect = false;
            this.studview.Name = "studview";
            this.studview.ReadOnly = true;
            this.studview.RowTemplate.Height = 23;
            this.studview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.studview.Size = new System.Drawing.Size(852, 492);
            this.studview.TabIndex = 0;
            this.studview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.studview_RowPostPaint);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refresh_tbtn,
            this.toolStripSeparator1,
            this.course_tbtn,
            this.toolStripSeparator2,
            this.photo_tbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(853, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // refresh_tbtn
            // 
            this.refresh_tbtn.Name = "refresh_tbtn";
            this.refresh_tbtn.Size = new System.Drawing.Size(29, 22);
            this.refresh_tbtn.Text = "刷新";
            this.refresh_tbtn.Click += new System.EventHandler(this.refresh_tbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // course_tbtn
            // 
            this.course_tbtn.Name = "course_tbtn";
            this.course_tbtn.Size = new System.Drawing.Size(77, 22);
            this.course_tbtn.Text = "修改报考科目";
            this.course_tbtn.Click += new System.EventHandler(this.course_tbtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // photo_tbtn
            // 
            this.photo_tbtn.Name = "photo_tbtn";
            this.photo_tbtn.Size = new System.Drawing.Size(53, 22);
            this.photo_tbtn.Text = "修改相片";
            this.photo_tbtn.Click += new System.EventHandler(this.photo_tbtn_Click);
            // 
            // stud_mess_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 521);
            this.Controls.Add(this.studview);
            this.Controls.Add(this.toolStrip1);
            this.Name = "stud_mess_frm";
            this.Text = "学生信息管理";
            this.Load += new System.EventHandler(this.stud_mess_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.studview)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView studview;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel refresh_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel course_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel photo_tbtn;
    }
}

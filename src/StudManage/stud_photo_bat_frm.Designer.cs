namespace 新版校级报名管理系统.StudManage
{
    partial class stud_photo_bat_frm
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
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.班别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.身份证号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.相片文件 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.设置相片 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.floderdlg = new System.Windows.Forms.FolderBrowserDialog();
            this.msgpanel = new System.Windows.Forms.Panel();
            this.scanbar = new System.Windows.Forms.ProgressBar();
            this.msglab = new System.Windows.Forms.Label();
            this.closebtn = new System.Windows.Forms.Button();
            this.stud_idbox = new System.Windows.Forms.TextBox();
            this.cert_idbox = new System.Windows.Forms.TextBox();
            this.class_namebox = new System.Windows.Forms.TextBox();
            this.grade_namebox = new System.Windows.Forms.TextBox();
            this.spec_namebox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.stud_namebox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.photo_pbox = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.shownophoto_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.matchphoto_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).BeginInit();
            this.msgpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photo_pbox)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // studview
            // 
            this.studview.AllowUserToAddRows = false;
            this.studview.AllowUserToDeleteRows = false;
            this.studview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.studview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.专业,
            this.年级,
            this.班别,
            this.姓名,
            this.学号,
            this.身份证号,
            this.相片文件,
            this.设置相片});
            this.studview.Location = new System.Drawing.Point(1, 28);
            this.studview.Name = "studview";
            this.studview.ReadOnly = true;
            this.studview.RowTemplate.Height = 23;
            this.studview.Size = new System.Drawing.Size(852, 492);
            this.studview.TabIndex = 0;
            this.studview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.studview_RowPostPaint);
            this.studview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.studview_CellClick);
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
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
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 80;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            this.学号.ReadOnly = true;
            // 
            // 身份证号
            // 
            this.身份证号.HeaderText = "身份证号";
            this.身份证号.Name = "身份证号";
            this.身份证号.ReadOnly = true;
            this.身份证号.Width = 140;
            // 
            // 相片文件
            // 
            this.相片文件.HeaderText = "相片文件";
            this.相片文件.Name = "相片文件";
            this.相片文件.ReadOnly = true;
            this.相片文件.Width = 140;
            // 
            // 设置相片
            // 
            this.设置相片.HeaderText = "设置相片";
            this.设置相片.Name = "设置相片";
            this.设置相片.ReadOnly = true;
            this.设置相片.Width = 80;
            // 
            // msgpanel
            // 
            this.msgpanel.Controls.Add(this.scanbar);
            this.msgpanel.Controls.Add(this.msglab);
            this.msgpanel.Controls.Add(this.closebtn);
            this.msgpanel.Controls.Add(this.stud_idbox);
            this.msgpanel.Controls.Add(this.cert_idbox);
            this.msgpanel.Controls.Add(this.class_namebox);
            this.msgpanel.Controls.Add(this.grade_namebox);
            this.msgpanel.Controls.Add(this.spec_namebox);
            this.msgpanel.Controls.Add(this.label7);
            this.msgpanel.Controls.Add(this.stud_namebox);
            this.msgpanel.Controls.Add(this.label5);
            this.msgpanel.Controls.Add(this.label4);
            this.msgpanel.Controls.Add(this.label3);
            this.msgpanel.Controls.Add(this.label2);
            this.msgpanel.Controls.Add(this.label6);
            this.msgpanel.Controls.Add(this.label1);
            this.msgpanel.Controls.Add(this.photo_pbox);
            this.msgpanel.Location = new System.Drawing.Point(233, 127);
            this.msgpanel.Name = "msgpanel";
            this.msgpanel.Size = new System.Drawing.Size(386, 326);
            this.msgpanel.TabIndex = 4;
            this.msgpanel.Visible = false;
            // 
            // scanbar
            // 
            this.scanbar.Location = new System.Drawing.Point(4, 257);
            this.scanbar.Name = "scanbar";
            this.scanbar.Size = new System.Drawing.Size(379, 23);
            this.scanbar.TabIndex = 15;
            // 
            // msglab
            // 
            this.msglab.Location = new System.Drawing.Point(8, 215);
            this.msglab.Name = "msglab";
            this.msglab.Size = new System.Drawing.Size(367, 34);
            this.msglab.TabIndex = 14;
            this.msglab.Text = "路径";
            this.msglab.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // closebtn
            // 
            this.closebtn.Location = new System.Drawing.Point(167, 287);
            this.closebtn.Name = "closebtn";
            this.closebtn.Size = new System.Drawing.Size(62, 28);
            this.closebtn.TabIndex = 13;
            this.closebtn.Text = "关闭";
            this.closebtn.UseVisualStyleBackColor = true;
            this.closebtn.Click += new System.EventHandler(this.closebtn_Click);
            // 
            // stud_idbox
            // 
            this.stud_idbox.Location = new System.Drawing.Point(76, 185);
            this.stud_idbox.Name = "stud_idbox";
            this.stud_idbox.ReadOnly = true;
            this.stud_idbox.Size = new System.Drawing.Size(140, 21);
            this.stud_idbox.TabIndex = 8;
            // 
            // cert_idbox
            // 
            this.cert_idbox.Location = new System.Drawing.Point(76, 158);
            this.cert_idbox.Name = "cert_idbox";
            this.cert_idbox.ReadOnly = true;
            this.cert_idbox.Size = new System.Drawing.Size(140, 21);
            this.cert_idbox.TabIndex = 8;
            // 
            // class_namebox
            // 
            this.class_namebox.Location = new System.Drawing.Point(76, 132);
            this.class_namebox.Name = "class_namebox";
            this.class_namebox.ReadOnly = true;
            this.class_namebox.Size = new System.Drawing.Size(140, 21);
            this.class_namebox.TabIndex = 10;
            // 
            // grade_namebox
            // 
            this.grade_namebox.Location = new System.Drawing.Point(76, 106);
            this.grade_namebox.Name = "grade_namebox";
            this.grade_namebox.ReadOnly = true;
            this.grade_namebox.Size = new System.Drawing.Size(140, 21);
            this.grade_namebox.TabIndex = 9;
            // 
            // spec_namebox
            // 
            this.spec_namebox.Location = new System.Drawing.Point(76, 79);
            this.spec_namebox.Name = "spec_namebox";
            this.spec_namebox.ReadOnly = true;
            this.spec_namebox.Size = new System.Drawing.Size(140, 21);
            this.spec_namebox.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(45, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "学号";
            // 
            // stud_namebox
            // 
            this.stud_namebox.Location = new System.Drawing.Point(76, 53);
            this.stud_namebox.Name = "stud_namebox";
            this.stud_namebox.ReadOnly = true;
            this.stud_namebox.Size = new System.Drawing.Size(140, 21);
            this.stud_namebox.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "证件号码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "班别";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "年级";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "专业";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "姓名";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(383, 28);
            this.label1.TabIndex = 2;
            this.label1.Text = "相片处理提示框";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // photo_pbox
            // 
            this.photo_pbox.Location = new System.Drawing.Point(240, 46);
            this.photo_pbox.Name = "photo_pbox";
            this.photo_pbox.Size = new System.Drawing.Size(115, 160);
            this.photo_pbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.photo_pbox.TabIndex = 1;
            this.photo_pbox.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shownophoto_tbtn,
            this.toolStripSeparator1,
            this.matchphoto_tbtn,
            this.toolStripSeparator2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(853, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // shownophoto_tbtn
            // 
            this.shownophoto_tbtn.Name = "shownophoto_tbtn";
            this.shownophoto_tbtn.Size = new System.Drawing.Size(137, 22);
            this.shownophoto_tbtn.Text = "显示没有相片的考生列表";
            this.shownophoto_tbtn.Click += new System.EventHandler(this.shownophoto_tbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // matchphoto_tbtn
            // 
            this.matchphoto_tbtn.Name = "matchphoto_tbtn";
            this.matchphoto_tbtn.Size = new System.Drawing.Size(71, 22);
            this.matchphoto_tbtn.Text = "匹配相片...";
            this.matchphoto_tbtn.Click += new System.EventHandler(this.matchphoto_tbtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // stud_photo_bat_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 521);
            this.Controls.Add(this.msgpanel);
            this.Controls.Add(this.studview);
            this.Controls.Add(this.toolStrip1);
            this.Name = "stud_photo_bat_frm";
            this.Text = "考生相片批处理";
            this.Load += new System.EventHandler(this.stud_photo_bat_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.studview)).EndInit();
            this.msgpanel.ResumeLayout(false);
            this.msgpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photo_pbox)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView studview;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年级;
        private System.Windows.Forms.DataGridViewTextBoxColumn 班别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 身份证号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 相片文件;
        private System.Windows.Forms.DataGridViewButtonColumn 设置相片;
        private System.Windows.Forms.FolderBrowserDialog floderdlg;
        private System.Windows.Forms.Panel msgpanel;
        private System.Windows.Forms.Button closebtn;
        private System.Windows.Forms.TextBox cert_idbox;
        private System.Windows.Forms.TextBox class_namebox;
        private System.Windows.Forms.TextBox grade_namebox;
        private System.Windows.Forms.TextBox spec_namebox;
        private System.Windows.Forms.TextBox stud_namebox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox photo_pbox;
        private System.Windows.Forms.TextBox stud_idbox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ProgressBar scanbar;
        private System.Windows.Forms.Label msglab;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel shownophoto_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel matchphoto_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}

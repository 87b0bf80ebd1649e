namespace 新版校级报名管理系统.StudManage
{
    partial class 批量导入学生信息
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.saveDlg = new System.Windows.Forms.SaveFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nodel_rbtn = new System.Windows.Forms.RadioButton();
            this.delnopf_rbtn = new System.Windows.Forms.RadioButton();
            this.delall_rbtn = new System.Windows.Forms.RadioButton();
            this.SelectBtn = new System.Windows.Forms.Button();
            this.InputStudBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SaveMBBtn = new System.Windows.Forms.Button();
            this.filepathBox = new System.Windows.Forms.TextBox();
            this.OkGroupBox = new System.Windows.Forms.GroupBox();
            this.studview = new System.Windows.Forms.DataGridView();
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.reportgroup = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.courseview = new System.Windows.Forms.DataGridView();
            this.科目名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.总人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.正常导入人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已存在记录人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.格式问题人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.查看列表 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.xmview = new System.Windows.Forms.DataGridView();
            this.项目名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.详细列表 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.不同课程 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.相同课程 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学院名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.系别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.班别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件号码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.性别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.相片编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.OkGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).BeginInit();
            this.reportgroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.courseview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xmview)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.nodel_rbtn);
            this.groupBox2.Controls.Add(this.delnopf_rbtn);
            this.groupBox2.Controls.Add(this.delall_rbtn);
            this.groupBox2.Controls.Add(this.SelectBtn);
            this.groupBox2.Controls.Add(this.InputStudBtn);
            this.groupBox2.Location = new System.Drawing.Point(169, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(841, 50);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "导入";
            // 
            // nodel_rbtn
            // 
            this.nodel_rbtn.AutoSize = true;
            this.nodel_rbtn.Checked = true;
            this.nodel_rbtn.Location = new System.Drawing.Point(412, 21);
            this.nodel_rbtn.Name = "nodel_rbtn";
            this.nodel_rbtn.Size = new System.Drawing.Size(179, 16);
            this.nodel_rbtn.TabIndex = 5;
            this.nodel_rbtn.TabStop = true;
            this.nodel_rbtn.Text = "不删除，有相同记录更新信息";
            this.nodel_rbtn.UseVisualStyleBackColor = true;
            // 
            // delnopf_rbtn
            // 
            this.delnopf_rbtn.AutoSize = true;
            this.delnopf_rbtn.Location = new System.Drawing.Point(264, 20);
            this.delnopf_rbtn.Name = "delnopf_rbtn";
            this.delnopf_rbtn.Size = new System.Drawing.Size(143, 16);
            this.delnopf_rbtn.TabIndex = 5;
            this.delnopf_rbtn.Text = "删除已导入未分配记录";
            this.delnopf_rbtn.UseVisualStyleBackColor = true;
            // 
            // delall_rbtn
            // 
            this.delall_rbtn.AutoSize = true;
            this.delall_rbtn.Location = new System.Drawing.Point(132, 21);
            this.delall_rbtn.Name = "delall_rbtn";
            this.delall_rbtn.Size = new System.Drawing.Size(131, 16);
            this.delall_rbtn.TabIndex = 5;
            this.delall_rbtn.Text = "删除已导入所有记录";
            this.delall_rbtn.UseVisualStyleBackColor = true;
            // 
            // SelectBtn
            // 
            this.SelectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectBtn.Location = new System.Drawing.Point(6, 19);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(119, 23);
            this.SelectBtn.TabIndex = 1;
            this.SelectBtn.Text = "选择考生信息表...";
            this.SelectBtn.UseVisualStyleBackColor = true;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // InputStudBtn
            // 
            this.InputStudBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InputStudBtn.Location = new System.Drawing.Point(595, 17);
            this.InputStudBtn.Name = "InputStudBtn";
            this.InputStudBtn.Size = new System.Drawing.Size(95, 22);
            this.InputStudBtn.TabIndex = 2;
            this.InputStudBtn.Text = "导入考生数据";
            this.InputStudBtn.UseVisualStyleBackColor = false;
            this.InputStudBtn.Click += new System.EventHandler(this.InputStudBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.SaveMBBtn);
            this.groupBox1.Controls.Add(this.filepathBox);
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(161, 49);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "考生报考信息表模板";
            // 
            // SaveMBBtn
            // 
            this.SaveMBBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveMBBtn.Location = new System.Drawing.Point(53, 19);
            this.SaveMBBtn.Name = "SaveMBBtn";
            this.SaveMBBtn.Size = new System.Drawing.Size(57, 23);
            this.SaveMBBtn.TabIndex = 2;
            this.SaveMBBtn.Text = "下载";
            this.SaveMBBtn.UseVisualStyleBackColor = true;
            this.SaveMBBtn.Click += new System.EventHandler(this.SaveMBBtn_Click);
            // 
            // filepathBox
            // 
            this.filepathBox.Location = new System.Drawing.Point(82, 21);
            this.filepathBox.Name = "filepathBox";
            this.filepathBox.Size = new System.Drawing.Size(28, 21);
            this.filepathBox.TabIndex = 3;
            this.filepathBox.Visible = false;
            // 
            // OkGroupBox
            // 
            this.OkGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.OkGroupBox.Controls.Add(this.studview);
            this.OkGroupBox.ForeColor = System.Drawing.Color.Brown;
            this.OkGroupBox.Location = new System.Drawing.Point(6, 276);
            this.OkGroupBox.Name = "OkGroupBox";
            this.OkGroupBox.Size = new System.Drawing.Size(1006, 398);
            this.OkGroupBox.TabIndex = 7;
            this.OkGroupBox.TabStop = false;
            this.OkGroupBox.Text = "考生列表";
            // 
            // studview
            // 
            this.studview.AllowUserToAddRows = false;
            this.studview.AllowUserToDeleteRows = false;
            this.studview.ColumnHeadersHeight = 21;
            this.studview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.studview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.不同课程,
            this.相同课程,
            this.学院名称,
            this.系别,
            this.专业,
            this.年级,
            this.班别,
            this.学号,
            this.证件类型,
            this.证件号码,
            this.姓名,
            this.性别,
            this.科目,
            this.相片编号});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Brown;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Teal;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.studview.DefaultCellStyle = dataGridViewCellStyle1;
            this.studview.Location = new System.Drawing.Point(0, 20);
            this.studview.Name = "studview";
            this.studview.ReadOnly = true;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.studview.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.studview.RowTemplate.Height = 21;
            this.studview.Size = new System.Drawing.Size(1001, 372);
            this.studview.TabIndex = 0;
            this.studview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.studview_RowPostPaint);
            // 
            // openDlg
            // 
            this.openDlg.FileName = "openFileDialog1";
            // 
            // reportgroup
            // 
            this.reportgroup.Controls.Add(this.progressBar1);
            this.reportgroup.Controls.Add(this.courseview);
            this.reportgroup.Controls.Add(this.xmview);
            this.reportgroup.Location = new System.Drawing.Point(5, 55);
            this.reportgroup.Name = "reportgroup";
            this.reportgroup.Size = new System.Drawing.Size(1007, 215);
            this.reportgroup.TabIndex = 8;
            this.reportgroup.TabStop = false;
            this.reportgroup.Text = "考生信息报告";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(308, 159);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(364, 32);
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Visible = false;
            // 
            // courseview
            // 
            this.courseview.AllowUserToAddRows = false;
            this.courseview.AllowUserToDeleteRows = false;
            this.courseview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.科目名称,
            this.总人数,
            this.正常导入人数,
            this.已存在记录人数,
            this.格式问题人数,
            this.查看列表});
            this.courseview.Location = new System.Drawing.Point(393, 21);
            this.courseview.Name = "courseview";
            this.courseview.ReadOnly = true;
            this.courseview.RowTemplate.Height = 23;
            this.courseview.Size = new System.Drawing.Size(603, 188);
            this.courseview.TabIndex = 0;
            this.courseview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.courseview_RowPostPaint);
            this.courseview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.courseview_CellClick);
            // 
            // 科目名称
            // 
            this.科目名称.HeaderText = "科目名称";
            this.科目名称.Name = "科目名称";
            this.科目名称.ReadOnly = true;
            this.科目名称.Width = 150;
            // 
            // 总人数
            // 
            this.总人数.HeaderText = "总人数";
            this.总人数.Name = "总人数";
            this.总人数.ReadOnly = true;
            this.总人数.Width = 60;
            // 
            // 正常导入人数
            // 
            this.正常导入人数.HeaderText = "正常导入数";
            this.正常导入人数.Name = "正常导入人数";
            this.正常导入人数.ReadOnly = true;
            this.正常导入人数.Width = 80;
            // 
            // 已存在记录人数
            // 
            this.已存在记录人数.HeaderText = "已存在记录数";
            this.已存在记录人数.Name = "已存在记录人数";
            this.已存在记录人数.ReadOnly = true;
            this.已存在记录人数.Width = 90;
            // 
            // 格式问题人数
            // 
            this.格式问题人数.HeaderText = "格式问题数";
            this.格式问题人数.Name = "格式问题人数";
            this.格式问题人数.ReadOnly = true;
            this.格式问题人数.Width = 90;
            // 
            // 查看列表
            // 
            this.查看列表.HeaderText = "详细列表";
            this.查看列表.Name = "查看列表";
            this.查看列表.ReadOnly = true;
            this.查看列表.Width = 70;
            // 
            // xmview
            // 
            this.xmview.AllowUserToAddRows = false;
            this.xmview.AllowUserToDeleteRows = false;
            this.xmview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.xmview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.项目名称,
            this.人数,
            this.详细列表});
            this.xmview.Location = new System.Drawing.Point(9, 21);
            this.xmview.Name = "xmview";
            this.xmview.ReadOnly = true;
            this.xmview.RowTemplate.Height = 23;
            this.xmview.Size = new System.Drawing.Size(378, 188);
            this.xmview.TabIndex = 0;
            this.xmview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.xmview_RowPostPaint);
            this.xmview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.xmview_CellClick);
            // 
            // 项目名称
            // 
            this.项目名称.HeaderText = "统计项";
            this.项目名称.Name = "项目名称";
            this.项目名称.ReadOnly = true;
            this.项目名称.Width = 180;
            // 
            // 人数
            // 
            this.人数.HeaderText = "人数";
            this.人数.Name = "人数";
            this.人数.ReadOnly = true;
            this.人数.Width = 60;
            // 
            // 详细列表
            // 
            this.详细列表.HeaderText = "详细列表";
            this.详细列表.Name = "详细列表";
            this.详细列表.ReadOnly = true;
            this.详细列表.Width = 70;
            // 
            // 不同课程
            // 
            this.不同课程.HeaderText = "报考科目数";
            this.不同课程.Name = "不同课程";
            this.不同课程.ReadOnly = true;
            this.不同课程.Width = 80;
            // 
            // 相同课程
            // 
            this.相同课程.HeaderText = "重复记录";
            this.相同课程.Name = "相同课程";
            this.相同课程.ReadOnly = true;
            this.相同课程.Width = 60;
            // 
            // 学院名称
            // 
            this.学院名称.HeaderText = "学院名称";
            this.学院名称.Name = "学院名称";
            this.学院名称.ReadOnly = true;
            this.学院名称.Width = 80;
            // 
            // 系别
            // 
            this.系别.HeaderText = "系别";
            this.系别.Name = "系别";
            this.系别.ReadOnly = true;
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
            this.年级.Width = 50;
            // 
            // 班别
            // 
            this.班别.HeaderText = "班别";
            this.班别.Name = "班别";
            this.班别.ReadOnly = true;
            this.班别.Width = 80;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            this.学号.ReadOnly = true;
            this.学号.Width = 80;
            // 
            // 证件类型
            // 
            this.证件类型.HeaderText = "证件类型";
            this.证件类型.Name = "证件类型";
            this.证件类型.ReadOnly = true;
            this.证件类型.Width = 70;
            // 
            // 证件号码
            // 
            this.证件号码.HeaderText = "证件号码";
            this.证件号码.Name = "证件号码";
            this.证件号码.ReadOnly = true;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 50;
            // 
            // 性别
            // 
            this.性别.HeaderText = "性别";
            this.性别.Name = "性别";
            this.性别.ReadOnly = true;
            this.性别.Width = 40;
            // 
            // 科目
            // 
            this.科目.HeaderText = "科目";
            this.科目.Name = "科目";
            this.科目.ReadOnly = true;
            // 
            // 相片编号
            // 
            this.相片编号.HeaderText = "相片编号";
            this.相片编号.Name = "相片编号";
            this.相片编号.ReadOnly = true;
            this.相片编号.Width = 80;
            // 
            // 批量导入学生信息
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 677);
            this.Controls.Add(this.reportgroup);
            this.Controls.Add(this.OkGroupBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "批量导入学生信息";
            this.Text = "考生信息导入";
            this.Load += new System.EventHandler(this.批量导入学生信息_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.OkGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.studview)).EndInit();
            this.reportgroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.courseview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xmview)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SaveFileDialog saveDlg;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button SelectBtn;
        private System.Windows.Forms.Button InputStudBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button SaveMBBtn;
        private System.Windows.Forms.GroupBox OkGroupBox;
        private System.Windows.Forms.DataGridView studview;
        private System.Windows.Forms.OpenFileDialog openDlg;
        private System.Windows.Forms.GroupBox reportgroup;
        private System.Windows.Forms.DataGridView courseview;
        private System.Windows.Forms.DataGridView xmview;
        private System.Windows.Forms.RadioButton delall_rbtn;
        private System.Windows.Forms.RadioButton nodel_rbtn;
        private System.Windows.Forms.RadioButton delnopf_rbtn;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 项目名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 人数;
        private System.Windows.Forms.DataGridViewButtonColumn 详细列表;
        private System.Windows.Forms.TextBox filepathBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 总人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 正常导入人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已存在记录人数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 格式问题人数;
        private System.Windows.Forms.DataGridViewButtonColumn 查看列表;
        private System.Windows.Forms.DataGridViewTextBoxColumn 不同课程;
        private System.Windows.Forms.DataGridViewTextBoxColumn 相同课程;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学院名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 系别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年级;
        private System.Windows.Forms.DataGridViewTextBoxColumn 班别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件号码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 性别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 相片编号;
    }
}

namespace 新版校级报名管理系统.scoreManage
{
    partial class collect_bz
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.OkGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.BZ_view = new System.Windows.Forms.DataGridView();
            this.考试批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学院 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.成绩 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.准考证号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件号码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.相片编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已存在领证信息 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.style_error_view = new System.Windows.Forms.DataGridView();
            this.考试批次S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学院S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.成绩S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.准考证号S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件类型S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件号码S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.相片编号S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportgroup = new System.Windows.Forms.GroupBox();
            this.totalN_txt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.error_totalN = new System.Windows.Forms.Label();
            this.normal_totalN = new System.Windows.Forms.Label();
            this.totalY_txt = new System.Windows.Forms.Label();
            this.refresh = new System.Windows.Forms.Button();
            this.hide_style = new System.Windows.Forms.Button();
            this.show_style = new System.Windows.Forms.Button();
            this.error_total = new System.Windows.Forms.Label();
            this.normal_total = new System.Windows.Forms.Label();
            this.total_txt = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SelectBtn = new System.Windows.Forms.Button();
            this.InputStudBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SaveMBBtn = new System.Windows.Forms.Button();
            this.filepathBox = new System.Windows.Forms.TextBox();
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveDlg = new System.Windows.Forms.SaveFileDialog();
            this.groupBox3.SuspendLayout();
            this.OkGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BZ_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.style_error_view)).BeginInit();
            this.reportgroup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(449, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(541, 50);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "操作提示：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 0;
            // 
            // OkGroupBox
            // 
            this.OkGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OkGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.OkGroupBox.Controls.Add(this.progressBar1);
            this.OkGroupBox.Controls.Add(this.BZ_view);
            this.OkGroupBox.Controls.Add(this.style_error_view);
            this.OkGroupBox.ForeColor = System.Drawing.Color.Brown;
            this.OkGroupBox.Location = new System.Drawing.Point(2, 118);
            this.OkGroupBox.Name = "OkGroupBox";
            this.OkGroupBox.Size = new System.Drawing.Size(988, 681);
            this.OkGroupBox.TabIndex = 15;
            this.OkGroupBox.TabStop = false;
            this.OkGroupBox.Text = "考生列表";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(343, 154);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(374, 29);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;
            // 
            // BZ_view
            // 
            this.BZ_view.AllowUserToAddRows = false;
            this.BZ_view.AllowUserToDeleteRows = false;
            this.BZ_view.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BZ_view.ColumnHeadersHeight = 21;
            this.BZ_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.BZ_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.考试批次,
            this.学院,
            this.学号,
            this.姓名,
            this.成绩,
            this.准考证号,
            this.科目,
            this.专业,
            this.证件类型,
            this.证件号码,
            this.相片编号,
            this.已存在领证信息});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Brown;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Teal;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.BZ_view.DefaultCellStyle = dataGridViewCellStyle1;
            this.BZ_view.Location = new System.Drawing.Point(2, 20);
            this.BZ_view.Name = "BZ_view";
            this.BZ_view.ReadOnly = true;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BZ_view.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.BZ_view.RowTemplate.Height = 21;
            this.BZ_view.Size = new System.Drawing.Size(987, 515);
            this.BZ_view.TabIndex = 3;
            this.BZ_view.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.BZ_view_RowPostPaint);
            // 
            // 考试批次
            // 
            this.考试批次.HeaderText = "考试批次";
            this.考试批次.Name = "考试批次";
            this.考试批次.ReadOnly = true;
            this.考试批次.Width = 60;
            // 
            // 学院
            // 
            this.学院.HeaderText = "学院";
            this.学院.Name = "学院";
            this.学院.ReadOnly = true;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            this.学号.ReadOnly = true;
            this.学号.Width = 80;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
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
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            this.专业.Width = 120;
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
            // 
            // 相片编号
            // 
            this.相片编号.HeaderText = "相片编号";
            this.相片编号.Name = "相片编号";
            this.相片编号.ReadOnly = true;
            // 
            // 已存在领证信息
            // 
            this.已存在领证信息.HeaderText = "已存在领证信息";
            this.已存在领证信息.Name = "已存在领证信息";
            this.已存在领证信息.ReadOnly = true;
            this.已存在领证信息.Visible = false;
            // 
            // style_error_view
            // 
            this.style_error_view.AllowUserToAddRows = false;
            this.style_error_view.AllowUserToDeleteRows = false;
            this.style_error_view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.style_error_view.ColumnHeadersHeight = 21;
            this.style_error_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.style_error_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.考试批次S,
            this.学院S,
            this.学号S,
            this.姓名S,
            this.成绩S,
            this.准考证号S,
            this.科目S,
            this.专业S,
            this.证件类型S,
            this.证件号码S,
            this.相片编号S});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Brown;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Teal;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.style_error_view.DefaultCellStyle = dataGridViewCellStyle3;
            this.style_error_view.Location = new System.Drawing.Point(2, 20);
            this.style_error_view.Name = "style_error_view";
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.style_error_view.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.style_error_view.RowTemplate.Height = 21;
            this.style_error_view.Size = new System.Drawing.Size(987, 515);
            this.style_error_view.TabIndex = 4;
            this.style_error_view.Visible = false;
            this.style_error_view.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.style_error_view_RowPostPaint);
            this.style_error_view.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.style_error_view_CellEndEdit);
            // 
            // 考试批次S
            // 
            this.考试批次S.HeaderText = "考试批次";
            this.考试批次S.Name = "考试批次S";
            this.考试批次S.Width = 60;
            // 
            // 学院S
            // 
            this.学院S.HeaderText = "学院";
            this.学院S.Name = "学院S";
            // 
            // 学号S
            // 
            this.学号S.HeaderText = "学号";
            this.学号S.Name = "学号S";
            this.学号S.Width = 80;
            // 
            // 姓名S
            // 
            this.姓名S.HeaderText = "姓名";
            this.姓名S.Name = "姓名S";
            // 
            // 成绩S
            // 
            this.成绩S.HeaderText = "成绩";
            this.成绩S.Name = "成绩S";
            this.成绩S.Width = 60;
            // 
            // 准考证号S
            // 
            this.准考证号S.HeaderText = "准考证号";
            this.准考证号S.Name = "准考证号S";
            // 
            // 科目S
            // 
            this.科目S.HeaderText = "科目";
            this.科目S.Name = "科目S";
            // 
            // 专业S
            // 
            this.专业S.HeaderText = "专业";
            this.专业S.Name = "专业S";
            this.专业S.Width = 120;
            // 
            // 证件类型S
            // 
            this.证件类型S.HeaderText = "证件类型";
            this.证件类型S.Name = "证件类型S";
            this.证件类型S.Width = 80;
            // 
            // 证件号码S
            // 
            this.证件号码S.HeaderText = "证件号码";
            this.证件号码S.Name = "证件号码S";
            // 
            // 相片编号S
            // 
            this.相片编号S.HeaderText = "相片编号";
            this.相片编号S.Name = "相片编号S";
            // 
            // reportgroup
            // 
            this.reportgroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportgroup.Controls.Add(this.totalN_txt);
            this.reportgroup.Controls.Add(this.label2);
            this.reportgroup.Controls.Add(this.error_totalN);
            this.reportgroup.Controls.Add(this.normal_totalN);
            this.reportgroup.Controls.Add(this.totalY_txt);
            this.reportgroup.Controls.Add(this.refresh);
            this.reportgroup.Controls.Add(this.hide_style);
            this.reportgroup.Controls.Add(this.show_style);
            this.reportgroup.Controls.Add(this.error_total);
            this.reportgroup.Controls.Add(this.normal_total);
            this.reportgroup.Controls.Add(this.total_txt);
            this.reportgroup.Location = new System.Drawing.Point(2, 59);
            this.reportgroup.Name = "reportgroup";
            this.reportgroup.Size = new System.Drawing.Size(988, 56);
            this.reportgroup.TabIndex = 14;
            this.reportgroup.TabStop = false;
            this.reportgroup.Text = "考生信息报告";
            // 
            // totalN_txt
            // 
            this.totalN_txt.AutoSize = true;
            this.totalN_txt.Location = new System.Drawing.Point(104, 28);
            this.totalN_txt.Name = "totalN_txt";
            this.totalN_txt.Size = new System.Drawing.Size(11, 12);
            this.totalN_txt.TabIndex = 6;
            this.totalN_txt.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(152, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "申请领证人数为：";
            // 
            // error_totalN
            // 
            this.error_totalN.AutoSize = true;
            this.error_totalN.Location = new System.Drawing.Point(686, 28);
            this.error_totalN.Name = "error_totalN";
            this.error_totalN.Size = new System.Drawing.Size(11, 12);
            this.error_totalN.TabIndex = 4;
            this.error_totalN.Text = "0";
            // 
            // normal_totalN
            // 
            this.normal_totalN.AutoSize = true;
            this.normal_totalN.Location = new System.Drawing.Point(440, 28);
            this.normal_totalN.Name = "normal_totalN";
            this.normal_totalN.Size = new System.Drawing.Size(11, 12);
            this.normal_totalN.TabIndex = 4;
            this.normal_totalN.Text = "0";
            // 
            // totalY_txt
            // 
            this.totalY_txt.AutoSize = true;
            this.totalY_txt.Location = new System.Drawing.Point(254, 28);
            this.totalY_txt.Name = "totalY_txt";
            this.totalY_txt.Size = new System.Drawing.Size(11, 12);
            this.totalY_txt.TabIndex = 4;
            this.totalY_txt.Text = "0";
            // 
            // refresh
            // 
            this.refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refresh.Location = new System.Drawing.Point(820, 23);
            this.refresh.Name = "refresh";
            this.refresh.Size = new System.Drawing.Size(69, 23);
            this.refresh.TabIndex = 3;
            this.refresh.Text = "刷新界面";
            this.refresh.UseVisualStyleBackColor = true;
            this.refresh.Click += new System.EventHandler(this.refresh_Click);
            // 
            // hide_style
            // 
            this.hide_style.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hide_style.Location = new System.Drawing.Point(516, 23);
            this.hide_style.Name = "hide_style";
            this.hide_style.Size = new System.Drawing.Size(47, 23);
            this.hide_style.TabIndex = 2;
            this.hide_style.Text = "查看";
            this.hide_style.UseVisualStyleBackColor = true;
            this.hide_style.Click += new System.EventHandler(this.hide_style_Click);
            // 
            // show_style
            // 
            this.show_style.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.show_style.Location = new System.Drawing.Point(756, 23);
            this.show_style.Name = "show_style";
            this.show_style.Size = new System.Drawing.Size(47, 23);
            this.show_style.TabIndex = 1;
            this.show_style.Text = "查看";
            this.show_style.UseVisualStyleBackColor = true;
            this.show_style.Click += new System.EventHandler(this.show_style_Click);
            // 
            // error_total
            // 
            this.error_total.AutoSize = true;
            this.error_total.Location = new System.Drawing.Point(585, 28);
            this.error_total.Name = "error_total";
            this.error_total.Size = new System.Drawing.Size(101, 12);
            this.error_total.TabIndex = 0;
            this.error_total.Text = "格式问题人数为：";
            // 
            // normal_total
            // 
            this.normal_total.AutoSize = true;
            this.normal_total.Location = new System.Drawing.Point(326, 28);
            this.normal_total.Name = "normal_total";
            this.normal_total.Size = new System.Drawing.Size(113, 12);
            this.normal_total.TabIndex = 0;
            this.normal_total.Text = "可正常导入人数为：";
            // 
            // total_txt
            // 
            this.total_txt.AutoSize = true;
            this.total_txt.Location = new System.Drawing.Point(9, 28);
            this.total_txt.Name = "total_txt";
            this.total_txt.Size = new System.Drawing.Size(89, 12);
            this.total_txt.TabIndex = 0;
            this.total_txt.Text = "导入总人数为：";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.SelectBtn);
            this.groupBox2.Controls.Add(this.InputStudBtn);
            this.groupBox2.Location = new System.Drawing.Point(185, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(258, 50);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "导入";
            // 
            // SelectBtn
            // 
            this.SelectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectBtn.Location = new System.Drawing.Point(6, 19);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(119, 22);
            this.SelectBtn.TabIndex = 1;
            this.SelectBtn.Text = "选择领证登记表...";
            this.SelectBtn.UseVisualStyleBackColor = true;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // InputStudBtn
            // 
            this.InputStudBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InputStudBtn.Location = new System.Drawing.Point(145, 19);
            this.InputStudBtn.Name = "InputStudBtn";
            this.InputStudBtn.Size = new System.Drawing.Size(95, 22);
            this.InputStudBtn.TabIndex = 2;
            this.InputStudBtn.Text = "导入领证信息";
            this.InputStudBtn.UseVisualStyleBackColor = false;
            this.InputStudBtn.Click += new System.EventHandler(this.InputStudBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.SaveMBBtn);
            this.groupBox1.Controls.Add(this.filepathBox);
            this.groupBox1.Location = new System.Drawing.Point(2, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(177, 49);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "下载导入的模板";
            // 
            // SaveMBBtn
            // 
            this.SaveMBBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveMBBtn.Location = new System.Drawing.Point(10, 18);
            this.SaveMBBtn.Name = "SaveMBBtn";
            this.SaveMBBtn.Size = new System.Drawing.Size(136, 23);
            this.SaveMBBtn.TabIndex = 2;
            this.SaveMBBtn.Text = "领证登记表模版下载";
            this.SaveMBBtn.UseVisualStyleBackColor = true;
            this.SaveMBBtn.Click += new System.EventHandler(this.SaveMBBtn_Click);
            // 
            // filepathBox
            // 
            this.filepathBox.Location = new System.Drawing.Point(10, 20);
            this.filepathBox.Name = "filepathBox";
            this.filepathBox.Size = new System.Drawing.Size(32, 21);
            this.filepathBox.TabIndex = 0;
            // 
            // openDlg
            // 
            this.openDlg.FileName = "openFileDialog1";
            // 
            // collect_bz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 509);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.OkGroupBox);
            this.Controls.Add(this.reportgroup);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "collect_bz";
            this.Text = "汇入办证登记表";
            this.Load += new System.EventHandler(this.collect_bz_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.OkGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BZ_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.style_error_view)).EndInit();
            this.reportgroup.ResumeLayout(false);
            this.reportgroup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox OkGroupBox;
        private System.Windows.Forms.GroupBox reportgroup;
        private System.Windows.Forms.Label error_totalN;
        private System.Windows.Forms.Label normal_totalN;
        private System.Windows.Forms.Label totalY_txt;
        private System.Windows.Forms.Button refresh;
        private System.Windows.Forms.Button hide_style;
        private System.Windows.Forms.Button show_style;
        private System.Windows.Forms.Label error_total;
        private System.Windows.Forms.Label normal_total;
        private System.Windows.Forms.Label total_txt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button SelectBtn;
        private System.Windows.Forms.Button InputStudBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button SaveMBBtn;
        private System.Windows.Forms.TextBox filepathBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.OpenFileDialog openDlg;
        private System.Windows.Forms.SaveFileDialog saveDlg;
        private System.Windows.Forms.DataGridView BZ_view;
        private System.Windows.Forms.DataGridView style_error_view;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试批次S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学院S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学号S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成绩S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 准考证号S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件类型S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件号码S;
        private System.Windows.Forms.DataGridViewTextBoxColumn 相片编号S;
        private System.Windows.Forms.Label totalN_txt;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试批次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学院;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成绩;
        private System.Windows.Forms.DataGridViewTextBoxColumn 准考证号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件号码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 相片编号;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 已存在领证信息;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}

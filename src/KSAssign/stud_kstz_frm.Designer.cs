namespace 新版校级报名管理系统.KSAssign
{
    partial class stud_kstz_frm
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
            this.stud_lab = new System.Windows.Forms.Label();
            this.course1_rbtn = new System.Windows.Forms.RadioButton();
            this.course2_rbtn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tz_view = new System.Windows.Forms.DataGridView();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.身份证号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tzbtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tz_view)).BeginInit();
            this.SuspendLayout();
            // 
            // stud_lab
            // 
            this.stud_lab.AutoSize = true;
            this.stud_lab.Location = new System.Drawing.Point(12, 12);
            this.stud_lab.Name = "stud_lab";
            this.stud_lab.Size = new System.Drawing.Size(0, 12);
            this.stud_lab.TabIndex = 0;
            // 
            // course1_rbtn
            // 
            this.course1_rbtn.AutoSize = true;
            this.course1_rbtn.Checked = true;
            this.course1_rbtn.Location = new System.Drawing.Point(14, 36);
            this.course1_rbtn.Name = "course1_rbtn";
            this.course1_rbtn.Size = new System.Drawing.Size(53, 16);
            this.course1_rbtn.TabIndex = 1;
            this.course1_rbtn.TabStop = true;
            this.course1_rbtn.Text = "科目1";
            this.course1_rbtn.UseVisualStyleBackColor = true;
            this.course1_rbtn.CheckedChanged += new System.EventHandler(this.course_rbtn_CheckedChanged);
            // 
            // course2_rbtn
            // 
            this.course2_rbtn.AutoSize = true;
            this.course2_rbtn.Location = new System.Drawing.Point(14, 60);
            this.course2_rbtn.Name = "course2_rbtn";
            this.course2_rbtn.Size = new System.Drawing.Size(53, 16);
            this.course2_rbtn.TabIndex = 2;
            this.course2_rbtn.Text = "科目2";
            this.course2_rbtn.UseVisualStyleBackColor = true;
            this.course2_rbtn.CheckedChanged += new System.EventHandler(this.course_rbtn_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "选择要调整的科目，再选择与之交换考场的考生：";
            // 
            // tz_view
            // 
            this.tz_view.AllowUserToAddRows = false;
            this.tz_view.AllowUserToDeleteRows = false;
            this.tz_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tz_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.姓名,
            this.身份证号,
            this.科目,
            this.批次,
            this.实验室});
            this.tz_view.Location = new System.Drawing.Point(14, 106);
            this.tz_view.MultiSelect = false;
            this.tz_view.Name = "tz_view";
            this.tz_view.ReadOnly = true;
            this.tz_view.RowTemplate.Height = 23;
            this.tz_view.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tz_view.Size = new System.Drawing.Size(560, 220);
            this.tz_view.TabIndex = 4;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            // 
            // 身份证号
            // 
            this.身份证号.HeaderText = "身份证号";
            this.身份证号.Name = "身份证号";
            this.身份证号.Width = 140;
            // 
            // 科目
            // 
            this.科目.HeaderText = "科目";
            this.科目.Name = "科目";
            this.科目.Width = 120;
            // 
            // 批次
            // 
            this.批次.HeaderText = "批次";
            this.批次.Name = "批次";
            this.批次.Width = 60;
            // 
            // 实验室
            // 
            this.实验室.HeaderText = "实验室";
            this.实验室.Name = "实验室";
            // 
            // tzbtn
            // 
            this.tzbtn.Location = new System.Drawing.Point(499, 336);
            this.tzbtn.Name = "tzbtn";
            this.tzbtn.Size = new System.Drawing.Size(75, 25);
            this.tzbtn.TabIndex = 5;
            this.tzbtn.Text = "调整";
            this.tzbtn.UseVisualStyleBackColor = true;
            this.tzbtn.Click += new System.EventHandler(this.tzbtn_Click);
            // 
            // stud_kstz_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 375);
            this.Controls.Add(this.tzbtn);
            this.Controls.Add(this.tz_view);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.course2_rbtn);
            this.Controls.Add(this.course1_rbtn);
            this.Controls.Add(this.stud_lab);
            this.Name = "stud_kstz_frm";
            this.Text = "考试时间冲突的考生调整";
            this.Load += new System.EventHandler(this.stud_kstz_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tz_view)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label stud_lab;
        private System.Windows.Forms.RadioButton course1_rbtn;
        private System.Windows.Forms.RadioButton course2_rbtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView tz_view;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 身份证号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室;
        private System.Windows.Forms.Button tzbtn;
    }
}

namespace 新版校级报名管理系统.StudManage
{
    partial class fields_set_frm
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
            this.acad_name_chbox = new System.Windows.Forms.CheckBox();
            this.depa_name_chbox = new System.Windows.Forms.CheckBox();
            this.spec_name_chbox = new System.Windows.Forms.CheckBox();
            this.grade_name_chbox = new System.Windows.Forms.CheckBox();
            this.class_name_chbox = new System.Windows.Forms.CheckBox();
            this.stud_name_chbox = new System.Windows.Forms.CheckBox();
            this.stud_sex_chbox = new System.Windows.Forms.CheckBox();
            this.stud_id_chbox = new System.Windows.Forms.CheckBox();
            this.cert_id_chbox = new System.Windows.Forms.CheckBox();
            this.lab_name_chbox = new System.Windows.Forms.CheckBox();
            this.ks_pc_chbox = new System.Windows.Forms.CheckBox();
            this.test_date_chbox = new System.Windows.Forms.CheckBox();
            this.test_time_chbox = new System.Windows.Forms.CheckBox();
            this.course_chbox = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.seat_no_chbox = new System.Windows.Forms.CheckBox();
            this.test_id_chbox = new System.Windows.Forms.CheckBox();
            this.photo_file_chbox = new System.Windows.Forms.CheckBox();
            this.test_no_chbox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // acad_name_chbox
            // 
            this.acad_name_chbox.AutoSize = true;
            this.acad_name_chbox.Location = new System.Drawing.Point(44, 21);
            this.acad_name_chbox.Name = "acad_name_chbox";
            this.acad_name_chbox.Size = new System.Drawing.Size(72, 16);
            this.acad_name_chbox.TabIndex = 1;
            this.acad_name_chbox.Text = "学院名称";
            this.acad_name_chbox.UseVisualStyleBackColor = true;
            // 
            // depa_name_chbox
            // 
            this.depa_name_chbox.AutoSize = true;
            this.depa_name_chbox.Location = new System.Drawing.Point(44, 43);
            this.depa_name_chbox.Name = "depa_name_chbox";
            this.depa_name_chbox.Size = new System.Drawing.Size(48, 16);
            this.depa_name_chbox.TabIndex = 1;
            this.depa_name_chbox.Text = "系别";
            this.depa_name_chbox.UseVisualStyleBackColor = true;
            // 
            // spec_name_chbox
            // 
            this.spec_name_chbox.AutoSize = true;
            this.spec_name_chbox.Location = new System.Drawing.Point(44, 65);
            this.spec_name_chbox.Name = "spec_name_chbox";
            this.spec_name_chbox.Size = new System.Drawing.Size(48, 16);
            this.spec_name_chbox.TabIndex = 1;
            this.spec_name_chbox.Text = "专业";
            this.spec_name_chbox.UseVisualStyleBackColor = true;
            // 
            // grade_name_chbox
            // 
            this.grade_name_chbox.AutoSize = true;
            this.grade_name_chbox.Location = new System.Drawing.Point(44, 87);
            this.grade_name_chbox.Name = "grade_name_chbox";
            this.grade_name_chbox.Size = new System.Drawing.Size(48, 16);
            this.grade_name_chbox.TabIndex = 1;
            this.grade_name_chbox.Text = "年级";
            this.grade_name_chbox.UseVisualStyleBackColor = true;
            // 
            // class_name_chbox
            // 
            this.class_name_chbox.AutoSize = true;
            this.class_name_chbox.Location = new System.Drawing.Point(44, 109);
            this.class_name_chbox.Name = "class_name_chbox";
            this.class_name_chbox.Size = new System.Drawing.Size(48, 16);
            this.class_name_chbox.TabIndex = 1;
            this.class_name_chbox.Text = "班别";
            this.class_name_chbox.UseVisualStyleBackColor = true;
            this.class_name_chbox.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // stud_name_chbox
            // 
            this.stud_name_chbox.AutoSize = true;
            this.stud_name_chbox.Location = new System.Drawing.Point(44, 131);
            this.stud_name_chbox.Name = "stud_name_chbox";
            this.stud_name_chbox.Size = new System.Drawing.Size(48, 16);
            this.stud_name_chbox.TabIndex = 1;
            this.stud_name_chbox.Text = "姓名";
            this.stud_name_chbox.UseVisualStyleBackColor = true;
            // 
            // stud_sex_chbox
            // 
            this.stud_sex_chbox.AutoSize = true;
            this.stud_sex_chbox.Location = new System.Drawing.Point(44, 153);
            this.stud_sex_chbox.Name = "stud_sex_chbox";
            this.stud_sex_chbox.Size = new System.Drawing.Size(48, 16);
            this.stud_sex_chbox.TabIndex = 1;
            this.stud_sex_chbox.Text = "性别";
            this.stud_sex_chbox.UseVisualStyleBackColor = true;
            // 
            // stud_id_chbox
            // 
            this.stud_id_chbox.AutoSize = true;
            this.stud_id_chbox.Location = new System.Drawing.Point(44, 175);
            this.stud_id_chbox.Name = "stud_id_chbox";
            this.stud_id_chbox.Size = new System.Drawing.Size(48, 16);
            this.stud_id_chbox.TabIndex = 1;
            this.stud_id_chbox.Text = "学号";
            this.stud_id_chbox.UseVisualStyleBackColor = true;
            // 
            // cert_id_chbox
            // 
            this.cert_id_chbox.AutoSize = true;
            this.cert_id_chbox.Location = new System.Drawing.Point(147, 21);
            this.cert_id_chbox.Name = "cert_id_chbox";
            this.cert_id_chbox.Size = new System.Drawing.Size(72, 16);
            this.cert_id_chbox.TabIndex = 1;
            this.cert_id_chbox.Text = "身份证号";
            this.cert_id_chbox.UseVisualStyleBackColor = true;
            // 
            // lab_name_chbox
            // 
            this.lab_name_chbox.AutoSize = true;
            this.lab_name_chbox.Location = new System.Drawing.Point(147, 87);
            this.lab_name_chbox.Name = "lab_name_chbox";
            this.lab_name_chbox.Size = new System.Drawing.Size(60, 16);
            this.lab_name_chbox.TabIndex = 1;
            this.lab_name_chbox.Text = "实验室";
            this.lab_name_chbox.UseVisualStyleBackColor = true;
            // 
            // ks_pc_chbox
            // 
            this.ks_pc_chbox.AutoSize = true;
            this.ks_pc_chbox.Location = new System.Drawing.Point(147, 65);
            this.ks_pc_chbox.Name = "ks_pc_chbox";
            this.ks_pc_chbox.Size = new System.Drawing.Size(48, 16);
            this.ks_pc_chbox.TabIndex = 1;
            this.ks_pc_chbox.Text = "批次";
            this.ks_pc_chbox.UseVisualStyleBackColor = true;
            // 
            // test_date_chbox
            // 
            this.test_date_chbox.AutoSize = true;
            this.test_date_chbox.Location = new System.Drawing.Point(147, 109);
            this.test_date_chbox.Name = "test_date_chbox";
            this.test_date_chbox.Size = new System.Drawing.Size(72, 16);
            this.test_date_chbox.TabIndex = 1;
            this.test_date_chbox.Text = "考试日期";
            this.test_date_chbox.UseVisualStyleBackColor = true;
            // 
            // test_time_chbox
            // 
            this.test_time_chbox.AutoSize = true;
            this.test_time_chbox.Location = new System.Drawing.Point(147, 131);
            this.test_time_chbox.Name = "test_time_chbox";
            this.test_time_chbox.Size = new System.Drawing.Size(72, 16);
            this.test_time_chbox.TabIndex = 1;
            this.test_time_chbox.Text = "考试时间";
            this.test_time_chbox.UseVisualStyleBackColor = true;
            // 
            // course_chbox
            // 
            this.course_chbox.AutoSize = true;
            this.course_chbox.Location = new System.Drawing.Point(147, 43);
            this.course_chbox.Name = "course_chbox";
            this.course_chbox.Size = new System.Drawing.Size(72, 16);
            this.course_chbox.TabIndex = 1;
            this.course_chbox.Text = "考试科目";
            this.course_chbox.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(78, 224);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 27);
            this.button1.TabIndex = 2;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // seat_no_chbox
            // 
            this.seat_no_chbox.AutoSize = true;
            this.seat_no_chbox.Location = new System.Drawing.Point(147, 175);
            this.seat_no_chbox.Name = "seat_no_chbox";
            this.seat_no_chbox.Size = new System.Drawing.Size(60, 16);
            this.seat_no_chbox.TabIndex = 1;
            this.seat_no_chbox.Text = "座位号";
            this.seat_no_chbox.UseVisualStyleBackColor = true;
            // 
            // test_id_chbox
            // 
            this.test_id_chbox.AutoSize = true;
            this.test_id_chbox.Location = new System.Drawing.Point(147, 153);
            this.test_id_chbox.Name = "test_id_chbox";
            this.test_id_chbox.Size = new System.Drawing.Size(72, 16);
            this.test_id_chbox.TabIndex = 1;
            this.test_id_chbox.Text = "准考证号";
            this.test_id_chbox.UseVisualStyleBackColor = true;
            // 
            // photo_file_chbox
            // 
            this.photo_file_chbox.AutoSize = true;
            this.photo_file_chbox.Location = new System.Drawing.Point(147, 197);
            this.photo_file_chbox.Name = "photo_file_chbox";
            this.photo_file_chbox.Size = new System.Drawing.Size(72, 16);
            this.photo_file_chbox.TabIndex = 1;
            this.photo_file_chbox.Text = "相片名称";
            this.photo_file_chbox.UseVisualStyleBackColor = true;
            // 
            // test_no_chbox
            // 
            this.test_no_chbox.AutoSize = true;
            this.test_no_chbox.Location = new System.Drawing.Point(44, 197);
            this.test_no_chbox.Name = "test_no_chbox";
            this.test_no_chbox.Size = new System.Drawing.Size(48, 16);
            this.test_no_chbox.TabIndex = 3;
            this.test_no_chbox.Text = "场次";
            this.test_no_chbox.UseVisualStyleBackColor = true;
            // 
            // fields_set_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 263);
            this.Controls.Add(this.test_no_chbox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.course_chbox);
            this.Controls.Add(this.test_id_chbox);
            this.Controls.Add(this.photo_file_chbox);
            this.Controls.Add(this.seat_no_chbox);
            this.Controls.Add(this.test_time_chbox);
            this.Controls.Add(this.test_date_chbox);
            this.Controls.Add(this.ks_pc_chbox);
            this.Controls.Add(this.lab_name_chbox);
            this.Controls.Add(this.cert_id_chbox);
            this.Controls.Add(this.stud_id_chbox);
            this.Controls.Add(this.stud_sex_chbox);
            this.Controls.Add(this.stud_name_chbox);
            this.Controls.Add(this.class_name_chbox);
            this.Controls.Add(this.grade_name_chbox);
            this.Controls.Add(this.spec_name_chbox);
            this.Controls.Add(this.depa_name_chbox);
            this.Controls.Add(this.acad_name_chbox);
            this.Name = "fields_set_frm";
            this.Text = "显示字段设置";
            this.Load += new System.EventHandler(this.fields_set_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox acad_name_chbox;
        private System.Windows.Forms.CheckBox depa_name_chbox;
        private System.Windows.Forms.CheckBox spec_name_chbox;
        private System.Windows.Forms.CheckBox grade_name_chbox;
        private System.Windows.Forms.CheckBox class_name_chbox;
        private System.Windows.Forms.CheckBox stud_name_chbox;
        private System.Windows.Forms.CheckBox stud_sex_chbox;
        private System.Windows.Forms.CheckBox stud_id_chbox;
        private System.Windows.Forms.CheckBox cert_id_chbox;
        private System.Windows.Forms.CheckBox lab_name_chbox;
        private System.Windows.Forms.CheckBox ks_pc_chbox;
        private System.Windows.Forms.CheckBox test_date_chbox;
        private System.Windows.Forms.CheckBox test_time_chbox;
        private System.Windows.Forms.CheckBox course_chbox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox seat_no_chbox;
        private System.Windows.Forms.CheckBox test_id_chbox;
        private System.Windows.Forms.CheckBox photo_file_chbox;
        private System.Windows.Forms.CheckBox test_no_chbox;
    }
}

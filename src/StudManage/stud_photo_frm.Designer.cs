namespace 新版校级报名管理系统.StudManage
{
    partial class stud_photo_frm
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
            this.photo_pbox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.stud_namebox = new System.Windows.Forms.TextBox();
            this.spec_namebox = new System.Windows.Forms.TextBox();
            this.grade_namebox = new System.Windows.Forms.TextBox();
            this.class_namebox = new System.Windows.Forms.TextBox();
            this.cert_idbox = new System.Windows.Forms.TextBox();
            this.coursebox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.savebtn = new System.Windows.Forms.Button();
            this.fdlg = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.photo_pbox)).BeginInit();
            this.SuspendLayout();
            // 
            // photo_pbox
            // 
            this.photo_pbox.Location = new System.Drawing.Point(255, 21);
            this.photo_pbox.Name = "photo_pbox";
            this.photo_pbox.Size = new System.Drawing.Size(115, 160);
            this.photo_pbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.photo_pbox.TabIndex = 0;
            this.photo_pbox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "姓名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "专业";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "年级";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(49, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "班别";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "证件号码";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "考试科目";
            // 
            // stud_namebox
            // 
            this.stud_namebox.Location = new System.Drawing.Point(81, 21);
            this.stud_namebox.Name = "stud_namebox";
            this.stud_namebox.ReadOnly = true;
            this.stud_namebox.Size = new System.Drawing.Size(140, 21);
            this.stud_namebox.TabIndex = 2;
            // 
            // spec_namebox
            // 
            this.spec_namebox.Location = new System.Drawing.Point(81, 56);
            this.spec_namebox.Name = "spec_namebox";
            this.spec_namebox.ReadOnly = true;
            this.spec_namebox.Size = new System.Drawing.Size(140, 21);
            this.spec_namebox.TabIndex = 2;
            // 
            // grade_namebox
            // 
            this.grade_namebox.Location = new System.Drawing.Point(81, 92);
            this.grade_namebox.Name = "grade_namebox";
            this.grade_namebox.ReadOnly = true;
            this.grade_namebox.Size = new System.Drawing.Size(140, 21);
            this.grade_namebox.TabIndex = 2;
            // 
            // class_namebox
            // 
            this.class_namebox.Location = new System.Drawing.Point(81, 127);
            this.class_namebox.Name = "class_namebox";
            this.class_namebox.ReadOnly = true;
            this.class_namebox.Size = new System.Drawing.Size(140, 21);
            this.class_namebox.TabIndex = 2;
            // 
            // cert_idbox
            // 
            this.cert_idbox.Location = new System.Drawing.Point(81, 161);
            this.cert_idbox.Name = "cert_idbox";
            this.cert_idbox.ReadOnly = true;
            this.cert_idbox.Size = new System.Drawing.Size(140, 21);
            this.cert_idbox.TabIndex = 2;
            // 
            // coursebox
            // 
            this.coursebox.Location = new System.Drawing.Point(82, 197);
            this.coursebox.Name = "coursebox";
            this.coursebox.ReadOnly = true;
            this.coursebox.Size = new System.Drawing.Size(140, 21);
            this.coursebox.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(253, 189);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(61, 25);
            this.button1.TabIndex = 3;
            this.button1.Text = "浏览...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // savebtn
            // 
            this.savebtn.Location = new System.Drawing.Point(320, 189);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(52, 25);
            this.savebtn.TabIndex = 3;
            this.savebtn.Text = "保存";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // stud_photo_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 238);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.coursebox);
            this.Controls.Add(this.cert_idbox);
            this.Controls.Add(this.class_namebox);
            this.Controls.Add(this.grade_namebox);
            this.Controls.Add(this.spec_namebox);
            this.Controls.Add(this.stud_namebox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.photo_pbox);
            this.Name = "stud_photo_frm";
            this.Text = "考生考试相片修改";
            this.Load += new System.EventHandler(this.stud_photo_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.photo_pbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox photo_pbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox stud_namebox;
        private System.Windows.Forms.TextBox spec_namebox;
        private System.Windows.Forms.TextBox grade_namebox;
        private System.Windows.Forms.TextBox class_namebox;
        private System.Windows.Forms.TextBox cert_idbox;
        private System.Windows.Forms.TextBox coursebox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button savebtn;
        private System.Windows.Forms.OpenFileDialog fdlg;
    }
}

namespace 新版校级报名管理系统.scoreManage
{
    partial class stud_score_detail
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
            this.score_lab = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.stud_name_box = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cert_type_box = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cert_id_box = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.xy_box = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.zy_box = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nj_box = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.class_box = new System.Windows.Forms.TextBox();
            this.savebtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // score_lab
            // 
            this.score_lab.Location = new System.Drawing.Point(20, 15);
            this.score_lab.Name = "score_lab";
            this.score_lab.Size = new System.Drawing.Size(380, 40);
            this.score_lab.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "姓名";
            // 
            // stud_name_box
            // 
            this.stud_name_box.Location = new System.Drawing.Point(90, 65);
            this.stud_name_box.Name = "stud_name_box";
            this.stud_name_box.Size = new System.Drawing.Size(200, 21);
            this.stud_name_box.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "证件类型";
            // 
            // cert_type_box
            // 
            this.cert_type_box.FormattingEnabled = true;
            this.cert_type_box.Items.AddRange(new object[] {
            "身份证号",
            "港澳证号"});
            this.cert_type_box.Location = new System.Drawing.Point(90, 95);
            this.cert_type_box.Name = "cert_type_box";
            this.cert_type_box.Size = new System.Drawing.Size(200, 20);
            this.cert_type_box.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "证件号码";
            // 
            // cert_id_box
            // 
            this.cert_id_box.Location = new System.Drawing.Point(90, 125);
            this.cert_id_box.Name = "cert_id_box";
            this.cert_id_box.Size = new System.Drawing.Size(200, 21);
            this.cert_id_box.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "学院";
            // 
            // xy_box
            // 
            this.xy_box.Location = new System.Drawing.Point(90, 155);
            this.xy_box.Name = "xy_box";
            this.xy_box.Size = new System.Drawing.Size(200, 21);
            this.xy_box.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 189);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "专业";
            // 
            // zy_box
            // 
            this.zy_box.Location = new System.Drawing.Point(90, 185);
            this.zy_box.Name = "zy_box";
            this.zy_box.Size = new System.Drawing.Size(200, 21);
            this.zy_box.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 219);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "年级";
            // 
            // nj_box
            // 
            this.nj_box.Location = new System.Drawing.Point(90, 215);
            this.nj_box.Name = "nj_box";
            this.nj_box.Size = new System.Drawing.Size(200, 21);
            this.nj_box.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 249);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "班别";
            // 
            // class_box
            // 
            this.class_box.Location = new System.Drawing.Point(90, 245);
            this.class_box.Name = "class_box";
            this.class_box.Size = new System.Drawing.Size(200, 21);
            this.class_box.TabIndex = 14;
            // 
            // savebtn
            // 
            this.savebtn.Location = new System.Drawing.Point(240, 280);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(70, 25);
            this.savebtn.TabIndex = 15;
            this.savebtn.Text = "保存";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(320, 280);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(70, 25);
            this.cancelbtn.TabIndex = 16;
            this.cancelbtn.Text = "取消";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // stud_score_detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 320);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.class_box);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nj_box);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.zy_box);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.xy_box);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cert_id_box);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cert_type_box);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.stud_name_box);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.score_lab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "stud_score_detail";
            this.Text = "修改考生信息";
            this.Load += new System.EventHandler(this.stud_score_detail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label score_lab;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox stud_name_box;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cert_type_box;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox cert_id_box;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox xy_box;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox zy_box;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox nj_box;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox class_box;
        private System.Windows.Forms.Button savebtn;
        private System.Windows.Forms.Button cancelbtn;
    }
}

namespace 新版校级报名管理系统.scoreManage
{
    partial class stud_photo_change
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
            this.photo_pbox = new System.Windows.Forms.PictureBox();
            this.openbtn = new System.Windows.Forms.Button();
            this.savebtn = new System.Windows.Forms.Button();
            this.fdlg = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.photo_pbox)).BeginInit();
            this.SuspendLayout();
            // 
            // stud_lab
            // 
            this.stud_lab.Location = new System.Drawing.Point(20, 21);
            this.stud_lab.Name = "stud_lab";
            this.stud_lab.Size = new System.Drawing.Size(220, 160);
            this.stud_lab.TabIndex = 0;
            // 
            // photo_pbox
            // 
            this.photo_pbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.photo_pbox.Location = new System.Drawing.Point(255, 21);
            this.photo_pbox.Name = "photo_pbox";
            this.photo_pbox.Size = new System.Drawing.Size(115, 160);
            this.photo_pbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.photo_pbox.TabIndex = 1;
            this.photo_pbox.TabStop = false;
            // 
            // openbtn
            // 
            this.openbtn.Location = new System.Drawing.Point(253, 189);
            this.openbtn.Name = "openbtn";
            this.openbtn.Size = new System.Drawing.Size(61, 25);
            this.openbtn.TabIndex = 2;
            this.openbtn.Text = "浏览...";
            this.openbtn.UseVisualStyleBackColor = true;
            this.openbtn.Click += new System.EventHandler(this.openbtn_Click);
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
            // stud_photo_change
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 230);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.openbtn);
            this.Controls.Add(this.photo_pbox);
            this.Controls.Add(this.stud_lab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "stud_photo_change";
            this.Text = "修改考生相片";
            this.Load += new System.EventHandler(this.stud_photo_change_Load);
            ((System.ComponentModel.ISupportInitialize)(this.photo_pbox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label stud_lab;
        private System.Windows.Forms.PictureBox photo_pbox;
        private System.Windows.Forms.Button openbtn;
        private System.Windows.Forms.Button savebtn;
        private System.Windows.Forms.OpenFileDialog fdlg;
    }
}

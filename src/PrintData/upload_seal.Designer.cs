namespace 新版校级报名管理系统.PrintData
{
    partial class upload_seal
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
            this.seal_pbox = new System.Windows.Forms.PictureBox();
            this.openbtn = new System.Windows.Forms.Button();
            this.savebtn = new System.Windows.Forms.Button();
            this.fdlg = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.seal_pbox)).BeginInit();
            this.SuspendLayout();
            // 
            // seal_pbox
            // 
            this.seal_pbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.seal_pbox.Location = new System.Drawing.Point(20, 20);
            this.seal_pbox.Name = "seal_pbox";
            this.seal_pbox.Size = new System.Drawing.Size(160, 160);
            this.seal_pbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.seal_pbox.TabIndex = 0;
            this.seal_pbox.TabStop = false;
            // 
            // openbtn
            // 
            this.openbtn.Location = new System.Drawing.Point(200, 20);
            this.openbtn.Name = "openbtn";
            this.openbtn.Size = new System.Drawing.Size(75, 25);
            this.openbtn.TabIndex = 1;
            this.openbtn.Text = "浏览...";
            this.openbtn.UseVisualStyleBackColor = true;
            this.openbtn.Click += new System.EventHandler(this.openbtn_Click);
            // 
            // savebtn
            // 
            this.savebtn.Location = new System.Drawing.Point(200, 55);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(75, 25);
            this.savebtn.TabIndex = 2;
            this.savebtn.Text = "保存";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // upload_seal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 200);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.openbtn);
            this.Controls.Add(this.seal_pbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "upload_seal";
            this.Text = "添加印章图片";
            this.Load += new System.EventHandler(this.upload_seal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.seal_pbox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox seal_pbox;
        private System.Windows.Forms.Button openbtn;
        private System.Windows.Forms.Button savebtn;
        private System.Windows.Forms.OpenFileDialog fdlg;
    }
}

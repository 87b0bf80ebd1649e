namespace 新版校级报名管理系统.StudManage
{
    partial class Msgbox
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dest_pbox = new System.Windows.Forms.PictureBox();
            this.source_pbox = new System.Windows.Forms.PictureBox();
            this.dest_lab = new System.Windows.Forms.Label();
            this.source_lab = new System.Windows.Forms.Label();
            this.samedue_cbox = new System.Windows.Forms.CheckBox();
            this.replacebtn = new System.Windows.Forms.Button();
            this.skipbtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dest_pbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.source_pbox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "该考生的相片已存在，是否用新相片替换原相片？";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "原相片";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(232, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "新相片";
            // 
            // dest_pbox
            // 
            this.dest_pbox.Location = new System.Drawing.Point(14, 54);
            this.dest_pbox.Name = "dest_pbox";
            this.dest_pbox.Size = new System.Drawing.Size(115, 160);
            this.dest_pbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dest_pbox.TabIndex = 3;
            this.dest_pbox.TabStop = false;
            // 
            // source_pbox
            // 
            this.source_pbox.Location = new System.Drawing.Point(234, 54);
            this.source_pbox.Name = "source_pbox";
            this.source_pbox.Size = new System.Drawing.Size(115, 160);
            this.source_pbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.source_pbox.TabIndex = 4;
            this.source_pbox.TabStop = false;
            // 
            // dest_lab
            // 
            this.dest_lab.Location = new System.Drawing.Point(12, 220);
            this.dest_lab.Name = "dest_lab";
            this.dest_lab.Size = new System.Drawing.Size(210, 40);
            this.dest_lab.TabIndex = 5;
            // 
            // source_lab
            // 
            this.source_lab.Location = new System.Drawing.Point(232, 220);
            this.source_lab.Name = "source_lab";
            this.source_lab.Size = new System.Drawing.Size(210, 40);
            this.source_lab.TabIndex = 6;
            // 
            // samedue_cbox
            // 
            this.samedue_cbox.AutoSize = true;
            this.samedue_cbox.Location = new System.Drawing.Point(14, 272);
            this.samedue_cbox.Name = "samedue_cbox";
            this.samedue_cbox.Size = new System.Drawing.Size(168, 16);
            this.samedue_cbox.TabIndex = 7;
            this.samedue_cbox.Text = "以后相同情况都这样处理";
            this.samedue_cbox.UseVisualStyleBackColor = true;
            // 
            // replacebtn
            // 
            this.replacebtn.Location = new System.Drawing.Point(288, 268);
            this.replacebtn.Name = "replacebtn";
            this.replacebtn.Size = new System.Drawing.Size(70, 25);
            this.replacebtn.TabIndex = 8;
            this.replacebtn.Text = "替换";
            this.replacebtn.UseVisualStyleBackColor = true;
            this.replacebtn.Click += new System.EventHandler(this.replacebtn_Click);
            // 
            // skipbtn
            // 
            this.skipbtn.Location = new System.Drawing.Point(364, 268);
            this.skipbtn.Name = "skipbtn";
            this.skipbtn.Size = new System.Drawing.Size(70, 25);
            this.skipbtn.TabIndex = 9;
            this.skipbtn.Text = "跳过";
            this.skipbtn.UseVisualStyleBackColor = true;
            this.skipbtn.Click += new System.EventHandler(this.skipbtn_Click);
            // 
            // Msgbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 305);
            this.Controls.Add(this.skipbtn);
            this.Controls.Add(this.replacebtn);
            this.Controls.Add(this.samedue_cbox);
            this.Controls.Add(this.source_lab);
            this.Controls.Add(this.dest_lab);
            this.Controls.Add(this.source_pbox);
            this.Controls.Add(this.dest_pbox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Msgbox";
            this.Text = "相片已存在";
            this.Load += new System.EventHandler(this.Msgbox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dest_pbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.source_pbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox dest_pbox;
        private System.Windows.Forms.PictureBox source_pbox;
        private System.Windows.Forms.Label dest_lab;
        private System.Windows.Forms.Label source_lab;
        private System.Windows.Forms.CheckBox samedue_cbox;
        private System.Windows.Forms.Button replacebtn;
        private System.Windows.Forms.Button skipbtn;
    }
}

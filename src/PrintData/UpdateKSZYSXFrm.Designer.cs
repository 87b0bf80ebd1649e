namespace 新版校级报名管理系统.PrintData
{
    partial class UpdateKSZYSXFrm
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
            this.msg_box = new System.Windows.Forms.TextBox();
            this.savebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "考试注意事项（打印在准考证上，内容请尽量简短）：";
            // 
            // msg_box
            // 
            this.msg_box.Location = new System.Drawing.Point(14, 32);
            this.msg_box.Multiline = true;
            this.msg_box.Name = "msg_box";
            this.msg_box.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.msg_box.Size = new System.Drawing.Size(400, 160);
            this.msg_box.TabIndex = 1;
            // 
            // savebtn
            // 
            this.savebtn.Location = new System.Drawing.Point(339, 202);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(75, 25);
            this.savebtn.TabIndex = 2;
            this.savebtn.Text = "保存";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // UpdateKSZYSXFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 240);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.msg_box);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UpdateKSZYSXFrm";
            this.Text = "更新考试注意事项";
            this.Load += new System.EventHandler(this.UpdateKSZYSXFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox msg_box;
        private System.Windows.Forms.Button savebtn;
    }
}

namespace 新版校级报名管理系统.StudManage
{
    partial class excel_re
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
            this.re_lab = new System.Windows.Forms.Label();
            this.re_view = new System.Windows.Forms.DataGridView();
            this.re_lab2 = new System.Windows.Forms.Label();
            this.re_view2 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.re_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.re_view2)).BeginInit();
            this.SuspendLayout();
            // 
            // re_lab
            // 
            this.re_lab.AutoSize = true;
            this.re_lab.Location = new System.Drawing.Point(12, 9);
            this.re_lab.Name = "re_lab";
            this.re_lab.Size = new System.Drawing.Size(89, 12);
            this.re_lab.TabIndex = 0;
            this.re_lab.Text = "重复的记录：";
            // 
            // re_view
            // 
            this.re_view.AllowUserToAddRows = false;
            this.re_view.AllowUserToDeleteRows = false;
            this.re_view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.re_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.re_view.Location = new System.Drawing.Point(12, 28);
            this.re_view.Name = "re_view";
            this.re_view.ReadOnly = true;
            this.re_view.RowTemplate.Height = 23;
            this.re_view.Size = new System.Drawing.Size(760, 230);
            this.re_view.TabIndex = 1;
            // 
            // re_lab2
            // 
            this.re_lab2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.re_lab2.AutoSize = true;
            this.re_lab2.Location = new System.Drawing.Point(12, 266);
            this.re_lab2.Name = "re_lab2";
            this.re_lab2.Size = new System.Drawing.Size(89, 12);
            this.re_lab2.TabIndex = 2;
            this.re_lab2.Text = "重复的记录：";
            // 
            // re_view2
            // 
            this.re_view2.AllowUserToAddRows = false;
            this.re_view2.AllowUserToDeleteRows = false;
            this.re_view2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.re_view2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.re_view2.Location = new System.Drawing.Point(12, 285);
            this.re_view2.Name = "re_view2";
            this.re_view2.ReadOnly = true;
            this.re_view2.RowTemplate.Height = 23;
            this.re_view2.Size = new System.Drawing.Size(760, 160);
            this.re_view2.TabIndex = 3;
            // 
            // excel_re
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 456);
            this.Controls.Add(this.re_view2);
            this.Controls.Add(this.re_lab2);
            this.Controls.Add(this.re_view);
            this.Controls.Add(this.re_lab);
            this.Name = "excel_re";
            this.Text = "重复记录";
            this.Load += new System.EventHandler(this.excel_re_Load);
            ((System.ComponentModel.ISupportInitialize)(this.re_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.re_view2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label re_lab;
        private System.Windows.Forms.DataGridView re_view;
        private System.Windows.Forms.Label re_lab2;
        private System.Windows.Forms.DataGridView re_view2;
    }
}

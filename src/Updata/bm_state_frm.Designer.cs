namespace 新版校级报名管理系统.Updata
{
    partial class bm_state_frm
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
            this.test_lab = new System.Windows.Forms.Label();
            this.stud_lab = new System.Windows.Forms.Label();
            this.tno_lab = new System.Windows.Forms.Label();
            this.testid_lab = new System.Windows.Forms.Label();
            this.mkdata_lab = new System.Windows.Forms.Label();
            this.refreshbtn = new System.Windows.Forms.Button();
            this.resetbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // test_lab
            // 
            this.test_lab.AutoSize = true;
            this.test_lab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.test_lab.Location = new System.Drawing.Point(20, 20);
            this.test_lab.Name = "test_lab";
            this.test_lab.Size = new System.Drawing.Size(0, 12);
            this.test_lab.TabIndex = 0;
            // 
            // stud_lab
            // 
            this.stud_lab.AutoSize = true;
            this.stud_lab.Location = new System.Drawing.Point(20, 55);
            this.stud_lab.Name = "stud_lab";
            this.stud_lab.Size = new System.Drawing.Size(0, 12);
            this.stud_lab.TabIndex = 1;
            // 
            // tno_lab
            // 
            this.tno_lab.AutoSize = true;
            this.tno_lab.Location = new System.Drawing.Point(20, 85);
            this.tno_lab.Name = "tno_lab";
            this.tno_lab.Size = new System.Drawing.Size(0, 12);
            this.tno_lab.TabIndex = 2;
            // 
            // testid_lab
            // 
            this.testid_lab.AutoSize = true;
            this.testid_lab.Location = new System.Drawing.Point(20, 115);
            this.testid_lab.Name = "testid_lab";
            this.testid_lab.Size = new System.Drawing.Size(0, 12);
            this.testid_lab.TabIndex = 3;
            // 
            // mkdata_lab
            // 
            this.mkdata_lab.AutoSize = true;
            this.mkdata_lab.Location = new System.Drawing.Point(20, 145);
            this.mkdata_lab.Name = "mkdata_lab";
            this.mkdata_lab.Size = new System.Drawing.Size(0, 12);
            this.mkdata_lab.TabIndex = 4;
            // 
            // refreshbtn
            // 
            this.refreshbtn.Location = new System.Drawing.Point(20, 180);
            this.refreshbtn.Name = "refreshbtn";
            this.refreshbtn.Size = new System.Drawing.Size(75, 25);
            this.refreshbtn.TabIndex = 5;
            this.refreshbtn.Text = "刷新";
            this.refreshbtn.UseVisualStyleBackColor = true;
            this.refreshbtn.Click += new System.EventHandler(this.refreshbtn_Click);
            // 
            // resetbtn
            // 
            this.resetbtn.Location = new System.Drawing.Point(110, 180);
            this.resetbtn.Name = "resetbtn";
            this.resetbtn.Size = new System.Drawing.Size(110, 25);
            this.resetbtn.TabIndex = 6;
            this.resetbtn.Text = "重置上报状态";
            this.resetbtn.UseVisualStyleBackColor = true;
            this.resetbtn.Click += new System.EventHandler(this.resetbtn_Click);
            // 
            // bm_state_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 225);
            this.Controls.Add(this.resetbtn);
            this.Controls.Add(this.refreshbtn);
            this.Controls.Add(this.mkdata_lab);
            this.Controls.Add(this.testid_lab);
            this.Controls.Add(this.tno_lab);
            this.Controls.Add(this.stud_lab);
            this.Controls.Add(this.test_lab);
            this.Name = "bm_state_frm";
            this.Text = "报名状态";
            this.Load += new System.EventHandler(this.bm_state_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label test_lab;
        private System.Windows.Forms.Label stud_lab;
        private System.Windows.Forms.Label tno_lab;
        private System.Windows.Forms.Label testid_lab;
        private System.Windows.Forms.Label mkdata_lab;
        private System.Windows.Forms.Button refreshbtn;
        private System.Windows.Forms.Button resetbtn;
    }
}

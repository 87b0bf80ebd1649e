namespace 新版校级报名管理系统.KSAssign
{
    partial class kc_ap_way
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
            this.random_rbtn = new System.Windows.Forms.RadioButton();
            this.class_rbtn = new System.Windows.Forms.RadioButton();
            this.hand_rbtn = new System.Windows.Forms.RadioButton();
            this.okbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // random_rbtn
            // 
            this.random_rbtn.AutoSize = true;
            this.random_rbtn.Checked = true;
            this.random_rbtn.Location = new System.Drawing.Point(40, 24);
            this.random_rbtn.Name = "random_rbtn";
            this.random_rbtn.Size = new System.Drawing.Size(71, 16);
            this.random_rbtn.TabIndex = 0;
            this.random_rbtn.TabStop = true;
            this.random_rbtn.Text = "随机安排";
            this.random_rbtn.UseVisualStyleBackColor = true;
            // 
            // class_rbtn
            // 
            this.class_rbtn.AutoSize = true;
            this.class_rbtn.Location = new System.Drawing.Point(40, 54);
            this.class_rbtn.Name = "class_rbtn";
            this.class_rbtn.Size = new System.Drawing.Size(83, 16);
            this.class_rbtn.TabIndex = 1;
            this.class_rbtn.Text = "按班级安排";
            this.class_rbtn.UseVisualStyleBackColor = true;
            // 
            // hand_rbtn
            // 
            this.hand_rbtn.AutoSize = true;
            this.hand_rbtn.Location = new System.Drawing.Point(40, 84);
            this.hand_rbtn.Name = "hand_rbtn";
            this.hand_rbtn.Size = new System.Drawing.Size(71, 16);
            this.hand_rbtn.TabIndex = 2;
            this.hand_rbtn.Text = "手工安排";
            this.hand_rbtn.UseVisualStyleBackColor = true;
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(40, 120);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(70, 25);
            this.okbtn.TabIndex = 3;
            this.okbtn.Text = "确定";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(130, 120);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(70, 25);
            this.cancelbtn.TabIndex = 4;
            this.cancelbtn.Text = "取消";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // kc_ap_way
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 165);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.hand_rbtn);
            this.Controls.Add(this.class_rbtn);
            this.Controls.Add(this.random_rbtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "kc_ap_way";
            this.Text = "选择考场安排方式";
            this.Load += new System.EventHandler(this.kc_ap_way_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton random_rbtn;
        private System.Windows.Forms.RadioButton class_rbtn;
        private System.Windows.Forms.RadioButton hand_rbtn;
        private System.Windows.Forms.Button okbtn;
        private System.Windows.Forms.Button cancelbtn;
    }
}

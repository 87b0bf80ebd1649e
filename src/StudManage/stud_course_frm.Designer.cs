namespace 新版校级报名管理系统.StudManage {
    partial class stud_course_frm {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.bmcourselist = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.courselist = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.moverightbtn = new System.Windows.Forms.Button();
            this.moveleftbtn = new System.Windows.Forms.Button();
            this.savebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bmcourselist
            // 
            this.bmcourselist.FormattingEnabled = true;
            this.bmcourselist.ItemHeight = 12;
            this.bmcourselist.Location = new System.Drawing.Point(12, 24);
            this.bmcourselist.Name = "bmcourselist";
            this.bmcourselist.Size = new System.Drawing.Size(146, 220);
            this.bmcourselist.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "报考科目列表";
            // 
            // courselist
            // 
            this.courselist.FormattingEnabled = true;
            this.courselist.ItemHeight = 12;
            this.courselist.Location = new System.Drawing.Point(206, 24);
            this.courselist.Name = "courselist";
            this.courselist.Size = new System.Drawing.Size(146, 220);
            this.courselist.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(206, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "可报名科目列表";
            // 
            // moverightbtn
            // 
            this.moverightbtn.Location = new System.Drawing.Point(164, 48);
            this.moverightbtn.Name = "moverightbtn";
            this.moverightbtn.Size = new System.Drawing.Size(30, 25);
            this.moverightbtn.TabIndex = 2;
            this.moverightbtn.Text = ">";
            this.moverightbtn.UseVisualStyleBackColor = true;
            this.moverightbtn.Click += new System.EventHandler(this.moverightbtn_Click);
            // 
            // moveleftbtn
            // 
            this.moveleftbtn.Location = new System.Drawing.Point(164, 79);
            this.moveleftbtn.Name = "moveleftbtn";
            this.moveleftbtn.Size = new System.Drawing.Size(30, 25);
            this.moveleftbtn.TabIndex = 2;
            this.moveleftbtn.Text = "<";
            this.moveleftbtn.UseVisualStyleBackColor = true;
            this.moveleftbtn.Click += new System.EventHandler(this.moveleftbtn_Click);
            // 
            // savebtn
            // 
            this.savebtn.Location = new System.Drawing.Point(164, 113);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(30, 37);
            this.savebtn.TabIndex = 2;
            this.savebtn.Text = "保存";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // stud_course_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 262);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.moveleftbtn);
            this.Controls.Add(this.moverightbtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.courselist);
            this.Controls.Add(this.bmcourselist);
            this.Name = "stud_course_frm";
            this.Text = "考生考试科目修改";
            this.Load += new System.EventHandler(this.stud_course_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox bmcourselist;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox courselist;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button moverightbtn;
        private System.Windows.Forms.Button moveleftbtn;
        private System.Windows.Forms.Button savebtn;
    }
}

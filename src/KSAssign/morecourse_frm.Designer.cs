namespace 新版校级报名管理系统.KSAssign
{
    partial class morecourse_frm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView cj_studview;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView more_studview;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 身份证号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室2;
        private System.Windows.Forms.DataGridViewButtonColumn 操作;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 身份证号2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 状态2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批次4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试时间4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实验室4;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cj_studview = new System.Windows.Forms.DataGridView();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.身份证号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.批次1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.批次2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.操作 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.more_studview = new System.Windows.Forms.DataGridView();
            this.姓名2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.身份证号2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.状态2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.批次3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.批次4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cj_studview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.more_studview)).BeginInit();
            this.SuspendLayout();
            // 
            // cj_studview
            // 
            this.cj_studview.AllowUserToAddRows = false;
            this.cj_studview.AllowUserToDeleteRows = false;
            this.cj_studview.ColumnHeadersHeight = 21;
            this.cj_studview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.cj_studview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.姓名,
            this.身份证号,
            this.状态,
            this.科目1,
            this.批次1,
            this.考试时间1,
            this.实验室1,
            this.科目2,
            this.批次2,
            this.考试时间2,
            this.实验室2,
            this.操作});
            this.cj_studview.Location = new System.Drawing.Point(0, 24);
            this.cj_studview.Name = "cj_studview";
            this.cj_studview.ReadOnly = true;
            this.cj_studview.RowTemplate.Height = 21;
            this.cj_studview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cj_studview.Size = new System.Drawing.Size(1078, 206);
            this.cj_studview.TabIndex = 6;
            this.cj_studview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.cj_studview_RowPostPaint);
            this.cj_studview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cj_studview_CellClick);
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 50;
            // 
            // 身份证号
            // 
            this.身份证号.HeaderText = "身份证号";
            this.身份证号.Name = "身份证号";
            this.身份证号.ReadOnly = true;
            this.身份证号.Width = 120;
            // 
            // 状态
            // 
            this.状态.HeaderText = "状态";
            this.状态.Name = "状态";
            this.状态.ReadOnly = true;
            this.状态.Width = 60;
            // 
            // 科目1
            // 
            this.科目1.HeaderText = "科目①";
            this.科目1.Name = "科目1";
            this.科目1.ReadOnly = true;
            this.科目1.Width = 80;
            // 
            // 批次1
            // 
            this.批次1.HeaderText = "批次①";
            this.批次1.Name = "批次1";
            this.批次1.ReadOnly = true;
            this.批次1.Width = 50;
            // 
            // 考试时间1
            // 
            this.考试时间1.HeaderText = "考试时间①";
            this.考试时间1.Name = "考试时间1";
            this.考试时间1.ReadOnly = true;
            this.考试时间1.Width = 120;
            // 
            // 实验室1
            // 
            this.实验室1.HeaderText = "实验室①";
            this.实验室1.Name = "实验室1";
            this.实验室1.ReadOnly = true;
            // 
            // 科目2
            // 
            this.科目2.HeaderText = "科目②";
            this.科目2.Name = "科目2";
            this.科目2.ReadOnly = true;
            this.科目2.Width = 80;
            // 
            // 批次2
            // 
            this.批次2.HeaderText = "批次②";
            this.批次2.Name = "批次2";
            this.批次2.ReadOnly = true;
            this.批次2.Width = 50;
            // 
            // 考试时间2
            // 
            this.考试时间2.HeaderText = "考试时间②";
            this.考试时间2.Name = "考试时间2";
            this.考试时间2.ReadOnly = true;
            this.考试时间2.Width = 120;
            // 
            // 实验室2
            // 
            this.实验室2.HeaderText = "实验室②";
            this.实验室2.Name = "实验室2";
            this.实验室2.ReadOnly = true;
            // 
            // 操作
            // 
            this.操作.HeaderText = "调整";
            this.操作.Name = "操作";
            this.操作.ReadOnly = true;
            this.操作.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.操作.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.操作.Width = 40;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.SlateBlue;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1078, 24);
            this.label1.TabIndex = 7;
            this.label1.Text = "报考多科目考试时间冲突的学生列表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // more_studview
            // 
            this.more_studview.AllowUserToAddRows = false;
            this.more_studview.AllowUserToDeleteRows = false;
            this.more_studview.ColumnHeadersHeight = 21;
            this.more_studview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.more_studview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.姓名2,
            this.身份证号2,
            this.状态2,
            this.科目3,
            this.批次3,
            this.考试时间3,
            this.实验室3,
            this.科目4,
            this.批次4,
            this.考试时间4,
            this.实验室4});
            this.more_studview.Location = new System.Drawing.Point(2, 260);
            this.more_studview.Name = "more_studview";
            this.more_studview.ReadOnly = true;
            this.more_studview.RowTemplate.Height = 21;
            this.more_studview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.more_studview.Size = new System.Drawing.Size(1078, 405);
            this.more_studview.TabIndex = 8;
            this.more_studview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.more_studview_RowPostPaint);
            // 
            // 姓名2
            // 
            this.姓名2.HeaderText = "姓名";
            this.姓名2.Name = "姓名2";
            this.姓名2.ReadOnly = true;
            this.姓名2.Width = 50;
            // 
            // 身份证号2
            // 
            this.身份证号2.HeaderText = "身份证号";
            this.身份证号2.Name = "身份证号2";
            this.身份证号2.ReadOnly = true;
            this.身份证号2.Width = 120;
            // 
            // 状态2
            // 
            this.状态2.HeaderText = "状态";
            this.状态2.Name = "状态2";
            this.状态2.ReadOnly = true;
            this.状态2.Width = 60;
            // 
            // 科目3
            // 
            this.科目3.HeaderText = "科目①";
            this.科目3.Name = "科目3";
            this.科目3.ReadOnly = true;
            this.科目3.Width = 80;
            // 
            // 批次3
            // 
            this.批次3.HeaderText = "批次①";
            this.批次3.Name = "批次3";
            this.批次3.ReadOnly = true;
            this.批次3.Width = 50;
            // 
            // 考试时间3
            // 
            this.考试时间3.HeaderText = "考试时间①";
            this.考试时间3.Name = "考试时间3";
            this.考试时间3.ReadOnly = true;
            this.考试时间3.Width = 120;
            // 
            // 实验室3
            // 
            this.实验室3.HeaderText = "实验室①";
            this.实验室3.Name = "实验室3";
            this.实验室3.ReadOnly = true;
            // 
            // 科目4
            // 
            this.科目4.HeaderText = "科目②";
            this.科目4.Name = "科目4";
            this.科目4.ReadOnly = true;
            this.科目4.Width = 80;
            // 
            // 批次4
            // 
            this.批次4.HeaderText = "批次②";
            this.批次4.Name = "批次4";
            this.批次4.ReadOnly = true;
            this.批次4.Width = 50;
            // 
            // 考试时间4
            // 
            this.考试时间4.HeaderText = "考试时间②";
            this.考试时间4.Name = "考试时间4";
            this.考试时间4.ReadOnly = true;
            this.考试时间4.Width = 120;
            // 
            // 实验室4
            // 
            this.实验室4.HeaderText = "实验室②";
            this.实验室4.Name = "实验室4";
            this.实验室4.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.SlateBlue;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1078, 24);
            this.label2.TabIndex = 7;
            this.label2.Text = "报考多科目但没有时间冲突的考生列表";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // morecourse_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 666);
            this.Controls.Add(this.more_studview);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cj_studview);
            this.Name = "morecourse_frm";
            this.Text = "报考多科目的考生调整";
            this.Load += new System.EventHandler(this.morecourse_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cj_studview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.more_studview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

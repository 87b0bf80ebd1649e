namespace 新版校级报名管理系统.scoreManage
{
    partial class dete_ks_pc
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.tjview = new System.Windows.Forms.DataGridView();
            this.年度 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考生人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.操作 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tjview)).BeginInit();
            this.SuspendLayout();
            // 
            // tjview
            // 
            this.tjview.AllowUserToAddRows = false;
            this.tjview.AllowUserToDeleteRows = false;
            this.tjview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tjview.ColumnHeadersHeight = 21;
            this.tjview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tjview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.年度,
            this.考次,
            this.考试类型,
            this.考生人数,
            this.操作});
            this.tjview.Location = new System.Drawing.Point(0, 0);
            this.tjview.Name = "tjview";
            this.tjview.RowTemplate.Height = 21;
            this.tjview.Size = new System.Drawing.Size(432, 329);
            this.tjview.TabIndex = 3;
            this.tjview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.tjview_RowPostPaint);
            this.tjview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tjview_CellClick);
            // 
            // 年度
            // 
            this.年度.HeaderText = "年度";
            this.年度.Name = "年度";
            this.年度.Width = 50;
            // 
            // 考次
            // 
            this.考次.HeaderText = "考次";
            this.考次.Name = "考次";
            this.考次.Width = 50;
            // 
            // 考试类型
            // 
            this.考试类型.HeaderText = "考试类型";
            this.考试类型.Name = "考试类型";
            this.考试类型.Width = 140;
            // 
            // 考生人数
            // 
            this.考生人数.HeaderText = "考生人数";
            this.考生人数.Name = "考生人数";
            this.考生人数.Width = 80;
            // 
            // 操作
            // 
            this.操作.FillWeight = 90F;
            this.操作.HeaderText = "操作";
            this.操作.Name = "操作";
            this.操作.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.操作.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.操作.Text = "";
            this.操作.Width = 60;
            // 
            // dete_ks_pc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 331);
            this.Controls.Add(this.tjview);
            this.Name = "dete_ks_pc";
            this.Text = "按考试批次删除成绩记录";
            this.Load += new System.EventHandler(this.dete_ks_pc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tjview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView tjview;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年度;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考试类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 考生人数;
        private System.Windows.Forms.DataGridViewButtonColumn 操作;
    }
}

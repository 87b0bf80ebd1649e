using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.scoreManage
{
	public partial class to_excel_way : System.Windows.Forms.Form
	{
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.output_txt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.output_kspc_view = new System.Windows.Forms.DataGridView();
            this.考试批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.未申请 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.可领证 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已领证 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IF_pass_btn = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.save_btn = new System.Windows.Forms.Button();
            this.select_way = new System.Windows.Forms.ComboBox();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.folderdlg = new System.Windows.Forms.FolderBrowserDialog();
            this.help_txt = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.output_kspc_view)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.output_txt);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.output_kspc_view);
            this.groupBox1.Controls.Add(this.IF_pass_btn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.save_btn);
            this.groupBox1.Controls.Add(this.select_way);
            this.groupBox1.Controls.Add(this.cancel_btn);
            this.groupBox1.Location = new System.Drawing.Point(1, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 305);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "导出选择";
            // 
            // output_txt
            // 
            this.output_txt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.output_txt.Location = new System.Drawing.Point(528, 71);
            this.output_txt.Multiline = true;
            this.output_txt.Name = "output_txt";
            this.output_txt.Size = new System.Drawing.Size(213, 44);
            this.output_txt.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(526, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "当前选择的导出考试批次为：";
            // 
            // output_kspc_view
            // 
            this.output_kspc_view.AllowUserToAddRows = false;
            this.output_kspc_view.AllowUserToDeleteRows = false;
            this.output_kspc_view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.output_kspc_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.output_kspc_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.考试批次,
            this.考试人数,
            this.未申请,
            this.可领证,
            this.已领证,
            this.选择});
            this.output_kspc_view.Location = new System.Drawing.Point(6, 20);
            this.output_kspc_view.Name = "output_kspc_view";
            this.output_kspc_view.RowTemplate.Height = 23;
            this.output_kspc_view.Size = new System.Drawing.Size(514, 279);
            this.output_kspc_view.TabIndex = 3;
            this.output_kspc_view.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.output_kspc_view_CellBeginEdit);
            this.output_kspc_view.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.output_kspc_view_RowPostPaint);
            this.output_kspc_view.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.output_kspc_view_CellValidating);
            // 
            // 考试批次
            // 
            this.考试批次.HeaderText = "考试批次";
            this.考试批次.Name = "考试批次";
            this.考试批次.Width = 80;
            // 
            // 考试人数
            // 
            this.考试人数.HeaderText = "考试人数";
            this.考试人数.Name = "考试人数";
            this.考试人数.Width = 80;
            // 
            // 未申请
            // 
            this.未申请.HeaderText = "未申请";
            this.未申请.Name = "未申请";
            this.未申请.Width = 70;
            // 
            // 可领证
            // 
            this.可领证.HeaderText = "可领证";
            this.可领证.Name = "可领证";
            this.可领证.Width = 70;
            // 
            // 已领证
            // 
            this.已领证.HeaderText = "已领证";
            this.已领证.Name = "已领证";
            this.已领证.Width = 70;
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.选择.Width = 60;
            // 
            // IF_pass_btn
            // 
            this.IF_pass_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.IF_pass_btn.AutoSize = true;
            this.IF_pass_btn.Location = new System.Drawing.Point(621, 162);
            this.IF_pass_btn.Name = "IF_pass_btn";
            this.IF_pass_btn.Size = new System.Drawing.Size(120, 16);
            this.IF_pass_btn.TabIndex = 2;
            this.IF_pass_btn.Text = "只导出未申请考生";
            this.IF_pass_btn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(526, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "导出excel方式:";
            // 
            // save_btn
            // 
            this.save_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.save_btn.Location = new System.Drawing.Point(636, 209);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new System.Drawing.Size(51, 23);
            this.save_btn.TabIndex = 1;
            this.save_btn.Text = "确定";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new System.EventHandler(this.save_btn_Click);
            // 
            // select_way
            // 
            this.select_way.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.select_way.FormattingEnabled = true;
            this.select_way.Items.AddRange(new object[] {
            "全部",
            "按学院",
            "按专业",
            "按年级",
            "按班别"});
            this.select_way.Location = new System.Drawing.Point(621, 136);
            this.select_way.Name = "select_way";
            this.select_way.Size = new System.Drawing.Size(120, 20);
            this.select_way.TabIndex = 0;
            this.select_way.Text = "全部";
            // 
            // cancel_btn
            // 
            this.cancel_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel_btn.Location = new System.Drawing.Point(576, 209);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(51, 23);
            this.cancel_btn.TabIndex = 1;
            this.cancel_btn.Text = "取消";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 321);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "操作说明：";
            // 
            // help_txt
            // 
            this.help_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.help_txt.AutoSize = true;
            this.help_txt.Location = new System.Drawing.Point(60, 335);
            this.help_txt.Name = "help_txt";
            this.help_txt.Size = new System.Drawing.Size(41, 12);
            this.help_txt.TabIndex = 3;
            this.help_txt.Text = "label4";
            // 
            // to_excel_way
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 435);
            this.Controls.Add(this.help_txt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Name = "to_excel_way";
            this.Text = "导出方式";
            this.Load += new System.EventHandler(this.to_excel_way_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.output_kspc_view)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;  // 必需的设计器变量。
        private System.Windows.Forms.GroupBox groupBox1;
        private DataGridView output_kspc_view;
        private CheckBox IF_pass_btn;
        private Label label1;
        private Button save_btn;
        private ComboBox select_way;
        private Button cancel_btn;
        private Label label2;
        private DataGridViewTextBoxColumn 考试批次;
        private DataGridViewTextBoxColumn 考试人数;
        private DataGridViewTextBoxColumn 未申请;
        private DataGridViewTextBoxColumn 可领证;
        private DataGridViewTextBoxColumn 已领证;
        private DataGridViewCheckBoxColumn 选择;
        private Label label3;
        private FolderBrowserDialog folderdlg;
        private TextBox output_txt;
        private Label help_txt;
	}
}

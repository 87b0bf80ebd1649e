using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace 新版校级报名管理系统.StudManage
{
    public partial class noapstud_set_frm : 新版校级报名管理系统.Interface.normal_frm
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
            this.components = new System.ComponentModel.Container();
            this.BJCombo = new System.Windows.Forms.ComboBox();
            this.BJCheckBox = new System.Windows.Forms.CheckBox();
            this.NJCombo = new System.Windows.Forms.ComboBox();
            this.NJCheckBox = new System.Windows.Forms.CheckBox();
            this.ZYCombo = new System.Windows.Forms.ComboBox();
            this.ZYCheckBox = new System.Windows.Forms.CheckBox();
            this.XBCombo = new System.Windows.Forms.ComboBox();
            this.XBCheckBox = new System.Windows.Forms.CheckBox();
            this.XYCombo = new System.Windows.Forms.ComboBox();
            this.XYCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.fwdlist = new System.Windows.Forms.ComboBox();
            this.FS3Btn = new System.Windows.Forms.Button();
            this.studview = new System.Windows.Forms.DataGridView();
            this.系别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.班别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.身份证号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.可安排 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已安排考场 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.select_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.选择选中考生ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消选择选中考生ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.selall_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelsel_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setnoap_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.setap_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripSeparator();
            this.setallnoap_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.allsetap_tbtn = new System.Windows.Forms.ToolStripLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).BeginInit();
            this.select_menu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BJCombo
            // 
            this.BJCombo.FormattingEnabled = true;
            this.BJCombo.Location = new System.Drawing.Point(742, 10);
            this.BJCombo.Name = "BJCombo";
            this.BJCombo.Size = new System.Drawing.Size(80, 20);
            this.BJCombo.TabIndex = 3;
            // 
            // BJCheckBox
            // 
            this.BJCheckBox.AutoSize = true;
            this.BJCheckBox.Location = new System.Drawing.Point(699, 13);
            this.BJCheckBox.Name = "BJCheckBox";
            this.BJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.BJCheckBox.TabIndex = 2;
            this.BJCheckBox.Text = "班级";
            this.BJCheckBox.UseVisualStyleBackColor = true;
            this.BJCheckBox.CheckedChanged += new System.EventHandler(this.BJCheckBox_CheckedChanged);
            // 
            // NJCombo
            // 
            this.NJCombo.FormattingEnabled = true;
            this.NJCombo.Location = new System.Drawing.Point(624, 10);
            this.NJCombo.Name = "NJCombo";
            this.NJCombo.Size = new System.Drawing.Size(69, 20);
            this.NJCombo.TabIndex = 3;
            // 
            // NJCheckBox
            // 
            this.NJCheckBox.AutoSize = true;
            this.NJCheckBox.Location = new System.Drawing.Point(580, 12);
            this.NJCheckBox.Name = "NJCheckBox";
            this.NJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.NJCheckBox.TabIndex = 2;
            this.NJCheckBox.Text = "年级";
            this.NJCheckBox.UseVisualStyleBackColor = true;
            this.NJCheckBox.CheckedChanged += new System.EventHandler(this.NJCheckBox_CheckedChanged);
            // 
            // ZYCombo
            // 
            this.ZYCombo.FormattingEnabled = true;
            this.ZYCombo.Location = new System.Drawing.Point(441, 9);
            this.ZYCombo.Name = "ZYCombo";
            this.ZYCombo.Size = new System.Drawing.Size(131, 20);
            this.ZYCombo.TabIndex = 3;
            // 
            // ZYCheckBox
            // 
            this.ZYCheckBox.AutoSize = true;
            this.ZYCheckBox.Location = new System.Drawing.Point(393, 11);
            this.ZYCheckBox.Name = "ZYCheckBox";
            this.ZYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.ZYCheckBox.TabIndex = 2;
            this.ZYCheckBox.Text = "专业";
            this.ZYCheckBox.UseVisualStyleBackColor = true;
            this.ZYCheckBox.CheckedChanged += new System.EventHandler(this.ZYCheckBox_CheckedChanged);
            // 
            // XBCombo
            // 
            this.XBCombo.FormattingEnabled = true;
            this.XBCombo.Location = new System.Drawing.Point(245, 9);
            this.XBCombo.Name = "XBCombo";
            this.XBCombo.Size = new System.Drawing.Size(142, 20);
            this.XBCombo.TabIndex = 3;
            // 
            // XBCheckBox
            // 
            this.XBCheckBox.AutoSize = true;
            this.XBCheckBox.Location = new System.Drawing.Point(200, 11);
            this.XBCheckBox.Name = "XBCheckBox";
            this.XBCheckBox.Size = new System.Drawing.Size(48, 16);
            this.XBCheckBox.TabIndex = 2;
            this.XBCheckBox.Text = "系别";
            this.XBCheckBox.UseVisualStyleBackColor = true;
            this.XBCheckBox.CheckedChanged += new System.EventHandler(this.XBCheckBox_CheckedChanged);
            // 
            // XYCombo
            // 
            this.XYCombo.FormattingEnabled = true;
            this.XYCombo.Location = new System.Drawing.Point(49, 9);
            this.XYCombo.Name = "XYCombo";
            this.XYCombo.Size = new System.Drawing.Size(145, 20);
            this.XYCombo.TabIndex = 3;
            // 
            // XYCheckBox
            // 
            this.XYCheckBox.AutoSize = true;
            this.XYCheckBox.Location = new System.Drawing.Point(4, 11);
            this.XYCheckBox.Name = "XYCheckBox";
            this.XYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.XYCheckBox.TabIndex = 2;
            this.XYCheckBox.Text = "学院";
            this.XYCheckBox.UseVisualStyleBackColor = true;
            this.XYCheckBox.CheckedChanged += new System.EventHandler(this.XYCheckBox_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Honeydew;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.fwdlist);
            this.panel1.Controls.Add(this.ZYCombo);
            this.panel1.Controls.Add(this.XYCombo);
            this.panel1.Controls.Add(this.XBCombo);
            this.panel1.Controls.Add(this.FS3Btn);
            this.panel1.Controls.Add(this.XBCheckBox);
            this.panel1.Controls.Add(this.BJCombo);
            this.panel1.Controls.Add(this.XYCheckBox);
            this.panel1.Controls.Add(this.BJCheckBox);
            this.panel1.Controls.Add(this.NJCombo);
            this.panel1.Controls.Add(this.NJCheckBox);
            this.panel1.Controls.Add(this.ZYCheckBox);
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1054, 40);
            this.panel1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(828, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "范围";
            // 
            // fwdlist
            // 
            this.fwdlist.FormattingEnabled = true;
            this.fwdlist.Items.AddRange(new object[] {
            "所有指定考生",
            "可安排考生",
            "不安排考生"});
            this.fwdlist.Location = new System.Drawing.Point(857, 9);
            this.fwdlist.Name = "fwdlist";
            this.fwdlist.Size = new System.Drawing.Size(104, 20);
            this.fwdlist.TabIndex = 5;
            this.fwdlist.Text = "所有指定考生";
            // 
            // FS3Btn
            // 
            this.FS3Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS3Btn.Location = new System.Drawing.Point(967, 8);
            this.FS3Btn.Name = "FS3Btn";
            this.FS3Btn.Size = new System.Drawing.Size(73, 22);
            this.FS3Btn.TabIndex = 4;
            this.FS3Btn.Text = "选取考生";
            this.FS3Btn.UseVisualStyleBackColor = true;
            this.FS3Btn.Click += new System.EventHandler(this.FS3Btn_Click);
            // 
            // studview
            // 
            this.studview.AllowUserToAddRows = false;
            this.studview.AllowUserToDeleteRows = false;
            this.studview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.系别,
            this.专业,
            this.年级,
            this.班别,
            this.学号,
            this.姓名,
            this.身份证号,
            this.科目,
            this.可安排,
            this.已安排考场,
            this.选择});
            this.studview.ContextMenuStrip = this.select_menu;
            this.studview.Location = new System.Drawing.Point(1, 60);
            this.studview.Name = "studview";
            this.studview.RowTemplate.Height = 23;
            this.studview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.studview.Size = new System.Drawing.Size(1053, 605);
            this.studview.TabIndex = 5;
            this.studview.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.studview_CellValueChanged);
            this.studview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.studview_RowPostPaint);
            // 
            // 系别
            // 
            this.系别.HeaderText = "系别";
            this.系别.Name = "系别";
            this.系别.ReadOnly = true;
            this.系别.Width = 120;
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            this.专业.Width = 120;
            // 
            // 年级
            // 
            this.年级.HeaderText = "年级";
            this.年级.Name = "年级";
            this.年级.ReadOnly = true;
            this.年级.Width = 50;
            // 
            // 班别
            // 
            this.班别.HeaderText = "班别";
            this.班别.Name = "班别";
            this.班别.ReadOnly = true;
            this.班别.Width = 80;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            this.学号.ReadOnly = true;
            this.学号.Width = 80;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 70;
            // 
            // 身份证号
            // 
            this.身份证号.HeaderText = "身份证号";
            this.身份证号.Name = "身份证号";
            this.身份证号.ReadOnly = true;
            this.身份证号.Width = 120;
            // 
            // 科目
            // 
            this.科目.HeaderText = "科目";
            this.科目.Name = "科目";
            this.科目.ReadOnly = true;
            this.科目.Width = 120;
            // 
            // 可安排
            // 
            this.可安排.HeaderText = "可安排";
            this.可安排.Name = "可安排";
            this.可安排.ReadOnly = true;
            this.可安排.Width = 90;
            // 
            // 已安排考场
            // 
            this.已安排考场.HeaderText = "已安排考场";
            this.已安排考场.Name = "已安排考场";
            this.已安排考场.ReadOnly = true;
            this.已安排考场.Width = 80;
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.选择.Width = 50;
            // 
            // select_menu
            // 
            this.select_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.选择选中考生ToolStripMenuItem,
            this.取消选择选中考生ToolStripMenuItem});
            this.select_menu.Name = "select_menu";
            this.select_menu.Size = new System.Drawing.Size(167, 48);
            // 
            // 选择选中考生ToolStripMenuItem
            // 
            this.选择选中考生ToolStripMenuItem.Name = "选择选中考生ToolStripMenuItem";
            this.选择选中考生ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.选择选中考生ToolStripMenuItem.Text = "选择选中考生";
            this.选择选中考生ToolStripMenuItem.Click += new System.EventHandler(this.选择选中考生ToolStripMenuItem_Click);
            // 
            // 取消选择选中考生ToolStripMenuItem
            // 
            this.取消选择选中考生ToolStripMenuItem.Name = "取消选择选中考生ToolStripMenuItem";
            this.取消选择选中考生ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.取消选择选中考生ToolStripMenuItem.Text = "取消选择选中考生";
            this.取消选择选中考生ToolStripMenuItem.Click += new System.EventHandler(this.取消选择选中考生ToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selall_tbtn,
            this.toolStripSeparator1,
            this.cancelsel_tbtn,
            this.toolStripSeparator2,
            this.setnoap_tbtn,
            this.toolStripSeparator3,
            this.setap_tbtn,
            this.toolStripLabel5,
            this.setallnoap_tbtn,
            this.toolStripSeparator4,
            this.allsetap_tbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1056, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // selall_tbtn
            // 
            this.selall_tbtn.Name = "selall_tbtn";
            this.selall_tbtn.Size = new System.Drawing.Size(29, 22);
            this.selall_tbtn.Text = "全选";
            this.selall_tbtn.Click += new System.EventHandler(this.selall_tbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cancelsel_tbtn
            // 
            this.cancelsel_tbtn.Name = "cancelsel_tbtn";
            this.cancelsel_tbtn.Size = new System.Drawing.Size(53, 22);
            this.cancelsel_tbtn.Text = "取消选择";
            this.cancelsel_tbtn.Click += new System.EventHandler(this.cancelsel_tbtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // setnoap_tbtn
            // 
            this.setnoap_tbtn.Name = "setnoap_tbtn";
            this.setnoap_tbtn.Size = new System.Drawing.Size(137, 22);
            this.setnoap_tbtn.Text = "将选定考生设为暂不安排";
            this.setnoap_tbtn.Click += new System.EventHandler(this.setnoap_tbtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // setap_tbtn
            // 
            this.setap_tbtn.Name = "setap_tbtn";
            this.setap_tbtn.Size = new System.Drawing.Size(125, 22);
            this.setap_tbtn.Text = "将选定考生设为可安排";
            this.setap_tbtn.Click += new System.EventHandler(this.setap_tbtn_Click);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(6, 25);
            // 
            // setallnoap_tbtn
            // 
            this.setallnoap_tbtn.Name = "setallnoap_tbtn";
            this.setallnoap_tbtn.Size = new System.Drawing.Size(209, 22);
            this.setallnoap_tbtn.Text = "将所有未安排的考生设为暂不安排考试";
            this.setallnoap_tbtn.Click += new System.EventHandler(this.setallnoap_tbtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // allsetap_tbtn
            // 
            this.allsetap_tbtn.Name = "allsetap_tbtn";
            this.allsetap_tbtn.Size = new System.Drawing.Size(173, 22);
            this.allsetap_tbtn.Text = "将所有暂不安排考生设为可安排";
            this.allsetap_tbtn.Click += new System.EventHandler(this.allsetap_tbtn_Click);
            // 
            // noapstud_set_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1056, 666);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.studview);
            this.Controls.Add(this.panel1);
            this.Name = "noapstud_set_frm";
            this.Text = "暂不安排学生设置";
            this.Load += new System.EventHandler(this.noapstud_set_frm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).EndInit();
            this.select_menu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox BJCombo;
        private System.Windows.Forms.CheckBox BJCheckBox;
        private System.Windows.Forms.ComboBox NJCombo;
        private System.Windows.Forms.CheckBox NJCheckBox;
        private System.Windows.Forms.ComboBox ZYCombo;
        private System.Windows.Forms.CheckBox ZYCheckBox;
        private System.Windows.Forms.ComboBox XBCombo;
        private System.Windows.Forms.CheckBox XBCheckBox;
        private System.Windows.Forms.ComboBox XYCombo;
        private System.Windows.Forms.CheckBox XYCheckBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView studview;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel selall_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel cancelsel_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel setnoap_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel setap_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel allsetap_tbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel setallnoap_tbtn;
        private System.Windows.Forms.Button FS3Btn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 系别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 专业;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年级;
        private System.Windows.Forms.DataGridViewTextBoxColumn 班别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 学号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 身份证号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 可安排;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已安排考场;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.ComboBox fwdlist;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip select_menu;
        private System.Windows.Forms.ToolStripMenuItem 选择选中考生ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消选择选中考生ToolStripMenuItem;

    }
}

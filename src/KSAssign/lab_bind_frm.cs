/*
 * A form for grouping exam labs of the current unit and test. The upper grid lists labs not yet in
 * a group, each with a tick box; saving two or more ticked labs stores them as a new numbered
 * group. The lower grid lists existing groups, each with a button that cancels it. The load
 * handler reads test parameters into course_tbl and then fills both grids. Each successful bind or
 * cancel checks course_tbl again and refills both grids, so they follow the stored data. Upper
 * rows keep their source DataRow in Tag, lower rows keep a bind_struct, and the handlers read
 * these back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.KSAssign
{
	public class lab_bind_frm : normal_frm
	{
		/// <summary>
		/// The Course_Tbl passed in replaces the field's default instance. It turns each lab's
		/// yxlist and nolist values into course lists for display and checks that exam data was
		/// read.
		/// </summary>
		public lab_bind_frm(Course_Tbl course_tbl)
		{
			this.InitializeComponent();
			this.course_tbl = course_tbl;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.bindview = new DataGridView();
			this.label1 = new Label();
			this.label2 = new Label();
			this.labview = new DataGridView();
			this.bindgroup_btn = new Button();
			this.实验室名称 = new DataGridViewTextBoxColumn();
			this.考试人数 = new DataGridViewTextBoxColumn();
			this.优先安排科目列表 = new DataGridViewTextBoxColumn();
			this.不许安排科目列表 = new DataGridViewTextBoxColumn();
			this.绑定 = new DataGridViewCheckBoxColumn();
			this.组名 = new DataGridViewTextBoxColumn();
			this.实验室列表 = new DataGridViewTextBoxColumn();
			this.总人数 = new DataGridViewTextBoxColumn();
			this.操作 = new DataGridViewButtonColumn();
			((ISupportInitialize)this.bindview).BeginInit();
			((ISupportInitialize)this.labview).BeginInit();
			base.SuspendLayout();
			this.bindview.AllowUserToAddRows = false;
			this.bindview.AllowUserToDeleteRows = false;
			this.bindview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.bindview.Columns.AddRange(new DataGridViewColumn[]
			{
				this.组名,
				this.实验室列表,
				this.总人数,
				this.操作
			});
			this.bindview.Location = new Point(1, 406);
			this.bindview.Name = "bindview";
			this.bindview.ReadOnly = true;
			this.bindview.RowTemplate.Height = 23;
			this.bindview.Size = new Size(712, 237);
			this.bindview.TabIndex = 0;
			this.bindview.RowPostPaint += this.bindview_RowPostPaint;
			this.bindview.CellClick += this.bindview_CellClick;
			this.label1.Location = new Point(3, 2);
			this.label1.Name = "label1";
			this.label1.Size = new Size(180, 22);
			this.label1.TabIndex = 1;
			this.label1.Text = "实验室列表";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			this.label2.Location = new Point(3, 382);
			this.label2.Name = "label2";
			this.label2.Size = new Size(180, 22);
			this.label2.TabIndex = 1;
			this.label2.Text = "已绑定实验室列表";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			this.labview.AllowUserToAddRows = false;
			this.labview.AllowUserToDeleteRows = false;
			this.labview.ColumnHeadersHeight = 21;
			this.labview.Columns.AddRange(new DataGridViewColumn[]
			{
				this.实验室名称,
				this.考试人数,
				this.优先安排科目列表,
				this.不许安排科目列表,
				this.绑定
			});
			this.labview.Location = new Point(1, 27);
			this.labview.Name = "labview";
			this.labview.RowTemplate.Height = 23;
			this.labview.Size = new Size(712, 352);
			this.labview.TabIndex = 2;
			this.labview.CellValueChanged += this.labview_CellValueChanged;
			this.labview.RowPostPaint += this.labview_RowPostPaint;
			this.bindgroup_btn.BackColor = Color.BlanchedAlmond;
			this.bindgroup_btn.Location = new Point(626, 1);
			this.bindgroup_btn.Name = "bindgroup_btn";
			this.bindgroup_btn.Size = new Size(87, 24);
			this.bindgroup_btn.TabIndex = 3;
			this.bindgroup_btn.Text = "绑定保存";
			this.bindgroup_btn.UseVisualStyleBackColor = false;
			this.bindgroup_btn.Click += this.bindgroup_btn_Click;
			this.实验室名称.HeaderText = "实验室名称";
			this.实验室名称.Name = "实验室名称";
			this.实验室名称.ReadOnly = true;
			this.实验室名称.Width = 120;
			this.考试人数.HeaderText = "考试人数";
			this.考试人数.Name = "考试人数";
			this.考试人数.ReadOnly = true;
			this.考试人数.Width = 60;
			this.优先安排科目列表.HeaderText = "优先安排科目";
			this.优先安排科目列表.Name = "优先安排科目列表";
			this.优先安排科目列表.ReadOnly = true;
			this.优先安排科目列表.Width = 200;
			this.不许安排科目列表.HeaderText = "不许安排科目";
			this.不许安排科目列表.Name = "不许安排科目列表";
			this.不许安排科目列表.ReadOnly = true;
			this.不许安排科目列表.Width = 200;
			this.绑定.HeaderText = "绑定";
			this.绑定.Name = "绑定";
			this.绑定.Resizable = DataGridViewTriState.True;
			this.绑定.SortMode = DataGridViewColumnSortMode.Automatic;
			this.绑定.Width = 60;
			this.组名.HeaderText = "绑定组";
			this.组名.Name = "组名";
			this.组名.ReadOnly = true;
			this.组名.Width = 50;
			this.实验室列表.HeaderText = "实验室";
			this.实验室列表.Name = "实验室列表";
			this.实验室列表.ReadOnly = true;
			this.实验室列表.Width = 400;
			this.总人数.HeaderText = "总人数";
			this.总人数.Name = "总人数";
			this.总人数.ReadOnly = true;
			this.总人数.Width = 50;
			this.操作.HeaderText = "操作";
			this.操作.Name = "操作";
			this.操作.ReadOnly = true;
			this.操作.Resizable = DataGridViewTriState.True;
			this.操作.SortMode = DataGridViewColumnSortMode.Automatic;
			this.操作.Width = 50;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(715, 646);
			base.Controls.Add(this.bindgroup_btn);
			base.Controls.Add(this.labview);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.bindview);
			base.Name = "lab_bind_frm";
			this.Text = "实验室绑定";
			base.Load += this.lab_bind_frm_Load;
			((ISupportInitialize)this.bindview).EndInit();
			((ISupportInitialize)this.labview).EndInit();
			base.ResumeLayout(false);
		}

		private void lab_bind_frm_Load(object sender, EventArgs e)
		{
			base.init_icon();
			// read_test_param has to run before check_ksdata. If the check fails, the method
			// returns and both grids stay empty.
			this.course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
			if (!this.course_tbl.check_ksdata())
			{
				MessageBox.Show("无法读取考试参数。");
				return;
			}
			this.show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
			this.show_bindview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
		}

		/// <summary>
		/// Clears labview and refills it from the canap query, showing each lab's name, count and
		/// its two course lists. Every row's 绑定 box starts as false. Its Tag holds the DataRow,
		/// which bind_lab later reads for the lab's id.
		/// </summary>
		public void show_labview(string unit_id, string year_id, string year_no, string test_type)
		{
			this.labview.Rows.Clear();
			LabMsg_Tbl labMsg_Tbl = new LabMsg_Tbl();
			DataTable dataTable = labMsg_Tbl.get_LabMsg_Tbl_dt_canap(unit_id, year_id, year_no, test_type, false);
			if (dataTable == null)
			{
				return;
			}
			foreach (object obj in dataTable.Rows)
			{
				DataRow row = (DataRow)obj;
				// A linkno of 1 or more means the lab already belongs to a group, so that row is
				// skipped here.
				if (Convert_Cls.get_fieldvalue_int_0(row["linkno"]) <= 0)
				{
					int index = this.labview.Rows.Add();
					this.labview.Rows[index].Cells["实验室名称"].Value = Convert_Cls.get_fieldvalue_str(row["lab_name"]);
					this.labview.Rows[index].Cells["考试人数"].Value = Convert_Cls.get_fieldvalue_int_0(row["max_shu"]);
					string fieldvalue_str = Convert_Cls.get_fieldvalue_str(row["yxlist"]);
					List<string> list = labMsg_Tbl.get_course_list(this.course_tbl, fieldvalue_str);
					this.labview.Rows[index].Cells["优先安排科目列表"].Value = labMsg_Tbl.get_course_list_str_show(this.course_tbl, list);
					string fieldvalue_str2 = Convert_Cls.get_fieldvalue_str(row["nolist"]);
					List<string> list2 = labMsg_Tbl.get_course_list(this.course_tbl, fieldvalue_str2);
					this.labview.Rows[index].Cells["不许安排科目列表"].Value = labMsg_Tbl.get_course_list_str_show(this.course_tbl, list2);
					this.labview.Rows[index].Cells["绑定"].Value = false;
					this.labview.Rows[index].Tag = row;
				}
			}
		}

		/// <summary>
		/// Clears bindview and feeds every fetched row to one bind_class through add_bind_list. It
		/// then adds one grid row per entry in bind_list, so a group appears once however many labs
		/// it has.
		/// </summary>
		public void show_bindview(string unit_id, string year_id, string year_no, string test_type)
		{
			this.bindview.Rows.Clear();
			LabMsg_Tbl labMsg_Tbl = new LabMsg_Tbl();
			DataTable dataTable = labMsg_Tbl.get_LabMsg_Tbl_dt(unit_id, year_id, year_no, test_type, true);
			if (dataTable == null)
			{
				return;
			}
			bind_class bind_class = new bind_class();
			foreach (object obj in dataTable.Rows)
			{
				DataRow bind_row = (DataRow)obj;
				bind_class.add_bind_list(bind_row);
			}
			foreach (bind_struct bind_struct in bind_class.bind_list)
			{
				int index = this.bindview.Rows.Add();
				// The group label is the prefix followed by the number, so linkno 3 shows as 组3.
				this.bindview.Rows[index].Cells["组名"].Value = "组" + bind_struct.linkno.ToString();
				this.bindview.Rows[index].Cells["实验室列表"].Value = bind_struct.LAB_LIST_STR;
				this.bindview.Rows[index].Cells["总人数"].Value = bind_struct.MAX_SHU;
				this.bindview.Rows[index].Cells["操作"].Value = "取消";
				// The cancel handler casts this Tag back to bind_struct to get the group number
				// and lab list.
				this.bindview.Rows[index].Tag = bind_struct;
			}
		}

		private void bindview_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Only clicks in the 操作 column act; clicks anywhere else fall through without
				// effect.
				string key = Convert_Cls.get_fieldvalue_str(this.bindview.Columns[e.ColumnIndex].Name);
				if (key == "操作")
				{
					bind_struct bind_struct = (bind_struct)this.bindview.Rows[e.RowIndex].Tag;
					// A group numbered below 1 is not offered for cancelling. After the user
					// answers Yes, the call returns how many labs were unbound. Any positive count
					// refreshes both grids and reports that count; zero or less shows the error
					// message.
					if (bind_struct.linkno >= 1)
					{
						string text = string.Concat(new object[]
						{
							"确认要删除绑定组[",
							bind_struct.linkno,
							"]吗？\r\n实验室列表为：",
							bind_struct.LAB_LIST_STR,
							"\r\n\r\n1）单击“是”，将删除该实验室信息。\r\n2）单击“否”，取消本次操作。"
						});
						DialogResult dialogResult = MessageBox.Show(text, "系统警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (dialogResult == DialogResult.Yes)
						{
							LabMsg_Tbl labMsg_Tbl = new LabMsg_Tbl();
							int num = labMsg_Tbl.cancel_LabMsg_Tbl_bind(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, bind_struct.linkno);
							if (num > 0)
							{
								if (!this.course_tbl.check_ksdata())
								{
									MessageBox.Show("无法读取考试参数。");
								}
								else
								{
									this.show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
									this.show_bindview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
									MessageBox.Show("共取消了" + num + "个实验室", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}
							}
							else
							{
								MessageBox.Show("共取消实验室绑定时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		private void labview_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void 绑定选定的实验室为一组ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Collects the ids of ticked rows, needs at least two of them, takes the highest group
		/// number plus one as the new number, and binds each id to it.
		/// </summary>
		public void bind_lab()
		{
			try
			{
				List<long> list = new List<long>();
				for (int i = 0; i < this.labview.Rows.Count; i++)
				{
					// EditedFormattedValue is read so that a tick box still being edited counts as
					// its shown state, even before the edit is committed to Value.
					bool b_bind = Convert_Cls.get_fieldvalue_bool(this.labview.Rows[i].Cells["绑定"].EditedFormattedValue);
					DataRow dataRow = (DataRow)this.labview.Rows[i].Tag;
					if (dataRow != null && b_bind)
					{
						list.Add(Convert_Cls.get_fieldvalue_long_0(dataRow["id"]));
					}
				}
				if (list.Count < 2)
				{
					MessageBox.Show("单个实验室不需要绑定！");
				}
				else
				{
					LabMsg_Tbl labMsg_Tbl = new LabMsg_Tbl();
					int linkno = labMsg_Tbl.get_LabMsg_Tbl_maxno(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
					// A negative result means the highest number could not be read, and nothing is
					// bound.
					if (linkno < 0)
					{
						MessageBox.Show("无法读取到最大的组号。");
					}
					else
					{
						// The new number is one above the current highest. For example, a highest
						// of 4 makes the new group 5, and 0 makes it 1.
						linkno++;
						int bind_shu = 0;
						foreach (long id in list)
						{
							int ru = labMsg_Tbl.bind_LabMsg_Tbl(id, linkno);
							if (ru > 0)
							{
								bind_shu++;
							}
						}
						// The group counts only if every id was bound. Otherwise the cancel call
						// below unbinds whichever labs did take the new number, so no partial
						// group is kept.
						if (bind_shu == list.Count)
						{
							if (!this.course_tbl.check_ksdata())
							{
								MessageBox.Show("无法读取考试参数。");
							}
							else
							{
								this.show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
								this.show_bindview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
								MessageBox.Show("成功绑定实验室为组" + linkno + "。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						else
						{
							labMsg_Tbl.cancel_LabMsg_Tbl_bind(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, linkno);
							if (!this.course_tbl.check_ksdata())
							{
								MessageBox.Show("无法读取考试参数。");
							}
							else
							{
								this.show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
								this.show_bindview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
								MessageBox.Show("绑定实验室时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws the 1-based row number in black, 20 px right of the row's left edge and 4 px below
		/// its top. It uses the row's font or, if that is null, the default control font.
		/// bindview_RowPostPaint does the same.
		/// </summary>
		private void labview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			using (SolidBrush solidBrush = new SolidBrush(Color.Black))
			{
				e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, solidBrush, (float)(e.RowBounds.Location.X + 20), (float)(e.RowBounds.Location.Y + 4));
			}
		}

		private void bindview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			using (SolidBrush solidBrush = new SolidBrush(Color.Black))
			{
				e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, solidBrush, (float)(e.RowBounds.Location.X + 20), (float)(e.RowBounds.Location.Y + 4));
			}
		}

		/// <summary>
		/// Saving runs bind_lab with the current tick state of labview.
		/// </summary>
		private void bindgroup_btn_Click(object sender, EventArgs e)
		{
			this.bind_lab();
		}

		/// <summary>
		/// The constructor overwrites this default instance with the one it receives.
		/// </summary>
		public Course_Tbl course_tbl = new Course_Tbl();

		private IContainer components;

		private DataGridView bindview;

		private Label label1;

		private Label label2;

		private DataGridView labview;

		private Button bindgroup_btn;

		private DataGridViewTextBoxColumn 实验室名称;

		private DataGridViewTextBoxColumn 考试人数;

		private DataGridViewTextBoxColumn 优先安排科目列表;

		private DataGridViewTextBoxColumn 不许安排科目列表;

		private DataGridViewCheckBoxColumn 绑定;

		private DataGridViewTextBoxColumn 组名;

		private DataGridViewTextBoxColumn 实验室列表;

		private DataGridViewTextBoxColumn 总人数;

		private DataGridViewButtonColumn 操作;
	}
}

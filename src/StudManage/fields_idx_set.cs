/*
 * A WinForms dialog where the user chooses which student fields are used for sorting, and in what
 * order. On load it reads stud_field only to learn its column names. It skips "id" and fills the
 * grid with one row per remaining column, showing a label, an order number and an enable checkbox
 * taken from stud_fieldidx. Each grid row's Tag keeps the lower-cased column name, which the save
 * handler writes back. Saving deletes all stud_fieldidx rows and then inserts one row per checked
 * field, so the stored settings are replaced wholesale rather than merged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using 新版校级报名管理系统.Interface;
using System.Globalization;
using 新版校级报名管理系统.Tbl;
using System.Data;
using System.Data.OleDb;

namespace 新版校级报名管理系统.StudManage
{
	public class fields_idx_set
		: 新版校级报名管理系统.Interface.normal_frm
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView fieldview;
		private System.Windows.Forms.Button savebtn;

		/// <summary>
		/// Releases designer-created components only on an explicit dispose, then lets the base
		/// form release its own resources.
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

		private void InitializeComponent()
		{
            this.fieldview = new System.Windows.Forms.DataGridView();
            this.字段名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.顺序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.启用排序 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.savebtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fieldview)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldview
            // 
            this.fieldview.AllowUserToAddRows = false;
            this.fieldview.AllowUserToDeleteRows = false;
            this.fieldview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.字段名,
            this.顺序号,
            this.启用排序});
            this.fieldview.Location = new System.Drawing.Point(1, 1);
            this.fieldview.Name = "fieldview";
            this.fieldview.RowTemplate.Height = 23;
            this.fieldview.Size = new System.Drawing.Size(363, 464);
            this.fieldview.TabIndex = 0;
            this.fieldview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.fieldview_RowPostPaint);
            this.fieldview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fieldview_CellClick);
            // 
            // 字段名
            // 
            this.字段名.HeaderText = "字段名";
            this.字段名.Name = "字段名";
            this.字段名.Width = 120;
            // 
            // 顺序号
            // 
            this.顺序号.HeaderText = "顺序号";
            this.顺序号.Name = "顺序号";
            this.顺序号.Width = 60;
            // 
            // 启用排序
            // 
            this.启用排序.HeaderText = "启用排序";
            this.启用排序.Name = "启用排序";
            this.启用排序.Width = 60;
            // 
            // savebtn
            // 
            this.savebtn.Location = new System.Drawing.Point(148, 471);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(65, 23);
            this.savebtn.TabIndex = 1;
            this.savebtn.Text = "保存";
            this.savebtn.UseVisualStyleBackColor = true;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // fields_idx_set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 498);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.fieldview);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "fields_idx_set";
            this.Text = "排序字段设置";
            this.Load += new System.EventHandler(this.fields_idx_set_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fieldview)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion

        private DataGridViewTextBoxColumn 字段名;
        private DataGridViewTextBoxColumn 顺序号;
        private DataGridViewCheckBoxColumn 启用排序;

		public fields_idx_set()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        //删除 字段排序表
        public void delete_stud_fieldidx_tbl()
        {
            // Empties stud_fieldidx completely before save re-inserts the checked fields. Any
            // exception is caught and ignored, so the caller gets no signal whether the table was
            // actually emptied.
            tb_class tbl = new tb_class();

            tbl.sql = "delete from stud_fieldidx";
            tbl.com = new OleDbCommand(tbl.sql, mainFrm.DB.dbconn);

            try
            {
                tbl.com.ExecuteNonQuery();

                tbl.com.Dispose();

                return;
            }
            catch
            {
                return;
            }
        }

        //增加 字段排序表
        public int insert_stud_fieldidx_tbl(int field_idx, string field_name)
        {
            tb_class tbl = new tb_class();

            // OleDb binds "?" placeholders by position, not by name, so the parameters below must
            // be added in the same order as field_idx, field_name. Returns the affected row count
            // (1 for a normal insert), or -1 when the command throws.
            tbl.sql = "insert into stud_fieldidx(";
            tbl.sql += "field_idx,field_name";
            tbl.sql += ") values(";
            tbl.sql += "?,?";
            tbl.sql += ")";
            tbl.com = new OleDbCommand(tbl.sql, mainFrm.DB.dbconn);

            try
            {
                tbl.com.Parameters.Add("field_idx", OleDbType.Integer);
                tbl.com.Parameters.Add("field_name", OleDbType.WChar, 50);

                tbl.com.Parameters["field_idx"].Value = field_idx;
                tbl.com.Parameters["field_name"].Value = field_name;

                int n;
                n = tbl.com.ExecuteNonQuery();

                tbl.com.Dispose();

                return n;
            }
            catch
            {
                return -1;
            }
        }

        //获取 STUD_FIELD 第一条记录
        public DataRow get_fields_dt()
        {
            // Fills a DataTable with all of stud_field and returns its first row. It returns null
            // when the table has no rows or the query fails. The caller only uses
            // dr.Table.Columns, so an empty stud_field yields an empty grid even though its
            // columns exist.
            tb_class tbl = new tb_class();

            tbl.sql = "select * from stud_field";
            tbl.com = new OleDbCommand(tbl.sql, mainFrm.DB.dbconn);

            tbl.da = new OleDbDataAdapter();
            tbl.da.SelectCommand = tbl.com;

            try
            {
                DataTable dt = new DataTable();
                tbl.da.Fill(dt);

                if (dt == null || dt.Rows.Count < 1)
                {
                    return null;
                }
                else
                {
                    return dt.Rows[0];
                }
            }
            catch
            {
                return null;
            }
        }

        //获取 STUD_FIELDIDX 设置记录根据 field_name
        public DataRow get_fieldidx_row(string field_name)
        {
            tb_class tbl = new tb_class();

            // Looks up the stored setting for one field. If several rows share the name, only the
            // first returned row is used.
            tbl.sql = "select * from stud_fieldidx where field_name=?";
            tbl.com = new OleDbCommand(tbl.sql, mainFrm.DB.dbconn);
            tbl.com.Parameters.Add("field_name", OleDbType.WChar, 50);
            tbl.com.Parameters["field_name"].Value = field_name;

            tbl.da = new OleDbDataAdapter();
            tbl.da.SelectCommand = tbl.com;

            try
            {
                DataTable dt = new DataTable();
                tbl.da.Fill(dt);

                if (dt == null || dt.Rows.Count < 1)
                {
                    return null;
                }
                else
                {
                    return dt.Rows[0];
                }
            }
            catch
            {
                return null;
            }
        }

        //字段字符串
        public string get_field_str(string field_name)
        {
            // Maps a lower-case column name to its display label. Unknown names map to an empty
            // string, so such rows show a blank label while still saving under their raw name from
            // Tag.
            string fStr;
            switch (field_name)
            {
                case "acad_name": fStr = "学院名称"; break;
                case "depa_name": fStr = "系别"; break;
                case "spec_name": fStr = "专业"; break;
                case "grade_name": fStr = "年级"; break;
                case "class_name": fStr = "班别"; break;
                case "stud_id": fStr = "学号"; break;
                case "stud_name": fStr = "姓名"; break;
                case "stud_sex": fStr = "性别"; break;
                case "cert_id": fStr = "身份证号"; break;
                case "test_id": fStr = "准考证号"; break;
                case "ks_pc": fStr = "考试批次"; break;
                case "lab_name": fStr = "实验室"; break;
                case "test_date": fStr = "考试日期"; break;
                case "test_time": fStr = "考试时间"; break;
                case "course": fStr = "考试科目"; break;
                case "seat_no": fStr = "座位号"; break;
                case "photo_file": fStr = "相片名称"; break;
                case "test_no": fStr = "场次"; break;
                default: fStr = ""; break;
            }
            return fStr;
        }

        //初始化DataGridView
        public void init_field_veiw()
        {
            // Clearing first keeps a reload from appending duplicate rows.
            fieldview.Rows.Clear();

            DataRow dr = get_fields_dt();
            if (dr == null) return;

            for (int i = 0; i < dr.Table.Columns.Count; i++)
            {
                // Lower-casing lets "id" be skipped regardless of case and matches the lower-case
                // keys in get_field_str and the stored field_name values.
                string fName = Convert_Cls.get_fieldvalue_str(dr.Table.Columns[i].ColumnName).ToLower();
                if (fName.Equals("id")) continue;

                int idx = fieldview.Rows.Add();
                fieldview.Rows[idx].Cells["字段名"].Value = get_field_str(fName);

                DataRow dr2 = get_fieldidx_row(fName);
                if (dr2 == null)
                {
                    fieldview.Rows[idx].Cells["启用排序"].Value = false;
                    fieldview.Rows[idx].Cells["顺序号"].Value = 0;
                }
                else
                {
                    // A stored index of 0 or below counts as disabled. For example, a stored 3
                    // shows as checked with order 3, while a stored 0 or a missing row shows as
                    // unchecked with order 0.
                    int fIdx = Convert_Cls.get_fieldvalue_int_0(dr2["field_idx"]);
                    if (fIdx > 0)
                    {
                        fieldview.Rows[idx].Cells["启用排序"].Value = true;
                        fieldview.Rows[idx].Cells["顺序号"].Value = fIdx;
                    }
                    else
                    {
                        fieldview.Rows[idx].Cells["启用排序"].Value = false;
                        fieldview.Rows[idx].Cells["顺序号"].Value = 0;
                    }
                }

                // The raw column name is kept here because the visible label may be blank or
                // translated; savebtn_Click reads it back.
                fieldview.Rows[idx].Tag = fName;
            }
        }

        private void fields_idx_set_Load(object sender, EventArgs e)
        {
            // Base-form setup runs first, then the grid is filled from the database.
            init_icon();
            init_field_veiw();
        }

        private void fieldview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    string cName = fieldview.Columns[e.ColumnIndex].Name;
                    if (cName.Equals("操作"))
                    {
                    }
                }
            }
            catch
            { }
        }

        private void savebtn_Click(object sender, EventArgs e)
        {
            // An empty grid returns before the delete, so existing settings are kept when no
            // fields were loaded.
            if (fieldview.Rows.Count < 1) return;
            delete_stud_fieldidx_tbl();

            // Counts the enabled fields so the message can report how many were saved.
            int i = 0;
            foreach (DataGridViewRow dr in fieldview.Rows)
            {
                string fName = Convert_Cls.get_fieldvalue_str(dr.Tag);
                // FormattedValue is read so that text typed into the order cell is converted by
                // Convert_Cls. Order numbers are not checked for uniqueness, so two fields may be
                // saved with the same index.
                int fIdx = Convert_Cls.get_fieldvalue_int_0(dr.Cells["顺序号"].FormattedValue);
                bool fEnable = Convert_Cls.get_fieldvalue_bool(dr.Cells["启用排序"].FormattedValue);
                if (fEnable)
                {
                    // A checked field with order 0 or below is saved as 1, so it still passes the
                    // fIdx > 0 test when the form is reloaded.
                    if (fIdx < 1) fIdx = 1;
                    insert_stud_fieldidx_tbl(fIdx, fName);
                    i++;
                }
            }

            if (i > 0)
            {
                msg_box_information("设置了 " + i.ToString() + " 个排序字段。", 1);
            }
            else
            {
                // With nothing checked the table was still emptied, which is why the message
                // reports sorting as cancelled.
                msg_box_information("你已取消排序字段。", 1);
            }
        }

        private void fieldview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //在这里用SolidBrush Solid画刷可以更改行号的颜色 
            using (SolidBrush sb = new SolidBrush(Color.Black))
            {
                // Draws the 1-based row number 20 px right and 4 px down from the row's top-left
                // corner, falling back to the default font when the row style has none.
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, sb, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);//绘上行号，位置大小可以更改 
            }
        }
    }
}

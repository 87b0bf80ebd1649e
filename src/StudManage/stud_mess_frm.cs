/*
 * Form listing the students of the current test in a grid, with buttons to edit a selected
 * student's courses or photo. show_studview reloads the data, picks and orders the grid columns
 * from fields_idx_set settings and sorts the view; add_field_column adds each column at most once;
 * get_select_row maps the current grid row back to its DataRow for the edit dialogs, after which
 * the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.StudManage
{
    /// <summary>
    /// 学生信息管理：当前考试的考生列表，可修改考生的报考科目与相片
    /// </summary>
    public partial class stud_mess_frm : Interface.normal_frm
    {
        public stud_mess_frm()
        {
            InitializeComponent();
        }

        //显示考生列表：列为显示字段设置中选定的字段，排序字段在前，并按排序字段排序
        public void show_studview()
        {
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            DataTable dt = stud_tbl.get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // Unbinding and clearing the columns before the null check means a failed load leaves
            // an empty grid.
            studview.DataSource = null;
            studview.Columns.Clear();
            if (dt == null)
            {
                msg_box_information("无法读取考生信息。", 3);
                return;
            }
            fields_idx_set fset = new fields_idx_set();
            // field_row is passed to add_field_column for every column to decide whether it is
            // shown.
            DataRow field_row = fset.get_fields_dt();
            //排序字段按顺序号排列
            List<DataRow> idx_rows = new List<DataRow>();
            foreach (DataColumn col in dt.Columns)
            {
                DataRow dr = fset.get_fieldidx_row(col.ColumnName);
                // Columns without an index row take no part in sorting.
                if (dr != null) idx_rows.Add(dr);
            }
            // Ascending by field_idx: field_idx 1 on spec_name and 2 on class_name gives the sort
            // spec_name,class_name and puts those columns first in that order.
            idx_rows.Sort((a, b) => Convert_Cls.get_fieldvalue_int_0(a["field_idx"]).CompareTo(Convert_Cls.get_fieldvalue_int_0(b["field_idx"])));
            string sort = "";
            foreach (DataRow dr in idx_rows)
            {
                string fName = Convert_Cls.get_fieldvalue_str(dr["field_name"]);
                if (sort.Length > 0) sort += ",";
                sort += fName;
                add_field_column(fset, field_row, fName);
            }
            // Then every remaining column is added in table order; those already added as sort
            // columns are skipped by add_field_column.
            foreach (DataColumn col in dt.Columns)
            {
                add_field_column(fset, field_row, col.ColumnName);
            }
            // fset is disposed only after both loops, since add_field_column reads titles from it.
            fset.Dispose();
            // An empty sort string leaves the view in table order.
            dt.DefaultView.Sort = sort;
            studview.DataSource = dt.DefaultView;
        }

        //增加一列；未设置显示字段时显示全部字段
        public void add_field_column(fields_idx_set fset, DataRow field_row, string fName)
        {
            string title = fset.get_field_str(fName);
            // A field with no title from get_field_str is never shown, and a second call for the
            // same name adds nothing.
            if (title.Length < 1 || studview.Columns.Contains(fName)) return;
            // With settings present, a value below 1, such as 0, hides the field.
            if (field_row != null && Convert_Cls.get_fieldvalue_int_0(field_row[fName]) < 1) return;
            int idx = studview.Columns.Add(fName, title);
            // DataPropertyName ties the manually added column to the DataTable column of the same
            // name.
            studview.Columns[idx].DataPropertyName = fName;
        }

        //当前选中的考生记录
        public DataRow get_select_row()
        {
            if (studview.CurrentRow == null) return null;
            // The grid is bound to dt.DefaultView, so each bound item is a DataRowView; its Row is
            // the table record whatever the current sort.
            DataRowView drv = studview.CurrentRow.DataBoundItem as DataRowView;
            if (drv == null) return null;
            return drv.Row;
        }

        private void stud_mess_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            show_studview();
        }

        private void refresh_tbtn_Click(object sender, EventArgs e)
        {
            show_studview();
        }

        private void course_tbtn_Click(object sender, EventArgs e)
        {
            DataRow stud_row = get_select_row();
            if (stud_row == null) return;
            stud_course_frm form1 = new stud_course_frm(stud_row);
            form1.StartPosition = FormStartPosition.CenterScreen;
            form1.ShowDialog();
            form1.Dispose();
            // The list is reloaded after the dialog closes so changes made there show up.
            show_studview();
        }

        private void photo_tbtn_Click(object sender, EventArgs e)
        {
            DataRow stud_row = get_select_row();
            if (stud_row == null) return;
            stud_photo_frm form1 = new stud_photo_frm(stud_row);
            form1.StartPosition = FormStartPosition.CenterScreen;
            form1.ShowDialog();
            form1.Dispose();
            show_studview();
        }

        private void studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                // Draws a 1-based row number 15 and 4 pixels from the row's top-left corner; row
                // index 0 shows 1, and numbers follow the displayed order.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture),
                e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15,
                e.RowBounds.Location.Y + 4);
            }
        }
    }
}

/*
 * Shows candidate counts for the current unit, year and test type in the tjview grid, grouped by
 * course, department, major, grade or class. Each toolstrip label's click handler calls a show_
 * method. That method asks Tbl.Test_Mess_Tbl for grouped rows, using the unit and test values held
 * on mainFrm, passes them to a matching get_tj_dt_ builder and binds the result. Every builder
 * fills a table shaped by its init_tj_dt_ method with one row per source row plus a final "总计" row
 * of column sums. The two row-paint handlers then highlight that totals row and draw 1-based row
 * numbers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace 新版校级报名管理系统.KSAssign
{
    public partial class kcap_tj_frm : Interface.normal_frm
    {
        public kcap_tj_frm()
        {
            InitializeComponent();
        }

        private void 按课程统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Generic grouping path, used by the course view: field_name is the source column holding
        /// the group value and field_title becomes the header of the first output column; both are
        /// also passed to the query. Any exception from the query, the builder or the binding is
        /// swallowed, so a failure shows no message.
        /// </summary>
        public void show_tjview(string field_name,string field_title)
        {
            try
            {
              

                Tbl.Test_Mess_Tbl test_tbl_ = new Tbl.Test_Mess_Tbl();
                // Filters come from mainFrm.unit_tbl and mainFrm.test_tbl; if either is null, the
                // resulting exception is caught and the grid is not rebound.
                DataTable test_tbl = test_tbl_.get_test_mess_tbl_tj_by_fieldname(mainFrm.unit_tbl.unit_id,
                                mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type, field_name, field_title);


                // get_tj_dt returns a headers-only table when test_tbl is null, and null if
                // copying fails. When it returns null, the grid is rebound to null and shows
                // nothing.
                DataTable dt = get_tj_dt(test_tbl, field_name, field_title);

                // The views differ in column count and names, for example eight columns for the
                // class view against five for the department view. Clearing first means only dt's
                // columns remain after binding.
                if (tjview.Columns.Count > 0)
                {
                    // Remove the columns, or alternately disable AutoGenerateColumns.
                    tjview.Columns.Clear();
                }
                // Binding generates the grid's columns from dt, in the order the init_tj_dt_
                // method added them.
                tjview.DataSource = dt;
            }
            catch
            { }
        }
        /// <summary>
        /// Same flow as show_tjview, but with the class-level query and builder, giving department,
        /// major, grade and class columns.
        /// </summary>
        public void show_tjview_classname()
        {
            try
            {


                Tbl.Test_Mess_Tbl test_tbl_ = new Tbl.Test_Mess_Tbl();
                DataTable test_tbl = test_tbl_.get_test_mess_tbl_tj_by_classname(mainFrm.unit_tbl.unit_id,
                                mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type);


                DataTable dt = get_tj_dt_classname(test_tbl);

                if (tjview.Columns.Count > 0)
                {
                    // Remove the columns, or alternately disable AutoGenerateColumns.
                    tjview.Columns.Clear();
                }
                tjview.DataSource = dt;
            }
            catch
            { }

        }

        /// <summary>
        /// Grade-level variant of the same flow, giving department, major and grade columns.
        /// </summary>
        public void show_tjview_gradename()
        {
            try
            {


                Tbl.Test_Mess_Tbl test_tbl_ = new Tbl.Test_Mess_Tbl();
                DataTable test_tbl = test_tbl_.get_test_mess_tbl_tj_by_gradename(mainFrm.unit_tbl.unit_id,
                                mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type);


                DataTable dt = get_tj_dt_gradename(test_tbl);

                if (tjview.Columns.Count > 0)
                {
                    // Remove the columns, or alternately disable AutoGenerateColumns.
                    tjview.Columns.Clear();
                }
                tjview.DataSource = dt;
            }
            catch
            { }

        }

        /// <summary>
        /// Major-level variant, giving department and major columns.
        /// </summary>
        public void show_tjview_specname()
        {
            try
            {


                Tbl.Test_Mess_Tbl test_tbl_ = new Tbl.Test_Mess_Tbl();
                DataTable test_tbl = test_tbl_.get_test_mess_tbl_tj_by_specname(mainFrm.unit_tbl.unit_id,
                                mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type);


                DataTable dt = get_tj_dt_specname(test_tbl);

                if (tjview.Columns.Count > 0)
                {
                    // Remove the columns, or alternately disable AutoGenerateColumns.
                    tjview.Columns.Clear();
                }
                tjview.DataSource = dt;
            }
            catch
            { }

        }
        /// <summary>
        /// Department-level variant, with a single grouping column.
        /// </summary>
        public void show_tjview_depaname()
        {
            try
            {
                Tbl.Test_Mess_Tbl test_tbl_ = new Tbl.Test_Mess_Tbl();
                DataTable test_tbl = test_tbl_.get_test_mess_tbl_tj_by_depaname(mainFrm.unit_tbl.unit_id,
                                mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type);


                DataTable dt = get_tj_dt_depaname(test_tbl);

                if (tjview.Columns.Count > 0)
                {
                    // Remove the columns, or alternately disable AutoGenerateColumns.
                    tjview.Columns.Clear();
                }
                tjview.DataSource = dt;
            }
            catch
            { }


        }

        /// <summary>
        /// Schema for the generic path: one string column named by field_title, then the four Int32
        /// count columns shared by every view, namely total, held back for now, not yet arranged
        /// and arranged.
        /// </summary>
        public DataTable init_tj_dt_course(string field_name, string field_title)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(field_title, typeof(string));
            dt.Columns.Add("总人数", typeof(Int32));
            dt.Columns.Add("暂不安排人数", typeof(Int32));
            dt.Columns.Add("未安排人数", typeof(Int32));
            dt.Columns.Add("已安排人数", typeof(Int32));
            return dt;
        }
        /// <summary>
        /// The fixed schemas start their grouping columns at the broadest level, 系别, and add 专业, 年级
        /// and 班别 in that order, one more level per view. The count columns always follow in the
        /// same order as in init_tj_dt_course.
        /// </summary>
        public DataTable init_tj_dt_depaname()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("系别", typeof(string));
            dt.Columns.Add("总人数", typeof(Int32));
            dt.Columns.Add("暂不安排人数", typeof(Int32));
            dt.Columns.Add("未安排人数", typeof(Int32));
            dt.Columns.Add("已安排人数", typeof(Int32));
            return dt;
        }
        public DataTable init_tj_dt_specname()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("系别", typeof(string));
            dt.Columns.Add("专业", typeof(string));
            dt.Columns.Add("总人数", typeof(Int32));
            dt.Columns.Add("暂不安排人数", typeof(Int32));
            dt.Columns.Add("未安排人数", typeof(Int32));
            dt.Columns.Add("已安排人数", typeof(Int32));
            return dt;
        }
        public DataTable init_tj_dt_gradename()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("系别", typeof(string));
            dt.Columns.Add("专业", typeof(string));
            dt.Columns.Add("年级", typeof(string));
            dt.Columns.Add("总人数", typeof(Int32));
            dt.Columns.Add("暂不安排人数", typeof(Int32));
            dt.Columns.Add("未安排人数", typeof(Int32));
            dt.Columns.Add("已安排人数", typeof(Int32));
            return dt;
        }
        /// <summary>
        /// Widest schema: four grouping columns and four counts, eight columns in all.
        /// </summary>
        public DataTable init_tj_dt_classname()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("系别", typeof(string));
            dt.Columns.Add("专业", typeof(string));
            dt.Columns.Add("年级", typeof(string));
            dt.Columns.Add("班别", typeof(string));
            dt.Columns.Add("总人数", typeof(Int32));
            dt.Columns.Add("暂不安排人数", typeof(Int32));
            dt.Columns.Add("未安排人数", typeof(Int32));
            dt.Columns.Add("已安排人数", typeof(Int32));
            return dt;
        }
        /// <summary>
        /// Copies each source row into the result, reading the group value from field_name and the
        /// counts from all_shu, stop_shu, noassign_shu and assign_shu, while keeping running sums
        /// for the totals row. A missing source column, or a value that cannot be stored in an
        /// Int32 column, throws; the catch turns that into a null return.
        /// </summary>
        public DataTable get_tj_dt(DataTable tj_dt, string field_name, string field_title)
        {
            try
            {
                //创建结果集
                DataTable tj_dt_result = init_tj_dt_course(field_name, field_title);

                // Null input yields headers only, with no totals row. An empty but non-null table
                // instead gets a totals row of zeros.
                if (tj_dt == null)
                {
                    return tj_dt_result;
                }

                int all_shu = 0;
                int stop_shu_ = 0;
                int noassign_shu_ = 0;
                int assign_shu_ = 0;
                foreach (DataRow dr in tj_dt.Rows)
                {
                    DataRow newdr = tj_dt_result.NewRow();
                    // Raw cell values are copied as they are, so DBNull stays empty in the grid.
                    // Only the sums below go through Convert_Cls.get_fieldvalue_int_0.
                    newdr[field_title] = dr[field_name];
                    newdr["总人数"] = dr["all_shu"];
                    newdr["暂不安排人数"] = dr["stop_shu"];
                    newdr["未安排人数"] = dr["noassign_shu"];
                    newdr["已安排人数"] = dr["assign_shu"];
                    tj_dt_result.Rows.Add(newdr);

                    all_shu += Convert_Cls.get_fieldvalue_int_0(dr["all_shu"]);
                    stop_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["stop_shu"]);
                    noassign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["noassign_shu"]);
                    assign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["assign_shu"]);


                }
                // Example: groups with counts (30, 2, 5, 23) and (20, 0, 3, 17) give a totals row
                // of 50, 2, 8, 40. It is appended after all data rows, and only the title column
                // gets the label.
                DataRow newdr2 = tj_dt_result.NewRow();
                newdr2[field_title] = "总计";
                newdr2["总人数"] = all_shu;
                newdr2["暂不安排人数"] = stop_shu_;
                newdr2["未安排人数"] = noassign_shu_;
                newdr2["已安排人数"] = assign_shu_;
                tj_dt_result.Rows.Add(newdr2);

                return tj_dt_result;
            }
            catch
            {
                return null;
            }
        }



        /// <summary>
        /// Class-level builder. It runs the same copy-and-sum loop as get_tj_dt, reading depa_name,
        /// spec_name, grade_name and class_name for its four grouping columns.
        /// </summary>
        public DataTable get_tj_dt_classname(DataTable tj_dt)
        {
            try
            {
                //创建结果集
                DataTable tj_dt_result = init_tj_dt_classname();

                if (tj_dt == null)
                {
                    return tj_dt_result;
                }

                int all_shu = 0;
                int stop_shu_ = 0;
                int noassign_shu_ = 0;
                int assign_shu_ = 0;
                foreach (DataRow dr in tj_dt.Rows)
                {
                    DataRow newdr = tj_dt_result.NewRow();
                    newdr["系别"] = dr["depa_name"];
                    newdr["专业"] = dr["spec_name"];
                    newdr["年级"] = dr["grade_name"];
                    newdr["班别"] = dr["class_name"];
                    newdr["总人数"] = dr["all_shu"];
                    newdr["暂不安排人数"] = dr["stop_shu"];
                    newdr["未安排人数"] = dr["noassign_shu"];
                    newdr["已安排人数"] = dr["assign_shu"];
                    tj_dt_result.Rows.Add(newdr);

                    all_shu += Convert_Cls.get_fieldvalue_int_0(dr["all_shu"]);
                    stop_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["stop_shu"]);
                    noassign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["noassign_shu"]);
                    assign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["assign_shu"]);


                }
                DataRow newdr2 = tj_dt_result.NewRow();
                // The label goes in the narrowest grouping column, 班别; 系别, 专业 and 年级 stay DBNull
                // in the totals row.
                newdr2["班别"] = "总计";
                newdr2["总人数"] = all_shu;
                newdr2["暂不安排人数"] = stop_shu_;
                newdr2["未安排人数"] = noassign_shu_;
                newdr2["已安排人数"] = assign_shu_;
                tj_dt_result.Rows.Add(newdr2);

                return tj_dt_result;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Grade-level builder, the same loop reading grouping values only up to grade_name.
        /// </summary>
        public DataTable get_tj_dt_gradename(DataTable tj_dt)
        {
            try
            {
                //创建结果集
                DataTable tj_dt_result = init_tj_dt_gradename();

                if (tj_dt == null)
                {
                    return tj_dt_result;
                }

                int all_shu = 0;
                int stop_shu_ = 0;
                int noassign_shu_ = 0;
                int assign_shu_ = 0;
                foreach (DataRow dr in tj_dt.Rows)
                {
                    DataRow newdr = tj_dt_result.NewRow();
                    newdr["系别"] = dr["depa_name"];
                    newdr["专业"] = dr["spec_name"];
                    newdr["年级"] = dr["grade_name"];
                    newdr["总人数"] = dr["all_shu"];
                    newdr["暂不安排人数"] = dr["stop_shu"];
                    newdr["未安排人数"] = dr["noassign_shu"];
                    newdr["已安排人数"] = dr["assign_shu"];
                    tj_dt_result.Rows.Add(newdr);

                    all_shu += Convert_Cls.get_fieldvalue_int_0(dr["all_shu"]);
                    stop_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["stop_shu"]);
                    noassign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["noassign_shu"]);
                    assign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["assign_shu"]);


                }
                DataRow newdr2 = tj_dt_result.NewRow();
                // Labelled in 年级, the narrowest column here; the broader grouping cells of this
                // row stay empty.
                newdr2["年级"] = "总计";
                newdr2["总人数"] = all_shu;
                newdr2["暂不安排人数"] = stop_shu_;
                newdr2["未安排人数"] = noassign_shu_;
                newdr2["已安排人数"] = assign_shu_;
                tj_dt_result.Rows.Add(newdr2);

                return tj_dt_result;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Major-level builder, reading depa_name and spec_name as its grouping values.
        /// </summary>
        public DataTable get_tj_dt_specname(DataTable tj_dt)
        {
            try
            {
                //创建结果集
                DataTable tj_dt_result = init_tj_dt_specname();

                if (tj_dt == null)
                {
                    return tj_dt_result;
                }

                int all_shu = 0;
                int stop_shu_ = 0;
                int noassign_shu_ = 0;
                int assign_shu_ = 0;
                foreach (DataRow dr in tj_dt.Rows)
                {
                    DataRow newdr = tj_dt_result.NewRow();
                    newdr["系别"] = dr["depa_name"];
                    newdr["专业"] = dr["spec_name"];
                    newdr["总人数"] = dr["all_shu"];
                    newdr["暂不安排人数"] = dr["stop_shu"];
                    newdr["未安排人数"] = dr["noassign_shu"];
                    newdr["已安排人数"] = dr["assign_shu"];
                    tj_dt_result.Rows.Add(newdr);

                    all_shu += Convert_Cls.get_fieldvalue_int_0(dr["all_shu"]);
                    stop_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["stop_shu"]);
                    noassign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["noassign_shu"]);
                    assign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["assign_shu"]);


                }
                DataRow newdr2 = tj_dt_result.NewRow();
                // Labelled in 专业, while 系别 stays empty in the totals row.
                newdr2["专业"] = "总计";
                newdr2["总人数"] = all_shu;
                newdr2["暂不安排人数"] = stop_shu_;
                newdr2["未安排人数"] = noassign_shu_;
                newdr2["已安排人数"] = assign_shu_;
                tj_dt_result.Rows.Add(newdr2);

                return tj_dt_result;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Department-level builder. With its single grouping column, its totals row has the same
        /// layout as the generic one.
        /// </summary>
        public DataTable get_tj_dt_depaname(DataTable tj_dt)
        {
            try
            {
                DataTable tj_dt_result = init_tj_dt_depaname();

                if (tj_dt == null)
                {
                    return tj_dt_result;
                }

                int all_shu = 0;
                int stop_shu_ = 0;
                int noassign_shu_ = 0;
                int assign_shu_ = 0;
                foreach (DataRow dr in tj_dt.Rows)
                {
                    DataRow newdr = tj_dt_result.NewRow();
                    newdr["系别"] = dr["depa_name"];
                    newdr["总人数"] = dr["all_shu"];
                    newdr["暂不安排人数"] = dr["stop_shu"];
                    newdr["未安排人数"] = dr["noassign_shu"];
                    newdr["已安排人数"] = dr["assign_shu"];
                    tj_dt_result.Rows.Add(newdr);

                    all_shu += Convert_Cls.get_fieldvalue_int_0(dr["all_shu"]);
                    stop_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["stop_shu"]);
                    noassign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["noassign_shu"]);
                    assign_shu_ += Convert_Cls.get_fieldvalue_int_0(dr["assign_shu"]);


                }
                DataRow newdr2 = tj_dt_result.NewRow();
                newdr2["系别"] = "总计";
                newdr2["总人数"] = all_shu;
                newdr2["暂不安排人数"] = stop_shu_;
                newdr2["未安排人数"] = noassign_shu_;
                newdr2["已安排人数"] = assign_shu_;
                tj_dt_result.Rows.Add(newdr2);

                return tj_dt_result;
            }
            catch
            {
                return null;
            }
        }

        private void 按系别统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 按专业统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 按年级统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 按班级统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Colours a row green with white text when any of its cells holds exactly the string "总计".
        /// This is how the totals row added by the builders is picked out, since that row carries
        /// no other marker. A data row whose group value is that same string gets the same style.
        /// </summary>
        private void tjview_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Rejects indices outside the grid's rows before Rows is indexed.
            if (e.RowIndex >= tjview.Rows.Count)
            {
                return  ;
            }
           
            DataGridViewRow dgvr = tjview.Rows[e.RowIndex];
            // Exceptions from reading cell values are swallowed, leaving the row with its current
            // style.
            try
            {
                
                // The scan stops at the first match. Cells holding DBNull compare unequal and are
                // passed over.
                for (int i = 0; i < tjview.Columns.Count; i++)
                {
                    if (dgvr.Cells[i].Value.Equals("总计"))
                    {
                        // The style is set on the row itself, so it lasts until rebinding replaces
                        // the rows.
                        tjview.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Green;       //改变行的背景色  
                        tjview.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;       //改变行的前景色 
                        break ;
                    }
                }
            }
            catch
            { }
       }

        /// <summary>
        /// Draws the row number e.RowIndex + 1 in black, so the first row shows 1, at 20 pixels
        /// right of and 4 pixels below the row's top-left corner. A new brush is created and
        /// disposed for each painted row.
        /// </summary>
        private void tjview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
             using (SolidBrush b = new SolidBrush(Color.Black))
             {
                 // Uses the row's inherited font, falling back to Control.DefaultFont when that is
                 // null.
                 e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture),
                     e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
             }
        }

        /// <summary>
        /// The grid stays empty until one of the toolstrip labels is clicked.
        /// </summary>
        private void kcap_tj_frm_Load(object sender, EventArgs e)
        {
            init_icon();
        }

        private void course_tbtn_Click(object sender, EventArgs e)
        {
            // Groups by the source column course and titles the first output column 科目.
            show_tjview("course", "科目");
        }

        /// <summary>
        /// Each remaining label calls the show_ variant whose query and builder match its grouping
        /// level.
        /// </summary>
        private void depaname_tbtn_Click(object sender, EventArgs e)
        {
             show_tjview_depaname();
        }

        private void specname_tbtn_Click(object sender, EventArgs e)
        {
             show_tjview_specname();
        }

        private void gradename_tbtn_Click(object sender, EventArgs e)
        {
             show_tjview_gradename();
        }

        private void classname_tbtn_Click(object sender, EventArgs e)
        {
             show_tjview_classname();
        }
    }
}

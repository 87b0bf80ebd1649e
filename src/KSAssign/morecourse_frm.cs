/*
 * Lists students registered for more than one subject in two grids: the upper one for students
 * whose exam times clash, the lower one for the rest. On load, and again after each adjustment
 * dialog closes, show_ct_view and then show_more_view clear their grid and refill it from tables
 * fetched through morecourse_tbl for the unit, year and test type held on mainFrm. Each fetched
 * record is one subject for one student, and the add_ methods merge records that share a student
 * key into one grid row. The conflict grid must be filled first, because add_more_dt_row skips any
 * student already shown there. Source records stay on the subject cells' Tag so the click handler
 * can pass them to stud_kstz_frm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;
namespace 新版校级报名管理系统.KSAssign
{
    public partial class morecourse_frm : normal_frm
    {
        public morecourse_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is shown: sets the icon, relabels the key column when mainFrm.IFtgx
        /// is set, then fills both grids.
        /// </summary>
        private void morecourse_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            if (mainFrm.IFtgx)
            {
                // Only the header text changes; the column names stay 身份证号 and 身份证号2, so the
                // lookups by column name keep working whichever key is stored in them.
                cj_studview.Columns[1].HeaderText = "学号";
                more_studview.Columns[1].HeaderText = "学号";
            }
            // Order matters here, since show_more_view relies on the conflict grid already being
            // filled to leave those students out of the lower list.
            show_ct_view();
            show_more_view();
        }

        public void show_ct_view()
        {
            // Clearing first means each call rebuilds the grid from fetched data instead of adding
            // to rows left from an earlier call.
            cj_studview.Rows.Clear();
            morecourse_tbl mcTbl = new morecourse_tbl();
            DataTable dt = mcTbl.get_ctstud_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // Records for the same student are merged by add_ct_dt_row, so the grid ends up with
            // one line per student key.
            foreach (DataRow dr in dt.Rows)
            {
                add_ct_dt_row(dr);
            }
        }
        public void show_more_view()
        {
            more_studview.Rows.Clear();
            morecourse_tbl mcTbl = new morecourse_tbl();
            DataTable dt = mcTbl.get_more_stud_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            foreach (DataRow dr in dt.Rows)
            {
                add_more_dt_row(dr);
            }
        }

        /// <summary>
        /// Builds an empty table of eleven string columns that follow the grid layout: name, key
        /// and state, then subject, batch, exam time and lab for a first and a second subject.
        /// </summary>
        public DataTable init_course_dt()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("stud_name", typeof(string));
            dt.Columns.Add("cert_id", typeof(string));
            dt.Columns.Add("test_state", typeof(string));
            dt.Columns.Add("course1", typeof(string));
            dt.Columns.Add("ks_pc1", typeof(string));
            dt.Columns.Add("test_date1", typeof(string));
            dt.Columns.Add("lab_name1", typeof(string));
            dt.Columns.Add("course2", typeof(string));
            dt.Columns.Add("ks_pc2", typeof(string));
            dt.Columns.Add("test_date2", typeof(string));
            dt.Columns.Add("lab_name2", typeof(string));
            return dt;
        }

        /// <summary>
        /// Scans the conflict grid in order, comparing the value in the 身份证号 column with cert_id,
        /// and returns the first matching row index or -1 when none matches; an empty grid returns
        /// -1 at once.
        /// </summary>
        public int find_ct_dt_idx(string cert_id)
        {
            if (cj_studview.Rows.Count < 0)
            {
                return -1;
            }
            if (mainFrm.IFtgx)
            {
                for (int i = 0; i < cj_studview.Rows.Count; i++)
                {
                    if (Convert_Cls.get_fieldvalue_str(cj_studview.Rows[i].Cells["身份证号"].Value).Equals(cert_id))
                    {
                        return i;
                    }
                }
            }
            else
            {
                for (int i = 0; i < cj_studview.Rows.Count; i++)
                {
                    if (Convert_Cls.get_fieldvalue_str(cj_studview.Rows[i].Cells["身份证号"].Value).Equals(cert_id))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same scan over the lower grid; if reading a cell throws, the message is shown and -1 is
        /// returned, so the caller then adds a new row for that student.
        /// </summary>
        public int find_more_dt_idx(string cert_id)
        {
            try
            {
                if (more_studview.Rows.Count < 0)
                {
                    return -1;
                }
                for (int i = 0; i < more_studview.Rows.Count; i++)
                {
                    if (Convert_Cls.get_fieldvalue_str(more_studview.Rows[i].Cells["身份证号2"].Value).Equals(cert_id))
                    {
                        return i;
                    }
                }
                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("身份证号2"+ex.Message);
                return -1;
            }
        }

        public void add_ct_dt_row(DataRow stud_row)
        {
            try
            {
                // The student key is the student number when mainFrm.IFtgx is set and the
                // certificate number otherwise; this key is what groups a student's records into
                // one row.
                string cert_id = "";
                if (mainFrm.IFtgx)
                {
                    cert_id = Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]);
                }
                else
                {
                    cert_id = Convert_Cls.get_fieldvalue_str(stud_row["cert_id"]);
                }
                string stud_name = Convert_Cls.get_fieldvalue_str(stud_row["stud_name"]);
                string course_name = Convert_Cls.get_fieldvalue_str(stud_row["course"]);
                string lab_name = Convert_Cls.get_fieldvalue_str(stud_row["lab_name"]);
                int ks_pc = Convert_Cls.get_fieldvalue_int_0(stud_row["ks_pc"]);
                DateTime test_date = Convert_Cls.get_fieldvalue_dtime(stud_row["test_date"]);
                DateTime test_time = Convert_Cls.get_fieldvalue_dtime(stud_row["test_time"]);
                // The display time joins the formatted exam date and the formatted exam time with
                // one space between them.
                string test_time_str = Interface.Format_Cls.format_datetime(test_date, 1) + " " + Interface.Format_Cls.format_datetime(test_time, 3);
                int rowidx = find_ct_dt_idx(cert_id);
                if (rowidx == -2)
                {
                    return;
                }
                // The first record for a key opens a new row and fills the first-subject columns;
                // a later record fills the second-subject columns of that row, so a third record
                // for the same key writes over those second-subject cells again.
                if (rowidx < 0)
                {
                    rowidx = cj_studview.Rows.Add();
                    cj_studview.Rows[rowidx].Cells["身份证号"].Value = cert_id;
                    cj_studview.Rows[rowidx].Cells["姓名"].Value = stud_name;
                    cj_studview.Rows[rowidx].Cells["科目1"].Value = course_name;
                    cj_studview.Rows[rowidx].Cells["批次1"].Value = ks_pc;
                    cj_studview.Rows[rowidx].Cells["考试时间1"].Value = test_time_str;
                    cj_studview.Rows[rowidx].Cells["实验室1"].Value = lab_name;
                    // The whole source record is kept on the subject cell's Tag so the adjustment
                    // dialog can get it back without another query.
                    cj_studview.Rows[rowidx].Cells["科目1"].Tag = stud_row;
                    cj_studview.Rows[rowidx].Cells["操作"].Value = "调整";
                }
                else
                {
                    cj_studview.Rows[rowidx].Cells["科目2"].Value = course_name;
                    cj_studview.Rows[rowidx].Cells["批次2"].Value = ks_pc;
                    cj_studview.Rows[rowidx].Cells["考试时间2"].Value = test_time_str;
                    cj_studview.Rows[rowidx].Cells["实验室2"].Value = lab_name;
                    cj_studview.Rows[rowidx].Cells["科目2"].Tag = stud_row;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void add_more_dt_row(DataRow stud_row)
        {
            string cert_id = "";
            if (mainFrm.IFtgx)
            {
                cert_id = Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]);
            }
            else
            {
                cert_id = Convert_Cls.get_fieldvalue_str(stud_row["cert_id"]);
            }
            string stud_name = Convert_Cls.get_fieldvalue_str(stud_row["stud_name"]);
            string course_name = Convert_Cls.get_fieldvalue_str(stud_row["course"]);
            string lab_name = Convert_Cls.get_fieldvalue_str(stud_row["lab_name"]);
            int ks_pc = Convert_Cls.get_fieldvalue_int_0(stud_row["ks_pc"]);
            DateTime test_date = Convert_Cls.get_fieldvalue_dtime(stud_row["test_date"]);
            DateTime test_time = Convert_Cls.get_fieldvalue_dtime(stud_row["test_time"]);
            string test_time_str = Interface.Format_Cls.format_datetime(test_date, 1) + " " + Interface.Format_Cls.format_datetime(test_time, 3);
            // A student already listed in the conflict grid is left out here, so each student
            // appears in at most one of the two grids.
            int ct_idx = find_ct_dt_idx(cert_id);
            if (ct_idx >= 0)
            {
                return;
            }
            int rowidx = find_more_dt_idx(cert_id);
            if (rowidx == -2)
            {
                return;
            }
            if (rowidx < 0)
            {
                rowidx = more_studview.Rows.Add();
                more_studview.Rows[rowidx].Cells["身份证号2"].Value = cert_id;
                more_studview.Rows[rowidx].Cells["姓名2"].Value = stud_name;
                more_studview.Rows[rowidx].Cells["科目3"].Value = course_name;
                more_studview.Rows[rowidx].Cells["批次3"].Value = ks_pc;
                more_studview.Rows[rowidx].Cells["考试时间3"].Value = test_time_str;
                more_studview.Rows[rowidx].Cells["实验室3"].Value = lab_name;
                more_studview.Rows[rowidx].Cells["科目3"].Tag = stud_row;
            }
            else
            {
                more_studview.Rows[rowidx].Cells["科目4"].Value = course_name;
                more_studview.Rows[rowidx].Cells["批次4"].Value = ks_pc;
                more_studview.Rows[rowidx].Cells["考试时间4"].Value = test_time_str;
                more_studview.Rows[rowidx].Cells["实验室4"].Value = lab_name;
                more_studview.Rows[rowidx].Cells["科目4"].Tag = stud_row;
            }
        }

        /// <summary>
        /// Only clicks on data rows in the 操作 button column act; header clicks arrive with RowIndex
        /// -1 and return.
        /// </summary>
        private void cj_studview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                string col_name = cj_studview.Columns[e.ColumnIndex].Name;
                if (col_name.Equals("操作"))
                {
                    DataRow dr1 = (DataRow)cj_studview.Rows[e.RowIndex].Cells["科目1"].Tag;
                    // When a row received only one record, the second-subject Tag was never set
                    // and dr2 is null here.
                    DataRow dr2 = (DataRow)cj_studview.Rows[e.RowIndex].Cells["科目2"].Tag;
                    stud_kstz_frm pFrm = new stud_kstz_frm(dr1,dr2);
                    pFrm.StartPosition = FormStartPosition.CenterScreen;
                    pFrm.ShowDialog();
                    // Both grids are rebuilt after the modal dialog closes, in the same order as
                    // on load, so changes made in the dialog show up in the lists.
                    show_ct_view();
                    show_more_view();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Draws the 1-based row number at the left of each row, e.g. row index 0 is drawn as "1",
        /// 20 pixels right and 4 pixels down from the row's top-left corner, using the row's font
        /// or the default control font when none is set.
        /// </summary>
        private void cj_studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(System.Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Same numbering for the lower grid, with the same offsets and font fallback.
        /// </summary>
        private void more_studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(System.Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }
    }
}

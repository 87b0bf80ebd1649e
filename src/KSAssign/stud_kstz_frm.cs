/*
 * Form for resolving a clash: it shows one or two clashing records of a student, lists records of
 * other students whose placement could be swapped with the selected one, and swaps them on
 * request. The radio buttons choose dr1 or dr2 through get_select_row, each change rebuilds the
 * candidate grid through morecourse_tbl, and tzbtn_Click writes the swap with two
 * update_stud_ks_msg calls. Rows are read for columns from stud_select, such as course, ks_pc,
 * lab_name, test_date and id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.KSAssign
{
    /// <summary>
    /// 考试时间冲突的考生调整：与其它批次的考生交换考场
    /// </summary>
    public partial class stud_kstz_frm : normal_frm
    {
        /// <summary>
        /// dr1 is shown first and selected by default; dr2 may be null, which disables the second
        /// radio button.
        /// </summary>
        public DataRow dr1 = null;
        public DataRow dr2 = null;

        public stud_kstz_frm(DataRow dr1, DataRow dr2)
        {
            InitializeComponent();
            this.dr1 = dr1;
            this.dr2 = dr2;
        }

        private void stud_kstz_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            // With IFtgx set the identifier column is relabelled and get_key reads stud_id instead
            // of cert_id, matching morecourse_tbl.
            if (mainFrm.IFtgx)
            {
                身份证号.HeaderText = "学号";
            }
            if (dr1 == null)
            {
                // Without dr1 the labels stay unset and no candidate list is loaded.
                return;
            }
            set_txt_label(stud_lab, "姓名：" + Convert_Cls.get_fieldvalue_str(dr1["stud_name"]) + "    " + 身份证号.HeaderText + "：" + get_key(dr1));
            course1_rbtn.Text = get_course_msg(dr1);
            if (dr2 == null)
            {
                course2_rbtn.Enabled = false;
            }
            else
            {
                course2_rbtn.Text = get_course_msg(dr2);
            }
            show_tz_view();
        }
        //考生的学号或者身份证号
        public string get_key(DataRow dr)
        {
            if (mainFrm.IFtgx)
            {
                return Convert_Cls.get_fieldvalue_str(dr["stud_id"]);
            }
            return Convert_Cls.get_fieldvalue_str(dr["cert_id"]);
        }
        public string get_course_msg(DataRow dr)
        {
            // Builds one line of course, batch number, test date in format 1 (yyyy-MM-dd), test
            // time in format 3 (HH:mm) and lab name, with four-space gaps.
            return Convert_Cls.get_fieldvalue_str(dr["course"]) + "    第" + Convert_Cls.get_fieldvalue_int_0(dr["ks_pc"]) + "批次    "
                + Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(dr["test_date"]), 1) + " " + Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(dr["test_time"]), 3)
                + "    " + Convert_Cls.get_fieldvalue_str(dr["lab_name"]);
        }
        //当前要调整的科目
        public DataRow get_select_row()
        {
            // dr2 is returned only while the second button is checked; otherwise dr1, even if it
            // is null.
            if (course2_rbtn.Checked)
            {
                return dr2;
            }
            return dr1;
        }
        //可交换考场的考生列表
        public void show_tz_view()
        {
            // The grid is cleared first, so a missing selection or a failed query leaves it empty.
            tz_view.Rows.Clear();
            DataRow r = get_select_row();
            if (r == null)
            {
                return;
            }
            morecourse_tbl mctbl = new morecourse_tbl();
            // The two records trade labs, so a candidate must sit in a lab that allows the
            // selected course and take a course that the selected record's lab allows.
            string l_where = mctbl.get_lab_where(Convert_Cls.get_fieldvalue_str(r["course"]));
            string c_where = mctbl.get_course_where(Convert_Cls.get_fieldvalue_str(r["lab_name"]));
            DataTable dt = mctbl.get_tz_stud_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                Convert_Cls.get_fieldvalue_int_0(r["ks_pc"]), l_where, c_where);
            if (dt == null)
            {
                return;
            }
            foreach (DataRow dr in dt.Rows)
            {
                int idx = tz_view.Rows.Add();
                tz_view.Rows[idx].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(dr["stud_name"]);
                tz_view.Rows[idx].Cells["身份证号"].Value = get_key(dr);
                tz_view.Rows[idx].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(dr["course"]);
                tz_view.Rows[idx].Cells["批次"].Value = Convert_Cls.get_fieldvalue_int_0(dr["ks_pc"]);
                tz_view.Rows[idx].Cells["实验室"].Value = Convert_Cls.get_fieldvalue_str(dr["lab_name"]);
                // The source DataRow is kept in Tag so the swap reads the full record, including
                // id and linkno, not just the shown cells.
                tz_view.Rows[idx].Tag = dr;
            }
        }

        private void course_rbtn_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads only for the button that became checked, not for one that was unchecked.
            if (((RadioButton)sender).Checked)
            {
                show_tz_view();
            }
        }

        private void tzbtn_Click(object sender, EventArgs e)
        {
            if (tz_view.SelectedRows.Count < 1)
            {
                msg_box_information("请选择要交换考场的考生。", 2);
                return;
            }
            // The swap is refused when Updata.bm_state_frm.had_make_data returns true for the
            // current test.
            if (Updata.bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
            {
                msg_box_information("已生成上报考生数据库，不能调整考场。", 3);
                return;
            }
            DataRow r = get_select_row();
            // Only the first selected grid row is used.
            DataRow a = (DataRow)tz_view.SelectedRows[0].Tag;
            morecourse_tbl mctbl = new morecourse_tbl();
            // r takes a's placement, then a takes r's; the second call still sees r's old values
            // because update_stud_ks_msg changes only the database, not the DataRow objects.
            int rows1 = mctbl.update_stud_ks_msg(r, a, mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            int rows2 = mctbl.update_stud_ks_msg(a, r, mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // Success needs both updates to change a record; otherwise an error is shown and the
            // form stays open with its list as it was.
            if (rows1 > 0 && rows2 > 0)
            {
                msg_box_information("考场调整完成。", 1);
                this.Close();
            }
            else
            {
                msg_box_information("考场调整不成功。", 3);
            }
        }
    }
}

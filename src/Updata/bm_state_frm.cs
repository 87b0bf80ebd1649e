/*
 * Reports four registration stages for the current school and exam: students imported, rooms and
 * times set, admission numbers made, and upload database generated. Each stage is read fresh from
 * the database by a static had_* check that other code can call without an instance. show_state
 * takes the unit and exam from mainFrm's static fields, runs the checks in order, and writes one
 * line per stage. It also enables the reset button only when upload data exists. Refresh re-runs
 * show_state. Reset asks for confirmation, calls update_test_time_reset for the current exam and
 * unit, and then re-runs show_state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.Updata
{
    /// <summary>
    /// 报名状态
    /// </summary>
    public partial class bm_state_frm : 新版校级报名管理系统.Interface.normal_frm
    {
        public bm_state_frm()
        {
            InitializeComponent();
        }

        private void bm_state_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            show_state();
        }

        //是否已导入考生，edit_stud返回报名考生人数
        public static bool had_input_stud(string unit_id, string year_id, string year_no, string test_type, ref int edit_stud)
        {
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            // The count is written straight into edit_stud, and any count above zero means
            // imported.
            edit_stud = stud_tbl.get_KS_TJ_dt_studshu(unit_id, year_id, year_no, test_type);
            return edit_stud > 0;
        }
        //是否已完成考场安排和时间设置，edit_stud返回未安排的考生人数，edit_time返回未设置考试时间的考场数
        public static bool had_tno_dtime(string unit_id, string year_id, string year_no, string test_type, ref int edit_stud, ref int edit_time)
        {
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            DataTable dt = stud_tbl.get_KS_TJ_dt(unit_id, year_id, year_no, test_type);
            // Returns false with no summary row, leaving edit_stud and edit_time as the caller
            // passed them.
            if (dt == null || dt.Rows.Count < 1)
            {
                return false;
            }
            // The first summary row gives both the unassigned-student count and the room count.
            edit_stud = Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["noassign_shu"]);
            int tno_shu = Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["tno_shu"]);
            edit_time = 0;
            DataTable tdt = stud_tbl.get_Student_Mess_Tbl_testno_dt(unit_id, year_id, year_no, test_type);
            foreach (DataRow dr in tdt.Rows)
            {
                // A room counts as lacking a time when either its date or its time is DBNull.
                if (dr["test_date"] == DBNull.Value || dr["test_time"] == DBNull.Value)
                {
                    edit_time++;
                }
            }
            // Done only when at least one room exists, no student is unassigned, and every room
            // has a date and a time. For example, 3 rooms, 0 unassigned and 1 room without a date
            // gives false with edit_time 1.
            return tno_shu > 0 && edit_stud == 0 && edit_time == 0;
        }
        //是否已生成准考证号，edit_stud返回未生成准考证号的考生人数
        public static bool had_lab_testid(string unit_id, string year_id, string year_no, string test_type, ref int edit_stud, ref int edit_time)
        {
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            DataTable dt = stud_tbl.get_KS_TJ_dt(unit_id, year_id, year_no, test_type);
            DataTable tdt = stud_tbl.get_Student_Mess_Tbl_testid_tjdt(unit_id, year_id, year_no, test_type);
            // Both the overall summary and the admission-number summary need a row, otherwise the
            // result is false and edit_stud is left unchanged.
            if (dt == null || dt.Rows.Count < 1 || tdt == null || tdt.Rows.Count < 1)
            {
                return false;
            }
            int stud_shu = Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["stud_shu"]);
            // Missing numbers equal total students minus made ones; 120 students with 115 made
            // gives 5. Zero or below counts as done as long as there is at least one student.
            edit_stud = stud_shu - Convert_Cls.get_fieldvalue_int_0(tdt.Rows[0]["make_shu"]);
            return stud_shu > 0 && edit_stud <= 0;
        }
        //是否已生成上报考生数据库
        public static bool had_make_data(string unit_id, string year_id, string year_no, string test_type)
        {
            Test_Time_Tbl ttime_tbl = new Test_Time_Tbl();
            DataTable dt = ttime_tbl.find_test_time_tbl_unit(mainFrm.DB.dbconn, year_id, year_no, test_type, unit_id);
            if (dt == null || dt.Rows.Count < 1)
            {
                return false;
            }
            // Only a flag value of exactly 1 in the first matching test_time row counts as
            // generated.
            return Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["mk_data"]) == 1;
        }

        public void show_state()
        {
            string unit_id = mainFrm.unit_tbl.unit_id;
            string year_id = mainFrm.test_tbl.year_id;
            string year_no = mainFrm.test_tbl.year_no;
            string test_type = mainFrm.test_tbl.test_type;
            int edit_stud = 0;
            int edit_time = 0;
            set_txt_label(test_lab, "学校代码[" + unit_id + "]    " + year_id + "年" + year_no + "次" + test_type);
            if (had_input_stud(unit_id, year_id, year_no, test_type, ref edit_stud))
            {
                set_txt_label(stud_lab, "1、考生报名：已导入考生报名记录 " + edit_stud + " 条。");
            }
            else
            {
                set_txt_label(stud_lab, "1、考生报名：未有报名考生数据。");
            }
            // Reset before each check, because a check that returns early does not write
            // edit_stud, and the message would then show the previous stage's number.
            edit_stud = 0;
            if (had_tno_dtime(unit_id, year_id, year_no, test_type, ref edit_stud, ref edit_time))
            {
                set_txt_label(tno_lab, "2、考场安排和时间设置：已完成。");
            }
            else
            {
                set_txt_label(tno_lab, "2、考场安排和时间设置：未完成，未安排考生 " + edit_stud + " 人，未设置考试时间的考场 " + edit_time + " 个。");
            }
            edit_stud = 0;
            // Receives edit_time but never writes it.
            if (had_lab_testid(unit_id, year_id, year_no, test_type, ref edit_stud, ref edit_time))
            {
                set_txt_label(testid_lab, "3、准考证号：已生成。");
            }
            else
            {
                set_txt_label(testid_lab, "3、准考证号：未完成，未生成准考证号的考生 " + edit_stud + " 人。");
            }
            if (had_make_data(unit_id, year_id, year_no, test_type))
            {
                set_txt_label(mkdata_lab, "4、上报数据：已生成上报考生数据库。");
                resetbtn.Enabled = true;
            }
            else
            {
                set_txt_label(mkdata_lab, "4、上报数据：未生成上报考生数据库。");
                resetbtn.Enabled = false;
            }
        }

        private void refreshbtn_Click(object sender, EventArgs e)
        {
            show_state();
        }
        //重置上报状态，以便重新安排考场和生成上报数据
        private void resetbtn_Click(object sender, EventArgs e)
        {
            DialogResult dlg = MessageBox.Show("重置后可以重新安排考场并重新生成上报数据，已上报的数据需要重新上报。\r\n是否重置上报状态？", "系统提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Anything other than OK, such as Cancel or closing the box, leaves the state
            // unchanged.
            if (dlg != DialogResult.OK)
            {
                return;
            }
            Test_Time_Tbl ttime_tbl = new Test_Time_Tbl();
            ttime_tbl.update_test_time_reset(mainFrm.DB.dbconn, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, mainFrm.unit_tbl.unit_id);
            // Re-reading refreshes all four lines and the reset button's enabled state after the
            // update.
            show_state();
        }
    }
}

/*
 * Lets an operator create exam sessions and seat students in them by hand. On load it reads the
 * exam parameters. If no session exists yet, it generates enough sessions to cover every
 * unassigned student, using the schedulable time slots and the available labs. The add item later
 * creates one more session at the first free number. Clicking a session fills the lab grid,
 * clicking a lab sets its free seats, and the filter bar fills the student grid. Saving seats
 * ticked, unassigned students in that lab up to its free seats, skipping refused courses.
 * kc_view_select, lab_view_select, lab_capacity and stud_select_count carry that state between
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using 新版校级报名管理系统;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.KSAssign
{
    public partial class handmade_ap : normal_frm
    {

        /// <summary>
        /// Exam parameters loaded by handmade_ap_Load through read_test_param. show_labMsg hands
        /// them to LabMsg_Tbl to turn a lab's nolist into course names. This is separate from
        /// mainFrm.course_tbl, which supplies the time-slot list.
        /// </summary>
        Tbl.Course_Tbl course_tbl = new Tbl.Course_Tbl();
        
        /// <summary>
        /// Row index of the chosen session in kcapview. Set by kcapview_CellClick and reset to 0 by
        /// show_kcapview when it points past the last row. set_kc reads the batch and session
        /// number from this row.
        /// </summary>
        public int kc_view_select;
        /// <summary>
        /// Row index of the chosen lab in lab_msg_view. save_kc reads that lab's refused courses,
        /// and set_kc its name and linkno. It is reset to 0 whenever the lab grid reloads, matching
        /// show_lab_count(0).
        /// </summary>
        public int lab_view_select;
        /// <summary>
        /// Students without a session. Recounted from the database by init_kcap and
        /// init_stud_select_view, and raised by delete_kc_Click. Shown in the title and tested by
        /// the closing handler.
        /// </summary>
        public int noassign_shu;
        /// <summary>
        /// Number of ticked rows in the student grid. Set to the row count on each load because
        /// every row starts ticked. Adjusted by the tick-edit handlers and the menu items, and used
        /// by save_kc as an upper bound.
        /// </summary>
        public int stud_select_count = 0;
        /// <summary>
        /// Tick value a cell held when its edit began. CellValidating compares against it, so the
        /// count moves only when the value really changed.
        /// </summary>
        public bool if_select;
        /// <summary>
        /// Free seats of the chosen lab: capacity minus students already placed there. Set by
        /// show_lab_count; save_kc never seats more than this.
        /// </summary>
        public int lab_capacity;

        /// <summary>
        /// Static, so shared by every instance of the form. When init_kcap stops because capacity
        /// has reached the unassigned count, it stores here the time-slot index, the lab row and
        /// the next session number where generation would continue.
        /// </summary>
        public static int next_ks_pc = 0;
        public static int next_ap_lab = 0;
        public static int next_test_no = 0;

        public handmade_ap()
        {
            InitializeComponent();

        }

        private void handmade_ap_Load(object sender, EventArgs e)
        {
            init_icon();
            // Must run before show_labMsg, which needs course_tbl to name the refused courses of
            // each lab.
            course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // show_kcapview returns false when there are no sessions or the load fails. Only then
            // are sessions generated, after which both grids are loaded again.
            if (!show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
            {
                init_kcap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                show_labMsg(kc_view_select);
            }
            else
            {
                // Reached when sessions already exist. The add and delete items are switched off
                // and the message is shown.
                add_kc.Enabled = false;
                delete_kc.Enabled = false;
                MessageBox.Show("找不到可安排的考生！");
            }

            // Sets the scope before the first query, so getWhere adds assign_flag=false and the
            // grid opens with only students still to be placed.
            fwdlist.Text = "尚未安排";

            init_stud_select_view();


        }

        /// <summary>
        /// Callers update noassign_shu before calling this, since the title only formats the
        /// current field value.
        /// </summary>
        public void show_title()
        {
            Text = " 手工安排考场" + "     尚未安排的考生人数为：" + noassign_shu.ToString();
        }

        /// <summary>
        /// Doubles each single quote so a combo value containing an apostrophe stays inside its
        /// quoted SQL literal, e.g. a'b becomes a''b. A null value gives an empty string.
        /// </summary>
        private static string sql_str(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }


        #region 自动排场原函数
        /// <summary>
        /// Generates sessions in time-slot order until the summed lab capacity reaches the
        /// unassigned count. Every slot whose b_ap is 1 gets one session per lab or per linked lab
        /// group. They are numbered by a running i_no that continues across slots, so numbers never
        /// repeat within one run.
        /// </summary>
        public void init_kcap(string unit_id, string year_id, string year_no, string test_type)
        {
            //安排考场,读入考试时间并保存

            kcap_frm kcapdg = new kcap_frm();
            // The course check on kcap_frm must pass; if not, generation ends here without a
            // message from this method.
            bool ifok_course = kcapdg.ok_course();
            if (!ifok_course)//读取科目数据出问题
            {
                return;
            }

            // Once the reported data for this exam exists, sessions may no longer be created.
            if (Updata.bm_state_frm.had_make_data(unit_id, year_id, year_no, test_type))
            {
                MessageBox.Show("已生成上报考生数据库，不能安排考场。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Tbl.Student_Mess_Tbl student_mess_tbl = new Tbl.Student_Mess_Tbl();

            noassign_shu = student_mess_tbl.get_Student_Mess_Tbl_noassign_count(unit_id, year_id, year_no, test_type);
            // A negative count means the query failed; zero means there is nobody to place. Either
            // stops generation with a message.
            if (noassign_shu < 0)
            {
                MessageBox.Show("无法读取学生统计，无法进行考场安排", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (noassign_shu < 1)
            {
                MessageBox.Show("未有可安排的考生信息。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            show_title();
            // The time-slot list is only walked after check_ksdata on mainFrm.course_tbl succeeds.
            if (!mainFrm.course_tbl.check_ksdata())
            {
                MessageBox.Show("无法读取考试参数。");
                return;
            }

            try
            {

                // Running total of seats created so far, compared with noassign_shu before each
                // new session.
                int shu = 0;

                //生成考试场数
                int i_no = 0;
                // Slots are visited in list order; a slot whose b_ap is not 1 gets no sessions.
                for (int i = 0; i < mainFrm.course_tbl.test_time_list.Count; i++)
                {

                    Tbl.ksdtime_cls tmpcls = mainFrm.course_tbl.test_time_list[i];
                    if (tmpcls.b_ap == 1)
                    {
                        Tbl.LabMsg_Tbl lab_can_ap_tbl = new Tbl.LabMsg_Tbl();
                        DataTable lab_can_ap_dt = new DataTable();
                        // The lab list is fetched anew for each schedulable slot, so the same labs
                        // are reused in every slot. A null result ends generation silently.
                        lab_can_ap_dt = lab_can_ap_tbl.get_LabMsg_Tbl_dt_canap(unit_id, year_id,
                           year_no, test_type);
                        if (lab_can_ap_dt == null)
                        {
                            return;
                        }


                        Tbl.Test_Mess_Tbl Test_Mess_tbl = new Tbl.Test_Mess_Tbl();
                        Tbl.Test_Lab_Tbl test_lab_tbl = new Tbl.Test_Lab_Tbl();
                        for (int ii = 0; ii < lab_can_ap_dt.Rows.Count; ii++)
                        {
                            // Capacity is tested before each session, so the last one may
                            // overshoot. With 70 students and labs of 40, 40, 40, two sessions are
                            // made and shu ends at 80.
                            if (shu < noassign_shu)
                            {
                                i_no++;
                                // The session number string is built from i_no with width argument
                                // 3. add_kc_Click rebuilds the same strings to find a free number.
                                string i_no_str = mainFuns.makestr_by_int(i_no, 3);
                                int link_no = Convert_Cls.get_fieldvalue_int_0(lab_can_ap_dt.Rows[ii]["linkno"]);
                                int lab_shu = 0;
                                string lab_name = "";
                                // linkno below 1 marks a lab examined on its own: one Test_Mess
                                // row and one Test_Lab row, with its max_shu added to shu.
                                if (link_no < 1) //不联考
                                {
                                    lab_shu = Convert_Cls.get_fieldvalue_int_0(lab_can_ap_dt.Rows[ii]["max_shu"]);
                                    lab_name = Convert_Cls.get_fieldvalue_str(lab_can_ap_dt.Rows[ii]["Lab_Name"]);
                                    //设置考场
                                    Test_Mess_tbl.insert_Test_Mess_Tbl(unit_id, year_id,
                                   year_no, test_type, i_no_str,
                                        tmpcls.test_date, tmpcls.test_time);
                                    test_lab_tbl.insert_Test_Lab_Tbl(unit_id, year_id,
                                year_no, test_type, i_no_str, lab_name, "");
                                    shu += lab_shu;
                                }
                                else//联考
                                {
                                    // All labs sharing this linkno form one session: a single
                                    // Test_Mess row, plus one Test_Lab row and one capacity
                                    // addition per lab.
                                    DataRow[] rowin = lab_can_ap_dt.Select("linkno=" + link_no);
                                    //设置考场
                                    Test_Mess_tbl.insert_Test_Mess_Tbl(unit_id, year_id,
                                      year_no, test_type, i_no_str,
                                           tmpcls.test_date, tmpcls.test_time);

                                    foreach (DataRow dr in rowin)
                                    {
                                        lab_shu = Convert_Cls.get_fieldvalue_int_0(dr["max_shu"]);
                                        lab_name = Convert_Cls.get_fieldvalue_str(dr["Lab_Name"]);
                                        test_lab_tbl.insert_Test_Lab_Tbl(unit_id, year_id,
                                   year_no, test_type, i_no_str, lab_name, "");
                                        shu += lab_shu;
                                        ii++;
                                    }
                                    // ii was advanced once per linked lab; stepping back one lets
                                    // the loop's ii++ land on the row after the group. This relies
                                    // on linked rows being adjacent. Example: rows 1 and 2 share
                                    // linkno 5. At ii=1 the foreach brings ii to 3, ii-- gives 2,
                                    // and the next pass reads row 3.
                                    ii--;
                                }
                            }
                            else//记录下次开始考试的时间场次,
                            {
                                // Records where generation stopped: slot i and lab row ii, moving
                                // to the start of the next slot when ii equals the row count.
                                if (ii == lab_can_ap_dt.Rows.Count)
                                {
                                    i = i + 1;
                                    ii = 0;
                                    next_ks_pc = i;
                                    next_ap_lab = 0;

                                }
                                else
                                {
                                    next_ks_pc = i;
                                    next_ap_lab = ii;

                                }
                                // next_test_no is the number the next session would take.
                                // Returning here ends both loops.
                                next_test_no = i_no = i_no + 1;
                                return;
                            }

                        }
                    }



                }


            }
            catch (Exception ee)
            {
                // Any exception from the table classes is shown as a message; sessions inserted
                // before it are not removed by this method.
                MessageBox.Show(ee.Message);
            }

        }

        #endregion


        #region 单场次考场增加

        ///手工安排场次方法

        private void add_kc_Click(object sender, EventArgs e)
        {

            // Replays init_kcap's numbering: numbers 1, 2, 3 and so on in slot order, one per lab
            // or linked group, each looked up in Test_Mess. An existing number skips the lab rows
            // that session uses. The first missing number receives one new session from the
            // current lab row, then the grid reloads and the method returns. If every slot's labs
            // already have sessions, nothing is added.
            try
            {
                int shu = 0;

                //生成考试场数
                int i_no = 0;
                for (int i = 0; i < mainFrm.course_tbl.test_time_list.Count; i++)
                {


                    Tbl.ksdtime_cls tmpcls = mainFrm.course_tbl.test_time_list[i];
                    if (tmpcls.b_ap == 1)
                    {
                        Tbl.LabMsg_Tbl lab_can_ap_tbl = new Tbl.LabMsg_Tbl();

                        DataTable lab_can_ap_dt = new DataTable();
                        lab_can_ap_dt = lab_can_ap_tbl.get_LabMsg_Tbl_dt_canap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                            mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                        if (lab_can_ap_dt == null)
                        {
                            return;
                        }


                        Tbl.Test_Mess_Tbl Test_Mess_tbl = new Tbl.Test_Mess_Tbl();
                        Tbl.Test_Lab_Tbl test_lab_tbl = new Tbl.Test_Lab_Tbl();

                        for (int ii = 0; ii < lab_can_ap_dt.Rows.Count; ii++)
                        {

                            i_no++;
                            string i_no_str = mainFuns.makestr_by_int(i_no, 3);
                            DataTable testmesst_dt = Test_Mess_tbl.select_Test_Mess_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                             mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, i_no_str);
                            // A null table means the lookup failed, and the whole click stops with
                            // a message.
                            if (testmesst_dt == null)
                            {
                                MessageBox.Show("查找考场是否存在出错");
                                return;
                            }
                            if (testmesst_dt.Rows.Count > 0)//该考场已经存在
                            {
                                Tbl.Student_Mess_Tbl alltimestud_tbl = new Tbl.Student_Mess_Tbl();
                                DataTable student_to_test_no = alltimestud_tbl.get_LabMsg_by_Test_No(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                    mainFrm.test_tbl.year_no, i_no_str);
                                if (student_to_test_no == null || student_to_test_no.Rows.Count < 0)
                                {
                                    MessageBox.Show("查询该场次的实验室信息出错！");
                                    return;
                                }
                                // ii moves ahead by the session's lab count minus one, so a
                                // two-lab linked session consumes two lab rows just as it did when
                                // it was generated.
                                ii = ii + student_to_test_no.Rows.Count - 1;
                            }
                            else
                            {
                                int link_no = Convert_Cls.get_fieldvalue_int_0(lab_can_ap_dt.Rows[ii]["linkno"]);
                                int lab_shu = 0;
                                string lab_name = "";
                                if (link_no < 1) //不联考
                                {
                                    lab_shu = Convert_Cls.get_fieldvalue_int_0(lab_can_ap_dt.Rows[ii]["max_shu"]);
                                    lab_name = Convert_Cls.get_fieldvalue_str(lab_can_ap_dt.Rows[ii]["Lab_Name"]);
                                    //设置考场
                                    Test_Mess_tbl.insert_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, i_no_str,
                                        tmpcls.test_date, tmpcls.test_time);
                                    test_lab_tbl.insert_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, i_no_str, lab_name, "");
                                    shu += lab_shu;
                                    // Only one session is created per click; the grid is refreshed
                                    // and the method returns.
                                    show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                                    return;//只安排一个考场
                                }
                                else//联考
                                {
                                    DataRow[] rowin = lab_can_ap_dt.Select("linkno=" + link_no);
                                    //设置考场
                                    Test_Mess_tbl.insert_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, i_no_str,
                                        tmpcls.test_date, tmpcls.test_time);

                                    foreach (DataRow dr in rowin)
                                    {
                                        lab_shu = Convert_Cls.get_fieldvalue_int_0(dr["max_shu"]);
                                        lab_name = Convert_Cls.get_fieldvalue_str(dr["Lab_Name"]);
                                        test_lab_tbl.insert_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                    mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, i_no_str, lab_name, "");
                                        shu += lab_shu;
                                        ii++;
                                    }
                                    ii--;
                                    // Same ending for a linked group: the whole group is one
                                    // session, then refresh and return.
                                    show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                                    return;////只安排一个考场
                                }
                            }

                        }
                    }



                }


            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }



        }
        #endregion

        /// <summary>
        /// Rebuilds the session grid from Test_Mess. Returns false when the table is missing or
        /// empty; handmade_ap_Load uses this to decide whether to generate. Also returns false on
        /// an exception, after showing it.
        /// </summary>
        public bool show_kcapview(string unit_id, string year_id, string year_no, string test_type)
        {
            try
            {
                Tbl.Student_Mess_Tbl allstud_tbl = new Tbl.Student_Mess_Tbl();
                Tbl.Test_Mess_Tbl tst_tbl = new Tbl.Test_Mess_Tbl();
                DataTable tst_dt = tst_tbl.select_Test_Mess_Tbl_dt(unit_id, year_id, year_no, test_type);
                // The grid is cleared before the empty check, so an empty result leaves an empty
                // grid.
                kcapview.Rows.Clear();
                if (tst_dt == null || tst_dt.Rows.Count == 0) { return false; }

                foreach (DataRow tst_row in tst_dt.Rows) //循环所有考场
                {

                    int i = kcapview.Rows.Add();
                    string tst_no = Convert_Cls.get_fieldvalue_str(tst_row["Test_No"]);
                    DateTime tst_dtm = Convert_Cls.get_fieldvalue_dtime(tst_row["test_date"]);
                    DateTime tst_tme = Convert_Cls.get_fieldvalue_dtime(tst_row["test_time"]);
                    // Batch is the idx of the matching time slot, or empty text when none matches;
                    // set_kc reads it back as a number.
                    kcapview.Rows[i].Cells["批次"].Value = get_kspc(tst_dtm, tst_tme);
                    kcapview.Rows[i].Cells["场次"].Value = tst_no;
                    kcapview.Rows[i].Cells["考试日期"].Value = Format_Cls.format_datetime(tst_dtm, 1);
                    kcapview.Rows[i].Cells["考试时间"].Value = Format_Cls.format_datetime(tst_tme, 2);

                    // Number of students already placed in this session.
                    kcapview.Rows[i].Cells["考试人数"].Value = allstud_tbl.get_num_Student_Mess_Tbl_by_testno(unit_id, year_id,
                        year_no, test_type, tst_no);

                    DataTable labname_dt = allstud_tbl.get_LabMsg_by_Test_No(unit_id, year_id,
                        year_no, tst_no);
                    if (labname_dt != null)
                    {
                        // get_lab_news adds onto the values it receives, so both start at 0 and
                        // empty for each row. Without that, totals would accumulate across
                        // sessions.
                        int tmp_cap = 0;
                        string tmp_labname_list = "";
                        get_lab_news(labname_dt, ref tmp_cap, ref tmp_labname_list);
                        kcapview.Rows[i].Cells["可安排人数"].Value = tmp_cap.ToString();
                        kcapview.Rows[i].Cells["实验室列表"].Value = tmp_labname_list;
                    }
                    // The Test_Mess DataRow is kept in the row's Tag. show_labMsg, delete_kc_Click
                    // and the closing handler read test_no from it.
                    kcapview.Rows[i].Tag = tst_row;

                }

                // The title gets an extra note once the reported data exists; the grid is still
                // shown.
                if (Updata.bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))      
                {
                    this.Text += "   该考试已生成上报考生数据库，不能再安排考场。";
                }

                // kc_view_select survives a reload. If deletions left it past the end, it falls
                // back to the first row, e.g. 5 with only 3 rows becomes 0.
                if (kc_view_select > kcapview.Rows.Count - 1)
                {
                    kc_view_select = 0;
                }
                kcapview.FirstDisplayedScrollingRowIndex = kc_view_select;
                show_labMsg(kc_view_select);
                // Reset after show_labMsg, which already shows the first lab's free seats, so the
                // stored choice matches the display.
                lab_view_select = 0;
                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return false;
            }
        }
        /// <summary>
        /// Appends every Lab_Name with a 、 separator and adds every max_shu to sum_cap, then drops
        /// the trailing separator. Labs A (40) and B (30) give "A、B" and 70 on top of the incoming
        /// values. A null table leaves both unchanged.
        /// </summary>
        public void get_lab_news(System.Data.DataTable lab_dt, ref int sum_cap, ref string lab_name_list)
        {
            try
            {
                if (lab_dt == null)
                {
                    return;
                }
                foreach (DataRow lab_row in lab_dt.Rows)
                {

                    lab_name_list += Convert_Cls.get_fieldvalue_str(lab_row["Lab_Name"]) + "、";
                    sum_cap += Convert_Cls.get_fieldvalue_int_0(lab_row["max_shu"]);
                }
                if (lab_name_list.EndsWith("、"))
                {
                    lab_name_list = lab_name_list.Substring(0, lab_name_list.Length - 1);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }
        /// <summary>
        /// Finds the time slot whose date equals test_date and whose TEST_TIME equals testtime
        /// formatted with style 7, and returns that slot's idx as text. No match or any exception
        /// gives an empty string.
        /// </summary>
        public string get_kspc(DateTime test_date, DateTime testtime)
        {
            try
            {
                for (int i = 0; i < mainFrm.course_tbl.test_time_list.Count; i++)
                {
                    Tbl.ksdtime_cls tmpcls = mainFrm.course_tbl.test_time_list[i];
                    if (tmpcls.test_date.Equals(test_date) && tmpcls.TEST_TIME.Equals(Format_Cls.format_datetime(testtime, 7)))
                    {
                        return tmpcls.idx.ToString();
                    }
                }

                return "";
            }
            catch
            {
                return "";
            }
        }

        private void kcapview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report row -1 and are ignored.
                if (e.RowIndex >= 0)
                {
                    kc_view_select = e.RowIndex;
                    // Choosing another session resets the lab choice to the first lab, which
                    // show_labMsg displays.
                    lab_view_select = 0;
                    show_labMsg(e.RowIndex);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Fills the lab grid for the session at row_index, using the DataRow held in that row's
        /// Tag. Each lab shows its capacity, students already placed in it, and the refused courses
        /// decoded from nolist. Each row's Tag keeps the lab DataRow for set_kc. Does nothing when
        /// the session grid is empty.
        /// </summary>
        public void show_labMsg(int row_index)//根据上面的场次显示相关场次的实验室信息
        {
            if (kcapview.RowCount == 0)
            {
                return;
            }
            else
            {
                lab_msg_view.Rows.Clear();
                DataRow Test_Mess_row = (DataRow)kcapview.Rows[row_index].Tag;
                Tbl.Student_Mess_Tbl student_tbl = new Tbl.Student_Mess_Tbl();
                string test_no = Convert_Cls.get_fieldvalue_str(Test_Mess_row["Test_No"]);
                DataTable Test_Lab_dt = student_tbl.get_LabMsg_by_Test_No(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                    mainFrm.test_tbl.year_no, test_no);
                if (Test_Lab_dt == null || Test_Lab_dt.Rows.Count < 0)
                {
                    MessageBox.Show("查询该场次的实验室信息出错！");
                    return;
                }
                Tbl.LabMsg_Tbl lab_tbl = new Tbl.LabMsg_Tbl();
                foreach (DataRow lab_row in Test_Lab_dt.Rows)
                {
                    int i = lab_msg_view.Rows.Add();
                    //得到该实验室的名字
                    string tmp_lab_name = Convert_Cls.get_fieldvalue_str(lab_row["Lab_Name"]);
                    lab_msg_view.Rows[i].Cells["实验室名称"].Value = tmp_lab_name;
                    lab_msg_view.Rows[i].Cells["容量"].Value = Convert_Cls.get_fieldvalue_str(lab_row["max_shu"]);

                    ///得到该实验室的人数
                    lab_msg_view.Rows[i].Cells["考试数"].Value = student_tbl.get_num_Student_Mess_Tbl_by_testno_labname(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                    mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no, tmp_lab_name);
                    // nolist holds the lab's refused courses. It is turned into a list, then into
                    // the display text that save_kc later reads back from the cell.
                    string tmp_lab_no_course = Convert_Cls.get_fieldvalue_str(lab_row["nolist"]);

                    List<string> tmp_lab_no_course_list = lab_tbl.get_course_list(course_tbl, tmp_lab_no_course);
                    lab_msg_view.Rows[i].Cells["不可安排科目列表"].Value = lab_tbl.get_course_list_str_show(course_tbl, tmp_lab_no_course_list);
                    lab_msg_view.Rows[i].Tag = lab_row;
                }
                // Shows the free seats of the first lab, matching lab_view_select being 0 after a
                // reload.
                show_lab_count(0);
            }
        }

        /// <summary>
        /// 计算选中实验室还可安排的人数(容量减去目前考试人数)
        /// </summary>
        public void show_lab_count(int row_index)
        {
            // Example: capacity 40 with 32 already placed gives 8. Both values come from the grid
            // cells, so they reflect the last reload.
            lab_capacity = Convert_Cls.get_fieldvalue_int(lab_msg_view.Rows[row_index].Cells["容量"].Value)
                - Convert_Cls.get_fieldvalue_int(lab_msg_view.Rows[row_index].Cells["考试数"].Value);
            lab_count.Text = lab_capacity.ToString();
        }
        private void lab_msg_view_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give -1 and are ignored; otherwise the chosen lab and its
                // free-seat label are updated together.
                if (e.RowIndex >= 0)
                {
                    lab_view_select = e.RowIndex;
                    show_lab_count(e.RowIndex);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }
        #region 学生选择按条件查询
        /// <summary>
        /// Fills the school combo with the distinct Acad_Name values of paid students
        /// (toll_flag=true) in the current exam, sorted. Empty names appear as NULL. 所有 is added
        /// last and selected, meaning no filter.
        /// </summary>
        public void getXY()//查询学院信息
        {

            string sqlstr = "";
            sqlstr = "select Acad_Name from Student_Mess where year_id=? and year_no=? and test_type=? and unit_id=? and toll_flag=true group by Acad_Name order by Acad_Name";

            OleDbCommand cmd = new OleDbCommand(sqlstr, mainFrm.DB.dbconn);
            // OleDb binds ? placeholders by position, so parameters must be added in the order
            // year_id, year_no, test_type, unit_id used in the query text.
            cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(dt);
            XYCombo.Items.Clear();
            int no = 0;
            foreach (DataRow dr in dt.Rows)
            {
                no++;
                string newstr = Convert_Cls.get_fieldvalue_str(dr["Acad_Name"]);
                if (newstr.Length < 1)
                {
                    newstr = "NULL";
                }
                XYCombo.Items.Add(newstr);//重新加载列表

            }
            XYCombo.Items.Add("所有");//循环加载下拉列表
            XYCombo.Text = "所有";


        }

        /// <summary>
        /// Lists majors the same way, narrowed to the chosen school only when its checkbox is
        /// ticked and a specific school is selected.
        /// </summary>
        public void getZY()//查询专业信息
        {

            string sqlstr = "";
            OleDbCommand cmd;
            string tmp_str = "";
            if (XYCheckBox.Checked && (!XYCombo.Text.Equals("所有")))
            {
                // The NULL entry matches an empty or null column. Any other value is compared as a
                // quoted literal built with sql_str.
                if (XYCombo.Text.Equals("NULL"))
                {
                    tmp_str = " and (len(Acad_Name)<1 or acad_name is null)";
                }
                else
                {
                    tmp_str = " and Acad_Name='" + sql_str(XYCombo.Text) + "'";
                }
            }
            sqlstr = "select Spec_Name from Student_Mess where year_id=? and year_no=? and test_type=? and unit_id=? and toll_flag=true" + tmp_str + " group by Spec_Name order by Spec_Name";
            cmd = new OleDbCommand(sqlstr, mainFrm.DB.dbconn);
            cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(dt);
            ZYCombo.Items.Clear();
            int no = 0;
            foreach (DataRow dr in dt.Rows)
            {
                no++;
                string newstr = Convert_Cls.get_fieldvalue_str(dr["Spec_Name"]);
                if (newstr.Length < 1)
                {
                    newstr = "NULL";
                }
                ZYCombo.Items.Add(newstr);//重新加载列表

            }
            ZYCombo.Items.Add("所有");//循环加载下拉列表
            ZYCombo.Text = "所有";

        }
        /// <summary>
        /// Lists grades, narrowed by school and major when those filters are active; each condition
        /// is appended with and.
        /// </summary>
        public void getNJ()//查询年级
        {
            string sqlstr = "";
            OleDbCommand cmd;
            string tmp_str = "";
            if (XYCheckBox.Checked && (!XYCombo.Text.Equals("所有")))
            {
                if (XYCombo.Text.Equals("NULL"))
                {
                    tmp_str = " and (len(Acad_Name)<1 or acad_name is null)";
                }
                else
                {
                    tmp_str = " and Acad_Name='" + sql_str(XYCombo.Text) + "'";
                }
            }
            if (ZYCheckBox.Checked && (!ZYCombo.Text.Equals("所有")))
            {
                if (ZYCombo.Text.Equals("NULL"))
                {
                    tmp_str += " and (len(Spec_Name)<1 or Spec_Name is null)";
                }
                else
                {
                    tmp_str = tmp_str + " and Spec_Name='" + sql_str(ZYCombo.Text) + "'";
                }
            }
            sqlstr = "select Grade_Name from Student_Mess where year_id=? and year_no=? and test_type=? and unit_id=?  and toll_flag=true " + tmp_str + " group by Grade_Name order by Grade_Name";
            cmd = new OleDbCommand(sqlstr, mainFrm.DB.dbconn);
            cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(dt);
            NJCombo.Items.Clear();
            int no = 0;
            foreach (DataRow dr in dt.Rows)
            {
                no++;
                string newstr = Convert_Cls.get_fieldvalue_str(dr["Grade_Name"]);
                if (newstr.Length < 1)
                {
                    newstr = "NULL";
                }
                NJCombo.Items.Add(newstr);//重新加载列表

            }
            NJCombo.Items.Add("所有");//循环加载下拉列表
            NJCombo.Text = "所有";

        }
        /// <summary>
        /// Lists classes, narrowed by school, major and grade when each filter is active.
        /// </summary>
        public void getBJ()//查询班级
        {
            string sqlstr = "";
            OleDbCommand cmd;
            string tmp_str = "";
            if (XYCheckBox.Checked && (!XYCombo.Text.Equals("所有")))
            {
                if (XYCombo.Text.Equals("NULL"))
                {
                    tmp_str = " and (len(Acad_Name)<1 or acad_name is null)";
                }
                else
                {
                    tmp_str = " and Acad_Name='" + sql_str(XYCombo.Text) + "'";
                }
            }
            if (ZYCheckBox.Checked && (!ZYCombo.Text.Equals("所有")))
            {
                if (ZYCombo.Text.Equals("NULL"))
                {
                    tmp_str += " and (len(Spec_Name)<1 or Spec_Name is null)";
                }
                else
                {
                    tmp_str = tmp_str + " and Spec_Name='" + sql_str(ZYCombo.Text) + "'";
                }
            }
            if (NJCheckBox.Checked && (!NJCombo.Text.Equals("所有")))
            {
                if (NJCombo.Text.Equals("NULL"))
                {
                    tmp_str += " and (len(Grade_Name)<1 or Grade_Name is null)";
                }
                else
                {
                    tmp_str = tmp_str + " and Grade_Name='" + sql_str(NJCombo.Text) + "'";
                }
            }
            sqlstr = "select Class_Name from Student_Mess where year_id=? and year_no=? and test_type=? and unit_id=?  and toll_flag=true " + tmp_str + " group by Class_Name order by Class_Name";
            cmd = new OleDbCommand(sqlstr, mainFrm.DB.dbconn);
            cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(dt);
            BJCombo.Items.Clear();
            int no = 0;
            foreach (DataRow dr in dt.Rows)
            {
                no++;
                string newstr = Convert_Cls.get_fieldvalue_str(dr["Class_Name"]);
                if (newstr.Length < 1)
                {
                    newstr = "NULL";
                }
                BJCombo.Items.Add(newstr);//重新加载列表

            }
            BJCombo.Items.Add("所有");//循环加载下拉列表
            BJCombo.Text = "所有";

        }
        /// <summary>
        /// Lists courses, narrowed by all four earlier filters. An empty course value shows an
        /// error and returns before 所有 is added, leaving only the names read so far.
        /// </summary>
        public void getKM()//查询科目
        {
            string sqlstr = "";
            OleDbCommand cmd;
            string tmp_str = "";
            if (XYCheckBox.Checked && (!XYCombo.Text.Equals("所有")))
            {
                if (XYCombo.Text.Equals("NULL"))
                {
                    tmp_str = " and (len(Acad_Name)<1 or acad_name is null)";
                }
                else
                {
                    tmp_str = " and Acad_Name='" + sql_str(XYCombo.Text) + "'";
                }
            }
            if (ZYCheckBox.Checked && (!ZYCombo.Text.Equals("所有")))
            {
                if (ZYCombo.Text.Equals("NULL"))
                {
                    tmp_str += " and (len(Spec_Name)<1 or Spec_Name is null)";
                }
                else
                {
                    tmp_str = tmp_str + " and Spec_Name='" + sql_str(ZYCombo.Text) + "'";
                }
            }
            if (NJCheckBox.Checked && (!NJCombo.Text.Equals("所有")))
            {
                if (NJCombo.Text.Equals("NULL"))
                {
                    tmp_str += " and (len(Grade_Name)<1 or Grade_Name is null)";
                }
                else
                {
                    tmp_str = tmp_str + " and Grade_Name='" + sql_str(NJCombo.Text) + "'";
                }
            }
            if (BJCheckBox.Checked && (!BJCombo.Text.Equals("所有")))
            {
                if (BJCombo.Text.Equals("NULL"))
                {
                    tmp_str += " and (len(Class_Name)<1 or Class_Name is null)";
                }
                else
                {
                    tmp_str = tmp_str + " and Class_Name='" + sql_str(BJCombo.Text) + "'";
                }
            }
            sqlstr = "select course from Student_Mess where year_id=? and year_no=? and test_type=? and unit_id=?  and toll_flag=true " + tmp_str + " group by course order by course";
            cmd = new OleDbCommand(sqlstr, mainFrm.DB.dbconn);
            cmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cmd.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(dt);
            KMCombo.Items.Clear();
            int no = 0;
            foreach (DataRow dr in dt.Rows)
            {
                no++;
                string newstr = Convert_Cls.get_fieldvalue_str(dr["course"]);
                if (newstr.Length < 1)
                {
                    newstr = "NULL";
                    MessageBox.Show("获取科目出错了");
                    return;
                }
                KMCombo.Items.Add(newstr);//重新加载列表

            }
            KMCombo.Items.Add("所有");//循环加载下拉列表
            KMCombo.Text = "所有";

        }
        /// <summary>
        /// Builds the extra conditions for the student query from every ticked filter not set to
        /// 所有, plus the scope list. 尚未安排 adds assign_flag=false, 已安排 adds assign_flag=true, and
        /// 所有考生 adds nothing. Each fragment starts with " and ". Example: school X and 尚未安排 give "
        /// and Acad_Name='X' and assign_flag=false and toll_flag=true ".
        /// </summary>
        public string getWhere()//得到最终的查询条件
        {

            string tmpstr = "";
            try
            {

                if (XYCheckBox.Checked && (!XYCombo.Text.Equals("所有")))
                {
                    if (XYCombo.Text.Equals("NULL"))
                    {
                        tmpstr = " and (len(Acad_Name)<1 or acad_name is null)";
                    }
                    else
                    {
                        tmpstr = " and Acad_Name='" + sql_str(XYCombo.Text) + "'";
                    }
                }
                if (ZYCheckBox.Checked && (!ZYCombo.Text.Equals("所有")))
                {
                    if (ZYCombo.Text.Equals("NULL"))
                    {
                        tmpstr += " and (len(Spec_Name)<1 or Spec_Name is null)";

                    }
                    else
                    {
                        tmpstr = tmpstr + " and Spec_Name='" + sql_str(ZYCombo.Text) + "'";
                    }
                }
                if (NJCheckBox.Checked && (!NJCombo.Text.Equals("所有")))
                {
                    if (NJCombo.Text.Equals("NULL"))
                    {
                        tmpstr += " and (len(Grade_Name)<1 or Grade_Name is null)";
                    }
                    else
                    {
                        tmpstr = tmpstr + " and Grade_Name='" + sql_str(NJCombo.Text) + "'";
                    }
                }
                if (BJCheckBox.Checked && (!BJCombo.Text.Equals("所有")))
                {
                    if (BJCombo.Text.Equals("NULL"))
                    {
                        tmpstr += " and (len(Class_Name)<1 or Class_Name is null)";
                    }
                    else
                    {
                        tmpstr = tmpstr + " and Class_Name='" + sql_str(BJCombo.Text) + "'";
                    }
                }
                if (KMCheckBox.Checked && (!KMCombo.Text.Equals("所有")))
                {
                    if (KMCombo.Text.Equals("NULL"))
                    {
                        tmpstr += " and (len(course)<1 or course is null)";
                    }
                    else
                    {
                        tmpstr = tmpstr + " and course='" + sql_str(KMCombo.Text) + "'";
                    }

                }
                switch (fwdlist.Text)
                {
                    case "尚未安排":
                        tmpstr += " and assign_flag=false and toll_flag=true ";
                        break;
                    case "已安排":
                        tmpstr += " and assign_flag=true and toll_flag=true ";
                        break;

                }

                return tmpstr;
            }

            catch
            {
                // Any exception yields an empty string, i.e. no extra conditions at all.
                return "";
            }

        }
        #endregion


        /// <summary>
        /// Each checkbox reloads its own combo, whether ticked or cleared, from the filters above
        /// it at that moment. A later change to a higher combo does not refresh the lower lists
        /// until their checkbox is toggled again.
        /// </summary>
        private void XYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getXY();
        }

        private void ZYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getZY();
        }

        private void NJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getNJ();
        }

        private void BJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getBJ();
        }

        private void KMcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getKM();
        }
        private void selec_btn_Click(object sender, EventArgs e)
        {
            // The query button reruns the filtered student query with the current combos and
            // scope.
            init_stud_select_view();
        }

        /// <summary>
        /// 学生选择的查询
        /// </summary>
        public void init_stud_select_view()
        {
            // Reloads the grid with the current filters, then recounts unassigned students from
            // the database, since the grid may show only a filtered part of them.
            string whr = getWhere();
            get_studview_by_where(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                mainFrm.test_tbl.test_type, whr);

            Tbl.Student_Mess_Tbl tmpx = new Tbl.Student_Mess_Tbl();
            noassign_shu = tmpx.get_Student_Mess_Tbl_noassign_count(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // When nobody is left unassigned, a message replaces the title update.
            if (noassign_shu > 0)
            {
                show_title();

            }
            else
            {
                MessageBox.Show("所有考生都被安排到考场，若需要修改请取消考场安排！");
            }
        }
        /// <summary>
        /// 根据查询条件得到学生的list
        /// </summary>
        public void get_studview_by_where(string unit_id, string year_id, string year_no, string test_type, string where)
        {
            Tbl.Student_Mess_Tbl student_mess_tbl = new Tbl.Student_Mess_Tbl();
            // The 随机 checkbox state is passed to the query along with the where text.
            DataTable stud_dt = student_mess_tbl.get_Student_Mess_Tbl_dt_allstud_by_where(unit_id, year_id, year_no, test_type, where, randcheakbox.Checked);
            // Cleared before the null check, so a failed query leaves an empty grid;
            // stud_select_count then keeps its previous value.
            stud_select_view.Rows.Clear();
            if (stud_dt == null)
            {
                return;
            }

            int i = 0;
            foreach (DataRow dr in stud_dt.Rows)
            {
                i = stud_select_view.Rows.Add();
                stud_select_view.Rows[i].Cells["学院"].Value = Convert_Cls.get_fieldvalue_str(dr["acad_name"]);
                stud_select_view.Rows[i].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(dr["spec_name"]);
                stud_select_view.Rows[i].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(dr["grade_name"]);
                stud_select_view.Rows[i].Cells["班级"].Value = Convert_Cls.get_fieldvalue_str(dr["class_name"]);
                stud_select_view.Rows[i].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(dr["stud_name"]);
                stud_select_view.Rows[i].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(dr["stud_id"]);
                stud_select_view.Rows[i].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(dr["cert_id"]);
                stud_select_view.Rows[i].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(dr["course"]);
                // Placement is shown as 是 or 否; save_kc tries only rows whose text is 否.
                bool if_assign = Convert_Cls.get_fieldvalue_bool(dr["assign_flag"]);
                if (if_assign)
                {
                    stud_select_view.Rows[i].Cells["是否已安排"].Value = "是";
                }
                else
                {
                    stud_select_view.Rows[i].Cells["是否已安排"].Value = "否";
                }
                // Every row starts ticked, which is why stud_select_count is set to the row count
                // below. The Tag keeps the DataRow that set_kc reads for stud_id and course.
                stud_select_view.Rows[i].Cells["选择"].Value = true;
                stud_select_view.Rows[i].Tag = dr;
            }
            if (stud_dt.Rows.Count > 0)
            {
                stud_select_count = stud_dt.Rows.Count;
            }
            else
            {
                stud_select_count = 0;
            }
            select_count.Text = stud_select_count.ToString();
        }

        /// <summary>
        /// Draws the 1-based row number in the row header, 15 and 4 pixels from the row's top-left
        /// corner.
        /// </summary>
        private void stud_select_view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture)
                    , e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }

        }

        /// <summary>
        /// Same row numbering for the session grid.
        /// </summary>
        private void kcapview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture)
                    , e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Same row numbering for the lab grid.
        /// </summary>
        private void lab_msg_view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture)
                    , e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }

        }

        /// <summary>
        /// Runs when the current cell is left with a pending edit. The new tick is compared with
        /// if_select captured at edit start, so ticking and unticking back counts nothing. Example:
        /// count 10, unticking one row gives 9.
        /// </summary>
        private void stud_select_view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (stud_select_view.IsCurrentCellDirty)
            {
                bool select = Convert.ToBoolean(e.FormattedValue.ToString());
                if (select != if_select)
                {
                    if (select)
                    {
                        stud_select_count++;
                    }
                    else
                    {
                        stud_select_count--;
                    }

                }
                select_count.Text = stud_select_count.ToString();
            }

        }

        private void stud_select_view_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Captures the tick value before the edit, for CellValidating to compare against.
                if_select = Convert.ToBoolean(stud_select_view.Rows[e.RowIndex].Cells["选择"].Value);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }

        private void save_kc_Click(object sender, EventArgs e)
        {
            try
            {
                // Seats at most the smaller of ticked rows and free seats: 50 ticked with 8 free
                // places 8.
                int assing_num = stud_select_count;
                if (stud_select_count > lab_capacity)
                {
                    assing_num = lab_capacity;
                }
                int lab_index = 0;
                // Refused-course text of the chosen lab, passed to set_kc for each candidate row.
                string lab_no_ap_course = Convert.ToString(lab_msg_view.Rows[lab_view_select].Cells["不可安排科目列表"].Value);
                //判断当前实验室信息中是否有限制考试科目,如果有则不选入实验室
                int i = 0;
                // Walks the grid from the top. Only rows both ticked and marked 否 are tried. i
                // grows only when set_kc accepts, so refused courses do not use up seats.
                while (i < assing_num)
                {
                    if (Convert.ToBoolean(stud_select_view.Rows[lab_index].Cells["选择"].Value)
                        && Convert.ToString(stud_select_view.Rows[lab_index].Cells["是否已安排"].Value) == "否")
                    {
                        if (set_kc(lab_index, lab_no_ap_course))
                        {
                            i++;
                        }

                    }
                    lab_index++;
                    // Reaching the last row stops the walk and reports how many were placed in
                    // this pass.
                    if (lab_index >= stud_select_view.Rows.Count)
                    {
                        MessageBox.Show("由于该实验室科目限制或安排完毕，本次安排的人数为：" + i.ToString());
                        break;
                    }

                }
                // Reload order: session counts first, then the student grid and its unassigned
                // count, then the title.
                show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                    mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                init_stud_select_view();
                show_title();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }

        /// <summary>
        /// Seats one student row into the session kc_view_select and the lab lab_view_select. The
        /// refusal test is a substring search in the displayed refused-course text, so the student
        /// is refused whenever the course name appears anywhere in it. Returns true after the
        /// update call, whatever code that call returns. Returns false on an exception, after
        /// showing it.
        /// </summary>
        public bool set_kc(int row_index, string lab_no_ap_course)
        {

            try
            {
                DataRow stud_row = (DataRow)stud_select_view.Rows[row_index].Tag;
                string course = stud_row["course"].ToString();
                if (lab_no_ap_course.Contains(course))
                {
                    return false;
                }
                string stud_id = stud_row["stud_id"].ToString();
                // Batch comes from the 批次 cell filled by get_kspc, and the session number from the
                // 场次 cell of the chosen row.
                int ks_pc = Convert_Cls.get_fieldvalue_int(kcapview.Rows[kc_view_select].Cells["批次"].Value);
                string test_no = Convert_Cls.get_fieldvalue_str(kcapview.Rows[kc_view_select].Cells["场次"].Value);
                DataRow lab_row = (DataRow)lab_msg_view.Rows[lab_view_select].Tag;
                // linkno and Lab_Name are taken from the lab DataRow stored in the chosen lab
                // row's Tag by show_labMsg.
                int lab_linkno = Convert_Cls.get_fieldvalue_int(lab_row["linkno"]);
                string lab_name = Convert_Cls.get_fieldvalue_str(lab_row["Lab_Name"]);
                assign_stud_withcourse(stud_id, course, ks_pc, lab_linkno, lab_name, test_no, true);
                return true;



            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message + "hh");
                return false;
            }
        }

        /// <summary>
        /// Passes the placement to update_Student_Mess_Tbl_kcap_handmade for the current unit and
        /// exam and returns its code; any exception becomes -1.
        /// </summary>
        public int assign_stud_withcourse(string stud_id, string course, int ks_pc, int linkno,
            string lab_name, string test_no, bool assign_flag)
        {
            try
            {

                Tbl.Student_Mess_Tbl tmp_studtbl = new Tbl.Student_Mess_Tbl();
                int err_code = tmp_studtbl.update_Student_Mess_Tbl_kcap_handmade(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                    mainFrm.test_tbl.test_type, course, stud_id, ks_pc, linkno, lab_name, test_no, assign_flag);
                return err_code;

            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Unticks every row and sets the count straight to 0. Exceptions are swallowed.
        /// </summary>
        private void 取消全选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (stud_select_view.Rows.Count > 0)
                {
                    for (int i = 0; i < stud_select_view.Rows.Count; i++)
                    {
                        stud_select_view.Rows[i].Cells["选择"].Value = false;
                    }
                }

                stud_select_count = 0;
                select_count.Text = stud_select_count.ToString();

            }
            catch
            {

            }

        }

        /// <summary>
        /// Ticks the highlighted rows, counting only those not already ticked, so the count stays
        /// equal to the ticked rows. Example: 3 rows highlighted with 1 already ticked adds 2.
        /// </summary>
        private void 选择选中行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //选择选中行
            if (stud_select_view.SelectedRows.Count > 0)
            {
                int new_select_count = 0;
                foreach (DataGridViewRow selectrow in stud_select_view.SelectedRows)
                {
                    if (!Convert_Cls.get_fieldvalue_bool(selectrow.Cells["选择"].Value))
                    {
                        selectrow.Cells["选择"].Value = true;
                        new_select_count++;
                    }
                }
                stud_select_count += new_select_count;
                select_count.Text = stud_select_count.ToString();
            }
            else
            {
                MessageBox.Show("请选择考生(单击行头可以选择行)。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Mirror of the select item: unticks highlighted rows and subtracts only those that were
        /// ticked.
        /// </summary>
        private void 取消选择ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (stud_select_view.SelectedRows.Count > 0)
            {
                int new_select_count = 0;
                foreach (DataGridViewRow selectrow in stud_select_view.SelectedRows)
                {
                    if (Convert_Cls.get_fieldvalue_bool(selectrow.Cells["选择"].Value))
                    {
                        selectrow.Cells["选择"].Value = false;
                        new_select_count++;
                    }
                }
                stud_select_count -= new_select_count;
                select_count.Text = stud_select_count.ToString();
            }
            else
            {
                MessageBox.Show("请选择考生(单击行头可以选择行)。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the first time-slot index from ks_pc onward whose b_ap is 1, or -1 if none.
        /// Example: b_ap values 0,1,0,1 with ks_pc 2 give 3.
        /// </summary>
        public int find_kstime_ap(int ks_pc)
        {
            //根据考试场次寻找下一个可安排场次的位置
            for (int i = ks_pc; i < mainFrm.course_tbl.test_time_list.Count; i++)
            {
                Tbl.ksdtime_cls tmpcls = mainFrm.course_tbl.test_time_list[i];
                if (tmpcls.b_ap == 1)
                {
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// Closing with students still unassigned asks for confirmation. OK deletes every session
        /// listed in kcapview, with its lab links and its students' placements, so the next load
        /// starts with no sessions and generates again. Cancel keeps the form open. With nobody
        /// unassigned, the form closes and everything is kept.
        /// </summary>
        private void handmade_ap_FormClosing(object sender, FormClosingEventArgs e)
        {
            //判断是否已经安排完,若没有安排完成,还有考生未安排考场,则删除该考试生成的场次,以及考场实验室信息
            if (noassign_shu > 0)
            {

                if (MessageBox.Show(this, "目前还有" + noassign_shu.ToString() + "人尚未安排考场！"
                    + "\r\n" + "若是关闭该窗口，则所有的考场安排将被取消！\r\n是否确认关闭？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {//删除实验室,否则下次安排考场直接从该处开始
                    for (int i = 0; i < kcapview.Rows.Count; i++)
                    {
                        // Rows without a Tag are skipped; test_no is read from the Test_Mess
                        // DataRow in the Tag.
                        DataRow rowtag = (DataRow)kcapview.Rows[i].Tag;
                        if (rowtag != null)
                        {
                            string tmp_testno = Convert_Cls.get_fieldvalue_str(rowtag["test_no"]);
                            Tbl.Test_Lab_Tbl test_lab_tbl = new Tbl.Test_Lab_Tbl();
                            test_lab_tbl.delete_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, tmp_testno);
                            Tbl.Test_Mess_Tbl test_mess_tbl = new Tbl.Test_Mess_Tbl();
                            test_mess_tbl.delete_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, tmp_testno);
                            //取消该考场的考试
                            Tbl.Student_Mess_Tbl student_tbl = new Tbl.Student_Mess_Tbl();
                            student_tbl.update_Student_Mess_Tbl_testno_cancel(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, tmp_testno);
                        }
                    }


                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// Blocked once the reported data exists. It also needs at least one highlighted session
        /// row and a confirmation.
        /// </summary>
        private void delete_kc_Click(object sender, EventArgs e)
        {
            if (Updata.bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
            {
                MessageBox.Show("已生成上报考生数据库，不能再删除考场。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (kcapview.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要删除的场次。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult ifdel = MessageBox.Show("确认要删除选定的场次信息吗？" + "\r\n" + "1、单击“确定”：删除选定的安排场次，你必须重新安排该场次考生；" + "\r\n" +
                "2、单击“取消”，取消本次操作。", "系统警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (ifdel == DialogResult.OK)
            {

                for (int i = 0; i < kcapview.SelectedRows.Count; i++)
                {
                    // SelectedRows are read while the grid is unchanged; the grid is only rebuilt
                    // after the loop.
                    DataRow rowtag = (DataRow)kcapview.SelectedRows[i].Tag;
                    if (rowtag != null)
                    {
                        string tmp_testno = Convert_Cls.get_fieldvalue_str(rowtag["test_no"]);
                        Tbl.Test_Lab_Tbl test_lab_tbl = new Tbl.Test_Lab_Tbl();
                        test_lab_tbl.delete_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                            mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, tmp_testno);
                        Tbl.Test_Mess_Tbl test_mess_tbl = new Tbl.Test_Mess_Tbl();
                        test_mess_tbl.delete_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                            mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, tmp_testno);
                        //取消该考场的考试
                        Tbl.Student_Mess_Tbl student_tbl = new Tbl.Student_Mess_Tbl();
                        // Placements for the deleted session are cancelled, which is what makes
                        // its students appear again as 否.
                        student_tbl.update_Student_Mess_Tbl_testno_cancel(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, tmp_testno);
                        // Adds the row's placed-student count so the title shows the freed
                        // students at once; init_stud_select_view then recounts from the database.
                        noassign_shu += Convert_Cls.get_fieldvalue_int(kcapview.SelectedRows[i].Cells["考试人数"].Value);
                    }
                }
                show_title();//改变标题状态


                // Students are reloaded before sessions. show_kcapview then clamps kc_view_select
                // if the deleted row was the last one.
                init_stud_select_view();
                show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            }

        }

        /// <summary>
        /// Bound to CellContentClick in the designer and left empty; tick counting happens in
        /// CellBeginEdit and CellValidating.
        /// </summary>
        private void stud_select_view_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }






    }
}

/*
 * Arranges exam rooms for the unit, year and test type held in mainFrm. The toolbar handler
 * apkc_tbtn_Click picks random_ap, class_ap or a manual dialog. random_ap dispatches by test type
 * to apkc_morecourse or apkc_onecourse, which fill labs per time batch through
 * assign_stud_withcourse and number sessions with make_test_no. The automatic paths then run
 * ct_change to swap students whose subjects collide in time. show_kcapview rebuilds the session
 * grid after each change and refreshes testNo_string, which the cancel-all handler reads.
 * Admission numbers come from make_unit_testid, and most actions are refused once
 * bm_state_frm.had_make_data reports true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Updata;

namespace 新版校级报名管理系统.KSAssign
{
    public partial class kcap_frm : normal_frm
    {
        /// <summary>
        /// Every test_no returned by the last show_kcapview call, in query order.
        /// canceltnoall_tbtn_Click starts from this array, adds sessions found only in Test_Mess,
        /// and then replaces the array with the merged list.
        /// </summary>
        public string[] testNo_string;
        /// <summary>
        /// Holds the lab_list and course_list state that apkc_morecourse and apkc_onecourse
        /// reinitialise for each batch and update as labs fill. The same instance is kept for the
        /// life of the form, so it is shared across batches and across repeated runs.
        /// </summary>
        public Kcap_Cls kcap_cls = new Kcap_Cls();
        /// <summary>
        /// 考试科目管理对像
        /// </summary>
        private Course_Tbl course_tbl = new Course_Tbl();

        public kcap_frm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Refuses arrangement when any student has registered for more subjects than the test type
        /// allows: two for the two computer test types and one for every other type. The query
        /// receives that limit, so every row it returns is an offender. Offenders are listed in the
        /// hidden morepanel, which is made visible, and false is returned. A null table also
        /// returns false, after a message, and only an empty table returns true. Example: a
        /// computer-level student with 3 subjects appears in the list and blocks both random_ap and
        /// class_ap.
        /// </summary>
        public bool ok_course()
        {
            morecourse_tbl morecoursetbl = new morecourse_tbl();
            int maxcourse;

            switch (mainFrm.test_tbl.test_type)
            {
                case "计算机水平考试":
                case "计算机通过性考试":
                    maxcourse = 2;
                    break;
                default:
                    maxcourse = 1;
                    break;
            }
            DataTable dt = morecoursetbl.get_stud_courseshu_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                mainFrm.test_tbl.test_type, maxcourse);
            if (dt == null)
            {
                msg_box_information("无法读取考生信息。", 1);
                return false;
            }
            if (dt.Rows.Count > 0)
            {
                morepanel.Visible = true;
                set_txt_label(coursetitlelab, mainFrm.test_tbl.test_type + "最多只允许报 " + maxcourse + " 个科目，以下考生超出范围，请到学生信息管理中处理，方可安排考场。");
                // Cleared before filling, so a repeated check replaces the earlier offenders
                // instead of appending to them.
                moreview.Rows.Clear();
                int rowId;
                foreach (DataRow r in dt.Rows)
                {
                    rowId = moreview.Rows.Add();
                    moreview.Rows[rowId].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(r["stud_name"]);
                    moreview.Rows[rowId].Cells["身份证号"].Value = Convert_Cls.get_fieldvalue_str(r["cert_id"]);
                    moreview.Rows[rowId].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(r["spec_name"]);
                    moreview.Rows[rowId].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(r["grade_name"]);
                    moreview.Rows[rowId].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(r["class_name"]);
                    moreview.Rows[rowId].Cells["报考科目数"].Value = Convert_Cls.get_fieldvalue_str(r["course_shu"]);
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the session grid once when the form opens. Any exception from the icon setup or
        /// the query is swallowed, leaving the grid empty rather than failing the load.
        /// </summary>
        private void kcap_frm_Load(object sender, EventArgs e)
        {
            try
            {
                init_icon();
                show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            }
            catch { }
        }

        /// <summary>
        /// Matches the signature of LogAppend and LogAppend_NoEnter, so each of them can re-invoke
        /// itself through Control.Invoke.
        /// </summary>
        private delegate void AlterRichBox(string text, System.Drawing.Color color, int font_size);
        
        public Color Color_Text_Normal = Color.DarkBlue;
        public Color Color_Text_Error = Color.Red;
        public Color Color_Text_Msg = Color.Blue;
        public Color Color_Text_Progress = Color.Green;
         
        /// <summary>
        /// Appends a time-stamped bold line to logbox in the given color and point size. When
        /// called from a thread other than the one that owns logbox, it marshals the same call onto
        /// the UI thread with Invoke, which blocks until that call is done. On the UI thread, the
        /// selection color and font are set before AppendText, so only the new text takes that
        /// style. Errors are swallowed, so logging never interrupts the arrangement loops.
        /// </summary>
        public void LogAppend(string text, Color color, int font_size)
        {
            try
            {
                if (logbox.InvokeRequired)
                {
                    //有调用关系，
                    object[] pList ={ 
                                        text,
                                        color,
                                        font_size
                                    };
                    AlterRichBox tAlterRichBo = new AlterRichBox(LogAppend);
                    this.Invoke(tAlterRichBo, pList);
                }
                else
                {
                    logbox.SelectionColor = color;
                    // A new Font is created on every call, with a fixed face and a bold style.
                    Font f = new Font("宋体", font_size, FontStyle.Bold);
                    logbox.SelectionFont = f;
                    logbox.AppendText(System.DateTime.Now.ToString() + "：" + text);
                    logbox.AppendText("\n");
                    logbox.ScrollToCaret();
                }
            }
            catch { }
        }
        /// <summary>
        /// Works like LogAppend but adds no timestamp prefix and no trailing newline, so successive
        /// calls continue on the same line.
        /// </summary>
        public void LogAppend_NoEnter(string text, Color color, int font_size)
        {
            try
            {
                if (logbox.InvokeRequired)
                {
                    //有调用关系，
                    object[] pList ={ 
                                        text,
                                        color,
                                        font_size
                                    };
                    AlterRichBox tAlterRichBo = new AlterRichBox(LogAppend_NoEnter);
                    this.Invoke(tAlterRichBo, pList);
                }
                else
                {
                    logbox.SelectionColor = color;
                    Font f = new Font("宋体", font_size, FontStyle.Bold);
                    logbox.SelectionFont = f;
                    logbox.AppendText(text);
                    logbox.ScrollToCaret();
                }
            }
            catch { }
        }
        private void initbtn_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Assigns up to stud_shu unassigned students of one course to a lab and batch. It returns
        /// the number of student updates that reported at least one changed row. It returns 0
        /// without touching the database when stud_shu is below 1, for example when a full lab
        /// gives max_shu minus already-placed equal to 0. It returns -1 on any exception. Example:
        /// asking for 30 when only 12 candidate rows come back gives at most 12.
        /// </summary>
        public int assign_stud_withcourse(string unit_id, string year_id, string year_no, string test_type,
            string course, int stud_shu, int ks_pc, int linkno, string lab_name,
            bool assign_flag)
        {
            try
            {
                if (stud_shu < 1)
                {
                    return 0;
                }
                Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
                // Candidate rows are fetched with stud_shu as the limit. Which students come back,
                // and in what order, is decided by that query.
                DataTable dt = s1_tbl.get_Student_Mess_Tbl_dt_rnd(unit_id, year_id, year_no, test_type, course, stud_shu);

                int re = 0;
                string course_str, cert_id_str;
                int ru;
                foreach (DataRow r in dt.Rows)
                {
                    course_str = Convert_Cls.get_fieldvalue_str(r["course"]);
                    cert_id_str = "";
                    // The key that identifies the student in the update depends on mainFrm.IFtgx:
                    // stud_id when it is set, cert_id otherwise. ct_change uses the same switch.
                    if (mainFrm.IFtgx)
                    {
                        cert_id_str = Convert_Cls.get_fieldvalue_str(r["stud_id"]);
                    }
                    else
                    {
                        cert_id_str = Convert_Cls.get_fieldvalue_str(r["cert_id"]);
                    }
                    // Each student is updated separately, so an exception part way through leaves
                    // the earlier students assigned while the method returns -1.
                    ru = s1_tbl.update_Student_Mess_Tbl_kcap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                        mainFrm.test_tbl.test_type, course_str, cert_id_str,
                        ks_pc, linkno, lab_name, assign_flag);
                    if (ru > 0)
                    {
                        re++;
                    }
                }
                return re;
            }
            catch
            {
                return -1;
            }
        }
        private void getstudbtn_Click(object sender, EventArgs e)
        {

        }

        #region 安排一课的方法

        private void apkcbtn_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 返回当前要进行考场安排实验室中未安排的数量
        /// </summary>
        /// <param name="canap_list"></param>
        /// <returns></returns>
        public int had_canassign_lab(List<lab_tbl_struct> canap_list)
        {
            // Counts entries whose b_assigned is false with a linear scan. An empty list gives 0,
            // which ends the while loops in apkc_morecourse and apkc_onecourse.
            int ii = 0;
            for (int i = 0; i < canap_list.Count; i++)
            {
                if (canap_list[i].b_assigned == false)
                {
                    ii++;
                }
            }
            return ii;
        }

        /// <summary>
        /// Fills labs for every batch whose b_ap is 1, in test_time_list order, one lab and one
        /// course at a time. For each batch it first stops the whole run if no unassigned students
        /// remain, then reloads lab and course state in kcap_cls. It then repeatedly takes the
        /// first assignable lab and the first course that get_course_list_idx returns for it, and
        /// fills the lab's free seats with students of that course. A lab is marked done only when
        /// it is exactly full. After the loop, make_test_no numbers the batch's sessions.
        /// </summary>
        public void apkc_morecourse(string unit_id, string year_id, string year_no, string test_type, ShowMsgFrm msgbox)
        {
            // check_ksdata must succeed first, because the method walks
            // mainFrm.course_tbl.test_time_list immediately afterwards.
            if (!mainFrm.course_tbl.check_ksdata())
            {
                MessageBox.Show("无法读取考试参数。");
                return;
            }
            Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
            for (int i = 0; i < mainFrm.course_tbl.test_time_list.Count; i++)
            {
                ksdtime_cls ks_time = mainFrm.course_tbl.test_time_list[i];
                if (ks_time.b_ap == 1)
                {
                    string logstr = "";
                    logstr += "正在为考生安排批次：\r\n";
                    logstr += "批    次：" + ks_time.idx + "\r\n";
                    logstr += "考试日期：" + ks_time.TEST_DATE + "\r\n";
                    logstr += "考试时间：" + ks_time.TEST_TIME + "\r\n";
                    msgbox.setmsg(logstr);
                    msgbox.Show();

                    // The short sleep after Show gives the progress window a moment to paint,
                    // since the arrangement work runs on the calling thread.
                    System.Threading.Thread.Sleep(30);
                    //读取学生数量
                    int all_num = s1_tbl.get_Student_Mess_Tbl_noassign_count(unit_id, year_id, year_no, test_type);
                    // A negative count means the count could not be read and aborts all remaining
                    // batches. Zero means every student is already placed; this also ends the
                    // whole run, not just this batch, after hiding the progress window.
                    if (all_num < 0)
                    {
                        MessageBox.Show("无法读取学生统计，无法进行考场安排", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (all_num < 1)
                    {
                        msgbox.Hide();
                        MessageBox.Show("考场分配完毕。下面将对考试时间有冲突的考生进行调整，请稍候……", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    //初始化实验室信息
                    kcap_cls.init_lab_list_morecourse();
                    LogAppend(kcap_cls.get_lab_list_str(kcap_cls.lab_list), Color.Blue, 9);
                    //读取科目信息
                    kcap_cls.init_course_list();
                    LogAppend(kcap_cls.get_course_list_str(kcap_cls.course_list), Color.Green, 9);
                    // 设置安排列表
                    List<lab_tbl_struct> lab_can_ap_list = new List<lab_tbl_struct>();
                    kcap_cls.get_lab_can_ap_list(ref lab_can_ap_list, unit_id, year_id, year_no, test_type);
                    //建立实验室列表
                    int jj = 0;
                    // Loops while lab_list still holds an unassigned lab. jj caps the loop at 1000
                    // passes, because a lab is marked assigned only when it ends exactly full and
                    // can otherwise be offered again on the next pass.
                    while (had_canassign_lab(kcap_cls.lab_list) > 0)
                    {
                        jj++;
                        if (jj > 1000)
                        {
                            break;
                        }
                        // Course state is re-read on every pass, after the database updates made
                        // by the previous pass.
                        kcap_cls.init_course_list();
                        LogAppend(kcap_cls.get_lab_list_str(kcap_cls.lab_list), Color.Blue, 9);
                        LogAppend(kcap_cls.get_course_list_str(kcap_cls.course_list), Color.Green, 9);
                        //得到已可以安排的实验室列表
                        List<lab_tbl_struct> can_ap_list = kcap_cls.get_lab_list_idx(unit_id, year_id, year_no, test_type);
                        LogAppend(kcap_cls.get_lab_list_str(can_ap_list), Color.Red, 9);
                        // If no lab is offered, nothing more is placed in this batch. The loop
                        // exits, and make_test_no still numbers what was placed.
                        if (can_ap_list.Count < 1)
                        {
                            break;
                        }
                        lab_tbl_struct lab_structitem = can_ap_list[0];
                        List<course_tbl_struct> px_course_list = kcap_cls.get_course_list_idx(lab_structitem, unit_id, year_id, year_no, test_type);
                        LogAppend(kcap_cls.get_course_list_str(px_course_list), Color.Green, 9);
                        // A lab with no capacity or no name is skipped. jj is incremented an extra
                        // time here, so such passes use up the 1000-pass budget twice as fast.
                        if (lab_structitem.max_shu <= 0 || lab_structitem.lab_name.Length <= 0)
                        {
                            jj++;
                            continue;
                        }
                        // A lab with no course to place in it stops this batch with a message
                        // instead of retrying.
                        if (px_course_list.Count < 1)
                        {
                            MessageBox.Show("无法找到可以安排的课程。");
                            break;
                        }
                        //取得列表中的第一个科目名称叫course_name
                        course_tbl_struct course_item = px_course_list[0];
                        //下面开始安排考生
                        //首先检查该考场有多少学生，如果达到预计的考场最大上限则不再安排
                        int already_ap_shu = s1_tbl.get_Student_Mess_Tbl_labassigned_shu(unit_id, year_id, year_no, test_type, ks_time.idx, lab_structitem.lab_name);
                        //下面准备安排的数量
                        int stud_shu_needap = lab_structitem.max_shu - already_ap_shu;
                        // Free seats are max_shu minus the students already in this lab for this
                        // batch. Example: max_shu 40 with 25 already placed asks for 15. If only 9
                        // are found, 34 is not 40, so the lab stays open and can be chosen again
                        // on a later pass.
                        int assignn_stud_shu = assign_stud_withcourse(unit_id, year_id, year_no, test_type, course_item.course_name, stud_shu_needap, ks_time.idx, lab_structitem.linkno, lab_structitem.lab_name, true);
                        if ((assignn_stud_shu + already_ap_shu) == lab_structitem.max_shu)
                        {
                            // lab_structitem was taken from can_ap_list, a separate list, so the
                            // assigned flag is written back into every lab_list entry with the
                            // same lab_name. had_canassign_lab reads lab_list, not can_ap_list.
                            lab_structitem.b_assigned = true;
                            for (int ii = 0; ii < kcap_cls.lab_list.Count; ii++)
                            {
                                if (kcap_cls.lab_list[ii].lab_name.Equals(lab_structitem.lab_name))
                                {
                                    kcap_cls.lab_list[ii] = lab_structitem;
                                }
                            }
                        }
                        // Logs the previous progress text to logbox, then rebuilds it for the
                        // progress window with this lab and the count just placed.
                        LogAppend(logstr, Color.Red, 9);
                        logstr = "正在为考生调整批次：\r\n";
                        logstr += "批    次：" + ks_time.idx + "\r\n";
                        logstr += "考试日期：" + ks_time.TEST_DATE + "\r\n";
                        logstr += "考试时间：" + ks_time.TEST_TIME + "\r\n";
                        logstr += "实 验 室：" + lab_structitem.lab_name + "\r\n";
                        logstr += "安排人数：" + assignn_stud_shu + "\r\n";
                        msgbox.setmsg(logstr);
                        msgbox.Show();
                        System.Threading.Thread.Sleep(30);
                    }
                    //生成考场编号
                    make_test_no(unit_id, year_id, year_no, test_type, ks_time);
                }
            }
        }

        /// <summary>
        /// Parses a bound-lab string into names and capacities. Entries are separated by '●', and
        /// each entry holds a name and a count separated by '◎'. Example: "A◎40●B◎30" yields (A,
        /// 40) and (B, 30). Pieces that do not split into exactly two parts, such as a trailing
        /// empty entry, are dropped, and the count goes through get_fieldvalue_int_0. A null string
        /// throws on Split and yields an empty list; any other exception returns the labs parsed so
        /// far.
        /// </summary>
        public List<lab_struct> get_bindlist(string bindlabstr)
        {
            List<lab_struct> lablist = new List<lab_struct>();
            try
            {
                string[] arr = bindlabstr.Split('●');
                string[] arrItem;
                lab_struct item;
                foreach (string i in arr)
                {
                    arrItem = i.Split('◎');
                    if (arrItem.Length == 2)
                    {
                        item = new lab_struct();
                        item.lab_name = Convert_Cls.get_fieldvalue_str(arrItem[0]);
                        item.max_shu = Convert_Cls.get_fieldvalue_int_0(arrItem[1]);
                        lablist.Add(item);
                    }
                }
                return lablist;
            }
            catch
            {
                return lablist;
            }
        }
        /// <summary>
        /// Single-subject counterpart of apkc_morecourse. Its lab_list comes from
        /// init_lab_list_onecourse, and the chosen entry's lab_name is passed to get_bindlist.
        /// Every lab decoded from that string receives students of the one chosen course under the
        /// entry's shared linkno. Unlike the multi-course version, the entry is marked assigned
        /// after one pass, whether or not its labs filled.
        /// </summary>
        public void apkc_onecourse(string unit_id, string year_id, string year_no, string test_type, ShowMsgFrm msgbox)
        {
            if (!mainFrm.course_tbl.check_ksdata())
            {
                MessageBox.Show("无法读取考试参数。");
                return;
            }
            Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
            for (int i = 0; i < mainFrm.course_tbl.test_time_list.Count; i++)
            {
                ksdtime_cls ks_time = mainFrm.course_tbl.test_time_list[i];
                if (ks_time.b_ap == 1)
                {
                    string logstr = "";
                    logstr += "正在为考生调整批次：\r\n";
                    logstr += "批    次：" + ks_time.idx + "\r\n";
                    logstr += "考试日期：" + ks_time.TEST_DATE + "\r\n";
                    logstr += "考试时间：" + ks_time.TEST_TIME + "\r\n";
                    msgbox.setmsg(logstr);
                    msgbox.Show();

                    System.Threading.Thread.Sleep(30);
                    //读取学生数量
                    int all_num = s1_tbl.get_Student_Mess_Tbl_noassign_count(unit_id, year_id, year_no, test_type);
                    if (all_num < 0)
                    {
                        MessageBox.Show("无法读取学生统计，无法进行考场安排", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (all_num < 1)
                    {
                        msgbox.Hide();
                        MessageBox.Show("考场分配完毕。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    //初始化实验室信息
                    kcap_cls.init_lab_list_onecourse();
                    LogAppend(kcap_cls.get_lab_list_str(kcap_cls.lab_list), Color.Blue, 9);
                    //读取科目信息
                    kcap_cls.init_course_list();
                    LogAppend(kcap_cls.get_course_list_str(kcap_cls.course_list), Color.Green, 9);
                    // 设置安排列表
                    List<lab_tbl_struct> lab_can_ap_list = new List<lab_tbl_struct>();
                    kcap_cls.get_lab_can_ap_list(ref lab_can_ap_list, unit_id, year_id, year_no, test_type);
                    //建立实验室列表
                    int jj = 0;
                    // Uses the same 1000-pass guard as apkc_morecourse. Each completed pass marks
                    // its entry assigned, so only entries skipped for having no capacity or no
                    // name are offered again.
                    while (had_canassign_lab(kcap_cls.lab_list) > 0)
                    {
                        jj++;
                        if (jj > 1000)
                        {
                            break;
                        }
                        kcap_cls.init_course_list();
                        LogAppend(kcap_cls.get_lab_list_str(kcap_cls.lab_list), Color.Blue, 9);
                        LogAppend(kcap_cls.get_course_list_str(kcap_cls.course_list), Color.Green, 9);
                        //得到已可以安排的实验室列表
                        List<lab_tbl_struct> can_ap_list = kcap_cls.get_lab_list_idx(unit_id, year_id, year_no, test_type);
                        LogAppend(kcap_cls.get_lab_list_str(can_ap_list), Color.Red, 9);
                        if (can_ap_list.Count < 1)
                        {
                            break;
                        }
                        lab_tbl_struct lab_structitem = can_ap_list[0];
                        List<course_tbl_struct> px_course_list = kcap_cls.get_course_list_idx(lab_structitem, unit_id, year_id, year_no, test_type);
                        LogAppend(kcap_cls.get_course_list_str(px_course_list), Color.Green, 9);
                        if (lab_structitem.max_shu <= 0 || lab_structitem.lab_name.Length <= 0)
                        {
                            jj++;
                            continue;
                        }
                        if (px_course_list.Count < 1)
                        {
                            MessageBox.Show("无法找到可以安排的课程。");
                            break;
                        }
                        //取得列表中的第一个科目名称叫course_name
                        course_tbl_struct course_item = px_course_list[0];
                        //找到检实验室 循环所有的实验室
                        #region //通用方法
                        List<lab_struct> lablist = new List<lab_struct>();
                        // If the string yields no entries, the inner loop does nothing, but the
                        // entry is still marked assigned below and is not retried.
                        lablist = get_bindlist(lab_structitem.lab_name);
                        int re = 0;
                        for (int i_l = 0; i_l < lablist.Count; i_l++)
                        {
                            //下面开始安排考生
                            //首先检查该考场有多少学生，如果达到预计的考场最大上限则不再安排
                            int already_ap_shu = s1_tbl.get_Student_Mess_Tbl_labassigned_shu(unit_id, year_id, year_no, test_type, ks_time.idx, lablist[i_l].lab_name);
                            //下面准备安排的数量
                            int stud_shu_needap = lablist[i_l].max_shu - already_ap_shu;

                            // Each bound lab is filled up to its own max_shu from get_bindlist,
                            // but all of them share lab_structitem.linkno. make_test_no later uses
                            // that linkno to give the group one session number. re is overwritten
                            // for each lab, so the progress text shows only the current lab's
                            // count.
                            re = assign_stud_withcourse(unit_id, year_id, year_no, test_type, course_item.course_name, stud_shu_needap, ks_time.idx, lab_structitem.linkno, lablist[i_l].lab_name, true);
                            logstr = "正在为考生调整批次：\r\n";
                            logstr += "批    次：" + ks_time.idx + "\r\n";
                            logstr += "考试日期：" + ks_time.TEST_DATE + "\r\n";
                            logstr += "考试时间：" + ks_time.TEST_TIME + "\r\n";
                            logstr += "实 验 室：" + lablist[i_l].lab_name + "\r\n";
                            logstr += "安排人数：" + re + "\r\n";
                            msgbox.setmsg(logstr);
                            msgbox.Show();
                            System.Threading.Thread.Sleep(30);
                        }
                        // Marked assigned unconditionally and written back by name into lab_list,
                        // which is the list had_canassign_lab counts.
                        lab_structitem.b_assigned = true;
                        for (int ii = 0; ii < kcap_cls.lab_list.Count; ii++)
                        {
                            if (kcap_cls.lab_list[ii].lab_name.Equals(lab_structitem.lab_name))
                            {
                                kcap_cls.lab_list[ii] = lab_structitem;
                            }
                        }
                        #endregion
                    }
                    //生成考场编号
                    make_test_no(unit_id, year_id, year_no, test_type, ks_time);
                }
            }
        }

        /// <summary>
        /// Gives a session number (test_no) to each lab or lab group placed in one batch that has
        /// none yet, and records the session's date and time. The first pass handles rows from
        /// get_Student_Mess_Tbl_pc_dt_linkno_0, identified by lab_name. The second pass handles
        /// rows from get_Student_Mess_Tbl_pc_dt_linkno, identified by linkno. Each new number is
        /// the current maximum test_no for the test type plus one, written through makestr_by_int
        /// with width 3. Finally, every (test_no, lab_name) pair of the batch gets a Test_Lab row
        /// if it is missing.
        /// </summary>
        public void make_test_no(string unit_id, string year_id, string year_no, string test_type, ksdtime_cls kstime)
        {
            Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
            DataTable pc_dt = s1_tbl.get_Student_Mess_Tbl_pc_dt_linkno_0(unit_id, year_id, year_no, test_type, kstime.idx);
            // A null table ends the method silently, so neither the second pass nor the Test_Lab
            // step runs.
            if (pc_dt == null)
            {
                return;
            }
            foreach (DataRow r in pc_dt.Rows)
            {
                int slinkno = Convert_Cls.get_fieldvalue_int_0(r["linkno"]);
                string labname_str = Convert_Cls.get_fieldvalue_str(r["lab_name"]);
                Test_Mess_Tbl testtbl = new Test_Mess_Tbl();
                // Labs that already have a number in this batch are skipped, so running the method
                // again for the same batch does not renumber existing sessions.
                if (testtbl.b_maked_testno_by_kspc_and_labname(unit_id, year_id, year_no, test_type, kstime.idx, labname_str) == false)
                {
                    // Example: a highest existing test_no of 4 gives 5. The maximum is re-read for
                    // every lab, so numbers rise by one per new session. A negative result is read
                    // as a failure and ends the whole method, including the Test_Lab step.
                    int new_testno = s1_tbl.get_Student_Mess_Tbl_max_test_no(unit_id, year_id, year_no, test_type);
                    if (new_testno >= 0)
                    {
                        new_testno++;
                        string new_testno_string = mainFuns.makestr_by_int(new_testno, 3);
                        s1_tbl.update_Student_Mess_Tbl_testno(unit_id, year_id, year_no, test_type, kstime.idx, slinkno, labname_str, new_testno_string);
                        DataTable chc_dt = testtbl.select_Test_Mess_Tbl_row(unit_id, year_id, year_no, test_type, new_testno_string);
                        if (chc_dt == null)
                        {
                            MessageBox.Show("检查实验室列表时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // If Test_Mess already holds a row for this number, only its date and time
                        // are updated; otherwise a new row is inserted.
                        if (chc_dt.Rows.Count < 1)
                        {
                            testtbl.insert_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type,
                                new_testno_string,
                                kstime.test_date,
                                kstime.test_time);
                        }
                        else
                        {
                            testtbl.update_Test_Mess_Tbl_testtime(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type,
                                new_testno_string,
                                kstime.test_date,
                                kstime.test_time);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // Second pass, for linked lab groups: one session per linkno.
            // update_Student_Mess_Tbl_testno is called without a lab name, so every student of the
            // group in this batch gets the same number.
            DataTable cpc_dt = s1_tbl.get_Student_Mess_Tbl_pc_dt_linkno(unit_id, year_id, year_no, test_type, kstime.idx);
            if (cpc_dt == null)
            {
                return;
            }
            foreach (DataRow r in cpc_dt.Rows)
            {
                int slinkno = Convert_Cls.get_fieldvalue_int_0(r["linkno"]);
                Test_Mess_Tbl testtbl = new Test_Mess_Tbl();
                if (testtbl.b_maked_testno_by_kspc_and_linkno(unit_id, year_id, year_no, test_type, kstime.idx, slinkno) == false)
                {
                    int new_testno = s1_tbl.get_Student_Mess_Tbl_max_test_no(unit_id, year_id, year_no, test_type);
                    if (new_testno >= 0)
                    {
                        new_testno++;
                        string new_testno_string = mainFuns.makestr_by_int(new_testno, 3);
                        s1_tbl.update_Student_Mess_Tbl_testno(unit_id, year_id, year_no, test_type, kstime.idx, slinkno, new_testno_string);
                        DataTable chc_dt = testtbl.select_Test_Mess_Tbl_row(unit_id, year_id, year_no, test_type, new_testno_string);
                        if (chc_dt == null)
                        {
                            MessageBox.Show("检查实验室列表时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (chc_dt.Rows.Count < 1)
                        {
                            testtbl.insert_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type,
                                new_testno_string,
                                kstime.test_date,
                                kstime.test_time);
                        }
                        else
                        {
                            testtbl.update_Test_Mess_Tbl_testtime(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                                mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type,
                                new_testno_string,
                                kstime.test_date,
                                kstime.test_time);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            //添加lab stud_shu
            Test_Lab_Tbl t_labtbl = new Test_Lab_Tbl();
            // Lists the (test_no, lab_name) pairs of this batch. Missing pairs are inserted with
            // an empty string as the last argument.
            DataTable labdt = t_labtbl.select_Test_Lab_Tbl_dt_tno_labname(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                mainFrm.test_tbl.year_no,
                mainFrm.test_tbl.test_type, kstime.idx);
            if (labdt == null)
            {
                MessageBox.Show("无法读取实验室列表。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (DataRow r in labdt.Rows)
            {
                string test_no = Convert_Cls.get_fieldvalue_str(r["test_no"]);
                string lab_name = Convert_Cls.get_fieldvalue_str(r["lab_name"]);
                DataTable chc_dt = t_labtbl.select_Test_Lab_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                mainFrm.test_tbl.year_no,
                mainFrm.test_tbl.test_type, test_no, lab_name);
                // A null check result aborts with an error box. Pairs already processed keep the
                // rows inserted for them.
                if (chc_dt == null)
                {
                    MessageBox.Show("检查实验室列表时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (chc_dt.Rows.Count < 1)
                {
                    t_labtbl.insert_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                        mainFrm.test_tbl.year_no,
                        mainFrm.test_tbl.test_type, test_no, lab_name, "");
                }
            }
        }
        #endregion

        private void 安排考场ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 刷新考场列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Rebuilds kcapview from one query row per session. Before filling rows, it records every
        /// test_no into testNo_string. For each session it then adds the subject and lab breakdowns
        /// from two more queries, each shown as name(count). Each grid row's Tag holds its DataRow,
        /// which canceltno_tbtn_Click reads back to find the test_no. A null main table leaves the
        /// grid empty and testNo_string unchanged.
        /// </summary>
        public void show_kcapview(string unit_id, string year_id, string year_no, string test_type)
        {
            Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
            DataTable dt = s1_tbl.get_Student_Mess_Tbl_testno_dt(unit_id, year_id, year_no, test_type);
            // Cleared before the null check, so a failed read shows an empty grid rather than
            // stale rows.
            kcapview.Rows.Clear();
            if (dt == null)
            {
                return;
            }
            // Sized to the row count of this read, so the array always matches the sessions just
            // loaded.
            testNo_string = new string[dt.Rows.Count];
            int i2 = 0;
            foreach (DataRow r2 in dt.Rows)
            {
                testNo_string[i2++] = Convert_Cls.get_fieldvalue_str(r2["test_no"]);
            }
            //刷新列表
            int rowid;
            string test_no_string;

            DataTable C_dt;
            DataTable lab_dt;
            foreach (DataRow r in dt.Rows)
            {
                rowid = kcapview.Rows.Add();
                test_no_string = Convert_Cls.get_fieldvalue_str(r["test_no"]);
                kcapview.Rows[rowid].Cells["批次"].Value = Convert_Cls.get_fieldvalue_int_0(r["ks_pc"]);
                kcapview.Rows[rowid].Cells["场次"].Value = test_no_string;
                kcapview.Rows[rowid].Cells["考试日期"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(r["test_date"]), 1);
                kcapview.Rows[rowid].Cells["考试时间"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(r["test_time"]), 7);
                kcapview.Rows[rowid].Cells["考试人数"].Value = Convert_Cls.get_fieldvalue_int_0(r["stud_shu"]);
                C_dt = s1_tbl.get_Student_Mess_Tbl_testno_row_tj_course(unit_id, year_id, year_no, test_type, test_no_string);
                if (C_dt != null)
                {
                    // For this English test type, a session must hold only one course. The first
                    // session with more than one aborts the refresh with a message. The grid is
                    // then filled only up to the offending row, which has no subject or lab
                    // columns.
                    if (test_type == "英语应用能力考试" && C_dt.Rows.Count > 1)
                    {
                        MessageBox.Show(test_no_string + "场 同时安排了AB级考试，请取消全部考场后重新排考~");
                        return;
                    }
                    kcapview.Rows[rowid].Cells["科目数"].Value = C_dt.Rows.Count.ToString();
                    kcapview.Rows[rowid].Cells["科目列表"].Value = get_course_list(C_dt);
                }
                lab_dt = s1_tbl.get_Student_Mess_Tbl_testno_row_tj_lab_name(unit_id, year_id, year_no, test_type, test_no_string);
                if (lab_dt != null)
                {
                    kcapview.Rows[rowid].Cells["实验室数"].Value = lab_dt.Rows.Count.ToString();
                    kcapview.Rows[rowid].Cells["实验室列表"].Value = get_lab_list(lab_dt);
                }
                kcapview.Rows[rowid].Tag = r;
            }
        }
        
        /// <summary>
        /// Joins course(stud_shu) for every row with no separator. Example: rows (A, 20) and (B, 5)
        /// give "A(20)B(5)". A null or empty table gives "".
        /// </summary>
        public string get_course_list(DataTable course_dt)
        {
            if (course_dt == null)
            {
                return "";
            }
            string re = "";
            string s;
            int i;
            foreach (DataRow r in course_dt.Rows)
            {
                s = Convert_Cls.get_fieldvalue_str(r["course"]);
                i = Convert_Cls.get_fieldvalue_int_0(r["stud_shu"]);
                re += s+"("+i+")";
            }
            return re;
        }
        /// <summary>
        /// Uses the same format as get_course_list, with lab_name(stud_shu) pairs.
        /// </summary>
        public string get_lab_list(DataTable lab_dt)
        {
            if (lab_dt == null)
            {
                return "";
            }
            string re = "";
            string s;
            int i;
            foreach (DataRow r in lab_dt.Rows)
            {
                s = Convert_Cls.get_fieldvalue_str(r["lab_name"]);
                i = Convert_Cls.get_fieldvalue_int_0(r["stud_shu"]);
                re += s+"("+i+")";
            }
            return re;
        }
        private void 设置场次时间与监考老师ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void 取消选定考场ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 按场次设置考试时间ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 生成准考证号ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region 新版本生成准考证号

        /// <summary>
        /// Sets test_id for every assigned student of the test type in one UPDATE. The value is
        /// stud_id followed by the trimmed course_id, left-padded with '0' when it is shorter than
        /// two characters. Example: course_id "5" gives stud_id + "05", while "12" is appended as
        /// is. Any failure is swallowed with no message.
        /// </summary>
        public void make_unit_testid_tgx(string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tbclass = new tb_class();
            tbclass.sql = "update Student_Mess as s1_tbl set test_id=stud_id+iif(len(trim(course_id))<2,'0'+trim(course_id),trim(course_id)) ";
            tbclass.sql += "where s1_tbl.unit_id=? and s1_tbl.year_id=? and s1_tbl.year_no=? and s1_tbl.test_type=? and s1_tbl.assign_flag=true";
            tbclass.com = new OleDbCommand(tbclass.sql, mainFrm.DB.dbconn);
            // OleDb binds '?' placeholders by position, not by name, so the four parameters must
            // be added in the order unit_id, year_id, year_no, test_type.
            tbclass.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tbclass.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tbclass.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tbclass.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tbclass.com.Parameters["@unit_id"].Value = unit_id;
            tbclass.com.Parameters["@year_id"].Value = year_id;
            tbclass.com.Parameters["@year_no"].Value = year_no;
            tbclass.com.Parameters["@test_type"].Value = test_type;
            try
            {
                int re = tbclass.com.ExecuteNonQuery();
                tbclass.com.Dispose();
                MessageBox.Show("共为 " + re + " 个考生生成准考证号。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
            }
        }


        #endregion 新版本生成准考证号
        /// <summary>
        /// Generates an admission number for every student. It walks the sessions from Test_Mess,
        /// then each session's labs from Test_Lab, then each lab's students. zuowei counts seats
        /// across all labs of one session and feeds the 3-digit tail of make_test_id. pc restarts
        /// at 1 in each lab and is stored along with the number. Any null read, or any number
        /// shorter than 5 characters, stops the whole run; students already updated keep their
        /// numbers.
        /// </summary>
        public void make_unit_testid(string unit_id, string year_id, string year_no, string test_type)
        {
            Test_Mess_Tbl t1_tbl = new Test_Mess_Tbl();
            DataTable t1_dt = t1_tbl.get_Test_Mess_Tbl_testno_dt(unit_id, year_id, year_no, test_type);
            if (t1_dt == null)
            {
                MessageBox.Show("无法读取场次信息，无法正常生成准考证号。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int re = 0;
            
            // Defaults to No, so without IFtgx the session-based format from make_test_id is
            // always used.
            DialogResult QPY_drs = DialogResult.No;
            if (mainFrm.IFtgx)
            {   
                string QPY_strs;
                QPY_strs = "是否使用【学号+科目代码】生成准考证号？\r\n\r\n若点击否将使用【学校代码+考试年度序号+考试场次+考试类型+座位号(3位)】生成准考证号";
                QPY_drs = MessageBox.Show(this,QPY_strs, "提示", MessageBoxButtons.YesNo);
            }
            foreach (DataRow r1 in t1_dt.Rows)
            {
                string test_no_str = Convert_Cls.get_fieldvalue_str(r1["test_no"]);
                Test_Lab_Tbl t2_tbl = new Test_Lab_Tbl();
                DataTable t2_dt = t2_tbl.select_Test_Lab_Tbl_dt_by_testno(unit_id, year_id, year_no, test_type, test_no_str);
                if (t2_dt == null)
                {
                    MessageBox.Show("无法读取场次[" + test_no_str + "]的实验室信息，无法正常生成准考证号。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Example: a session where lab A holds 30 students and lab B holds 20 gives lab A
                // seats 1–30 and lab B seats 31–50, while pc runs 1–30 and then 1–20.
                int zuowei = 0;
                foreach (DataRow r2 in t2_dt.Rows)
                {
                    string lab_name_str = Convert_Cls.get_fieldvalue_str(r2["lab_name"]);
                    int pc = 0;
                    Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
                    DataTable stud_dt = s1_tbl.get_Student_Mess_Tbl_dt_by_testno_labname(unit_id, year_id, year_no, test_type, test_no_str, lab_name_str);
                    if (stud_dt == null)
                    {
                        MessageBox.Show("无法读取场次[" + test_no_str + "]的考生信息，无法正常生成准考证号。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    foreach (DataRow r3 in stud_dt.Rows)
                    {
                        string cert_id_str = Convert_Cls.get_fieldvalue_str(r3["cert_id"]);
                        string std_id_str = Convert_Cls.get_fieldvalue_str(r3["stud_id"]);
                        string course_str = Convert_Cls.get_fieldvalue_str(r3["course"]);
                        string course_id_str = Convert_Cls.get_fieldvalue_str(r3["course_id"]);
                        zuowei++;
                        pc++;
                        string test_id_str = "";
                        if (mainFrm.IFtgx&&QPY_drs==DialogResult.Yes)
                        {
                            // A one-character course_id gets a leading '0', so the appended code
                            // is at least two characters, as in make_unit_testid_tgx.
                            if (course_id_str.Length < 2)
                            {
                                course_id_str = "0" + course_id_str;
                            }
                            test_id_str =std_id_str+course_id_str;
                        }
                        else
                        {
                           test_id_str = make_test_id(unit_id, year_id, year_no, test_type, test_no_str, zuowei);
                        }
                        // make_test_id returns "" unless its result is exactly 16 characters, so a
                        // code of the wrong length ends up here and aborts the run.
                        if (test_id_str.Length < 5)
                        {
                            MessageBox.Show("无法为考生生成准考证编号：" + std_id_str + "|" + course_str + "。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        int re2 = s1_tbl.update_Student_Mess_Tbl_test_id(unit_id, year_id, year_no, test_type,
                        test_no_str, std_id_str, course_str, test_id_str, pc);
                        if (re2 > 0)
                        {
                            re++;
                        }
                    }
                }
            }
            if (re > 0)
            {
                MessageBox.Show("共为 " + re + " 个考生生成准考证号。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("无法为考生生成准考证号。","系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds a string of width wid from a prefix and a suffix. When they are too long
        /// together, the suffix keeps only its last wid - start.Length characters: start "12", end
        /// "34567", wid 5 gives "12567". Otherwise zeros are inserted between them. Any exception,
        /// such as a prefix longer than wid giving Substring a negative length, returns "".
        /// </summary>
        public string make_str(string start, string end, int wid)
        {
            try
            {
                start = Convert_Cls.get_fieldvalue_str(start);
                end = Convert_Cls.get_fieldvalue_str(end);
                if ((start.Length + end.Length) > wid)
                {
                    int v = wid - start.Length;
                    return start + end.Substring(end.Length - v, v);
                }
                else
                {
                    string str = start;
                    for (int i = 1; i < (wid - start.Length - end.Length); i++)
                    {
                        str += "0";
                    }
                    str += end;
                    return str;
                }
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Concatenates unit_id, year_id, year_no and test_no, then one digit chosen by test_type
        /// (0 for any type not listed), then the seat number through makestr_by_int(no, 3). Only a
        /// 16-character result is returned; anything else gives "". With the lengths declared in
        /// make_unit_testid_tgx (unit_id 6, year_id 2, year_no 1) and a 3-character test_no and
        /// seat, the total is 6+2+1+3+1+3 = 16.
        /// </summary>
        public string make_test_id(string unit_id, string year_id, string year_no, string test_type, string test_no, int no)
        {
            string re = "";
            re = unit_id + year_id + year_no + test_no;
            switch (test_type)
            {
                case "英语应用能力考试":
                    re += "1";
                    break;
                case "计算机水平考试":
                    re += "2";
                    break;
                case "计算机通过性考试":
                    re += "3";
                    break;
                case "高级职业英语考试":
                    re += "4";
                    break;
                case "英语通过性考试":
                    re += "5";
                    break;
                case "高级职业英语通过性考试":
                    re += "6";
                    break;
                case "学科期末考试":
                    re += "7";
                    break;
                case "英语应用能力口语考试":
                    re += "8";
                    break;
                default:
                    re += "0";
                    break;
            }
            re += mainFuns.makestr_by_int(no, 3);
            if (re.Length == 16)
            {
                return re;
            }
            return "";
        }
        
        private void 取消全部考场ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Close button of morepanel. It only hides the offender list; the rows stay until
            // ok_course clears them on its next run.
            morepanel.Visible = false;
        }
        //安排考场
        private void apkc_tbtn_Click(object sender, EventArgs e)
        {
            // Checks up front that there are unassigned students and assignable labs before
            // offering any method. A negative count means the read failed.
            Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
            int all_num = s1_tbl.get_Student_Mess_Tbl_noassign_count(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (all_num < 0)
            {
                MessageBox.Show("无法读取学生统计，无法进行考场安排", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (all_num < 1)
            {
                MessageBox.Show("未有可安排的考生信息。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //开始安排
            LabMsg_Tbl labtbl = new LabMsg_Tbl();
            DataTable labdt = new DataTable();
            labdt = labtbl.get_LabMsg_Tbl_dt_canap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);

            // An empty lab table stops here as well, because every arrangement method needs at
            // least one lab row.
            if (labdt == null || labdt.Rows.Count == 0)
            {
                MessageBox.Show("未有可安排的实验室信息，请进入[报名前设置]→[初始化实验室]窗口设置实验室信息。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // With IFtgx, the user chooses a method through kc_ap_way. fs 1 runs random_ap, fs 2
            // runs class_ap, and fs 3 opens the manual handmade_ap dialog and then runs the
            // conflict swap if any sessions exist. Any other fs value does nothing. Without IFtgx,
            // random_ap always runs.
            if (mainFrm.IFtgx)
            {
                kc_ap_way fsfm = new kc_ap_way();
                fsfm.StartPosition = FormStartPosition.CenterScreen;
                fsfm.ShowDialog();
                if (fsfm.fs == 1)
                {
                    random_ap();
                    return;
                }
                else if (fsfm.fs == 2)
                {
                    class_ap();
                    return;
                }
                else if (fsfm.fs == 3)
                {
                    handmade_ap hfm = new handmade_ap();
                    hfm.StartPosition = FormStartPosition.CenterScreen;
                    hfm.ShowDialog();
                    try
                    {
                        show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                      mainFrm.test_tbl.test_type);
                        if (kcapview.Rows.Count > 0)
                        {
                            // ct_change() asks for confirmation and refuses once the report data
                            // is made. The grid is refreshed again afterwards so that swapped
                            // students show.
                            ct_change();
                            show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                    mainFrm.test_tbl.test_type);
                        }
                    }
                    catch { }
                    return;
                }
            }
            else
            {
                random_ap();
            }
        }
        /// <summary>
        /// Confirms with the user, checks subject limits, and refuses if report data exists. It
        /// then dispatches on test_type: the three multi-subject types go to apkc_morecourse and
        /// the four English types go to apkc_onecourse, each followed by the conflict swap. Any
        /// other type arranges nothing. The finally block always refreshes the grid and closes the
        /// progress window, even after a swallowed exception.
        /// </summary>
        public void random_ap()
        {
            try
            {
                DialogResult DRS = MessageBox.Show("安排考场，将花费几分钟，期间请不要做其它操作\r\n1、单击“确定”继续安排；\r\n单击“取消”取消此次操作。", "系统提醒",
               MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DRS != DialogResult.OK)
                {
                    return;
                }
                // ok_course runs before the had_make_data check, so the offender panel can appear
                // even when arrangement is then refused.
                bool if_ok_course = ok_course();
                if (!if_ok_course)
                {
                    return;
                }

                if (bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
                {
                    MessageBox.Show("已生成上报考生数据库，不能安排考场。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ShowMsgFrm msgbox = new ShowMsgFrm();
                msgbox.setmsg("准备安排考场，安排考场需要花较长时间，请稍候....");
                msgbox.Show();
                System.Threading.Thread.Sleep(30);
                try
                {
                    switch (mainFrm.test_tbl.test_type)
                    {
                        case "期末考试":
                        case "计算机水平考试":
                        case "计算机通过性考试":
                            apkc_morecourse(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, msgbox);
                            ct_change(msgbox);
                            break;
                        case "英语应用能力口语考试":
                        case "英语应用能力考试":
                        case "高级职业英语考试":
                        case "英语通过性考试":
                            apkc_onecourse(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, msgbox);
                            ct_change(msgbox);
                            break;
                        default:
                            break;
                    }
                }
                catch { }
                finally
                {
                    show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                          mainFrm.test_tbl.test_type);
                    msgbox.Close();
                }
            }
            catch { }
        }
        /*冲突考生安排系统*/
        public void ct_change(ShowMsgFrm msgbox)
        {
            // Resolves time conflicts by swapping. Each pass re-reads the conflicting students and
            // takes the first one. It finds a partner in the same batch through get_tz_stud_dt,
            // then swaps their arrangements with two update_stud_ks_msg calls: r takes a's values,
            // then a takes r's. all_while counts swaps where both updates changed rows, and
            // all_unfind counts students that were skipped or not swapped.
            morecourse_tbl mctbl = new morecourse_tbl();
            DataTable ctdt = mctbl.get_ctstud_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (ctdt == null)
            {
                return;
            }
            // If there are no conflicts at the start, that is reported and the method ends. A null
            // table ends it silently.
            if (ctdt.Rows.Count < 1)
            {
                msgbox.Hide();
                msg_box_information("未找到有考试时间冲突的考生。\r\n请核对所有的实验室是否都按照已设的绑定组合以及人数安排考生！", 1);
                return;
            }
            msgbox.setmsg("有考生考试时间冲突，系统正在进行调整，请稍候....");
            System.Threading.Thread.Sleep(30);
            // DoEvents lets the progress window repaint, since this work runs on the UI thread.
            Application.DoEvents();
            int num = 0;
            int all_re = ctdt.Rows.Count;
            int all_while = 0;
            int all_unfind = 0;
            try
            {
                DataRow r;
                string r_sname, r_cert, r_labname, r_course;
                int r_test_ckpc;
                string c_where, l_where;
                DataTable adt;
                DataRow a;
                // The loop is bounded by the initial conflict count. With 3 conflicting students
                // it runs at most 4 passes (num 1 to 4), and it stops sooner once a re-read finds
                // none. Because the first row is taken on each pass, a student who cannot be
                // swapped may be picked again and counted again in all_unfind.
                while (num <= all_re)
                {
                    // The two branches differ only in the key shown in the progress text: stud_id
                    // with IFtgx, cert_id otherwise. Both pass the whole rows to
                    // update_stud_ks_msg.
                    if (mainFrm.IFtgx)
                    {
                        num++;
                        ctdt = mctbl.get_ctstud_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                        if (ctdt == null)//没有调整
                        {
                            all_unfind++;
                            continue;
                        }
                        if (ctdt.Rows.Count < 1)//无考试时间冲突考生
                        {
                            msgbox.Hide();
                            break;
                        }
                        r = ctdt.Rows[0];
                        r_sname = Convert_Cls.get_fieldvalue_str(r["stud_name"]);
                        r_cert = Convert_Cls.get_fieldvalue_str(r["stud_id"]);
                        r_labname = Convert_Cls.get_fieldvalue_str(r["lab_name"]);
                        r_course = Convert_Cls.get_fieldvalue_str(r["course"]);
                        r_test_ckpc = Convert_Cls.get_fieldvalue_int_0(r["ks_pc"]);

                        string logstr = "";
                        logstr += "正在为考生调整场次：\r\n";
                        logstr += "姓    名：" + r_sname + "\r\n";
                        logstr += "学    号：" + r_cert + "\r\n";
                        logstr += "实 验 室：" + r_labname + "\r\n";
                        logstr += "考试科目：" + r_course + "\r\n";
                        logstr += "考试批次：" + r_test_ckpc + "\r\n";
                        msgbox.setmsg(logstr);
                        msgbox.Show();
                        System.Threading.Thread.Sleep(30);
                        if (r_labname.Length < 1 || r_course.Length < 1)
                        {
                            msg_box_information("非法考生信息。", 3);
                            all_unfind++;
                            continue;
                        }
                        if (r_test_ckpc < 1)
                        {
                            msg_box_information("非法的考试批次。", 3);
                            all_unfind++;
                            continue;
                        }
                        //读取附属信息
                        l_where = mctbl.get_lab_where(r_course);
                        c_where = mctbl.get_course_where(r_labname);
                        //需要进行交换的学生
                        adt = mctbl.get_tz_stud_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, r_test_ckpc, l_where, c_where);
                        if (adt == null || adt.Rows.Count < 1)
                        {
                            all_unfind++;
                            continue;
                        }
                        try
                        {
                            a = adt.Rows[0];
                            // This continue adds to neither counter.
                            if (r == null || a == null)
                            {
                                msg_box_information("无法读取调换信息。", 3);
                                continue;
                            }
                            // Both directions must change at least one row to count as a swap. If
                            // only one does, the pair is counted as unresolved and the one-sided
                            // change stays in place.
                            int rows1 = mctbl.update_stud_ks_msg(r, a, mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                            int rows2 = mctbl.update_stud_ks_msg(a, r, mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                            if (rows1 > 0 && rows2 > 0)
                            {
                                all_while++;
                            }
                            else
                            {
                                all_unfind++;
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        num++;
                        ctdt = mctbl.get_ctstud_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                        if (ctdt == null)//没有调整
                        {
                            all_unfind++;
                            continue;
                        }
                        if (ctdt.Rows.Count < 1)//无考试时间冲突考生
                        {
                            msgbox.Hide();
                            break;
                        }
                        DataRow r1 = ctdt.Rows[0];
                        string r_sname1, r_cert1, r_labname1, r_course1;
                        int r_test_ckpc1;

                        r_sname1 = Convert_Cls.get_fieldvalue_str(r1["stud_name"]);
                        r_cert1 = Convert_Cls.get_fieldvalue_str(r1["cert_id"]);
                        r_labname1 = Convert_Cls.get_fieldvalue_str(r1["lab_name"]);
                        r_course1 = Convert_Cls.get_fieldvalue_str(r1["course"]);
                        r_test_ckpc1 = Convert_Cls.get_fieldvalue_int_0(r1["ks_pc"]);

                        string logstr1 = "";
                        logstr1 += "正在为考生调整场次：\r\n";
                        logstr1 += "姓    名：" + r_sname1 + "\r\n";
                        logstr1 += "身份证号：" + r_cert1 + "\r\n";
                        logstr1 += "实 验 室：" + r_labname1 + "\r\n";
                        logstr1 += "考试科目：" + r_course1 + "\r\n";
                        logstr1 += "考试批次：" + r_test_ckpc1 + "\r\n";
                        msgbox.setmsg(logstr1);
                        msgbox.Show();
                        System.Threading.Thread.Sleep(30);
                        if (r_labname1.Length < 1 || r_course1.Length < 1)
                        {
                            msg_box_information("非法考生信息。", 3);
                            all_unfind++;
                            continue;
                        }
                        if (r_test_ckpc1 < 1)
                        {
                            msg_box_information("非法的考试批次。", 3);
                            all_unfind++;
                            continue;
                        }
                        //读取附属信息
                        string l_where1 = mctbl.get_lab_where(r_course1);
                        string c_where1 = mctbl.get_course_where(r_labname1);
                        //需要进行交换的学生
                        DataTable adt1 = mctbl.get_tz_stud_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                            r_test_ckpc1, l_where1, c_where1);
                        if (adt1 == null || adt1.Rows.Count < 1)
                        {
                            all_unfind++;
                            continue;
                        }
                        try
                        {
                            DataRow a1 = adt1.Rows[0];
                            if (r1 == null || a1 == null)
                            {
                                msg_box_information("无法读取调换信息。", 3);
                                continue;
                            }
                            int rows1 = mctbl.update_stud_ks_msg(r1, a1, mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                            int rows2 = mctbl.update_stud_ks_msg(a1, r1, mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                            if (rows1 > 0 && rows2 > 0)
                            {
                                all_while++;
                            }
                            else
                            {
                                all_unfind++;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Checked after each full pass. Passes that end with continue are bounded only
                    // by the while condition.
                    if (num > all_re)
                    {
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            msgbox.Hide();
            // The summary appears only when something was attempted. It names the unresolved count
            // when there is one.
            if (all_while > 0 || all_unfind > 0)
            {
                if (all_unfind > 0)
                {
                    msg_box_information("有考生考试时间冲突，共调整了 " + all_while + " 人,无法进行调整有 " + all_unfind + " 人。\r\n你可以进入“考场安排”→“考生报考多科目冲突调整”查看报考多科目的详细信息。", 3);
                }
                else
                {
                    msg_box_information("有考生考试时间冲突，系统自动作了调整。\r\n请核对所有的实验室是否都按照已设的绑定组合以及人数安排考生！", 3);
                }
            }
        }
        /*冲突考生安排系统*/
        private void testtime_tbtn_Click(object sender, EventArgs e)
        {
            // Opens the per-batch time editor modally and refreshes the grid once it closes.
            // Cancelling the prompt leaves everything untouched.
            DialogResult DRS = MessageBox.Show("提示：若对考场时间没有特别要求，不需要进入修改操作\r\n1、单击“确定”进入修改；\r\n2、单击“取消”取消此次操作。", "系统提醒",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DRS != DialogResult.OK)
            {
                return;
            }
            testtime_set_pc_frm testpcfm = new testtime_set_pc_frm();
            testpcfm.StartPosition = FormStartPosition.CenterScreen;
            testpcfm.ShowDialog();
            try
            {
                show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                          mainFrm.test_tbl.test_type);
            }
            catch { }
        }

        private void teach_tbtn_Click(object sender, EventArgs e)
        {
            // Opens the per-lab proctor dialog. The grid is not refreshed afterwards, since none
            // of its columns show proctor data.
            teach_set_lab_frm teachsetlabfm = new teach_set_lab_frm();
            teachsetlabfm.StartPosition = FormStartPosition.CenterScreen;
            teachsetlabfm.ShowDialog();
        }

        private void mcert_tbtn_Click(object sender, EventArgs e)
        {
            // After confirmation, generates admission numbers through make_unit_testid. It is
            // refused once had_make_data reports true, so numbers cannot be regenerated after that
            // point.
            DialogResult DRS = MessageBox.Show("生成准考证，将会花费时间，期间请不要做其它操作，\r\n1、单击“确定”继续生成准考证；\r\n2、单击“取消”取消此次操作。", "系统提醒",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DRS != DialogResult.OK)
            {
                return;
            }
            if (bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
            {
                MessageBox.Show("已生成上报考生数据库，不能重新生成准考证号。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            make_unit_testid(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
        }

        private void canceltno_tbtn_Click(object sender, EventArgs e)
        {
            // Cancels each selected session: it deletes the session's Test_Lab and Test_Mess rows,
            // clears the session from its students through update_Student_Mess_Tbl_testno_cancel,
            // and then refreshes. The test_no comes from the DataRow stored in the grid row's Tag
            // by show_kcapview; rows with a null Tag are skipped.
            if (bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
            {
                MessageBox.Show("已生成上报考生数据库，不能再取消考场。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (kcapview.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要删除的场次。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DialogResult DRS = MessageBox.Show("确认要取消选定的场次信息吗？\r\n1、单击“确定”：取消选定的安排场次，你必须重新安排该场次考生；\r\n" +
                "2、单击“取消”，取消本次操作。", "系统警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DRS != DialogResult.OK)
            {
                return;
            }
            for (int i = 0; i < kcapview.SelectedRows.Count; i++)
            {
                DataRow r = (DataRow)kcapview.SelectedRows[i].Tag;
                if (r != null)
                {
                    string test_no = Convert_Cls.get_fieldvalue_str(r["test_no"]);
                    Test_Lab_Tbl t1_tbl = new Test_Lab_Tbl();
                    t1_tbl.delete_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                        mainFrm.test_tbl.test_type, test_no);
                    Test_Mess_Tbl t2_tbl = new Test_Mess_Tbl();
                    t2_tbl.delete_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                        mainFrm.test_tbl.test_type, test_no);
                    Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
                    s1_tbl.update_Student_Mess_Tbl_testno_cancel(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no);
                }
            }
            show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                          mainFrm.test_tbl.test_type);
        }

        private void canceltnoall_tbtn_Click(object sender, EventArgs e)
        {
            // Cancels every session. The list merges testNo_string with all Test_Mess rows, so
            // sessions left without students are removed too, and Contains keeps duplicates out.
            // Example: the grid shows 001 and 002 while Test_Mess also holds 003, so all three are
            // deleted. The merged list replaces testNo_string before the empty check.
            if (bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
            {
                MessageBox.Show("已生成上报考生数据库，不能再取消考场。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //取消全部场次：连同未安排考生的空场次
            List<string> tno_list = new List<string>(testNo_string);
            foreach (DataRow r in new Test_Mess_Tbl().select_Test_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type).Rows)
                if (!tno_list.Contains(Convert_Cls.get_fieldvalue_str(r["test_no"]))) tno_list.Add(Convert_Cls.get_fieldvalue_str(r["test_no"]));
            testNo_string = tno_list.ToArray();
            if (testNo_string.Length < 1)
            {
                MessageBox.Show("未有可删除的考场信息。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;

            }
            DialogResult DRS = MessageBox.Show("确认要取消所有场次信息吗？\r\n1、单击“确定”：取消所有的安排场次，你必须重新安排考场；\r\n" +
                "2、单击“取消”，取消本次操作。", "系统警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DRS != DialogResult.OK)
            {
                return;
            }
            // Each session goes through the same three steps as a single cancellation: Test_Lab
            // rows, then the Test_Mess row, then the students' session fields.
            for (int i = 0; i < testNo_string.Length; i++)
            {
                string test_no = testNo_string[i];
                Test_Lab_Tbl t1_tbl = new Test_Lab_Tbl();
                t1_tbl.delete_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                    mainFrm.test_tbl.test_type, test_no);
                Test_Mess_Tbl t2_tbl = new Test_Mess_Tbl();
                t2_tbl.delete_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                    mainFrm.test_tbl.test_type, test_no);
                Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
                s1_tbl.update_Student_Mess_Tbl_testno_cancel(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no);
            }
            show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                          mainFrm.test_tbl.test_type);
        }

        private void refresh_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                          mainFrm.test_tbl.test_type);
            }
            catch { }
        }

        private void ctchange_tbtn_Click(object sender, EventArgs e)
        {
            ct_change();
        }

        public void ct_change()
        {
            // Interactive wrapper around ct_change(msgbox). It refuses once report data is made,
            // asks for confirmation, shows a progress window for the run, and always closes that
            // window in finally.
            if (bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
            {
                MessageBox.Show("已生成上报考生数据库，不允许再次修改数据。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DialogResult DRS = MessageBox.Show("调整冲突考生，将会花费时间，期间请不要做其它操作，\r\n1、单击“确定”继续调整；\r\n单击“取消”取消此次操作。", "系统提醒",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DRS != DialogResult.OK)
            {
                return;
            }
            ShowMsgFrm msgbox = new ShowMsgFrm();
            msgbox.setmsg("正在读取冲突考生信息，需要花较长时间，请稍候....");
            msgbox.Show();
            System.Threading.Thread.Sleep(30);
            try
            {
                ct_change(msgbox);
            }
            catch { }
            finally
            {
                msgbox.Show();
                msgbox.Close();
            }
        }

        /// <summary>
        /// Draws the 1-based row number in the row header area, 15 px from the left and 4 px down.
        /// It uses the row's inherited font, or Control.DefaultFont when there is none.
        /// </summary>
        private void kcapview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }
        /// <summary>
        /// Same row-number drawing as kcapview, applied to the offender list.
        /// </summary>
        private void moreview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        private void kc_ap_handmake_Click(object sender, EventArgs e)
        {

            // Opens the manual arrangement dialog modally without refreshing the grid afterwards.
            handmade_ap hfm = new handmade_ap();
            hfm.StartPosition = FormStartPosition.CenterScreen;
            hfm.ShowDialog();
        }

        /// <summary>
        /// Runs the same checks as random_ap, then ap_kc_by_class and the conflict swap, whatever
        /// the test type. Unlike random_ap, the grid is refreshed only when both steps finish
        /// without an exception, and an exception from either is shown in a message box.
        /// </summary>
        public void class_ap()
        {
            try
            {
                DialogResult DRS = MessageBox.Show("安排考场，将花费几分钟，期间请不要做其它操作\r\n1、单击“确定”继续安排；\r\n单击“取消”取消此次操作。", "系统提醒",
               MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DRS != DialogResult.OK)
                {
                    return;
                }
                bool if_ok_course = ok_course();
                if (!if_ok_course)
                {
                    return;
                }

                if (bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type))
                {
                    MessageBox.Show("已生成上报考生数据库，不能安排考场。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ShowMsgFrm msgbox = new ShowMsgFrm();
                msgbox.setmsg("准备安排考场，安排考场需要花较长时间，请稍候....");
                msgbox.Show();
                System.Threading.Thread.Sleep(30);

                try
                {
                    ap_kc_by_class(msgbox);
                    ct_change(msgbox);
                    show_kcapview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                      mainFrm.test_tbl.test_type);
                }
                catch (Exception ee) { System.Windows.Forms.MessageBox.Show(ee.Message); }
            }
            catch { }

        }

        /// <summary>
        /// Fills labs in table order for each batch whose b_ap is 1, creating sessions as it goes.
        /// A lab with a linkno below 1 becomes its own session; a lab with a linkno starts one
        /// session shared by every lab row with that linkno. Session numbers come from cnted, which
        /// keeps counting across batches, so the first session is makestr_by_int(1, 3). Students
        /// come from an unassigned list that studindex walks and that is re-read after each lab or
        /// group.
        /// </summary>
        public void ap_kc_by_class(ShowMsgFrm msgbox)
        {
            Student_Mess_Tbl s1_tbl = new Student_Mess_Tbl();
            // Read once before any batch; later reads happen after each lab or group.
            DataTable stud_dt = s1_tbl.get_Student_Mess_Tbl_dt_allstud_by_where(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                mainFrm.test_tbl.test_type, " and assign_flag=false", false);
            int cnted = 0;
            for (int i = 0; i < mainFrm.course_tbl.test_time_list.Count; i++)
            {
                ksdtime_cls ks_time = mainFrm.course_tbl.test_time_list[i];
                if (ks_time.b_ap == 1)
                {
                    LabMsg_Tbl labtbl = new LabMsg_Tbl();
                    DataTable labdt = new DataTable();
                    labdt = labtbl.get_LabMsg_Tbl_dt_canap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id,
                        mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                    // A null lab table ends the whole method, including the later batches.
                    if (labdt == null)
                    {
                        return;
                    }
                    Test_Mess_Tbl t1_tbl = new Test_Mess_Tbl();
                    Test_Lab_Tbl t2_tbl = new Test_Lab_Tbl();
                    string logstr = "";
                    logstr += "正在为考生安排批次：\r\n";
                    logstr += "批    次：" + ks_time.idx + "\r\n";
                    logstr += "考试日期：" + ks_time.TEST_DATE + "\r\n";
                    logstr += "考试时间：" + ks_time.TEST_TIME + "\r\n";
                    msgbox.setmsg(logstr);
                    try
                    {
                        for (int i_2 = 0; i_2 < labdt.Rows.Count; i_2++)
                        {

                            // With no unassigned students left, the list is re-read and this lab
                            // is skipped without creating a session. The loop still runs through
                            // the remaining labs.
                            if (stud_dt.Rows.Count == 0)
                            {
                                stud_dt = s1_tbl.get_Student_Mess_Tbl_dt_allstud_by_where(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                mainFrm.test_tbl.test_type, " and assign_flag=false", false);
                                continue;
                            }
                            // cnted rises only when a session is actually created, so labs skipped
                            // for lack of students leave no gaps in the numbering.
                            cnted++;
                            string test_no = mainFuns.makestr_by_int(cnted, 3);
                            int zuhsh = Convert_Cls.get_fieldvalue_int_0(labdt.Rows[i_2]["linkno"]);
                            int labshu = 0;
                            string labname = "";
                            int studindex = 0;
                            string nolist = Convert_Cls.get_fieldvalue_str(labdt.Rows[i_2]["nolist"]);
                            List<string> lab_couse_list = labtbl.get_course_list(mainFrm.course_tbl, nolist);
                            string couse_list = labtbl.get_course_list_str_show(mainFrm.course_tbl, lab_couse_list);
                            string course = "";
                            string sno = "";
                            if (zuhsh < 1)
                            {
                                labshu = Convert_Cls.get_fieldvalue_int_0(labdt.Rows[i_2]["max_shu"]);
                                labname = Convert_Cls.get_fieldvalue_str(labdt.Rows[i_2]["Lab_Name"]);
                                t1_tbl.insert_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no,
                                    ks_time.test_date, ks_time.test_time);
                                t2_tbl.insert_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                                        test_no, labname, "");
                                // Seat loop: i_3 counts placed students up to the lab's max_shu,
                                // and studindex walks the student list. A student whose course
                                // text occurs in couse_list is passed over; couse_list is a
                                // string, so this is a substring test. studindex then advances and
                                // i_3-- undoes the loop increment so the seat stays free. Example:
                                // max_shu 2 with courses X, Y, Z and only Y in the list places X
                                // and Z.
                                for (int i_3 = 0; i_3 < labshu && studindex < stud_dt.Rows.Count; i_3++)
                                {
                                    course = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[studindex]["course"]);
                                    sno = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[studindex]["stud_id"]);
                                    if (couse_list.Contains(course))
                                    {
                                        studindex++;
                                        i_3--;
                                    }
                                    else
                                    {
                                        // The batch stored is i + 1, which is the position in
                                        // test_time_list plus one. test_no is the session number
                                        // created above for this lab or group.
                                        s1_tbl.update_Student_Mess_Tbl_kcap_handmade(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                        mainFrm.test_tbl.test_type, course, sno, i + 1, zuhsh, labname, test_no, true);
                                        studindex++;
                                        // Reaching the end of the list leaves the seat loop early;
                                        // the loop condition would also stop it there.
                                        if (studindex == stud_dt.Rows.Count)
                                        {
                                            msgbox.setmsg("考场安排完毕，下面将对有考试时间冲突的考试进行调整，请稍候");
                                            msgbox.Show();
                                            System.Threading.Thread.Sleep(30);
                                            msgbox.Hide();
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // DataTable.Select returns every lab row with this linkno, and all
                                // of them get the same test_no and one shared Test_Mess row.
                                DataRow[] r = labdt.Select("linkno=" + zuhsh);
                                t1_tbl.insert_Test_Mess_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, test_no,
                                    ks_time.test_date, ks_time.test_time);
                                foreach (DataRow dr in r)
                                {
                                    labshu = Convert_Cls.get_fieldvalue_int_0(dr["max_shu"]);
                                    labname = Convert_Cls.get_fieldvalue_str(dr["Lab_Name"]);
                                    t2_tbl.insert_Test_Lab_Tbl(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                                        test_no, labname, "");
                                    for (int i_3 = 0; i_3 < labshu && studindex < stud_dt.Rows.Count; i_3++)
                                    {
                                        course = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[studindex]["course"]);
                                        sno = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[studindex]["stud_id"]);
                                        if (couse_list.Contains(course))
                                        {
                                            studindex++;
                                            i_3--;
                                        }
                                        else
                                        {
                                            s1_tbl.update_Student_Mess_Tbl_kcap_handmade(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                            mainFrm.test_tbl.test_type, course, sno, i + 1, zuhsh, labname, test_no, true);
                                            studindex++;
                                            if (studindex == stud_dt.Rows.Count)
                                            {
                                                msgbox.setmsg("考场安排完毕，下面将对有考试时间冲突的考试进行调整，请稍候");
                                                msgbox.Show();
                                                System.Threading.Thread.Sleep(30);
                                                msgbox.Hide();
                                                break;
                                            }
                                        }
                                    }
                                    // i_2 advances once per grouped row and is stepped back once
                                    // after the group, so the for loop's own increment lands on
                                    // the row after the group. This relies on the group's rows
                                    // sitting together in labdt, starting at i_2.
                                    i_2++;
                                }
                                i_2--;
                            }
                            // studindex is declared per lab and starts at 0, so each lab or group
                            // walks a freshly read list of students that are still unassigned.
                            stud_dt = s1_tbl.get_Student_Mess_Tbl_dt_allstud_by_where(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                            mainFrm.test_tbl.test_type, " and assign_flag=false", false);
                        }
                    }
                    catch (Exception ee)
                    {
                        System.Windows.Forms.MessageBox.Show(ee.Message);
                    }
                }
            }
        }

    }
}

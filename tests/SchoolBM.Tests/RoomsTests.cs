/*
 * Tests room assignment against the current exam's tables. This covers automatic assignment by
 * random and by class in kcap_frm, ticket number generation, cancelling sessions, manual
 * assignment in handmade_ap, and moving sessions between time slots in testtime_set_pc_frm. Every
 * test starts with TestHelper.start and adds its own labs and candidates. It may go through
 * english_assigned, which also assigns rooms, or tgx_candidates, which switches to the pass test
 * and leaves candidates unassigned. Private handlers are invoked by reflection with a null sender,
 * and assertions read grids by field name and re-query the candidate, session and session-lab
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.KSAssign;
using 新版校级报名管理系统.Tbl;

namespace SchoolBM.Tests
{
    /// <summary>
    /// Shares the "app" collection with the printing tests, so xUnit never runs them in parallel
    /// against the same static mainFrm state.
    /// </summary>
    [Collection("app")]
    public class RoomsTests
    {
        /// <summary>
        /// These keys are read from mainFrm on every access rather than cached, so they follow any
        /// change to the current exam made during a test, such as the one in use_tgx.
        /// </summary>
        static string u { get { return mainFrm.unit_tbl.unit_id; } }
        static string y { get { return mainFrm.test_tbl.year_id; } }
        static string n { get { return mainFrm.test_tbl.year_no; } }
        static string t { get { return mainFrm.test_tbl.test_type; } }

        /// <summary>
        /// Only non-public instance fields are searched here; a public or missing name gives null
        /// and a NullReferenceException.
        /// </summary>
        private static T field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static void click(object obj, string name)
        {
            // Non-public handlers only, called with a null sender and EventArgs.Empty.
            obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { null, EventArgs.Empty });
        }

        private static void cell_click(object obj, string name, int row)
        {
            // The column index is always 1 and only the row varies; handlers that look at the
            // column would see column 1.
            obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { null, new DataGridViewCellEventArgs(1, row) });
        }

        private static void add_lab(string lab_name, int max_shu, params string[] no_course)
        {
            // no_course becomes the list of courses the lab may not take; an empty array means no
            // restriction. The insert must report one row.
            Assert.Equal(1, new LabMsg_Tbl().insert_LabMsg_Tbl_row(u, y, n, t, lab_name, max_shu, 1, new List<string>(), new List<string>(no_course), mainFrm.course_tbl));
        }

        private static void add_stud(string stud_id, string course, string class_name)
        {
            Student_Mess_Tbl s = new Student_Mess_Tbl();
            s.unit_id = u; s.year_id = y; s.year_no = n; s.test_type = t;
            s.acad_name = "信息学院"; s.spec_name = "软件技术"; s.grade_name = "2025"; s.class_name = class_name;
            // The certificate id ends in the raw stud_id, so "A01" and "B01" differ. Calling this
            // twice with one id adds a second course row for the same student, as the by-class
            // test does.
            s.stud_id = stud_id; s.stud_name = "考生" + stud_id; s.cert_type = "身份证号"; s.cert_id = "44010120050101" + stud_id;
            s.course = course; s.toll_flag = true;
            Assert.Equal(1, s.insert_Student_Mess_Tbl_row());
        }

        private static void use_tgx()
        {
            Test_Time_Tbl tt = new Test_Time_Tbl();
            // Clearing the default flag on every test time first leaves exactly one default after
            // the next line sets it on the pass test.
            tt.update_test_time_tbl_bdefault_all(mainFrm.DB.dbconn, 0);
            tt.update_test_time_tbl_bdefault(mainFrm.DB.dbconn, "26", "2", "计算机通过性考试", 1);
            // check_defa reloads the defaults; the assert confirms that mainFrm now treats the
            // exam as a pass test.
            mainFrm.check_defa(false);
            Assert.True(mainFrm.IFtgx);
        }

        private static DataTable studs()
        {
            return new Student_Mess_Tbl().get_Student_Mess_Tbl_dt(u, y, n, t);
        }

        private static DataTable sessions()
        {
            return new Test_Mess_Tbl().select_Test_Mess_Tbl_dt(u, y, n, t);
        }

        //按班级安排：class_ap 显示进度的窗口只隐藏不关闭，测试中随后关掉
        private static List<string> class_ap(kcap_frm frm)
        {
            List<string> msgs = TestHelper.run(() => frm.class_ap());
            // The open forms are copied before closing any, because Close removes entries from
            // Application.OpenForms during the loop.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (f is ShowMsgFrm) f.Close();
            }
            return msgs;
        }

        //英语应用能力考试：A级5人、B级4人，机房一4座、机房二3座
        private static kcap_frm english_assigned()
        {
            TestHelper.start();
            // Seven seats for nine candidates, so the assignment must spread them over more than
            // one session.
            add_lab("机房一", 4);
            add_lab("机房二", 3);
            for (int i = 1; i <= 5; i++) add_stud("A0" + i, "英语应用能力A级", "1班");
            for (int i = 1; i <= 4; i++) add_stud("B0" + i, "英语应用能力B级", "2班");
            kcap_frm frm = new kcap_frm();
            Assert.Equal(new List<string> { "安排考场，将花费几分钟，期间请不要做其它操作\r\n1、单击“确定”继续安排；\r\n单击“取消”取消此次操作。",
                "未找到有考试时间冲突的考生。\r\n请核对所有的实验室是否都按照已设的绑定组合以及人数安排考生！" }, TestHelper.run(() => click(frm, "apkc_tbtn_Click")));
            return frm;
        }

        //计算机通过性考试：一级5人(1班)、二级4人(2班)，机房一4座、机房二3座且不安排计算机一级
        private static void tgx_candidates()
        {
            TestHelper.start();
            use_tgx();
            add_lab("机房一", 4);
            // The second lab refuses level one, so five level-one candidates have only four
            // eligible seats per time slot.
            add_lab("机房二", 3, "计算机一级");
            for (int i = 1; i <= 5; i++) add_stud("A0" + i, "计算机一级", "1班");
            for (int i = 1; i <= 4; i++) add_stud("B0" + i, "计算机二级", "2班");
        }

        //随机安排：全部考生进入场次，每个场次一个实验室一个级别，场次有考试时间并登记场次的实验室
        [Fact]
        public void kcap_random_assigns_every_candidate_to_a_session_of_one_lab_and_one_level()
        {
            kcap_frm frm = english_assigned();
            DataTable dt = studs();
            // Every candidate must be assigned, none left out.
            Assert.Equal(9, dt.Select("assign_flag=true").Length);
            DataGridView kcapview = field<DataGridView>(frm, "kcapview");
            // The grid shows one row per session stored for the exam.
            Assert.Equal(sessions().Rows.Count, kcapview.Rows.Count);
            foreach (DataGridViewRow r in kcapview.Rows)
            {
                string test_no = (string)r.Cells["场次"].Value;
                DataRow[] in_session = dt.Select("test_no='" + test_no + "'");
                // The head count column must match the number of candidates whose test_no is that
                // session.
                Assert.Equal(in_session.Length, r.Cells["考试人数"].Value);
                Assert.Equal("1", r.Cells["科目数"].Value);
                Assert.Equal("1", r.Cells["实验室数"].Value);
                DataTable labs = new Test_Lab_Tbl().select_Test_Lab_Tbl_dt_by_testno(u, y, n, t, test_no);
                // Each session has exactly one lab row, and it is the lab its candidates sit in.
                Assert.Equal(in_session[0]["lab_name"], ((DataRow)Assert.Single(labs.Rows))["Lab_Name"]);
                // 批次 is 1-based: a value of 2 reads test_time_list[1], whose date and time the row
                // must show.
                ksdtime_cls slot = mainFrm.course_tbl.test_time_list[(int)r.Cells["批次"].Value - 1];
                Assert.Equal(slot.TEST_DATE, r.Cells["考试日期"].Value);
                Assert.Equal(slot.TEST_TIME, r.Cells["考试时间"].Value);
            }
        }

        //按班级安排：不可安排计算机一级的实验室只安排二级考生；名单排到尾时，因科目限制跳过的考生留给后面的实验室
        [Fact]
        public void kcap_by_class_keeps_a_lab_free_of_its_forbidden_course()
        {
            TestHelper.start();
            use_tgx();
            add_lab("机房一", 4);
            add_lab("机房二", 3, "计算机一级");
            for (int i = 1; i <= 5; i++) add_stud("B0" + i, "计算机二级", "1班");
            for (int i = 1; i <= 5; i++) add_stud("A0" + i, "计算机一级", "2班");
            // A01 and A02 also take level two, so these two students have two course rows each,
            // twelve rows in all.
            add_stud("A01", "计算机二级", "2班");
            add_stud("A02", "计算机二级", "2班");
            kcap_frm frm = new kcap_frm();
            List<string> msgs = class_ap(frm);
            Assert.StartsWith("安排考场，将花费几分钟", msgs[0]);
            DataTable dt = studs();
            // All twelve course rows get a session, including the level-one rows skipped for the
            // second lab.
            Assert.Equal(12, dt.Select("assign_flag=true and test_no<>''").Length);
            Assert.Empty(dt.Select("lab_name='机房二' and course='计算机一级'"));
            //跳过的一级考生不占座位：第一批的机房二坐满3名二级考生
            Assert.Equal(3, dt.Select("ks_pc=1 and lab_name='机房二'").Length);
            //同一考生的两科不在同一批次
            Assert.Empty(new morecourse_tbl().get_ctstud_dt(u, y, n, t).Rows);
            foreach (DataRow r in sessions().Rows)
            {
                // No session may be left without a lab row.
                Assert.NotEmpty(new Test_Lab_Tbl().select_Test_Lab_Tbl_dt_by_testno(u, y, n, t, (string)r["Test_No"]).Rows);
            }
        }

        //没有考生、没有可安排的实验室时，安排考场给出代码自己的提示
        [Fact]
        public void kcap_asks_for_candidates_then_for_labs()
        {
            TestHelper.start();
            kcap_frm frm = new kcap_frm();
            // With no candidates, the button stops at the first check and says so.
            Assert.Equal(new List<string> { "未有可安排的考生信息。" }, TestHelper.run(() => click(frm, "apkc_tbtn_Click")));
            add_stud("A01", "英语应用能力A级", "1班");
            // After one candidate is added, the next check complains about labs.
            Assert.Equal(new List<string> { "未有可安排的实验室信息，请进入[报名前设置]→[初始化实验室]窗口设置实验室信息。" }, TestHelper.run(() => click(frm, "apkc_tbtn_Click")));
            // Neither refusal may leave a session behind.
            Assert.Empty(sessions().Rows);
        }

        //准考证号：学校代码+年度+次数+场次+考试类型(英语应用能力1)+座位号，共16位，座位号每个场次从1起
        [Fact]
        public void kcap_ticket_numbers_have_16_characters_with_seats_per_session()
        {
            kcap_frm frm = english_assigned();
            List<string> msgs = TestHelper.run(() => click(frm, "mcert_tbtn_Click"));
            // Index 1 is used because another message comes before the count.
            Assert.Equal("共为 9 个考生生成准考证号。", msgs[1]);
            DataTable dt = studs();
            foreach (DataRow r in dt.Rows)
            {
                string test_id = (string)r["test_id"];
                Assert.Equal(16, test_id.Length);
                // The seat part, positions 13 to 15, is parsed and re-padded to three digits, so
                // "007" must round-trip. The length of 16 also assumes a three-character test_no.
                Assert.Equal("142780262" + r["test_no"] + "1" + Convert.ToInt32(test_id.Substring(13)).ToString("000"), test_id);
            }
            foreach (DataRow s in sessions().Rows)
            {
                // Within one session, sorting by ticket number must give seats 001, 002 and so on
                // with no gaps; a session of four ends at 004.
                DataRow[] seats = dt.Select("test_no='" + s["Test_No"] + "'", "test_id");
                for (int i = 0; i < seats.Length; i++) Assert.EndsWith((i + 1).ToString("000"), (string)seats[i]["test_id"]);
            }
        }

        //通过性考试选“是”：准考证号为学号+两位科目代码
        [Fact]
        public void kcap_tgx_ticket_numbers_can_be_student_id_and_course_code()
        {
            tgx_candidates();
            kcap_frm frm = new kcap_frm();
            // Rooms must be assigned before ticket numbers are generated.
            class_ap(frm);
            // Answering Yes to the prompt picks the student-id form of ticket number.
            Assert.Equal(new List<string> { "是否使用【学号+科目代码】生成准考证号？\r\n\r\n若点击否将使用【学校代码+考试年度序号+考试场次+考试类型+座位号(3位)】生成准考证号", "共为 9 个考生生成准考证号。" },
                TestHelper.run(() => frm.make_unit_testid(u, y, n, t), DialogResult.Yes));
            foreach (DataRow r in studs().Rows)
            {
                // Level one appends "01" and level two "02", so A01 taking level one gets "A0101".
                Assert.Equal((string)r["stud_id"] + ((string)r["course"] == "计算机一级" ? "01" : "02"), r["test_id"]);
            }
        }

        //取消选定考场：未选时提示；选定的场次与其实验室删除，其考生回到未安排，别的场次不动
        [Fact]
        public void kcap_cancel_selected_session_frees_its_candidates()
        {
            kcap_frm frm = english_assigned();
            DataGridView kcapview = field<DataGridView>(frm, "kcapview");
            int shu = kcapview.Rows.Count;
            // With no row selected, the cancel button only asks for a selection.
            kcapview.ClearSelection();
            Assert.Equal(new List<string> { "请选择要删除的场次。" }, TestHelper.run(() => click(frm, "canceltno_tbtn_Click")));
            kcapview.Rows[0].Selected = true;
            string test_no = (string)kcapview.Rows[0].Cells["场次"].Value;
            // The head count is read before cancelling, because the row disappears afterwards.
            int freed = (int)kcapview.Rows[0].Cells["考试人数"].Value;
            Assert.Single(TestHelper.run(() => click(frm, "canceltno_tbtn_Click")));
            Assert.Equal(shu - 1, kcapview.Rows.Count);
            Assert.Equal(shu - 1, sessions().Rows.Count);
            Assert.Empty(new Test_Lab_Tbl().select_Test_Lab_Tbl_dt_by_testno(u, y, n, t, test_no).Rows);
            DataTable dt = studs();
            // The freed candidates are fully reset: flag false, no session, no lab and a batch of
            // zero.
            Assert.Equal(freed, dt.Select("assign_flag=false and test_no='' and lab_name='' and ks_pc=0").Length);
            // Candidates of the other sessions keep their assignment.
            Assert.Equal(9 - freed, dt.Select("assign_flag=true").Length);
        }

        //取消全部考场：场次（连同手工安排留下的空场次）、场次实验室都删除，考生都回到未安排；再取消时提示没有考场
        [Fact]
        public void kcap_cancel_all_sessions_leaves_nothing_to_cancel()
        {
            kcap_frm frm = english_assigned();
            // An extra session 099 with a lab but no candidates is created to check that
            // cancelling all also removes sessions without candidates.
            new Test_Mess_Tbl().insert_Test_Mess_Tbl(u, y, n, t, "099", DateTime.Today, DateTime.Now);
            new Test_Lab_Tbl().insert_Test_Lab_Tbl(u, y, n, t, "099", "机房一", "");
            Assert.Single(TestHelper.run(() => click(frm, "canceltnoall_tbtn_Click")));
            Assert.Empty(sessions().Rows);
            Assert.Empty(new Test_Lab_Tbl().select_Test_Lab_Tbl_dt(u, y, n, t).Rows);
            Assert.Empty(studs().Select("assign_flag=true or test_no<>''"));
            Assert.Empty(field<DataGridView>(frm, "kcapview").Rows);
            // A second cancel finds no sessions and reports that.
            Assert.Equal(new List<string> { "未有可删除的考场信息。" }, TestHelper.run(() => click(frm, "canceltnoall_tbtn_Click")));
        }

        //已生成上报考生数据库后不能再取消考场
        [Fact]
        public void kcap_cancel_is_refused_after_upload_data_is_made()
        {
            kcap_frm frm = english_assigned();
            int shu = sessions().Rows.Count;
            // Setting the made-data flag for this exam (the argument order here is y, n, t, u)
            // must block cancelling and leave every session in place.
            new Test_Time_Tbl().update_test_time_tbl_mk_data(mainFrm.DB.dbconn, y, n, t, u, 1);
            Assert.Equal(new List<string> { "已生成上报考生数据库，不能再取消考场。" }, TestHelper.run(() => click(frm, "canceltnoall_tbtn_Click")));
            Assert.Equal(shu, sessions().Rows.Count);
        }

        private static handmade_ap open_handmade()
        {
            handmade_ap frm = null;
            // frm is assigned inside the lambda so the form is constructed and its Load runs under
            // TestHelper.run; opening must raise no message.
            Assert.Empty(TestHelper.run(() => { frm = new handmade_ap(); frm.Show(); }));
            return frm;
        }

        //手工安排打开时：没有场次就按可安排的批次与实验室建立足够的场次
        [Fact]
        public void handmade_creates_enough_sessions_when_opened()
        {
            tgx_candidates();
            handmade_ap frm = open_handmade();
            DataGridView kcapview = field<DataGridView>(frm, "kcapview");
            // Four level-one and three level-two seats per slot take two batches: sessions 001 and
            // 002 use both labs in batch 1, and 003 uses the first lab in batch 2.
            Assert.Equal(3, kcapview.Rows.Count);
            Assert.Equal(new[] { "001", "002", "003" }, new[] { kcapview.Rows[0].Cells["场次"].Value, kcapview.Rows[1].Cells["场次"].Value, kcapview.Rows[2].Cells["场次"].Value });
            Assert.Equal("机房一", kcapview.Rows[0].Cells["实验室列表"].Value);
            Assert.Equal("机房二", kcapview.Rows[1].Cells["实验室列表"].Value);
            Assert.Equal("2", kcapview.Rows[2].Cells["批次"].Value);
            foreach (string test_no in new[] { "001", "002", "003" }) Assert.Single(new Test_Lab_Tbl().select_Test_Lab_Tbl_dt_by_testno(u, y, n, t, test_no).Rows);
            // All nine candidates are still unassigned and are listed for selection, as the
            // title's count confirms.
            Assert.Equal(9, field<DataGridView>(frm, "stud_select_view").Rows.Count);
            Assert.EndsWith("尚未安排的考生人数为：9", frm.Text);
            TestHelper.run(() => frm.Close());
        }

        //增加考场：下一个场次号，放在下一个空着的批次实验室
        [Fact]
        public void handmade_add_session_takes_the_next_free_lab()
        {
            tgx_candidates();
            handmade_ap frm = open_handmade();
            Assert.Empty(TestHelper.run(() => click(frm, "add_kc_Click")));
            DataGridView kcapview = field<DataGridView>(frm, "kcapview");
            Assert.Equal(4, kcapview.Rows.Count);
            // 003 already holds the first lab of batch 2, so the new session 004 gets the second
            // lab of that batch.
            Assert.Equal("004", kcapview.Rows[3].Cells["场次"].Value);
            Assert.Equal("2", kcapview.Rows[3].Cells["批次"].Value);
            Assert.Equal("机房二", kcapview.Rows[3].Cells["实验室列表"].Value);
            TestHelper.run(() => frm.Close());
        }

        //考生列表按班级筛选
        [Fact]
        public void handmade_lists_the_candidates_of_the_chosen_class()
        {
            tgx_candidates();
            handmade_ap frm = open_handmade();
            field<CheckBox>(frm, "BJCheckBox").Checked = true;
            // The class list holds each class, then the 所有 entry last.
            Assert.Equal(new object[] { "1班", "2班", "所有" }, new List<object>(field<ComboBox>(frm, "BJCombo").Items.Cast<object>()).ToArray());
            field<ComboBox>(frm, "BJCombo").Text = "2班";
            Assert.Empty(TestHelper.run(() => click(frm, "selec_btn_Click")));
            DataGridView view = field<DataGridView>(frm, "stud_select_view");
            // Class 2 has only the four level-two candidates.
            Assert.Equal(4, view.Rows.Count);
            foreach (DataGridViewRow r in view.Rows) Assert.Equal("计算机二级", r.Cells["科目"].Value);
            TestHelper.run(() => frm.Close());
        }

        //保存考场安排：勾选的考生按实验室剩余座位放入选定场次，跳过该实验室不安排的科目；
        //同批另一考试下建立的实验室也可安排，另一考试同号场次的实验室不列入
        [Fact]
        public void handmade_puts_ticked_candidates_into_the_chosen_session_and_lab()
        {
            tgx_candidates();
            // The lab and its session-lab row belong to the other exam type of the same unit, year
            // and sitting.
            Assert.Equal(1, new LabMsg_Tbl().insert_LabMsg_Tbl_row(u, y, n, "英语应用能力考试", "机房三", 3, 1, new List<string>(), new List<string>(), mainFrm.course_tbl));
            Assert.Equal(1, new Test_Lab_Tbl().insert_Test_Lab_Tbl(u, y, n, "英语应用能力考试", "001", "机房三", ""));
            handmade_ap frm = open_handmade();
            DataGridView kcapview = field<DataGridView>(frm, "kcapview");
            // The other exam's session 001 lab is not listed under this exam's 001, which still
            // shows the first lab.
            Assert.Equal("机房一", kcapview.Rows[0].Cells["实验室列表"].Value);
            Assert.Equal("机房三", kcapview.Rows[2].Cells["实验室列表"].Value);
            // The other exam's lab appears as a third session with all three seats free.
            Assert.Equal("3", kcapview.Rows[2].Cells["可安排人数"].Value);
            // Row 1 is session 002 in the second lab, and lab row 0 is that lab, whose three free
            // seats show in lab_count.
            cell_click(frm, "kcapview_CellClick", 1);
            cell_click(frm, "lab_msg_view_CellClick", 0);
            Assert.Equal("3", field<Label>(frm, "lab_count").Text);
            Assert.Empty(TestHelper.run(() => click(frm, "save_kc_Click")));
            DataTable dt = studs();
            DataRow[] placed = dt.Select("assign_flag=true");
            // The second lab takes no level one, so only three level-two candidates fill its three
            // seats, all in batch 1.
            Assert.Equal(3, placed.Length);
            foreach (DataRow r in placed)
            {
                Assert.Equal("计算机二级", r["course"]);
                Assert.Equal("002", r["test_no"]);
                Assert.Equal("机房二", r["lab_name"]);
                Assert.Equal(1, Convert.ToInt32(r["ks_pc"]));
            }
            Assert.EndsWith("尚未安排的考生人数为：6", frm.Text);
            cell_click(frm, "kcapview_CellClick", 2);
            // Switching to session 003 and its lab raises no message, and saving then fills the
            // other exam's lab with three candidates.
            Assert.Empty(TestHelper.run(() => cell_click(frm, "lab_msg_view_CellClick", 0)));
            Assert.Empty(TestHelper.run(() => click(frm, "save_kc_Click")));
            Assert.Equal(3, studs().Select("test_no='003' and lab_name='机房三' and assign_flag=true").Length);
            TestHelper.run(() => frm.Close());
        }

        //在两个实验室的场次点了第二个实验室，再点另一个场次：保存放入新场次显示的第一个实验室
        [Fact]
        public void handmade_clicking_another_session_saves_into_its_first_lab()
        {
            tgx_candidates();
            LabMsg_Tbl l = new LabMsg_Tbl();
            // The first two labs are bound with the value 1, which lists them together in one
            // session and puts the third lab first.
            foreach (string lab in new[] { "机房一", "机房二" }) l.bind_LabMsg_Tbl(Convert.ToInt64(l.lab_exist(u, y, n, t, lab).Rows[0]["id"]), 1);
            add_lab("机房三", 3);
            handmade_ap frm = open_handmade();
            Assert.Equal("机房三", field<DataGridView>(frm, "kcapview").Rows[0].Cells["实验室列表"].Value);
            cell_click(frm, "kcapview_CellClick", 1);
            // The second lab of session 1 is chosen before switching back to row 0.
            cell_click(frm, "lab_msg_view_CellClick", 1);
            cell_click(frm, "kcapview_CellClick", 0);
            // lab_count now shows the three seats of the third lab, the first lab of the newly
            // clicked session.
            Assert.Equal("3", field<Label>(frm, "lab_count").Text);
            Assert.Empty(TestHelper.run(() => click(frm, "save_kc_Click")));
            // Saving uses that first lab, not the lab chosen earlier in the other session.
            Assert.Equal(3, studs().Select("test_no='001' and lab_name='机房三' and assign_flag=true").Length);
            TestHelper.run(() => frm.Close());
        }

        //删除选中考场：场次与其实验室删除
        [Fact]
        public void handmade_deletes_the_selected_session()
        {
            tgx_candidates();
            handmade_ap frm = open_handmade();
            DataGridView kcapview = field<DataGridView>(frm, "kcapview");
            kcapview.ClearSelection();
            kcapview.Rows[2].Selected = true;
            // Deleting session 003 shows one message and removes it from the grid, the session
            // table and the session-lab table.
            Assert.Single(TestHelper.run(() => click(frm, "delete_kc_Click")));
            Assert.Equal(2, kcapview.Rows.Count);
            Assert.Equal(2, sessions().Rows.Count);
            Assert.Empty(new Test_Lab_Tbl().select_Test_Lab_Tbl_dt_by_testno(u, y, n, t, "003").Rows);
            TestHelper.run(() => frm.Close());
        }

        //还有考生未安排时关闭：取消则留下；确定则取消全部场次，已放入的考生回到未安排
        [Fact]
        public void handmade_close_with_candidates_left_rolls_back_every_session()
        {
            tgx_candidates();
            handmade_ap frm = open_handmade();
            // Saving with the form's initial selection places four candidates, leaving five.
            TestHelper.run(() => click(frm, "save_kc_Click"));
            Assert.Equal(4, studs().Select("assign_flag=true").Length);
            // Answering Cancel to the close prompt keeps the form open and all three sessions.
            List<string> msgs = TestHelper.run(() => frm.Close(), DialogResult.Cancel);
            Assert.Equal(new List<string> { "目前还有5人尚未安排考场！\r\n若是关闭该窗口，则所有的考场安排将被取消！\r\n是否确认关闭？" }, msgs);
            Assert.True(frm.Visible);
            Assert.Equal(3, sessions().Rows.Count);
            // Closing again without the Cancel answer rolls back every session and its lab rows
            // and unassigns every candidate.
            Assert.Single(TestHelper.run(() => frm.Close()));
            Assert.False(frm.Visible);
            Assert.Empty(sessions().Rows);
            Assert.Empty(new Test_Lab_Tbl().select_Test_Lab_Tbl_dt(u, y, n, t).Rows);
            Assert.Empty(studs().Select("assign_flag=true or test_no<>''"));
        }

        //按批次设置考试时间：批次列表与所选批次的场次；勾选的场次改到选定的时间，其考生改为该批次
        [Fact]
        public void testtime_moves_ticked_sessions_to_the_chosen_slot()
        {
            english_assigned();
            testtime_set_pc_frm frm = null;
            Assert.Empty(TestHelper.run(() => { frm = new testtime_set_pc_frm(); frm.Show(); }));
            DataGridView kspcview = field<DataGridView>(frm, "kspcview");
            // The random assignment used two batches, and the first batch's sessions are shown.
            Assert.Equal(2, kspcview.Rows.Count);
            Assert.Equal(1, kspcview.Rows[0].Cells["批次"].Value);
            DataGridView testnoview = field<DataGridView>(frm, "testnoview");
            Assert.Equal(2, testnoview.Rows.Count);
            string moved = (string)testnoview.Rows[0].Cells["场次"].Value;
            string kept = (string)testnoview.Rows[1].Cells["场次"].Value;
            // Unticking the second session leaves only the first to be moved.
            testnoview.Rows[1].Cells["选择1"].Value = false;
            DataGridView kstimeview = field<DataGridView>(frm, "kstimeview");
            kstimeview.ClearSelection();
            // Time row 1 is the afternoon slot the moved session must take.
            kstimeview.Rows[1].Selected = true;
            Assert.Equal(new List<string> { "已为1个场次修改考试时间。" }, TestHelper.run(() => click(frm, "savebtn_Click")));
            Assert.Equal("14:00", Format_Cls.format_datetime(new Test_Mess_Tbl().select_Test_Mess_Tbl_row(u, y, n, t, moved).Rows[0]["Test_Time"], 7));
            Assert.Equal("09:00", Format_Cls.format_datetime(new Test_Mess_Tbl().select_Test_Mess_Tbl_row(u, y, n, t, kept).Rows[0]["Test_Time"], 7));
            // Candidates of the moved session must now carry batch 2.
            Assert.Empty(studs().Select("test_no='" + moved + "' and ks_pc<>2"));
            // After the save, batch 1 lists only the session that stayed.
            Assert.Equal(1, Assert.Single(testnoview.Rows.Cast<DataGridViewRow>()).Cells["批次1"].Value);
            frm.Dispose();
        }

        //同一实验室在同一时间有两个场次时不能关闭窗口，改开后可以关闭
        [Fact]
        public void testtime_refuses_to_close_while_a_lab_has_two_sessions_at_one_time()
        {
            TestHelper.start();
            add_lab("机房一", 4);
            for (int i = 1; i <= 6; i++) add_stud("A0" + i, "英语应用能力A级", "1班");
            // Six candidates and one four-seat lab give two sessions in the same lab at different
            // times.
            TestHelper.run(() => new kcap_frm().random_ap());
            testtime_set_pc_frm frm = null;
            TestHelper.run(() => { frm = new testtime_set_pc_frm(); frm.Show(); });
            DataGridView kstimeview = field<DataGridView>(frm, "kstimeview");
            kstimeview.ClearSelection();
            kstimeview.Rows[1].Selected = true;
            // With both sessions still ticked, both move to time row 1, so the one lab has two
            // sessions at the same time.
            TestHelper.run(() => click(frm, "savebtn_Click"));
            // Closing is refused with a message naming the clashing time, and the form stays
            // visible.
            Assert.Equal(new List<string> { "同一时间段同一实验室不允许有多次考试安排，请修改！\r\n存在实验室的重复时间为：\r\n 2026-12-26  14:00  " }, TestHelper.run(() => frm.Close()));
            Assert.True(frm.Visible);
            // The first batch is re-selected, the second session unticked and the rest moved to
            // time row 0, so the two sessions no longer clash and closing succeeds.
            cell_click(frm, "kspcview_CellClick", 0);
            field<DataGridView>(frm, "testnoview").Rows[1].Cells["选择1"].Value = false;
            kstimeview.ClearSelection();
            kstimeview.Rows[0].Selected = true;
            TestHelper.run(() => click(frm, "savebtn_Click"));
            Assert.Empty(TestHelper.run(() => frm.Close()));
            Assert.False(frm.Visible);
        }
    }
}

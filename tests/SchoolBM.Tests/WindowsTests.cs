/*
 * Drives the registration program's windows against shared application state. Each test calls
 * TestHelper.start, seeds students, rooms or exam times through the table classes, and then works
 * a form through its public methods or its private click handlers via reflection. Message box
 * texts collected by TestHelper.run are compared with the expected wording. on_form polls the open
 * forms on a timer, so a test can answer the modal windows that the code under test opens while it
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.KSAssign;
using 新版校级报名管理系统.StudManage;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.Updata;

namespace SchoolBM.Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, which matters because they all share
    /// the static mainFrm state.
    /// </summary>
    [Collection("app")]
    public class WindowsTests
    {
        /// <summary>
        /// These are read from mainFrm on every access rather than cached, so seeded rows always
        /// carry the keys the forms query with.
        /// </summary>
        static string u { get { return mainFrm.unit_tbl.unit_id; } }
        static string y { get { return mainFrm.test_tbl.year_id; } }
        static string n { get { return mainFrm.test_tbl.year_no; } }
        static string t { get { return mainFrm.test_tbl.test_type; } }

        /// <summary>
        /// Inserts one paid student under the current unit and exam and asserts that exactly one
        /// row was written. A ks_pc of 0 leaves the student without a batch or room.
        /// </summary>
        static void add_stud(string stud_id, string cert_id, string course, int ks_pc = 0, string lab_name = "")
        {
            Student_Mess_Tbl s = new Student_Mess_Tbl();
            s.unit_id = u; s.year_id = y; s.year_no = n; s.test_type = t;
            s.stud_id = stud_id; s.stud_name = "考生" + stud_id; s.cert_type = "身份证号"; s.cert_id = cert_id;
            s.course = course; s.toll_flag = true;
            Assert.Equal(1, s.insert_Student_Mess_Tbl_row());
            if (ks_pc > 0)
            {
                // The student is looked up by stud_id in pass-type exams (IFtgx) and by cert_id
                // otherwise, matching the key the forms use.
                Assert.Equal(1, s.update_Student_Mess_Tbl_kcap(u, y, n, t, course, mainFrm.IFtgx ? stud_id : cert_id, ks_pc, 0, lab_name, true));
            }
        }

        static void set_tgx_exam()
        {
            Test_Time_Tbl tt = new Test_Time_Tbl();
            // Clears the default flag on every exam first, so only the one set next ends up as the
            // default.
            tt.update_test_time_tbl_bdefault_all(mainFrm.DB.dbconn, 0);
            tt.update_test_time_tbl_bdefault(mainFrm.DB.dbconn, "26", "2", "计算机通过性考试", 1);
            // check_defa reloads the default exam into mainFrm, and the assertion confirms it is
            // now a pass-type exam.
            mainFrm.check_defa(false);
            Assert.True(mainFrm.IFtgx);
        }

        /// <summary>
        /// The button must sit directly in the form's Controls; a button nested in a panel would
        /// not be found.
        /// </summary>
        static void click(Form f, string name)
        {
            ((Button)f.Controls[name]).PerformClick();
        }

        /// <summary>
        /// 执行 action，期间打开的 T 窗口交给 answer 处理（提示框回答 msg_answer），返回打开过的 T 窗口数
        /// </summary>
        static int on_form<T>(Action action, Action<T> answer, List<string> msgs, DialogResult msg_answer = DialogResult.Cancel) where T : Form
        {
            // shown counts distinct windows, so a form seen on many ticks is still counted once.
            int shown = 0;
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks through the message loop, so it keeps firing while a
            // modal dialog opened by action is pumping messages.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The list is copied because answer may close a form, which would change OpenForms
                // while it is being enumerated.
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (f is T && f.Visible)
                    {
                        if (!seen.Contains(f))
                        {
                            seen.Add(f);
                            shown++;
                        }
                        // answer runs on every tick while the form stays visible, not just the
                        // first, so callbacks that must act once need their own guard.
                        answer((T)f);
                    }
                }
            };
            timer.Start();
            // The finally block stops the timer even if action throws, so it cannot keep answering
            // forms in later tests.
            try { msgs.AddRange(TestHelper.run(action, msg_answer)); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        [Fact]
        public void mkdata_check_data_follows_the_registration_steps()
        {
            TestHelper.start();
            mkdata_frm frm = new mkdata_frm();
            bool ok = true;
            // With no students, check_data reports the missing data and returns false.
            Assert.Equal(new[] { "未有报名考生数据。" }, TestHelper.run(() => ok = frm.check_data(u, y, n, t)));
            Assert.False(ok);

            add_stud("20260001", "440101200001010011", "英语应用能力A级");
            add_stud("20260002", "440101200001010022", "英语应用能力A级");
            Student_Mess_Tbl s = new Student_Mess_Tbl();
            // Only the first student has a room at this point, so the room step is still
            // incomplete.
            s.update_Student_Mess_Tbl_kcap(u, y, n, t, "英语应用能力A级", "440101200001010011", 1, 0, "A101", true);
            Assert.Equal(new[] { "未完成考场安排和时间设置。" }, TestHelper.run(() => ok = frm.check_data(u, y, n, t)));

            //都已安排考场，但考场还没有考试时间
            s.update_Student_Mess_Tbl_kcap(u, y, n, t, "英语应用能力A级", "440101200001010022", 1, 0, "A101", true);
            // Exam number 001 is given to batch 1 in room A101, but that exam has no time yet.
            s.update_Student_Mess_Tbl_testno(u, y, n, t, 1, 0, "A101", "001");
            Assert.Equal(new[] { "未完成考场安排和时间设置。" }, TestHelper.run(() => ok = frm.check_data(u, y, n, t)));

            // Once exam 001 has a date and start time, the check moves on to the admission-ticket
            // step.
            new Test_Mess_Tbl().insert_Test_Mess_Tbl(u, y, n, t, "001", new DateTime(2026, 12, 26), new DateTime(2026, 12, 26, 9, 0, 0));
            Assert.Equal(new[] { "未成生准考证。" }, TestHelper.run(() => ok = frm.check_data(u, y, n, t)));

            // After each student has a test id, check_data shows no message and returns true.
            s.update_Student_Mess_Tbl_test_id(u, y, n, t, "001", "20260001", "英语应用能力A级", "1427802620010101", 1);
            s.update_Student_Mess_Tbl_test_id(u, y, n, t, "001", "20260002", "英语应用能力A级", "1427802620010102", 2);
            Assert.Empty(TestHelper.run(() => ok = frm.check_data(u, y, n, t)));
            Assert.True(ok);
        }

        [Fact]
        public void made_upload_data_locks_room_assignment_until_status_window_resets_it()
        {
            TestHelper.start();
            // Setting the made-data flag to 1 makes init_kcap refuse to assign rooms.
            new Test_Time_Tbl().update_test_time_tbl_mk_data(mainFrm.DB.dbconn, y, n, t, u, 1);
            handmade_ap hm = new handmade_ap();
            Assert.Equal(new[] { "已生成上报考生数据库，不能安排考场。" }, TestHelper.run(() => hm.init_kcap(u, y, n, t)));

            bm_state_frm st = new bm_state_frm();
            // The private handler is invoked with a null sender, and its confirmation is answered
            // with OK.
            MethodInfo reset = typeof(bm_state_frm).GetMethod("resetbtn_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            TestHelper.run(() => reset.Invoke(st, new object[] { null, EventArgs.Empty }), DialogResult.OK);
            // With the lock reset, init_kcap passes that check and stops only because no students
            // were added.
            Assert.Equal(new[] { "未有可安排的考生信息。" }, TestHelper.run(() => hm.init_kcap(u, y, n, t)));
        }

        [Fact]
        public void kcap_frm_follows_the_way_chosen_in_kc_ap_way()
        {
            TestHelper.start();
            set_tgx_exam();
            add_stud("20260001", "440101200001010011", "计算机一级");
            new LabMsg_Tbl().insert_LabMsg_Tbl_row(u, y, n, t, "A101", 40, 1, new List<string>(), new List<string>(), mainFrm.course_tbl);
            kcap_frm k = new kcap_frm();
            MethodInfo apkc = typeof(kcap_frm).GetMethod("apkc_tbtn_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            Action apkc_click = () => apkc.Invoke(k, new object[] { null, EventArgs.Empty });

            //取消：不安排
            List<string> msgs = new List<string>();
            // msgs is shared across all three steps; cancelling adds nothing, so msgs[0] below
            // comes from the random step.
            Assert.Equal(1, on_form<kc_ap_way>(apkc_click, f => click(f, "cancelbtn"), msgs));
            Assert.Empty(msgs);

            //随机安排：先询问是否安排（回答取消）
            Assert.Equal(1, on_form<kc_ap_way>(apkc_click, f => click(f, "okbtn"), msgs));
            // The question is answered with the default Cancel, so no rooms are actually assigned.
            Assert.StartsWith("安排考场，将花费几分钟", msgs[0]);

            //手工安排：打开手工安排考场窗口
            bool hand = false;
            // on_form<Form> sees every window, so the callback picks out both the choice dialog
            // and the manual-assignment window.
            on_form<Form>(apkc_click, f =>
            {
                if (f is kc_ap_way)
                {
                    ((RadioButton)f.Controls["hand_rbtn"]).Checked = true;
                    click(f, "okbtn");
                }
                else if (f is handmade_ap && !hand && !Environment.StackTrace.Contains("handmade_ap_Load"))
                {
                    //不经关闭时的询问直接关闭
                    hand = true;
                    ((handmade_ap)f).noassign_shu = 0;
                    // BeginInvoke defers the close until this tick has returned. The stack check
                    // skips ticks that run nested inside the window's own Load handler.
                    f.BeginInvoke(new Action(f.Close));
                }
            }, msgs, DialogResult.OK);
            Assert.True(hand);
        }

        [Fact]
        public void morecourse_frm_moves_a_clashing_exam_by_swapping_with_the_student_chosen()
        {
            TestHelper.start();
            set_tgx_exam();
            new LabMsg_Tbl().insert_LabMsg_Tbl_row(u, y, n, t, "机房一", 30, 1, new List<string>(), new List<string>(), mainFrm.course_tbl);
            // A01 sits both levels in batch 1 of the same room, which is the clash; B02 is in
            // batch 3.
            add_stud("A01", "4401A01", "计算机一级", 1, "机房一");
            add_stud("A01", "4401A01", "计算机二级", 1, "机房一");
            add_stud("B02", "4401B02", "计算机一级", 3, "机房一");
            morecourse_frm frm = new morecourse_frm();
            frm.show_ct_view();
            DataGridView cj_studview = (DataGridView)typeof(morecourse_frm).GetField("cj_studview", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            // Exactly one clash row is expected: A01's two courses.
            Assert.Equal(1, cj_studview.Rows.Count);
            MethodInfo cell_click = typeof(morecourse_frm).GetMethod("cj_studview_CellClick", BindingFlags.NonPublic | BindingFlags.Instance);

            //调整第一个科目：与第3批次的B02交换考场
            List<string> msgs = new List<string>();
            List<string> listed = new List<string>();
            // Clicking the 操作 cell of row 0 opens the adjustment window for the first clashing
            // course.
            Assert.Equal(1, on_form<stud_kstz_frm>(() => cell_click.Invoke(frm, new object[] { cj_studview, new DataGridViewCellEventArgs(cj_studview.Columns["操作"].Index, 0) }), f =>
            {
                // This guard makes sure the list is read and the swap clicked only once, since the
                // callback runs on every tick.
                if (listed.Count > 0) return;
                DataGridView tz_view = (DataGridView)f.Controls["tz_view"];
                foreach (DataGridViewRow r in tz_view.Rows) listed.Add((string)r.Cells["身份证号"].Value);
                tz_view.Rows[0].Selected = true;
                click(f, "tzbtn");
            }, msgs, DialogResult.OK));
            Assert.Equal(new[] { "B02" }, listed);
            Assert.Equal(new[] { "考场调整完成。" }, msgs);
            // After the swap, no clash remains in the grid.
            Assert.Equal(0, cj_studview.Rows.Count);
            DataRow[] rows = new Student_Mess_Tbl().get_Student_Mess_Tbl_dt(u, y, n, t).Select("course='计算机一级'", "stud_id");
            // Sorted by stud_id, A01 now has batch 3 and B02 has batch 1, so the two swapped
            // batches.
            Assert.Equal(3, Convert_Cls.get_fieldvalue_int_0(rows[0]["ks_pc"]));
            Assert.Equal(1, Convert_Cls.get_fieldvalue_int_0(rows[1]["ks_pc"]));
        }

        [Fact]
        public void photo_batch_asks_once_when_the_same_for_all_is_ticked()
        {
            TestHelper.start();
            add_stud("20260001", "440101200001010011", "英语应用能力A级");
            add_stud("20260002", "440101200001010022", "英语应用能力A级");
            //新相片以学号命名；两人都已有相片
            string src = Path.Combine(Path.GetTempPath(), "schoolbm_photo_src");
            Directory.CreateDirectory(src);
            string dest_dir = Path.Combine(TestHelper.app_dir, "StudPhoto/" + u);
            Directory.CreateDirectory(dest_dir);
            List<string> dest = new List<string>();
            foreach (string id in new[] { "20260001", "20260002" })
            {
                using (Bitmap b = new Bitmap(30, 40))
                {
                    b.Save(Path.Combine(src, id + ".jpg"), ImageFormat.Jpeg);
                }
            }
            foreach (string cert in new[] { "440101200001010011", "440101200001010022" })
            {
                // The existing photos are named from unit, year and number plus the certificate
                // id, and hold the text "old" so an overwrite can be detected.
                string f = Path.Combine(dest_dir, u + y + n + "_" + cert + ".jpg");
                File.WriteAllText(f, "old");
                dest.Add(f);
            }
            stud_photo_bat_frm frm = new stud_photo_bat_frm();
            DataTable studs = new Student_Mess_Tbl().get_Student_Mess_Tbl_dt(u, y, n, t);
            List<string> msgs = new List<string>();
            int asked = on_form<Msgbox>(() => frm.match_photo(studs, new DirectoryInfo(src)), f =>
            {
                ((CheckBox)f.Controls["samedue_cbox"]).Checked = true;
                click(f, "replacebtn");
            }, msgs);
            // Two students clash, but ticking same-for-all means the replace question appears
            // once.
            Assert.Equal(1, asked);
            Assert.True(frm.b_same_due);
            foreach (string f in dest)
            {
                // Both old files must have been replaced by the new photos.
                Assert.NotEqual("old", File.ReadAllText(f));
            }
        }
    }
}

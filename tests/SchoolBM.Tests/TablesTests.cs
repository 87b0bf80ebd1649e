/*
 * Drives forms and table classes of the registration system end to end against shared application
 * state. Each Fact first calls TestHelper.start, then seeds rows through the helpers (score rows,
 * registered students placed in batch and lab, labs, generated test numbers), runs form methods,
 * and asserts on grid cells. Private grids and click handlers are reached by reflection.
 * TestHelper.run wraps calls whose messages the tests check, and the tests use the static mainFrm
 * unit, test, course and database settings throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.KSAssign;
using 新版校级报名管理系统.scoreManage;
using 新版校级报名管理系统.Tbl;

namespace SchoolBM.Tests
{
    /// <summary>
    /// Test classes in one xUnit collection run one at a time, which matters because every test
    /// reads and changes the static mainFrm state.
    /// </summary>
    [Collection("app")]
    public class TablesTests
    {
        /// <summary>
        /// Reads a private instance field by name; a misspelled name makes GetField return null and
        /// the call fail with a null reference.
        /// </summary>
        private static T field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static void click(object obj, string name)
        {
            // Calls a private event handler the way a click would, but with a null sender and
            // EventArgs.Empty.
            obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Inserts one certified score row into the named table and asserts exactly one row was
        /// written; year "17" and xh "1" are what make the batch read as "171" in the statistics
        /// test.
        /// </summary>
        private static void add_score(string tbl_name, string stud_id, DateTime apply_time)
        {
            Stud_Score_Tbl st = new Stud_Score_Tbl();
            st.KS_year = "17";
            st.KS_xh = "1";
            st.Unit_ID = mainFrm.unit_tbl.unit_id;
            st.KS_type = mainFrm.test_tbl.test_type;
            st.stud_id = stud_id;
            st.stud_name = st.stud_name_new = "考生" + stud_id;
            st.total = 75;
            st.course = "英语应用能力A级";
            st.IF_cert = true;
            st.Apply_cert_time = apply_time;
            Assert.Equal(1, st.insert_stud_record(tbl_name));
        }

        //报名一科并安排到 ks_pc 批次的实验室（考场安排的写法）
        private static void add_stud(string stud_id, string course, int ks_pc, string lab_name)
        {
            Student_Mess_Tbl s = new Student_Mess_Tbl();
            s.unit_id = mainFrm.unit_tbl.unit_id;
            s.year_id = mainFrm.test_tbl.year_id;
            s.year_no = mainFrm.test_tbl.year_no;
            s.test_type = mainFrm.test_tbl.test_type;
            s.stud_id = stud_id;
            s.stud_name = "考生" + stud_id;
            s.cert_id = "4401" + stud_id;
            s.course = course;
            s.toll_flag = true;
            Assert.Equal(1, s.insert_Student_Mess_Tbl_row());
            // Places the student into batch ks_pc and the given lab, keyed by student number when
            // mainFrm.IFtgx is set and by certificate number otherwise.
            Assert.Equal(1, s.update_Student_Mess_Tbl_kcap(s.unit_id, s.year_id, s.year_no, s.test_type, course, mainFrm.IFtgx ? stud_id : s.cert_id, ks_pc, 0, lab_name, true));
        }

        private static void add_lab(string lab_name, int max_shu, List<string> no_course_list)
        {
            // The last list names courses the lab is barred from; the clash test relies on this to
            // keep 机房二 out of the swap for 计算机一级.
            Assert.Equal(1, new LabMsg_Tbl().insert_LabMsg_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                lab_name, max_shu, 1, new List<string>(), no_course_list, mainFrm.course_tbl));
        }

        //考场安排的生成场次：各批次编场次号并登记场次的实验室
        private static void make_test_no(kcap_frm kcap, int shu)
        {
            // Numbers the first shu batches of course_tbl.test_time_list in order, so shu must not
            // exceed the list length.
            for (int i = 0; i < shu; i++)
            {
                kcap.make_test_no(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, mainFrm.course_tbl.test_time_list[i]);
            }
        }

        //办证统计：按成绩表重新统计上报批次，设置发证时间后再统计，人数、批次和发证时间不变
        [Fact]
        public void bz_detail_counts_reported_batch_and_keeps_issue_date()
        {
            TestHelper.start();
            Assert.True(new Stud_Score_Tbl().creat_tbl("171tgx"));
            add_score("171tgx", "20170001", new DateTime(2026, 3, 2));
            add_score("171tgx", "20170002", new DateTime(2026, 3, 2));
            // This apply time is what the statistics group into the 尚未上报 row below.
            add_score("171tgx", "20170003", Convert_Cls.get_fieldvalue_dtime("2001-1-1"));
            BZ_detail frm = new BZ_detail();
            // Order matters: records are refreshed before the batch list and the statistics grid
            // are built from them.
            List<string> msgs = TestHelper.run(() => { frm.refresh_BZrecord(); frm.init_BZ_PC(); frm.init_BZ_TJ(); });
            Assert.Empty(msgs);
            DataGridView view = field<DataGridView>(frm, "BZ_TJ_view");
            // Two groups: the two students reported on 2026-03-02 and the one not yet reported.
            Assert.Equal(2, view.Rows.Count);
            Assert.Equal("2026-03-02", view.Rows[0].Cells["上报时间"].Value);
            Assert.Equal("171", view.Rows[0].Cells["涉及的考试批次"].Value);
            Assert.Equal("2", view.Rows[0].Cells["办证人数"].Value);
            Assert.Null(view.Rows[0].Cells["发证时间"].Value);
            Assert.Equal("尚未上报", view.Rows[1].Cells["上报时间"].Value);
            Assert.Equal("1", view.Rows[1].Cells["办证人数"].Value);

            // mk_time picks which reported group gets the issue date, and the dmg calendar
            // supplies that date.
            frm.mk_time = "2026-03-02";
            field<MonthCalendar>(frm, "dmg").SetDate(new DateTime(2026, 3, 10));
            msgs = TestHelper.run(() => click(frm, "button1_Click"));
            // Setting the issue date shows exactly one message, and the recount keeps the group's
            // batch and head count.
            Assert.Single(msgs);
            Assert.Equal(2, view.Rows.Count);
            Assert.Equal("171", view.Rows[0].Cells["涉及的考试批次"].Value);
            Assert.Equal("2", view.Rows[0].Cells["办证人数"].Value);
            Assert.Equal("2026-03-10", view.Rows[0].Cells["发证时间"].Value);
        }

        //设置监考老师：考场安排登记的场次实验室，保存监考老师，再次保存为修改
        [Fact]
        public void teach_set_lab_saves_invigilators_of_assigned_test_no()
        {
            TestHelper.start();
            add_lab("机房一", 30, new List<string>());
            // Two A-level students in batch 1 and one B-level student in batch 2, all in 机房一, so
            // numbering two batches gives test numbers 001 and 002 in that lab.
            add_stud("001", "英语应用能力A级", 1, "机房一");
            add_stud("002", "英语应用能力A级", 1, "机房一");
            add_stud("003", "英语应用能力B级", 2, "机房一");
            Assert.Empty(TestHelper.run(() => make_test_no(new kcap_frm(), 2)));
            teach_set_lab_frm frm = new teach_set_lab_frm();
            frm.show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            DataGridView labview = field<DataGridView>(frm, "labview");
            Assert.Equal(1, labview.Rows.Count);
            Assert.Equal("机房一", labview.Rows[0].Cells["实验室名称"].Value);
            frm.show_testnoview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, "机房一");
            DataGridView testnoview = field<DataGridView>(frm, "testnoview");
            Assert.Equal(2, testnoview.Rows.Count);
            Assert.Equal("001", testnoview.Rows[0].Cells["场次"].Value);
            // Test number 001 holds the two batch-1 students.
            Assert.Equal(2, testnoview.Rows[0].Cells["考生人数1"].Value);
            Assert.Equal("002", testnoview.Rows[1].Cells["场次"].Value);
            Assert.Equal("", testnoview.Rows[0].Cells["监考老师列表"].Value);

            field<TextBox>(frm, "lab_namebox").Text = "机房一";
            field<TextBox>(frm, "invi_listsbox").Text = "王老师、李老师";
            // Saving applies the invigilators to every test number of the lab named in
            // lab_namebox, here both 001 and 002.
            Assert.Empty(TestHelper.run(() => click(frm, "button2_Click")));
            Assert.Equal("王老师、李老师", testnoview.Rows[0].Cells["监考老师列表"].Value);
            Assert.Equal("王老师、李老师", testnoview.Rows[1].Cells["监考老师列表"].Value);
            field<TextBox>(frm, "invi_listsbox").Text = "赵老师";
            // A second save replaces the earlier names rather than adding to them.
            Assert.Empty(TestHelper.run(() => click(frm, "button2_Click")));
            Assert.Equal("赵老师", testnoview.Rows[0].Cells["监考老师列表"].Value);
            Assert.Equal("赵老师", testnoview.Rows[1].Cells["监考老师列表"].Value);
            frm.show_teach_list();
            ListBox teachlist = field<ListBox>(frm, "teachlist");
            // Only 赵老师 is listed, so the replaced names are not kept in the teacher list.
            Assert.Equal(1, teachlist.Items.Count);
            Assert.Equal("赵老师", teachlist.Items[0]);
        }

        //冲突考生调整：同一批次两科的考生与其它批次可安排该科目实验室的考生对调批次、实验室与场次
        [Fact]
        public void kcap_ct_change_swaps_clashing_student()
        {
            TestHelper.start();
            Test_Time_Tbl t = new Test_Time_Tbl();
            // Clears every default exam and makes the 26/2 computer pass exam the default;
            // check_defa then reloads it, which sets IFtgx so add_stud keys by student number.
            t.update_test_time_tbl_bdefault_all(mainFrm.DB.dbconn, 0);
            t.update_test_time_tbl_bdefault(mainFrm.DB.dbconn, "26", "2", "计算机通过性考试", 1);
            mainFrm.check_defa(false);
            Assert.True(mainFrm.IFtgx);
            add_lab("机房一", 30, new List<string>());
            add_lab("机房二", 30, new List<string> { "计算机一级" });
            // A01 takes both courses in batch 1, which is the clash; C03 sits in 机房二, which is
            // barred from 计算机一级, and B02 in batch 3 in 机房一 is the only valid swap partner.
            add_stud("A01", "计算机一级", 1, "机房一");
            add_stud("A01", "计算机二级", 1, "机房一");
            add_stud("C03", "计算机二级", 2, "机房二");
            add_stud("B02", "计算机一级", 3, "机房一");
            kcap_frm kcap = new kcap_frm();
            Assert.Empty(TestHelper.run(() => make_test_no(kcap, 3)));
            Assert.True(kcap.ok_course());
            morecourse_frm frm = new morecourse_frm();
            frm.show_ct_view();
            DataGridView cj_studview = field<DataGridView>(frm, "cj_studview");
            Assert.Equal(1, cj_studview.Rows.Count);
            Assert.Equal("A01", cj_studview.Rows[0].Cells["身份证号"].Value);
            Assert.Equal("计算机一级", cj_studview.Rows[0].Cells["科目1"].Value);
            Assert.Equal("计算机二级", cj_studview.Rows[0].Cells["科目2"].Value);
            // Both of A01's courses show batch 1, which is why the row counts as a clash.
            Assert.Equal(1, cj_studview.Rows[0].Cells["批次2"].Value);

            // ct_change swaps A01's 计算机一级 with B02, giving A01 batch 3 in 机房一 for that course and
            // moving B02 into batch 1.
            List<string> msgs = TestHelper.run(() => kcap.ct_change(new ShowMsgFrm()));
            Assert.Equal(new List<string> { "有考生考试时间冲突，系统自动作了调整。\r\n请核对所有的实验室是否都按照已设的绑定组合以及人数安排考生！" }, msgs);
            frm.show_ct_view();
            Assert.Equal(0, cj_studview.Rows.Count);
            frm.show_more_view();
            DataGridView more_studview = field<DataGridView>(frm, "more_studview");
            Assert.Equal(1, more_studview.Rows.Count);
            // A01 now takes 计算机二级 in batch 1 and 计算机一级 in batch 3, so it moves from the clash list
            // to the multi-course list.
            Assert.Equal("计算机二级", more_studview.Rows[0].Cells["科目3"].Value);
            Assert.Equal(1, more_studview.Rows[0].Cells["批次3"].Value);
            Assert.Equal("计算机一级", more_studview.Rows[0].Cells["科目4"].Value);
            Assert.Equal(3, more_studview.Rows[0].Cells["批次4"].Value);
            Assert.Equal("机房一", more_studview.Rows[0].Cells["实验室4"].Value);
            // After the swap, test number 001 in 机房一 holds A01 for 计算机二级 and B02.
            DataTable dt = new Student_Mess_Tbl().get_Student_Mess_Tbl_dt_by_testno_labname(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, "001", "机房一");
            // Sorting by stud_id fixes the row order, so A01 comes before B02 for the asserts
            // below.
            DataRow[] rows = dt.Select("", "stud_id");
            Assert.Equal(2, rows.Length);
            Assert.Equal("A01", rows[0]["stud_id"]);
            Assert.Equal("计算机二级", rows[0]["course"]);
            Assert.Equal("B02", rows[1]["stud_id"]);
        }

        //绑定实验室：选中的两个实验室成为一组，组中列出两个实验室及总人数
        [Fact]
        public void lab_bind_groups_checked_labs()
        {
            TestHelper.start();
            add_lab("机房一", 30, new List<string>());
            add_lab("机房二", 40, new List<string>());
            lab_bind_frm frm = new lab_bind_frm(mainFrm.course_tbl);
            frm.show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            DataGridView labview = field<DataGridView>(frm, "labview");
            Assert.Equal(2, labview.Rows.Count);
            // Ticking both rows is what selects the labs for bind_lab.
            labview.Rows[0].Cells["绑定"].Value = true;
            labview.Rows[1].Cells["绑定"].Value = true;
            List<string> msgs = TestHelper.run(() => frm.bind_lab());
            Assert.Equal(new List<string> { "成功绑定实验室为组1。" }, msgs);
            DataGridView bindview = field<DataGridView>(frm, "bindview");
            Assert.Equal(1, bindview.Rows.Count);
            Assert.Equal("组1", bindview.Rows[0].Cells["组名"].Value);
            Assert.Equal("机房一、机房二", bindview.Rows[0].Cells["实验室列表"].Value);
            // The group total is the sum of lab capacities: 30 + 40 = 70.
            Assert.Equal(70, bindview.Rows[0].Cells["总人数"].Value);
        }

        //数据库字段加密：同一内容两次加密得到不同的密文，都能解回原文
        [Fact]
        public void dbfield_encode_gives_a_new_ciphertext_each_time_and_decodes_back()
        {
            // The input carries a trailing space that does not come back after decoding.
            string a = Convert_Cls.get_fieldvalue_str_dbfield_encode("张三 ");
            string b = Convert_Cls.get_fieldvalue_str_dbfield_encode("张三 ");
            // Equal inputs give different ciphertexts, yet both decode to the same text.
            Assert.NotEqual(a, b);
            Assert.Equal("张三", Convert_Cls.get_fieldvalue_str_dbfield_decode(a));
            Assert.Equal("张三", Convert_Cls.get_fieldvalue_str_dbfield_decode(b));
        }
    }
}

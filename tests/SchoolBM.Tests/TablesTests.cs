using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.KSAssign;
using 新版校级报名管理系统.scoreManage;
using 新版校级报名管理系统.Tbl;

namespace SchoolBM.Tests
{
    [Collection("app")]
    public class TablesTests
    {
        private static T field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static void click(object obj, string name)
        {
            obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { null, EventArgs.Empty });
        }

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

        private static void add_stud(string stud_id, string course, int ks_pc, string lab_name, string test_no)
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
            Assert.Equal(1, s.update_Student_Mess_Tbl_kcap_handmade(s.unit_id, s.year_id, s.year_no, s.test_type, course, stud_id, ks_pc, 0, lab_name, test_no, true));
        }

        //办证统计：按成绩表重新统计上报批次，设置发证时间后再统计，人数、批次和发证时间不变
        [Fact]
        public void bz_detail_counts_reported_batch_and_keeps_issue_date()
        {
            TestHelper.start();
            Assert.True(new Stud_Score_Tbl().creat_tbl("171tgx"));
            add_score("171tgx", "20170001", new DateTime(2026, 3, 2));
            add_score("171tgx", "20170002", new DateTime(2026, 3, 2));
            add_score("171tgx", "20170003", Convert_Cls.get_fieldvalue_dtime("2001-1-1"));
            BZ_detail frm = new BZ_detail();
            List<string> msgs = TestHelper.run(() => { frm.refresh_BZrecord(); frm.init_BZ_PC(); frm.init_BZ_TJ(); });
            Assert.Empty(msgs);
            DataGridView view = field<DataGridView>(frm, "BZ_TJ_view");
            Assert.Equal(2, view.Rows.Count);
            Assert.Equal("2026-03-02", view.Rows[0].Cells["上报时间"].Value);
            Assert.Equal("171", view.Rows[0].Cells["涉及的考试批次"].Value);
            Assert.Equal("2", view.Rows[0].Cells["办证人数"].Value);
            Assert.Null(view.Rows[0].Cells["发证时间"].Value);
            Assert.Equal("尚未上报", view.Rows[1].Cells["上报时间"].Value);
            Assert.Equal("1", view.Rows[1].Cells["办证人数"].Value);

            frm.mk_time = "2026-03-02";
            field<MonthCalendar>(frm, "dmg").SetDate(new DateTime(2026, 3, 10));
            msgs = TestHelper.run(() => click(frm, "button1_Click"));
            Assert.Single(msgs);
            Assert.Equal(2, view.Rows.Count);
            Assert.Equal("171", view.Rows[0].Cells["涉及的考试批次"].Value);
            Assert.Equal("2", view.Rows[0].Cells["办证人数"].Value);
            Assert.Equal("2026-03-10", view.Rows[0].Cells["发证时间"].Value);
        }

        //设置监考老师：第一次保存新增场次实验室记录，再次保存修改监考老师
        [Fact]
        public void teach_set_lab_saves_invigilators_per_test_no()
        {
            TestHelper.start();
            new LabMsg_Tbl().insert_LabMsg_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                "机房一", 30, 1, new List<string>(), new List<string>(), mainFrm.course_tbl);
            add_stud("001", "英语应用能力A级", 1, "机房一", "001");
            add_stud("002", "英语应用能力A级", 1, "机房一", "001");
            add_stud("003", "英语应用能力B级", 2, "机房一", "002");
            teach_set_lab_frm frm = new teach_set_lab_frm();
            frm.show_testnoview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, "机房一");
            DataGridView testnoview = field<DataGridView>(frm, "testnoview");
            Assert.Equal(2, testnoview.Rows.Count);
            Assert.Equal("001", testnoview.Rows[0].Cells["场次"].Value);
            Assert.Equal(2, testnoview.Rows[0].Cells["考生人数1"].Value);
            Assert.Equal("", testnoview.Rows[0].Cells["监考老师列表"].Value);

            field<TextBox>(frm, "lab_namebox").Text = "机房一";
            field<TextBox>(frm, "invi_listsbox").Text = "王老师、李老师";
            Assert.Empty(TestHelper.run(() => click(frm, "button2_Click")));
            Assert.Equal("王老师、李老师", testnoview.Rows[0].Cells["监考老师列表"].Value);
            Assert.Equal("王老师、李老师", testnoview.Rows[1].Cells["监考老师列表"].Value);
            frm.show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            DataGridView labview = field<DataGridView>(frm, "labview");
            Assert.Equal(1, labview.Rows.Count);
            Assert.Equal("机房一", labview.Rows[0].Cells["实验室名称"].Value);

            field<TextBox>(frm, "invi_listsbox").Text = "赵老师";
            Assert.Empty(TestHelper.run(() => click(frm, "button2_Click")));
            Assert.Equal("赵老师", testnoview.Rows[0].Cells["监考老师列表"].Value);
            Assert.Equal("赵老师", testnoview.Rows[1].Cells["监考老师列表"].Value);
            frm.show_teach_list();
            ListBox teachlist = field<ListBox>(frm, "teachlist");
            Assert.Equal(1, teachlist.Items.Count);
            Assert.Equal("赵老师", teachlist.Items[0]);
        }

        //绑定实验室：选中的两个实验室成为一组，组中列出两个实验室及总人数
        [Fact]
        public void lab_bind_groups_checked_labs()
        {
            TestHelper.start();
            LabMsg_Tbl lab = new LabMsg_Tbl();
            lab.insert_LabMsg_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                "机房一", 30, 1, new List<string>(), new List<string>(), mainFrm.course_tbl);
            lab.insert_LabMsg_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                "机房二", 40, 1, new List<string>(), new List<string>(), mainFrm.course_tbl);
            lab_bind_frm frm = new lab_bind_frm(mainFrm.course_tbl);
            frm.show_labview(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            DataGridView labview = field<DataGridView>(frm, "labview");
            Assert.Equal(2, labview.Rows.Count);
            labview.Rows[0].Cells["绑定"].Value = true;
            labview.Rows[1].Cells["绑定"].Value = true;
            List<string> msgs = TestHelper.run(() => frm.bind_lab());
            Assert.Equal(new List<string> { "成功绑定实验室为组1。" }, msgs);
            DataGridView bindview = field<DataGridView>(frm, "bindview");
            Assert.Equal(1, bindview.Rows.Count);
            Assert.Equal("组1", bindview.Rows[0].Cells["组名"].Value);
            Assert.Equal("机房一、机房二", bindview.Rows[0].Cells["实验室列表"].Value);
            Assert.Equal(70, bindview.Rows[0].Cells["总人数"].Value);
        }
    }
}

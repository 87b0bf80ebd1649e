using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.StudManage;
using 新版校级报名管理系统.scoreManage;

namespace SchoolBM.Tests
{
    //成绩与证书：成绩导入、按批次删除、日常办证、办证统计、汇入登记表、相片匹配、导出、生成上报办证数据
    [Collection("app")]
    public class ScoresTests
    {
        const string A = "英语应用能力A级";
        static readonly DateTime D0 = new DateTime(2001, 1, 1);   //已申请、尚未上报

        private static T field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static void call(object obj, string name, params object[] args)
        {
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        //一条成绩记录，IF_cert 为已申请办证
        private static void add_score(string tbl_name, string stud_id, double total, bool if_cert, DateTime apply_time, string zy = "软件技术")
        {
            Stud_Score_Tbl st = new Stud_Score_Tbl();
            if (!st.exist_tbl(tbl_name)) Assert.True(st.creat_tbl(tbl_name));
            st.KS_year = tbl_name.Substring(0, 2);
            st.KS_xh = tbl_name.Substring(2, 1);
            st.Unit_ID = mainFrm.unit_tbl.unit_id;
            st.KS_type = mainFrm.test_tbl.test_type;
            st.stud_id = stud_id;
            st.stud_name = st.stud_name_new = "考生" + stud_id;
            st.total = total;
            st.test_id = tbl_name.Substring(0, 3) + stud_id;
            st.course = A;
            st.cert_type = st.cert_type_new = "身份证号";
            st.cert_id = st.cert_id_new = "4401011990" + stud_id;
            st.KS_XY = "信息学院";
            st.KS_ZY = st.KS_ZY_new = zy;
            st.IF_cert = if_cert;
            st.Apply_cert_time = apply_time;
            Assert.Equal(1, st.insert_stud_record(tbl_name));
        }

        private static DataRow score(string tbl_name, string stud_id)
        {
            return new Stud_Score_Tbl().get_tbl_by_where(tbl_name, " and stud_id='" + stud_id + "'").Rows[0];
        }

        //复制程序的模版，在工作表中从第二行起填入各行（数字写成数字单元格，空串不写）
        private static string sheet(string mb, string sheet_name, string file, params object[][] rows)
        {
            file = Path.Combine(Path.GetTempPath(), file);
            File.Copy(Path.Combine(TestHelper.app_dir, "DB/" + mb), file, true);
            HSSFWorkbook wb;
            using (FileStream fs = File.OpenRead(file)) wb = new HSSFWorkbook(fs);
            ISheet sh = wb.GetSheet(sheet_name);
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sh.CreateRow(r + 1);
                for (int i = 0; i < rows[r].Length; i++)
                {
                    if (rows[r][i] is string && (string)rows[r][i] == "") continue;
                    if (rows[r][i] is string) row.CreateCell(i).SetCellValue((string)rows[r][i]); else row.CreateCell(i).SetCellValue(Convert.ToDouble(rows[r][i]));
                }
            }
            using (FileStream fs = File.Create(file)) wb.Write(fs);
            return file;
        }

        private static Course_Tbl course()
        {
            Course_Tbl c = new Course_Tbl();
            c.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            return c;
        }

        //批量导入考生成绩：审核后格式不对的成绩留在问题表中，其余导入 262tgx；缺考记为 -1，有证书编号的记为已发证并计入办证记录
        [Fact]
        public void excel_scores_imports_checked_rows_and_holds_back_malformed_score()
        {
            TestHelper.start();
            string t = mainFrm.test_tbl.test_type;
            string file = sheet("考生成绩导入模版表.xls", "考试成绩", "成绩导入.xls",
                new object[] { 26, 2, 142780, t, 2013001, "张三", 85, "2621300101", A, "身份证号", "440101200001011234", "信息学院", "软件技术", "2013", "软件1班", "", "" },
                new object[] { 26, 2, 142780, t, 2013002, "李四", "缺考", "2621300102", A, "身份证号", "440101200002021234", "信息学院", "软件技术", "2013", "软件1班", "", "" },
                new object[] { 26, 2, 142780, t, 2013003, "王五", 66, "2621300103", A, "身份证号", "440101200003031234", "经管学院", "会计", "2013", "会计1班", "", "E2026000123" },
                new object[] { 26, 2, 142780, t, 2013004, "赵六", "12o", "2621300104", A, "身份证号", "440101200004041234", "经管学院", "会计", "2013", "会计1班", "", "" });

            excel_scores frm = new excel_scores();
            DBConnection db = new DBConnection();
            db.OpenExcel(file);
            frm.stud_score = frm.getStudMsg(db.dbconn);
            db.dbclose();
            Assert.Empty(TestHelper.run(() => frm.get_stud_score_tj(course())));
            DataGridView bad = field<DataGridView>(frm, "style_error_view");
            Assert.Equal(1, bad.Rows.Count);
            Assert.Equal("2013004", bad.Rows[0].Cells["学号S"].Value);
            Assert.Equal("成绩不能为空或只能为（-1~100）的数值", bad.Rows[0].Cells["成绩S"].ErrorText);

            List<string> msgs = TestHelper.run(() => call(frm, "InputStudBtn_Click"));
            Assert.Equal(new[] { "共插入新纪录3个，  更新记录0个\r\n" }, msgs);
            Assert.Equal(85.0, Convert.ToDouble(score("262tgx", "2013001")["total"]));
            Assert.Equal(-1.0, Convert.ToDouble(score("262tgx", "2013002")["total"]));
            DataRow cert = score("262tgx", "2013003");
            Assert.True(Convert.ToBoolean(cert["IF_fz"]));
            Assert.Equal(new DateTime(2026, 1, 1), Convert.ToDateTime(cert["Apply_cert_time"]));
            DataRow rec = new BZ_record().get_KS_PC(new DateTime(2026, 1, 1));
            Assert.Equal("262", rec["KS_PC"]);
            Assert.Equal(1, Convert.ToInt32(rec["apply_amount"]));
        }

        //按考试批次删除成绩：删除 252 批次后重建办证记录，两个上报时间都只涉及 262、261 两个批次
        [Fact]
        public void dete_ks_pc_deletes_batch_and_rebuilds_bz_record()
        {
            TestHelper.start();
            DateTime d1 = new DateTime(2026, 3, 2), d2 = new DateTime(2026, 6, 1);
            add_score("262tgx", "2013001", 80, true, d1);
            add_score("262tgx", "2013002", 80, true, d2);
            add_score("261tgx", "2012001", 80, true, d1);
            add_score("261tgx", "2012002", 80, true, d2);
            add_score("252tgx", "2011001", 80, true, d1);

            dete_ks_pc frm = new dete_ks_pc();
            call(frm, "dete_ks_pc_Load");
            DataGridView view = field<DataGridView>(frm, "tjview");
            Assert.Equal(3, view.Rows.Count);
            Assert.Equal("25", view.Rows[2].Cells["年度"].Value);
            List<string> msgs = TestHelper.run(() => call(frm, "tjview_CellClick", null, new DataGridViewCellEventArgs(view.Columns["操作"].Index, 2)));
            Assert.Equal(2, msgs.Count);
            Assert.StartsWith("确认要删除25年第2次", msgs[0]);
            Assert.Equal("共删除了1位考生成绩信息。", msgs[1]);

            Assert.Equal(2, view.Rows.Count);
            Assert.False(new Stud_Score_Tbl().exist_tbl("252tgx"));
            foreach (DateTime d in new[] { d1, d2 })
            {
                DataRow rec = new BZ_record().get_KS_PC(d);
                Assert.Equal("261◎262", rec["KS_PC"]);
                Assert.Equal(2, Convert.ToInt32(rec["apply_amount"]));
            }
        }

        //日常办证管理：未申请的及格考生中，必填项不全的标红不添加，完整的添加到办证，再取消申请
        [Fact]
        public void bz_information_adds_complete_student_and_withdraws()
        {
            TestHelper.start();
            add_score("262tgx", "2013001", 85, false, D0);
            add_score("262tgx", "2013002", 70, false, D0, "");
            BZ_information frm = new BZ_information();
            call(frm, "stud_BZ_detail_Load");
            Assert.Equal("尚未申请", field<ComboBox>(frm, "pc_combo").Text);
            field<CheckBox>(frm, "KS_PCCheckBox").Checked = true;
            Assert.Empty(TestHelper.run(() => call(frm, "tj_display_Click")));
            DataGridView view = field<DataGridView>(frm, "cx_view");
            Assert.Equal(2, view.Rows.Count);

            view.ClearSelection();
            view.Rows[1].Selected = true;
            Assert.Equal(new[] { "共添加了0位考生到办证批次中" }, TestHelper.run(frm.add_BZ_stud_row));
            Assert.NotEmpty(view.Rows[1].Cells["专业"].ErrorText);
            view.ClearSelection();
            view.Rows[0].Selected = true;
            Assert.Equal(new[] { "共添加了1位考生到办证批次中" }, TestHelper.run(frm.add_BZ_stud_row));
            Assert.True(Convert.ToBoolean(score("262tgx", "2013001")["IF_cert"]));
            Assert.Equal("已申请", view.Rows[0].Cells["领证状态"].Value);

            Assert.Equal(new[] { "共删除了1位考生的办证申请" }, TestHelper.run(frm.dete_stud_row));
            Assert.False(Convert.ToBoolean(score("262tgx", "2013001")["IF_cert"]));
        }

        //日常办证管理：专业列表取登记表改过的专业（KS_ZY_new），按它筛选能找到考生
        [Fact]
        public void bz_information_filters_by_major_from_registration_form()
        {
            TestHelper.start();
            add_score("262tgx", "2013001", 85, true, D0, "会计");
            Stud_Score_Tbl st = new Stud_Score_Tbl();
            st.stud_name_new = "考生2013001"; st.cert_type_new = "身份证号"; st.cert_id_new = "44010119902013001"; st.KS_XY = "信息学院";
            st.KS_ZY_new = "财务管理"; st.KS_NJ = ""; st.KS_class = "";
            Assert.Equal(1, st.update_by_long_id("262tgx", Convert.ToString(score("262tgx", "2013001")["id"])));

            BZ_information frm = new BZ_information();
            call(frm, "stud_BZ_detail_Load");
            Assert.Equal("尚未上报", field<ComboBox>(frm, "pc_combo").Text);
            field<CheckBox>(frm, "ZYCheckBox").Checked = true;
            ComboBox zy = field<ComboBox>(frm, "ZYCombo");
            Assert.Contains("财务管理", zy.Items.Cast<object>());
            zy.Text = "财务管理";
            Assert.Empty(TestHelper.run(() => call(frm, "tj_display_Click")));
            DataGridView view = field<DataGridView>(frm, "cx_view");
            Assert.Equal(1, view.Rows.Count);
            Assert.Equal("财务管理", view.Rows[0].Cells["专业"].Value);
        }

        //修改该考生信息：考生信息窗口保存后成绩表中的信息改变
        [Fact]
        public void stud_score_detail_saves_student_details()
        {
            TestHelper.start();
            add_score("262tgx", "2013001", 85, false, D0);
            stud_score_detail frm = new stud_score_detail(score("262tgx", "2013001"));
            call(frm, "stud_score_detail_Load");
            field<TextBox>(frm, "class_box").Text = "软件2班";
            Assert.Equal(new[] { "考生信息已保存。" }, TestHelper.run(() => call(frm, "savebtn_Click")));
            Assert.Equal("软件2班", score("262tgx", "2013001")["KS_class"]);
        }

        //办证信息统计：两个批次同一时间上报，统计为一个上报批次，设置发证时间后两个批次的考生都已发证
        [Fact]
        public void bz_detail_sets_issue_date_for_every_batch_of_report()
        {
            TestHelper.start();
            DateTime d1 = new DateTime(2026, 3, 2);
            add_score("262tgx", "2013001", 85, true, d1);
            add_score("261tgx", "2012001", 75, true, d1);
            BZ_detail frm = new BZ_detail();
            Assert.Empty(TestHelper.run(() => { frm.refresh_BZrecord(); frm.init_BZ_PC(); frm.init_BZ_TJ(); }));
            DataGridView view = field<DataGridView>(frm, "BZ_TJ_view");
            Assert.Equal("261◎262", view.Rows[0].Cells["涉及的考试批次"].Value);
            Assert.Equal("2", view.Rows[0].Cells["办证人数"].Value);

            view.CurrentCell = view.Rows[0].Cells["上报时间"];
            call(frm, "SET_fz_Click");
            field<MonthCalendar>(frm, "dmg").SetDate(new DateTime(2026, 3, 20));
            Assert.Single(TestHelper.run(() => call(frm, "button1_Click")));
            Assert.True(Convert.ToBoolean(score("262tgx", "2013001")["IF_fz"]));
            Assert.True(Convert.ToBoolean(score("261tgx", "2012001")["IF_fz"]));
            Assert.Equal("2026-03-20", view.Rows[0].Cells["发证时间"].Value);
        }

        //汇入办证登记表：身份证号位数不对的留在问题表中，其余更新领证信息
        [Fact]
        public void collect_bz_imports_applications_and_holds_back_bad_id_number()
        {
            TestHelper.start();
            add_score("262tgx", "2013001", 85, false, D0);
            add_score("262tgx", "2013002", 72, false, D0);
            string file = sheet("领证登记表模版.xls", "领证登记表", "领证登记表.xls",
                new object[] { 262, "信息学院", 2013001, "张三", "软件1班", "2622013001", A, 85, "是", "否", "身份证号", "440101200001011234", "财务管理", "2013001" },
                new object[] { 262, "信息学院", 2013002, "李四", "软件1班", "2622013002", A, 72, "是", "否", "身份证号", "44010120000202123", "软件技术", "2013002" });

            collect_bz frm = new collect_bz();
            DBConnection db = new DBConnection();
            db.OpenExcel(file);
            frm.stud_score = frm.getStudMsg(db.dbconn);
            Assert.Equal(0, frm.getDoubleStud(db.dbconn).Rows.Count);
            db.dbclose();
            frm.stud_BZ = frm.stud_score.Select("是否申请领证='是'");
            Assert.Empty(TestHelper.run(() => frm.get_stud_score_tj(course())));
            DataGridView bad = field<DataGridView>(frm, "style_error_view");
            Assert.Equal(1, bad.Rows.Count);
            Assert.Equal("身份证号长度必须为15或18位", bad.Rows[0].Cells["证件号码S"].ErrorText);

            Assert.Equal(new[] { "共新增1位考生领证信息，同时更新了0位考生领证信息！" }, TestHelper.run(() => call(frm, "InputStudBtn_Click")));
            DataRow r = score("262tgx", "2013001");
            Assert.True(Convert.ToBoolean(r["IF_cert"]));
            Assert.Equal("张三", r["stud_name_new"]);
            Assert.Equal("财务管理", r["KS_ZY_new"]);
            Assert.Equal("2013001", r["photofile_new"]);
            Assert.False(Convert.ToBoolean(score("262tgx", "2013002")["IF_cert"]));
        }

        //相片匹配：列出无相片的申请考生，从文件夹按学号匹配相片，存入 StudPhoto/262tgx
        [Fact]
        public void photo_match_matches_photo_by_student_id()
        {
            TestHelper.start();
            add_score("262tgx", "2013001", 85, true, D0);
            string dir = Path.Combine(Path.GetTempPath(), "相片匹配");
            Directory.CreateDirectory(dir);
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(150, 200)) bmp.Save(Path.Combine(dir, "2013001.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            string saved = Path.Combine(TestHelper.app_dir, "StudPhoto/262tgx/142780_2013001.jpg");
            File.Delete(saved);

            photo_match frm = new photo_match("262");
            Assert.Equal(new[] { "共有考生 1 人，其中有相片 0 人，未有相片1人" }, TestHelper.run(frm.show_stud));
            Assert.Empty(TestHelper.run(() => frm.match_photo(frm.stud_photo, new DirectoryInfo(dir))));
            Assert.True(File.Exists(saved));
            Assert.Equal("142780_2013001.jpg", score("262tgx", "2013001")["photofile_name"]);
            Assert.Equal(new[] { "共有考生 1 人，其中有相片 1 人，未有相片0人" }, TestHelper.run(frm.show_stud));
        }

        //修改相片：未选相片时提示，选了相片后保存到 StudPhoto/262tgx
        [Fact]
        public void stud_photo_change_saves_chosen_photo()
        {
            TestHelper.start();
            add_score("262tgx", "2013002", 72, true, D0);
            string photo = Path.Combine(Path.GetTempPath(), "李四.png");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(150, 200)) bmp.Save(photo, System.Drawing.Imaging.ImageFormat.Png);
            stud_photo_change frm = new stud_photo_change(score("262tgx", "2013002"));
            call(frm, "stud_photo_change_Load");
            Assert.Equal(new[] { "请先选择考生相片。" }, TestHelper.run(() => call(frm, "savebtn_Click")));
            frm.photo_file = photo;
            frm.show_img(photo);
            Assert.Equal(new[] { "考生相片保存成功。" }, TestHelper.run(() => call(frm, "savebtn_Click")));
            Assert.True(File.Exists(Path.Combine(TestHelper.app_dir, "StudPhoto/262tgx/142780_2013002.jpg")));
            Assert.Equal("142780_2013002.jpg", score("262tgx", "2013002")["photofile_name"]);
        }

        //导出领证登记表：默认只导出及格且未申请的考生
        [Fact]
        public void to_excel_way_exports_registration_form_of_unapplied_students()
        {
            TestHelper.start();
            add_score("262tgx", "2013001", 85, false, D0);
            add_score("262tgx", "2013002", 50, false, D0);
            add_score("262tgx", "2013003", 70, true, D0);
            to_excel_way frm = new to_excel_way(2);
            call(frm, "to_excel_way_Load");
            DataGridView view = field<DataGridView>(frm, "output_kspc_view");
            Assert.Equal("1", view.Rows[0].Cells["未申请"].Value);
            view.Rows[0].Cells["选择"].Value = true;
            field<ComboBox>(frm, "select_way").SelectedIndex = 0;  //全部
            frm.save_path = Path.Combine(Path.GetTempPath(), "领证登记表导出");
            Directory.CreateDirectory(frm.save_path);
            Assert.Single(TestHelper.run(frm.way_second_DJ));

            HSSFWorkbook wb;
            using (FileStream fs = File.OpenRead(Path.Combine(frm.save_path, "全校考生领证登记表.xls"))) wb = new HSSFWorkbook(fs);
            ISheet sh = wb.GetSheet("领证登记表");
            Assert.Equal(1, sh.LastRowNum);
            Assert.Equal("262", sh.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal("2013001", sh.GetRow(1).GetCell(2).StringCellValue);
            Assert.Equal("否", sh.GetRow(1).GetCell(9).StringCellValue);
        }

        //生成上报办证数据：有考生缺相片时不生成；相片齐全后生成办证 Excel 与相片文件夹，考生记为今天上报；同日再报 261 批次，办证记录合并两个批次
        [Fact]
        public void mk_bz_data_checks_photos_and_makes_upload_data()
        {
            TestHelper.start();
            Directory.CreateDirectory(Path.Combine(TestHelper.app_dir, "CERTData"));
            add_score("262tgx", "2013001", 85, true, D0);
            mk_BZ_data frm = new mk_BZ_data();
            Assert.Empty(TestHelper.run(frm.dispaly_view));
            Assert.Equal(new[] { "共有考生 1 人，其中有相片 0 人，未有相片1人，请匹配完整相片再生成上报数据！" }, TestHelper.run(() => frm.check_photo(true)));

            string dir = Path.Combine(Path.GetTempPath(), "办证上报");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            Action<string, string> report = (tbl, stud_id) =>
            {
                Directory.CreateDirectory(Path.Combine(TestHelper.app_dir, "StudPhoto/" + tbl));
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(150, 200)) bmp.Save(Path.Combine(TestHelper.app_dir, "StudPhoto/" + tbl + "/" + stud_id + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                Stud_Score_Tbl st = new Stud_Score_Tbl();
                st.stud_id = stud_id;
                st.update_photoFile_long_id(tbl, Convert.ToString(score(tbl, stud_id)["id"]), stud_id + ".jpg");
                frm.dispaly_view();
                //生成上报数据按钮在选好目录后的做法
                Assert.True(frm.check_photo(false));
                frm.apply_time = DateTime.Today;
                frm.file_name = mainFrm.test_tbl.test_type + Format_Cls.format_datetime((object)frm.apply_time, 1) + "办证数据";
                frm.Save_path = Path.Combine(dir, frm.file_name);
                FIO.create_dir(frm.Save_path);
                Assert.True(frm.mk_excel());
                Assert.True(frm.copy_photo());
            };
            Assert.Empty(TestHelper.run(() => report("262tgx", "2013001")));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(score("262tgx", "2013001")["Apply_cert_time"]));
            Assert.True(File.Exists(Path.Combine(frm.Save_path, frm.file_name + "相片/2013001.jpg")));
            HSSFWorkbook wb;
            using (FileStream fs = File.OpenRead(Path.Combine(frm.Save_path, frm.file_name + ".xls"))) wb = new HSSFWorkbook(fs);
            ISheet sh = wb.GetSheet("领证申请表");
            Assert.Equal(1, sh.LastRowNum);
            Assert.Equal("2013001", sh.GetRow(1).GetCell(4).StringCellValue);
            Assert.Equal("2013001.jpg", sh.GetRow(1).GetCell(12).StringCellValue);

            add_score("261tgx", "2012001", 75, true, D0);
            Assert.Empty(TestHelper.run(() => report("261tgx", "2012001")));
            DataRow rec = new BZ_record().get_KS_PC(DateTime.Today);
            Assert.Equal("262◎261", rec["KS_PC"]);
            Assert.Equal(2, Convert.ToInt32(rec["apply_amount"]));
        }
    }
}

/*
 * Tests for generating the upload data, checking photos, exporting the exam arrangement, showing
 * upload statistics and showing registration state. start makes the given exam the default for
 * 26/2 and completes the unit's contact details. It also rebuilds the upload template zhxin.mdb
 * from its SQL script and empties the upload and photo folders. Students are added with photo
 * files, and arrange runs random seating and generates exam IDs. Buttons are pressed through
 * click, which presets the folder dialog, confirms it, answers prompts and can wait for a
 * condition. Results are read back from the generated SQLite file, or from the workbook through
 * NPOI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.KSAssign;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.Updata;

namespace SchoolBM.Tests
{
    [Collection("app")]
    public class UploadTests
    {
        private static T field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// Photos are stored per unit, under the folder named by unit id 142780.
        /// </summary>
        private static string photo_dir { get { return Path.Combine(TestHelper.app_dir, "StudPhoto/142780"); } }

        /// <summary>
        /// The upload file name joins unit id, year and sequence ("142780" + "26" + "2") with the
        /// exam type. It is used here only to check that no file was produced.
        /// </summary>
        private static string upload_db { get { return Path.Combine(TestHelper.app_dir, "UpZXData/142780262英语应用能力考试.mdb"); } }

        //新数据库、当前校区填齐联系人，程序目录有上报模版 DB/zhxin.mdb、空的 UpZXData 和考生相片目录
        private static void start(string test_type = "英语应用能力考试")
        {
            TestHelper.start();
            Test_Time_Tbl t = new Test_Time_Tbl();
            t.update_test_time_tbl_bdefault_all(mainFrm.DB.dbconn, 0);
            // Clears every default test flag, then marks 26/2 of test_type as the default.
            // check_defa reloads it into mainFrm.test_tbl.
            t.update_test_time_tbl_bdefault(mainFrm.DB.dbconn, "26", "2", test_type, 1);
            mainFrm.check_defa(false);
            // These contact details are copied into the upload database's Unit_Mess, where the
            // Contact value is read back later.
            mainFrm.unit_tbl.contact = "李老师";
            mainFrm.unit_tbl.phone = "020-12345678";
            mainFrm.unit_tbl.email = "bm@example.com";
            Assert.Equal(1, mainFrm.unit_tbl.update_unit_mess_tbl_row(mainFrm.DB.dbconn));
            string zhxin = Path.Combine(TestHelper.app_dir, "DB/zhxin.mdb");
            // The template is recreated from zhxin.sql on every run.
            File.Delete(zhxin);
            using (SqliteConnection con = new SqliteConnection("Data Source=" + zhxin))
            {
                con.Open();
                SqliteCommand com = con.CreateCommand();
                com.CommandText = File.ReadAllText(Path.Combine(TestHelper.app_dir, "DB/zhxin.sql"));
                com.ExecuteNonQuery();
            }
            new_dir(Path.Combine(TestHelper.app_dir, "UpZXData"));
            new_dir(photo_dir);
        }

        private static string new_dir(string dir)
        {
            // Deletes the folder recursively if it exists, then recreates it, so it always starts
            // empty.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        //报名一科（已交费），并放好相片
        private static void add_stud(string stud_id, string course, string class_name = "软件1班")
        {
            Student_Mess_Tbl s = new Student_Mess_Tbl();
            s.unit_id = mainFrm.unit_tbl.unit_id;
            s.year_id = mainFrm.test_tbl.year_id;
            s.year_no = mainFrm.test_tbl.year_no;
            s.test_type = mainFrm.test_tbl.test_type;
            s.acad_name = "信息学院";
            s.depa_name = "计算机系";
            s.spec_name = "软件技术";
            s.grade_name = "2025";
            s.class_name = class_name;
            s.stud_id = stud_id;
            s.stud_name = "考生" + stud_id;
            s.stud_sex = "男";
            s.cert_type = "身份证";
            // cert_id takes the last four digits of stud_id. For example, "20250001" gives a
            // cert_id ending "0001". All students here differ in those four digits.
            s.cert_id = "44010120050101" + stud_id.Substring(stud_id.Length - 4);
            s.course = course;
            s.photo_file = stud_id + ".jpg";
            s.toll_flag = true;
            Assert.Equal(1, s.insert_Student_Mess_Tbl_row());
            // Only the file's existence matters to the photo counts, so its content is just three
            // characters.
            File.WriteAllText(Path.Combine(photo_dir, s.photo_file), "jpg");
        }

        //两个实验室各 2 人，三个考生
        private static void add_studs()
        {
            // Two labs of 2 seats each give 4 seats for the three students added below.
            foreach (string lab_name in new string[] { "机房一", "机房二" })
            {
                Assert.Equal(1, new LabMsg_Tbl().insert_LabMsg_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                    lab_name, 2, 1, new List<string>(), new List<string>(), mainFrm.course_tbl));
            }
            add_stud("0001", "英语应用能力A级");
            add_stud("0002", "英语应用能力A级");
            add_stud("0003", "英语应用能力B级");
        }

        //考场安排：安排考场（场次、时间）并生成准考证号
        private static void arrange()
        {
            kcap_frm kcap = new kcap_frm();
            // Seats the students first; exam IDs can only be generated afterwards. The answer Yes
            // confirms the prompt from make_unit_testid, and the collected messages are not
            // checked.
            TestHelper.run(() => kcap.random_ap());
            TestHelper.run(() => kcap.make_unit_testid(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type), DialogResult.Yes);
        }

        //点窗口的按钮：选择文件夹的对话框选 dir 确定，其它提示框回答 answer；等到 until 成立（拷贝相片的线程做完）
        private static List<string> click(Form frm, string name, string dir = null, DialogResult answer = DialogResult.OK, Func<bool> until = null)
        {
            // If the form has a private folderdlg, its path is preset to dir. The timer below then
            // confirms the folder dialog with OK.
            FieldInfo fi = frm.GetType().GetField("folderdlg", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fi != null) ((FolderBrowserDialog)fi.GetValue(frm)).SelectedPath = dir;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Confirms at most one DialogForm per tick.
                    if (f.GetType().Name == "DialogForm") { f.DialogResult = DialogResult.OK; break; }
                }
            };
            t.Start();
            try
            {
                return TestHelper.run(() =>
                {
                    frm.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
                    // With until set, messages are pumped until it holds or 30 seconds pass, so
                    // the photo copy thread can finish while the timers keep ticking. With until
                    // null the loop exits at once.
                    Stopwatch sw = Stopwatch.StartNew();
                    while (until != null && !until() && sw.ElapsedMilliseconds < 30000) Application.DoEvents();
                }, answer);
            }
            finally { t.Stop(); t.Dispose(); }
        }

        /// <summary>
        /// Opens a generated database file with SQLite. Integer columns come back as long, which is
        /// why the assertions compare against 1L, 2L and so on.
        /// </summary>
        private static DataTable upload_rows(string file, string sql)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection con = new SqliteConnection("Data Source=" + file))
            {
                con.Open();
                new SqliteDataAdapter(sql, con).Fill(dt);
            }
            return dt;
        }

        //生成上报数据：上报库含考场、场次、准考证号，库与相片拷到所选文件夹，只能生成一次
        [Fact]
        public void final_mkda_makes_upload_db_and_photos()
        {
            start();
            add_studs();
            arrange();
            string dir = new_dir(Path.Combine(Path.GetTempPath(), "上报数据"));
            string ph_dir = Path.Combine(dir, "142780262英语应用能力考试相片");
            mkdata_frm frm = new mkdata_frm();
            frm.Show();
            // Waits until all three photos have been copied before checking the two messages.
            List<string> msgs = click(frm, "final_mkda_Click", dir, DialogResult.OK, () => Directory.Exists(ph_dir) && Directory.GetFiles(ph_dir).Length == 3);
            Assert.Equal(new List<string> { "共有考生 3 人，其中有相片 3 人，未有相片0人", "上报数据生成无误，请将" + dir + "文件上传到考试管理中心。" }, msgs);

            DataTable dt = upload_rows(Path.Combine(dir, "142780262英语应用能力考试.mdb"), "select * from Student_Mess order by Stud_ID");
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("0001", dt.Rows[0]["Stud_ID"]);
            Assert.Equal("英语应用能力A级", dt.Rows[0]["Course"]);
            Assert.Equal(1L, dt.Rows[0]["Course_ID"]);
            Assert.Equal("002", dt.Rows[0]["Test_No"]);
            Assert.Equal("机房二", dt.Rows[0]["Lab_Name"]);
            // Test_ID is a fixed prefix followed by the row's seat number.
            Assert.Equal("142780262002100" + dt.Rows[0]["Seat_No"], dt.Rows[0]["Test_ID"]);
            Assert.Equal(new DateTime(2026, 12, 26), ((DateTime)dt.Rows[0]["Test_Date"]).Date);
            // Ordered by Stud_ID, student 0003 is row 2 and sits in session 001 of 机房一. The two
            // A-level students share session 002 of 机房二.
            Assert.Equal("001", dt.Rows[2]["Test_No"]);
            Assert.Equal("机房一", dt.Rows[2]["Lab_Name"]);
            dt = upload_rows(Path.Combine(dir, "142780262英语应用能力考试.mdb"), "select Test_No,Students from Test_Mess order by Test_No");
            Assert.Equal(2, dt.Rows.Count);
            // The second session holds 2 students, matching the two rows in 机房二.
            Assert.Equal(2L, dt.Rows[1]["Students"]);
            dt = upload_rows(Path.Combine(dir, "142780262英语应用能力考试.mdb"), "select Unit_ID,Contact from Unit_Mess");
            Assert.Equal("142780", dt.Rows[0]["Unit_ID"]);
            Assert.Equal("李老师", dt.Rows[0]["Contact"]);
            Assert.True(bm_state_frm.had_make_data("142780", "26", "2", "英语应用能力考试"));

            // The second run is refused once generation has been recorded.
            msgs = click(frm, "final_mkda_Click", dir);
            Assert.Equal(new List<string> { "已生成上报考生数据库，不能再次生成。" }, msgs);
            frm.Close();
        }

        //考生有字段为空：给出检测到的问题，不拷贝上报库和相片，也不记为已生成
        [Fact]
        public void final_mkda_reports_empty_field_and_makes_nothing()
        {
            start();
            add_studs();
            // An empty class name fails the empty-field check. The fourth student still fits,
            // since the labs seat 4.
            add_stud("0004", "英语应用能力B级", "");
            arrange();
            string dir = new_dir(Path.Combine(Path.GetTempPath(), "上报数据_空字段"));
            mkdata_frm frm = new mkdata_frm();
            frm.Show();
            List<string> msgs = click(frm, "final_mkda_Click", dir);
            Assert.Equal(new List<string> { "数据生成不成功，但存在以下问题：\r\n考生信息表中有字段为空值→请到“考生信息管理中”查看是否有考生信息为空；\r\n" }, msgs);
            // On failure nothing is copied into the chosen folder.
            Assert.Empty(Directory.GetFileSystemEntries(dir));
            Assert.False(bm_state_frm.had_make_data("142780", "26", "2", "英语应用能力考试"));
            frm.Close();
        }

        //未安排考场：先做报名状态的检测，不生成上报库
        [Fact]
        public void final_mkda_checks_arrangement_first()
        {
            start();
            add_studs();
            string dir = new_dir(Path.Combine(Path.GetTempPath(), "上报数据"));
            mkdata_frm frm = new mkdata_frm();
            frm.Show();
            List<string> msgs = click(frm, "final_mkda_Click", dir);
            // Without arrange the state check fails first, so no upload file appears in UpZXData.
            Assert.Equal(new List<string> { "未完成考场安排和时间设置。" }, msgs);
            Assert.False(File.Exists(upload_db));
            Assert.False(bm_state_frm.had_make_data("142780", "26", "2", "英语应用能力考试"));
            frm.Close();
        }

        //通过性考试：空字段填“未填”，每考场每科目加两成后备考生；不上报相片
        [Fact]
        public void final_mkda_tgx_fills_blanks_and_adds_reserves()
        {
            start("计算机通过性考试");
            Assert.True(mainFrm.IFtgx);
            // One lab of 10 seats holds all three students.
            Assert.Equal(1, new LabMsg_Tbl().insert_LabMsg_Tbl_row("142780", "26", "2", "计算机通过性考试", "机房一", 10, 1, new List<string>(), new List<string>(), mainFrm.course_tbl));
            add_stud("20250001", "计算机一级", "");
            add_stud("20250002", "计算机一级");
            add_stud("20250003", "计算机二级");
            arrange();
            // With one photo removed, the count reports 2 of 3 photos. For a pass-type exam this
            // is only a warning, answered Yes.
            File.Delete(Path.Combine(photo_dir, "20250003.jpg"));
            string dir = new_dir(Path.Combine(Path.GetTempPath(), "上报数据"));
            mkdata_frm frm = new mkdata_frm();
            frm.Show();
            List<string> msgs = click(frm, "final_mkda_Click", dir, DialogResult.Yes);
            Assert.Equal(2, msgs.Count);
            Assert.StartsWith("共有考生 3 人，其中有相片 2 人，未有相片1人\r\n但通过性考试并不强制要求校方提供相片数据", msgs[0]);
            Assert.Equal("上报数据库生成无误，但没有相片文件，请将文件上传到考试管理中心。\r\n路径为：" + dir, msgs[1]);

            DataTable dt = upload_rows(Path.Combine(dir, "142780262计算机通过性考试.mdb"), "select * from Student_Mess order by Stud_ID");
            // 5 rows: the 3 students plus one reserve for each of the two courses. Reserves are
            // named 后备 with seat 999, and their ids sort ahead of the real students.
            Assert.Equal(5, dt.Rows.Count);
            Assert.Equal("142780001001", dt.Rows[0]["Stud_ID"]);
            Assert.Equal("后备", dt.Rows[0]["Stud_Name"]);
            Assert.Equal(999L, dt.Rows[0]["Seat_No"]);
            Assert.Equal("计算机一级", dt.Rows[0]["Course"]);
            Assert.Equal("142780001002", dt.Rows[1]["Stud_ID"]);
            Assert.Equal("计算机二级", dt.Rows[1]["Course"]);
            // Student 20250001 was added with an empty class, which is filled with "未填" in the
            // upload.
            Assert.Equal("未填", dt.Rows[2]["Class_Name"]);
            Assert.Equal("2025000101", dt.Rows[2]["Test_ID"]);
            dt = upload_rows(Path.Combine(dir, "142780262计算机通过性考试.mdb"), "select Students from Test_Mess");
            // The session count includes the reserves: 3 + 2 = 5.
            Assert.Equal(5L, dt.Rows[0]["Students"]);
            // No photo folder is produced for a pass-type exam.
            Assert.False(Directory.Exists(Path.Combine(dir, "142780262计算机通过性考试相片")));
            frm.Close();
        }

        //检测相片完整性：所选文件夹中缺一个考生的相片
        [Fact]
        public void photo_check_counts_photos_of_folder()
        {
            start();
            add_studs();
            File.Delete(Path.Combine(photo_dir, "0002.jpg"));
            mkdata_frm frm = new mkdata_frm();
            frm.Show();
            // The check uses the chosen folder, here the photo folder with 0002.jpg deleted.
            List<string> msgs = click(frm, "toolStripLabel6_Click", photo_dir);
            Assert.Equal(new List<string> { "共有考生 3 人，其中有相片 2 人，未有相片1人\r\n必须准备好所有考生相片，才能生成上报的考生数据。" }, msgs);
            frm.Close();
        }

        //导出考试安排表：上报库中的考生逐行写入考试安排表模版的副本
        [Fact]
        public void export_arrangement_writes_upload_rows_to_workbook()
        {
            start();
            add_studs();
            arrange();
            mkdata_frm frm = new mkdata_frm();
            frm.Show();
            string dir = new_dir(Path.Combine(Path.GetTempPath(), "上报数据"));
            // The upload database must exist before export, because export reads its rows.
            click(frm, "final_mkda_Click", dir, DialogResult.OK, () => Directory.Exists(Path.Combine(dir, "142780262英语应用能力考试相片")) && Directory.GetFiles(Path.Combine(dir, "142780262英语应用能力考试相片")).Length == 3);

            string xls_dir = new_dir(Path.Combine(Path.GetTempPath(), "考试安排"));
            List<string> msgs = click(frm, "toolStripLabel7_Click", xls_dir);
            Assert.Equal(new List<string> { "已生成excel文件，路径为：" + xls_dir }, msgs);
            HSSFWorkbook wb;
            using (FileStream fs = File.OpenRead(Path.Combine(xls_dir, "262次英语应用能力考试考试安排表.xls"))) wb = new HSSFWorkbook(fs);
            ISheet sheet = wb.GetSheet("考试安排表");
            // LastRowNum 3 means a header in row 0 and the three students in rows 1 to 3, with
            // 0003 in session 001 first.
            Assert.Equal(3, sheet.LastRowNum);
            IRow row = sheet.GetRow(1);
            Assert.Equal("0003", row.GetCell(7).StringCellValue);
            Assert.Equal("001", row.GetCell(13).StringCellValue);
            Assert.Equal("2026-12-26", row.GetCell(14).StringCellValue);
            Assert.Equal("09:00", row.GetCell(15).StringCellValue);
            Assert.Equal("机房一", row.GetCell(17).StringCellValue);
            Assert.Equal("英语应用能力B级", row.GetCell(19).StringCellValue);
            Assert.Equal(16, row.GetCell(10).StringCellValue.Length);
            Assert.Equal("002", sheet.GetRow(3).GetCell(13).StringCellValue);
            frm.Close();
        }

        //显示统计信息：上报库每场次的考生人数
        [Fact]
        public void statistics_list_sessions_of_upload_db()
        {
            start();
            add_studs();
            arrange();
            mkdata_frm frm = new mkdata_frm();
            frm.Show();
            string dir = new_dir(Path.Combine(Path.GetTempPath(), "上报数据"));
            click(frm, "final_mkda_Click", dir, DialogResult.OK, () => Directory.Exists(Path.Combine(dir, "142780262英语应用能力考试相片")) && Directory.GetFiles(Path.Combine(dir, "142780262英语应用能力考试相片")).Length == 3);
            frm.Close();

            // A new form instance reads the statistics from the upload file that the closed form
            // generated. The grid is cleared so that only the handler fills it.
            frm = new mkdata_frm();
            frm.Show();
            DataGridView upview = field<DataGridView>(frm, "upview");
            upview.Rows.Clear();
            Assert.Empty(click(frm, "toolStripLabel3_Click"));
            Assert.Equal(2, upview.Rows.Count);
            Assert.Equal("001", upview.Rows[0].Cells["场次"].Value);
            Assert.Equal("2026-12-26 09:00", upview.Rows[0].Cells["考试日期与时间"].Value);
            // Session 001 holds 1 student and 002 holds 2, for the total of 3 shown in the label.
            // The reserve column stays hidden for this exam type.
            Assert.Equal(1, upview.Rows[0].Cells["考生人数"].Value);
            Assert.Equal(2, upview.Rows[1].Cells["考生人数"].Value);
            Assert.False(upview.Columns["后备考生人数"].Visible);
            Assert.Equal("上报的考生数据库统计表(共有 3 位考生)", field<Label>(frm, "uptjlab").Text);
            Assert.True(field<ToolStripLabel>(frm, "toolStripLabel7").Visible);
            frm.Close();
        }

        //报名状态：各步完成情况，已生成上报库后可重置上报状态
        [Fact]
        public void bm_state_shows_steps_and_resets_upload_state()
        {
            start();
            add_studs();
            bm_state_frm frm = new bm_state_frm();
            frm.Show();
            Assert.Equal("学校代码[142780]    26年2次英语应用能力考试", field<Label>(frm, "test_lab").Text);
            // Before arrange all three students are unseated, and the reset button stays disabled.
            Assert.Equal("1、考生报名：已导入考生报名记录 3 条。", field<Label>(frm, "stud_lab").Text);
            Assert.Equal("2、考场安排和时间设置：未完成，未安排考生 3 人，未设置考试时间的考场 0 个。", field<Label>(frm, "tno_lab").Text);
            Assert.StartsWith("3、准考证号：未完成", field<Label>(frm, "testid_lab").Text);
            Assert.Equal("4、上报数据：未生成上报考生数据库。", field<Label>(frm, "mkdata_lab").Text);
            Assert.False(field<Button>(frm, "resetbtn").Enabled);

            arrange();
            // Sets the made-upload flag directly, so the state appears as generated without
            // running final_mkda.
            new Test_Time_Tbl().update_test_time_tbl_mk_data(mainFrm.DB.dbconn, "26", "2", "英语应用能力考试", "142780", 1);
            Assert.Empty(click(frm, "refreshbtn_Click"));
            Assert.Equal("2、考场安排和时间设置：已完成。", field<Label>(frm, "tno_lab").Text);
            Assert.Equal("3、准考证号：已生成。", field<Label>(frm, "testid_lab").Text);
            Assert.Equal("4、上报数据：已生成上报考生数据库。", field<Label>(frm, "mkdata_lab").Text);
            Assert.True(field<Button>(frm, "resetbtn").Enabled);

            // Reset shows one prompt, clears the flag and makes the label read "not generated"
            // again.
            List<string> msgs = click(frm, "resetbtn_Click");
            Assert.Single(msgs);
            Assert.Equal("4、上报数据：未生成上报考生数据库。", field<Label>(frm, "mkdata_lab").Text);
            Assert.False(bm_state_frm.had_make_data("142780", "26", "2", "英语应用能力考试"));
            frm.Close();
        }
    }
}

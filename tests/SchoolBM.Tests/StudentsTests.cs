/*
 * Drives the candidate-information forms through their own event handlers, reaching private
 * controls and handlers by reflection, then checks the resulting database rows and message texts.
 * Each test calls TestHelper.start, then seeds candidates with add_stud and seats some with
 * assign. add_stud registers under whichever exam mainFrm currently holds, so make_current has to
 * come before it when another exam is wanted. Modal windows are answered by answer, whose timer
 * polls Application.OpenForms and hands each new window to a reply callback. choose_file sets a
 * FileDialog's private fields so that OK returns a chosen path without user input.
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
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.KSAssign;
using 新版校级报名管理系统.StudManage;
using 新版校级报名管理系统.Tbl;

namespace SchoolBM.Tests
{
    // 考生信息：各窗口的作业经窗口自己的事件处理执行
    [Collection("app")]
    public class StudentsTests
    {
        /// <summary>
        /// Covers private and public instance members, so private controls and event handlers can
        /// be reached; static members are not included.
        /// </summary>
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// If no field has that name, GetField returns null and GetValue throws
        /// NullReferenceException.
        /// </summary>
        static T field<T>(object obj, string name) { return (T)obj.GetType().GetField(name, ALL).GetValue(obj); }
        /// <summary>
        /// Calls a handler the way a click would, but with a null sender, so a handler that reads
        /// sender sees null.
        /// </summary>
        static void click(object obj, string handler) { obj.GetType().GetMethod(handler, ALL).Invoke(obj, new object[] { null, EventArgs.Empty }); }
        static void cell(Form f, string handler, string grid, string col, int row)
        {
            DataGridView g = field<DataGridView>(f, grid);
            // Passes the grid as sender and builds cell arguments from the column's index and the
            // row, as a click on that cell would.
            f.GetType().GetMethod(handler, ALL).Invoke(f, new object[] { g, new DataGridViewCellEventArgs(g.Columns[col].Index, row) });
        }

        static void make_current(string test_type)
        {
            Test_Time_Tbl t = new Test_Time_Tbl();
            // Clears the default flag on every exam before setting it on one, so exactly one exam
            // is current; check_defa(false) then reloads mainFrm's current exam from that flag.
            t.update_test_time_tbl_bdefault_all(mainFrm.DB.dbconn, 0);
            t.update_test_time_tbl_bdefault(mainFrm.DB.dbconn, "26", "2", test_type, 1);
            mainFrm.check_defa(false);
        }

        //当前考试报名一科，返回记录号
        static long add_stud(string stud_id, string stud_name, string cert_id, string course, string class_name, string photo_sn = "")
        {
            // Takes unit and exam from mainFrm, so the candidate belongs to whichever exam is
            // current.
            Student_Mess_Tbl s = new Student_Mess_Tbl();
            s.unit_id = mainFrm.unit_tbl.unit_id;
            s.year_id = mainFrm.test_tbl.year_id;
            s.year_no = mainFrm.test_tbl.year_no;
            s.test_type = mainFrm.test_tbl.test_type;
            // Class names starting with 会计 go to 经管学院 and all others to 信息学院; the college filter
            // in the on-hold test relies on this split.
            s.acad_name = class_name.StartsWith("会计") ? "经管学院" : "信息学院";
            s.spec_name = "软件工程";
            s.class_name = class_name;
            s.stud_id = stud_id;
            s.stud_name = stud_name;
            s.cert_id = cert_id;
            s.course = course;
            s.photo_sn = photo_sn;
            // toll_flag true makes the candidate available for seating; the statistics test later
            // clears it to put one candidate on hold.
            s.toll_flag = true;
            Assert.Equal(1, s.insert_Student_Mess_Tbl_row());
            // Read immediately after the insert, so it returns the id of the row just added.
            return Student_Mess_Tbl.Get_studmess_Id();
        }

        //安排考场（考场安排的写法）
        static void assign(string key, string course, int ks_pc, string lab_name)
        {
            // key is a certificate number or, in the pass-type exam, a student id; the candidate's
            // course in the current exam gets batch ks_pc and lab lab_name, and exactly one row
            // must change.
            Assert.Equal(1, new Student_Mess_Tbl().update_Student_Mess_Tbl_kcap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                course, key, ks_pc, 0, lab_name, true));
        }

        /// <summary>
        /// Re-reads the row each time, so forms and assertions see the current database state
        /// rather than an earlier copy.
        /// </summary>
        static DataRow stud_row(long id) { return new Student_Due_Tbl().get_Student_Mess_Tbl_row_by_id(id); }

        static string photo_dir()
        {
            // Deletes the unit's photo folder so each test starts with no photos; the path is
            // returned without recreating the folder.
            string dir = Path.Combine(Application.StartupPath, "StudPhoto/142780");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            return dir;
        }

        static string make_photo(string file, Color color)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Bitmap bmp = new Bitmap(120, 160))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
                // Writes a plain 120x160 image in one colour: PNG when the name ends in .png, JPEG
                // otherwise.
                bmp.Save(file, file.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
            return file;
        }

        //用考生信息模版填写一张考生信息表
        static string make_sheet(string name, params string[] rows)
        {
            HSSFWorkbook wb;
            // Starts from the shipped template so the sheet name and header row are the ones the
            // import form expects.
            using (FileStream fs = new FileStream(Path.Combine(Application.StartupPath, "DB/考生信息数据库模版.xls"), FileMode.Open, FileAccess.Read))
                wb = new HSSFWorkbook(fs);
            ISheet sheet = wb.GetSheet("考生信息");
            for (int r = 0; r < rows.Length; r++)
            {
                // Data goes from row 1 down, leaving the template's header in row 0.
                IRow row = sheet.CreateRow(r + 1);
                string[] cells = rows[r].Split(',');
                // Empty comma-separated fields create no cell at all, so the import sees those
                // cells as blank.
                for (int i = 0; i < cells.Length; i++) if (cells[i].Length > 0) row.CreateCell(i).SetCellValue(cells[i]);
            }
            string file = Path.Combine(Path.GetTempPath(), name);
            using (FileStream fs = new FileStream(file, FileMode.Create)) wb.Write(fs);
            return file;
        }

        /// <summary>
        /// 执行 action，期间打开的模态窗口（不含提示框）交给 reply 回答，reply 返回 None 表示不回答；
        /// 文件与文件夹对话框打开一秒后再回答（等它读完目录）
        /// </summary>
        static void answer(Action action, Func<Form, DialogResult> reply)
        {
            List<Form> before = new List<Form>();
            // Windows open before the action are recorded so that only windows the action opens
            // are answered.
            foreach (Form f in Application.OpenForms) before.Add(f);
            Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
            // A Windows Forms timer ticks through the message loop, so it keeps firing while a
            // modal window's loop runs inside action.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                {
                    // Message boxes are skipped and left for TestHelper.run to collect.
                    if (before.Contains(f) || !f.Visible || f.GetType().Name == "MessageBoxForm") continue;
                    if (!seen.ContainsKey(f)) seen[f] = DateTime.Now;
                    // Each window's first-seen time is kept; file and folder dialogs are held for
                    // one second after it before they are answered.
                    if (f.GetType().Name == "DialogForm" && DateTime.Now - seen[f] < TimeSpan.FromSeconds(1)) continue;
                    DialogResult r = reply(f);
                    // Setting DialogResult closes the modal window. A None reply leaves it open,
                    // and it is offered to reply again on the next tick.
                    if (r != DialogResult.None) f.DialogResult = r;
                }
            };
            timer.Start();
            // The finally block stops the timer even if the action throws, so it cannot answer
            // windows opened by later tests.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        //文件对话框选定文件
        static DialogResult choose_file(Form f, FileDialog dlg, string file)
        {
            // Answers only the window that belongs to this dialog; every other window gets None.
            if (f != typeof(FileDialog).GetField("form", ALL).GetValue(dlg)) return DialogResult.None;
            // Puts the path straight into the dialog's list of chosen files, so FileName returns
            // it after OK.
            typeof(FileDialog).GetField("fileNames", ALL).SetValue(dlg, new string[] { file });
            typeof(FileDialog).GetField("disable_form_closed_event", ALL).SetValue(dlg, true);
            return DialogResult.OK;
        }

        //批量导入：下载模版；浏览考生信息表，重复记录在 excel_re 中列出、格式不规范的行标红；选“删除已导入未分配记录”导入，已安排的考生保留
        [Fact]
        public void import_shows_duplicates_and_malformed_rows_and_keeps_assigned_candidates()
        {
            TestHelper.start();
            // 王五 is seated before the import, and 旧考生 is unseated and absent from the sheet; the
            // delete option must remove only 旧考生.
            add_stud("20240201", "王五", "440101200401010033", "英语应用能力A级", "网络2401");
            assign("440101200401010033", "英语应用能力A级", 1, "机房一");
            add_stud("20239999", "旧考生", "440101200301019999", "英语应用能力B级", "会计2301");
            // The first two lines are identical copies of 张三; 王五's line matches the seated
            // candidate; 钱七's grade is "24", not four digits.
            string xls = make_sheet("students_import.xls",
                "信息学院,计算机系,软件工程,2024,软件2401,20240101,身份证号,440101200401010011,张三,男,英语应用能力A级,P001",
                "信息学院,计算机系,软件工程,2024,软件2401,20240101,身份证号,440101200401010011,张三,男,英语应用能力A级,P001",
                "信息学院,计算机系,软件工程,2024,软件2401,20240102,身份证号,440101200401010022,李四,女,英语应用能力B级,P002",
                "信息学院,计算机系,网络工程,2024,网络2401,20240201,身份证号,440101200401010033,王五,男,英语应用能力A级,P003",
                "经管学院,管理系,会计学,24,会计2301,20230302,身份证号,440101200301010055,钱七,男,英语应用能力A级,P005");
            批量导入学生信息 frm = new 批量导入学生信息();

            string tpl = Path.Combine(Path.GetTempPath(), "students_tpl.xls");
            File.Delete(tpl);
            // The template file is deleted first, so its existence afterwards proves the save
            // wrote it; no message is expected.
            Assert.Empty(TestHelper.run(() => answer(() => click(frm, "SaveMBBtn_Click"), f => choose_file(f, field<SaveFileDialog>(frm, "saveDlg"), tpl))));
            Assert.True(File.Exists(tpl));

            excel_re re = null;
            // SelectBtn opens the file dialog, which is answered with the sheet, and then
            // excel_re, which is confirmed and captured.
            List<string> msgs = TestHelper.run(() => answer(() => click(frm, "SelectBtn_Click"), f =>
            {
                if (f is excel_re) { re = (excel_re)f; return DialogResult.OK; }
                return choose_file(f, field<OpenFileDialog>(frm, "openDlg"), xls);
            }));
            // The two rows correspond to the two identical 张三 lines.
            Assert.Equal(2, re.re_dt.Rows.Count);
            Assert.Equal("请注意excel表中【学号】字段为空的考生记录将不被导入！\r\r 另有1 位考生数据格式不规范。", Assert.Single(msgs));
            DataGridView xmview = field<DataGridView>(frm, "xmview");
            Assert.Equal(5, xmview.Rows[0].Cells["人数"].Value);
            Assert.Equal(3, xmview.Rows[1].Cells["人数"].Value);
            Assert.Equal(1, xmview.Rows[3].Cells["人数"].Value);
            DataGridView studview = field<DataGridView>(frm, "studview");
            // Only 钱七's line appears, with the four-digit rule on its grade cell.
            Assert.Equal("【年级】字段需为4位数字", Assert.Single(studview.Rows.Cast<DataGridViewRow>()).Cells["年级"].ErrorText);

            // Selects the option that deletes already imported, unseated records before importing.
            field<RadioButton>(frm, "delnopf_rbtn").Checked = true;
            msgs = TestHelper.run(() => click(frm, "InputStudBtn_Click"));
            // Five lines become two additions (张三 once, 李四) and one change (王五, already present).
            // 钱七 is not imported and 旧考生 is deleted, leaving 3 rows.
            Assert.StartsWith("增加了：2个考生信息；修改：1 个考生信息。", Assert.Single(msgs));
            DataTable dt = new Student_Mess_Tbl().get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, "26", "2", "英语应用能力考试");
            Assert.Equal(3, dt.Rows.Count);
            Assert.Empty(dt.Select("stud_name='旧考生'"));
            // The import keeps 王五's seating.
            Assert.True(Convert_Cls.get_fieldvalue_bool(Assert.Single(dt.Select("stud_name='王五'"))["assign_flag"]));
            // The B-level course is stored as course_id 2, the same value the course-change test
            // expects.
            Assert.Equal(2, Convert_Cls.get_fieldvalue_int_0(Assert.Single(dt.Select("stud_name='李四'"))["course_id"]));
        }

        //学生信息管理：列为显示字段设置选定的字段，排序字段在前并按其排序；为选中的考生打开科目与相片窗口
        [Fact]
        public void stud_list_shows_chosen_fields_in_sort_order_and_opens_selected_candidate()
        {
            TestHelper.start();
            add_stud("20240102", "李四", "440101200401010022", "英语应用能力B级", "软件2401");
            add_stud("20230301", "赵六", "440101200301010044", "英语应用能力B级", "会计2301");
            add_stud("20240101", "张三", "440101200401010011", "英语应用能力A级", "软件2401");
            using (fields_set_frm fs = new fields_set_frm())
                Assert.Equal(1, fs.insert_stud_field_tbl(0, 0, 1, 0, 1, 1, 1, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0));
            using (fields_idx_set fi = new fields_idx_set())
            {
                // Sort fields: class first, then student id. Both move to the front of the column
                // order.
                fi.insert_stud_fieldidx_tbl(1, "class_name");
                fi.insert_stud_fieldidx_tbl(2, "stud_id");
            }
            stud_mess_frm frm = new stud_mess_frm();
            frm.Show();
            DataGridView view = field<DataGridView>(frm, "studview");
            List<string> titles = new List<string>();
            foreach (DataGridViewColumn c in view.Columns) titles.Add(c.HeaderText);
            Assert.Equal(new[] { "班别", "学号", "专业", "姓名", "考试科目" }, titles);
            // Sorting puts 会计2301 ahead of 软件2401, and 20240101 ahead of 20240102 within 软件2401,
            // giving 赵六, 张三, 李四.
            Assert.Equal(new object[] { "赵六", "张三", "李四" }, new[] { view.Rows[0].Cells["stud_name"].Value, view.Rows[1].Cells["stud_name"].Value, view.Rows[2].Cells["stud_name"].Value });

            // Row 1 is 张三, so both windows should open on his record.
            view.CurrentCell = view.Rows[1].Cells[0];
            DataRow course_row = null, photo_row = null;
            // Each window's stud_row is captured and the window is then cancelled; any other new
            // window is left unanswered.
            answer(() => { click(frm, "course_tbtn_Click"); view.CurrentCell = view.Rows[1].Cells[0]; click(frm, "photo_tbtn_Click"); }, f =>
            {
                if (f is stud_course_frm) course_row = ((stud_course_frm)f).stud_row;
                else if (f is stud_photo_frm) photo_row = ((stud_photo_frm)f).stud_row;
                else return DialogResult.None;
                return DialogResult.Cancel;
            });
            frm.Close();
            Assert.Equal("张三", course_row["stud_name"]);
            Assert.Equal("张三", photo_row["stud_name"]);
        }

        //修改科目：英语考试只能报一科；改报另一科后保存，科目代码随之改变；已安排考场的不能修改
        [Fact]
        public void stud_course_saves_new_course_within_limit()
        {
            TestHelper.start();
            long id = add_stud("20240101", "张三", "440101200401010011", "英语应用能力A级", "软件2401");
            stud_course_frm frm = new stud_course_frm(stud_row(id));
            click(frm, "stud_course_frm_Load");
            ListBox bm = field<ListBox>(frm, "bmcourselist");
            // Moving the first offered course across gives the candidate two courses, which the
            // English exam's one-course limit refuses.
            field<ListBox>(frm, "courselist").SelectedIndex = 0;
            click(frm, "moveleftbtn_Click");
            Assert.Equal(new[] { "每个考生最多只能报考一个科目" }, TestHelper.run(() => click(frm, "savebtn_Click")));
            // Moving the original course back leaves only B level, which is allowed.
            bm.SelectedIndex = 0;
            click(frm, "moverightbtn_Click");
            Assert.Equal(new[] { "考生考试科目已保存。" }, TestHelper.run(() => click(frm, "savebtn_Click")));
            DataRow r = stud_row(id);
            Assert.Equal("英语应用能力B级", r["course"]);
            Assert.Equal(2, Convert_Cls.get_fieldvalue_int_0(r["course_id"]));

            // Once the candidate is seated, saving is refused even though nothing changed.
            assign("440101200401010011", "英语应用能力B级", 1, "机房一");
            Assert.Equal(new[] { "考生已安排考场，不能修改考生报考科目" }, TestHelper.run(() => click(frm, "savebtn_Click")));
        }

        //通过性考试按学号认考生：没有证件号码的两个考生，给一个加报科目不动另一个
        [Fact]
        public void stud_course_in_tgx_exam_keys_candidates_by_stud_id()
        {
            TestHelper.start();
            make_current("计算机通过性考试");
            // Empty certificate numbers leave the student id as the only thing that tells these
            // candidates apart.
            long id = add_stud("20240101", "张三", "", "计算机一级", "软件2401");
            add_stud("20240102", "李四", "", "计算机二级", "软件2401");
            stud_course_frm frm = new stud_course_frm(stud_row(id));
            click(frm, "stud_course_frm_Load");
            // Only 张三's course is listed, not 李四's.
            Assert.Equal(new object[] { "计算机一级" }, field<ListBox>(frm, "bmcourselist").Items.Cast<object>());
            field<ListBox>(frm, "courselist").SelectedIndex = 0;
            click(frm, "moveleftbtn_Click");
            Assert.Equal(new[] { "考生考试科目已保存。" }, TestHelper.run(() => click(frm, "savebtn_Click")));
            DataTable dt = new Student_Mess_Tbl().get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, "26", "2", "计算机通过性考试");
            // 张三 now has two course rows and 李四 still has one, so the new course went to the right
            // student id.
            Assert.Equal(2, dt.Select("stud_id='20240101'").Length);
            Assert.Single(dt.Select("stud_id='20240102'"));
        }

        //考生相片：浏览选定相片后保存到 StudPhoto/<学校代码>，登记相片文件
        [Fact]
        public void stud_photo_saves_chosen_photo()
        {
            TestHelper.start();
            string dir = photo_dir();
            long id = add_stud("20240101", "张三", "440101200401010011", "英语应用能力A级", "软件2401");
            string src = make_photo(Path.Combine(Path.GetTempPath(), "students_photo/one.jpg"), Color.Yellow);
            stud_photo_frm frm = new stud_photo_frm(stud_row(id));
            click(frm, "stud_photo_frm_Load");
            // The image is chosen through the form's own file dialog.
            answer(() => click(frm, "button1_Click"), f => choose_file(f, field<OpenFileDialog>(frm, "fdlg"), src));
            Assert.Equal(new[] { "考生相片保存成功。" }, TestHelper.run(() => click(frm, "savebtn_Click")));
            // The name is unit id 142780, then 26 and 2, then an underscore and the certificate
            // number; a .jpg name is used for the saved photo.
            Assert.True(File.Exists(Path.Combine(dir, "142780262_440101200401010011.jpg")));
            Assert.Equal("142780262_440101200401010011.jpg", stud_row(id)["photo_file"]);
            Assert.NotNull(new Student_Due_Tbl().get_Stud_Photo_Tbl_row(mainFrm.unit_tbl.unit_id, "26", "2", "英语应用能力考试", "440101200401010011"));
        }

        //相片批处理：按相片编号、学号在文件夹（含子文件夹）中匹配，列出没有相片的考生；再次匹配时相片已存在，逐个询问
        [Fact]
        public void stud_photo_bat_matches_folder_and_lists_candidates_without_photo()
        {
            TestHelper.start();
            string dir = photo_dir();
            // The photo numbers are P001, P002 and P004. Matching can use either this number or
            // the student id.
            add_stud("20240101", "张三", "440101200401010011", "英语应用能力A级", "软件2401", "P001");
            add_stud("20240102", "李四", "440101200401010022", "英语应用能力B级", "软件2401", "P002");
            add_stud("20230301", "赵六", "440101200301010044", "英语应用能力B级", "会计2301", "P004");
            string src = Path.Combine(Path.GetTempPath(), "students_bat");
            if (Directory.Exists(src)) Directory.Delete(src, true);
            // P001.jpg matches 张三 by photo number at the top level, and sub/20240102.png matches
            // 李四 by student id in a subfolder; 赵六 has neither.
            make_photo(Path.Combine(src, "P001.jpg"), Color.LightBlue);
            make_photo(Path.Combine(src, "sub/20240102.png"), Color.Pink);
            stud_photo_bat_frm frm = new stud_photo_bat_frm();
            FolderBrowserDialog fdlg = field<FolderBrowserDialog>(frm, "floderdlg");
            fdlg.SelectedPath = src;
            // Answers only the folder dialog. SelectedPath is already set, so OK returns src.
            Func<Form, DialogResult> folder_ok = f => f == typeof(FolderBrowserDialog).GetField("form", ALL).GetValue(fdlg) ? DialogResult.OK : DialogResult.None;

            List<string> msgs = TestHelper.run(() => answer(() => frm.match_studphoto(), folder_ok));
            // The messages are the chosen folder, then completion, then totals: 3 candidates, 2
            // with photos, 1 without.
            Assert.Equal(new[] { src, "已完成本次相片匹配。", "共有考生 3 人，其中有相片 2 人，未有相片1人" }, msgs);
            // 李四's PNG source is stored under a .jpg name keyed by his certificate number.
            Assert.True(File.Exists(Path.Combine(dir, "142780262_440101200401010022.jpg")));
            DataGridView view = field<DataGridView>(frm, "studview");
            Assert.Equal("赵六", Assert.Single(view.Rows.Cast<DataGridViewRow>()).Cells["姓名"].Value);

            int asked = 0;
            // On the second pass both photos already exist, so each match raises a Msgbox.
            // Answering No each time gives 2 questions.
            TestHelper.run(() => answer(() => frm.match_studphoto(), f => { if (!(f is Msgbox)) return folder_ok(f); asked++; return DialogResult.No; }));
            Assert.Equal(2, asked);

            stud_photo_frm opened = null;
            // Clicking the 设置相片 cell of the only remaining row opens the photo window for 赵六.
            answer(() => cell(frm, "studview_CellClick", "studview", "设置相片", 0), f => { opened = f as stud_photo_frm; return opened == null ? DialogResult.None : DialogResult.Cancel; });
            Assert.Equal("赵六", opened.stud_row["stud_name"]);
        }

        //暂不安排：选取学院的考生，勾选的设为暂不安排（已安排的不改）；所有未安排的设为暂不安排、再全部设为可安排，只及当前考试
        [Fact]
        public void noapstud_sets_ticked_and_all_unassigned_of_current_exam_on_hold()
        {
            TestHelper.start();
            make_current("计算机通过性考试");
            // A candidate in the other exam checks that the bulk actions below touch only the
            // current exam.
            add_stud("20249999", "另考生", "440101200401019999", "计算机一级", "软件2401");
            make_current("英语应用能力考试");
            add_stud("20240101", "张三", "440101200401010011", "英语应用能力A级", "软件2401");
            add_stud("20240102", "李四", "440101200401010022", "英语应用能力B级", "软件2401");
            add_stud("20240201", "王五", "440101200401010033", "英语应用能力A级", "网络2401");
            assign("440101200401010033", "英语应用能力A级", 1, "机房一");
            add_stud("20230301", "赵六", "440101200301010044", "英语应用能力B级", "会计2301");
            noapstud_set_frm frm = new noapstud_set_frm();
            // The college filter defaults to 信息学院, which excludes 赵六 (会计 class, 经管学院) and leaves 3
            // rows.
            field<CheckBox>(frm, "XYCheckBox").Checked = true;
            Assert.Equal("信息学院", field<ComboBox>(frm, "XYCombo").Text);
            click(frm, "FS3Btn_Click");
            DataGridView view = field<DataGridView>(frm, "studview");
            Assert.Equal(3, view.Rows.Count);
            foreach (DataGridViewRow r in view.Rows)
                if (!r.Cells["姓名"].Value.Equals("李四")) r.Cells["选择"].Value = true;
            Assert.Equal(new[] { "有1位学生已设为暂不安排考试；\r\n有1位考生已安排考试，所以不能设为暂不安排；\r\n有0位考生设置时发生异常。" }, TestHelper.run(() => click(frm, "setnoap_tbtn_Click")));
            Assert.Equal("否", view.Rows[1].Cells["可安排"].Value);

            // All three unseated candidates are counted (张三, 李四, 赵六); 王五 stays seated, and the
            // other exam's candidate keeps toll_flag true.
            Assert.Equal(new[] { "有3位学生已设为暂不安排考试。" }, TestHelper.run(() => click(frm, "setallnoap_tbtn_Click")));
            Assert.True(Convert_Cls.get_fieldvalue_bool(new Student_Mess_Tbl().get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, "26", "2", "计算机通过性考试").Rows[0]["toll_flag"]));
            // The same three are made available again.
            Assert.Equal(new[] { "有3位学生已设为可安排考试。" }, TestHelper.run(() => click(frm, "allsetap_tbtn_Click")));
            Assert.Equal("是", view.Rows[1].Cells["可安排"].Value);
        }

        //考生信息统计：按科目、按班别统计总人数、暂不安排、未安排、已安排，末行总计
        [Fact]
        public void kcap_tj_counts_by_course_and_class()
        {
            TestHelper.start();
            add_stud("20240101", "张三", "440101200401010011", "英语应用能力A级", "软件2401");
            add_stud("20240201", "王五", "440101200401010033", "英语应用能力A级", "网络2401");
            assign("440101200401010033", "英语应用能力A级", 1, "机房一");
            long id = add_stud("20230301", "赵六", "440101200301010044", "英语应用能力B级", "会计2301");
            // Clearing toll_flag puts 赵六 on hold.
            new Student_Mess_Tbl().update_Student_Mess_Tbl_tollflag_by_lid(id, false);
            kcap_tj_frm frm = new kcap_tj_frm();
            click(frm, "course_tbtn_Click");
            DataTable dt = (DataTable)field<DataGridView>(frm, "tjview").DataSource;
            // The columns are course, total, on hold, unseated and seated. A level: 张三 is unseated
            // and 王五 is seated. B level: 赵六 is on hold and counted as neither unseated nor seated.
            Assert.Equal(new object[] { "英语应用能力A级", 2, 0, 1, 1 }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { "英语应用能力B级", 1, 1, 0, 0 }, dt.Rows[1].ItemArray);
            Assert.Equal(new object[] { "总计", 3, 1, 1, 1 }, dt.Rows[2].ItemArray);
            click(frm, "classname_tbtn_Click");
            dt = (DataTable)field<DataGridView>(frm, "tjview").DataSource;
            // Three classes plus the total row.
            Assert.Equal(4, dt.Rows.Count);
            Assert.Equal("总计", dt.Rows[3]["班别"]);
            Assert.Equal(3, dt.Rows[3]["总人数"]);
        }

        //报考多科目的考生：同一批次两科的列为冲突，不同批次的另列；冲突考生打开调整窗口
        [Fact]
        public void morecourse_lists_clashing_and_multi_course_candidates_and_opens_adjust()
        {
            TestHelper.start();
            make_current("计算机通过性考试");
            add_stud("20240101", "张三", "440101200401010011", "计算机一级", "软件2401");
            add_stud("20240101", "张三", "440101200401010011", "计算机二级", "软件2401");
            add_stud("20240102", "李四", "440101200401010022", "计算机一级", "软件2401");
            add_stud("20240102", "李四", "440101200401010022", "计算机二级", "软件2401");
            add_stud("20240201", "王五", "440101200401010033", "计算机一级", "网络2401");
            // 张三's two courses share batch 1 and clash. 李四's are in batches 1 and 2, so he is
            // multi-course without a clash. 王五 has a single course and appears in neither list.
            assign("20240101", "计算机一级", 1, "机房一");
            assign("20240101", "计算机二级", 1, "机房二");
            assign("20240102", "计算机一级", 1, "机房一");
            assign("20240102", "计算机二级", 2, "机房一");
            assign("20240201", "计算机一级", 2, "机房一");
            morecourse_frm frm = new morecourse_frm();
            click(frm, "morecourse_frm_Load");
            DataGridView ct = field<DataGridView>(frm, "cj_studview");
            Assert.Equal(1, ct.Rows.Count);
            Assert.Equal("20240101", ct.Rows[0].Cells["身份证号"].Value);
            Assert.Equal("机房二", ct.Rows[0].Cells["实验室2"].Value);
            DataGridView more = field<DataGridView>(frm, "more_studview");
            Assert.Equal(1, more.Rows.Count);
            Assert.Equal("李四", more.Rows[0].Cells["姓名2"].Value);

            stud_kstz_frm kstz = null;
            // Clicking 操作 on the clash row opens the adjustment window, which holds both of 张三's
            // course rows.
            answer(() => cell(frm, "cj_studview_CellClick", "cj_studview", "操作", 0), f => { kstz = f as stud_kstz_frm; return kstz == null ? DialogResult.None : DialogResult.Cancel; });
            Assert.Equal("计算机一级", kstz.dr1["course"]);
            Assert.Equal("计算机二级", kstz.dr2["course"]);
        }
    }
}

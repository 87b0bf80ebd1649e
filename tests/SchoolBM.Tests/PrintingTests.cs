/*
 * Drives the printing forms for admission tickets, sign-in sheets and verification sheets from
 * start to finish without a printer. make_candidates seeds nine candidates in two four-seat labs,
 * assigns rooms, makes ticket numbers and saves a solid-colour photo for each candidate, recording
 * the colour in photo_color. Each test opens a preview through preview, whose timer closes the
 * dialog. It then renders the pages itself through draw_pages, which calls the form's private
 * BeginPrint and PrintPage handlers by reflection onto 100-dpi bitmaps. has_photo samples a
 * rectangle, given in millimetres, on those pages to check whose colour fills it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.KSAssign;
using 新版校级报名管理系统.PrintData;
using 新版校级报名管理系统.StudManage;
using 新版校级报名管理系统.Tbl;

namespace SchoolBM.Tests
{
    /// <summary>
    /// The "app" collection makes xUnit run these tests one at a time, together with other classes
    /// in that collection, because they all share the static mainFrm state and the static
    /// photo_color map.
    /// </summary>
    [Collection("app")]
    public class PrintingTests
    {
        //考生相片的颜色（按学号），用来认出页面上画的是哪个考生的相片
        private static Dictionary<string, Color> photo_color = new Dictionary<string, Color>();

        /// <summary>
        /// Reads an instance field by name, public or not, and casts it to T; a wrong name makes
        /// GetField return null and the GetValue call throws NullReferenceException.
        /// </summary>
        private static T field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// Invokes an instance method by name; an overloaded name makes GetMethod throw
        /// AmbiguousMatchException, and exceptions from the method arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(obj, args);
        }

        /// <summary>
        /// Calls a handler with the (sender, EventArgs) shape, passing a null sender, so a handler
        /// that reads sender would fail.
        /// </summary>
        private static void click(object obj, string name)
        {
            call(obj, name, null, EventArgs.Empty);
        }

        //报名一科
        private static void add_stud(string stud_id, string stud_name, string acad_name, string class_name, string course)
        {
            // Fills the unit, year and test keys from mainFrm so the row belongs to the exam that
            // is currently open, then asserts that exactly one row was inserted.
            Student_Mess_Tbl s = new Student_Mess_Tbl();
            s.unit_id = mainFrm.unit_tbl.unit_id;
            s.year_id = mainFrm.test_tbl.year_id;
            s.year_no = mainFrm.test_tbl.year_no;
            s.test_type = mainFrm.test_tbl.test_type;
            s.acad_name = acad_name;
            s.spec_name = "专业" + class_name;
            s.grade_name = "2025级";
            s.class_name = class_name;
            s.stud_id = stud_id;
            s.stud_name = stud_name;
            s.stud_sex = "女";
            s.cert_type = "身份证";
            // For stud_id 20251003 the suffix is "1003", which keeps certificate ids unique per
            // candidate; a stud_id shorter than four characters makes Substring throw.
            s.cert_id = "44010120050101" + stud_id.Substring(4);
            s.course = course;
            s.toll_flag = true;
            Assert.Equal(1, s.insert_Student_Mess_Tbl_row());
        }

        //九个考生报名，两个实验室各四座：考场安排、生成准考证号，再由考生相片窗口保存各人的相片
        private static void make_candidates()
        {
            TestHelper.start();
            // Removing the seal image makes the ticket test start with no seal; File.Delete does
            // nothing when the file is already absent.
            File.Delete(upload_seal.get_seal_file());
            foreach (string lab in new string[] { "机房一", "机房二" })
            {
                // Each lab gets four seats, so eight seats for nine candidates forces room
                // assignment to use more than one session.
                Assert.Equal(1, new LabMsg_Tbl().insert_LabMsg_Tbl_row(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type,
                    lab, 4, 1, new List<string>(), new List<string>(), mainFrm.course_tbl));
            }
            string[] names = { "陈一", "李二", "张三", "李四", "王五", "赵六", "孙七", "周八", "吴九" };
            for (int i = 0; i < names.Length; i++)
            {
                // i runs from 0 to 8, giving ids 20251001 to 20251009. The first five are in one
                // college and class, and the first six take level A, so there are six A and three
                // B; i = 2 yields 20251003 for 张三, whom the single-candidate test looks up.
                add_stud("2025" + (1001 + i), names[i], i < 5 ? "外语学院" : "信息学院", i < 5 ? "英语1班" : "软件2班", i < 6 ? "英语应用能力A级" : "英语应用能力B级");
            }
            kcap_frm kcap = new kcap_frm();
            TestHelper.run(() => kcap.random_ap());
            // The generator is expected to report exactly one message with a count of nine.
            Assert.Equal(new List<string> { "共为 9 个考生生成准考证号。" },
                TestHelper.run(() => kcap.make_unit_testid(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type)));
            DataTable dt = new Student_Mess_Tbl().get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string stud_id = Convert.ToString(dt.Rows[i]["stud_id"]);
                // Row i gets the colour (25i, 120, 230-25i), from (0,120,230) up to (200,120,30)
                // for the ninth row. Neighbours differ by 25 in red and blue, which is more than
                // the tolerance of 20 in has_photo, so two photos cannot match each other; a tenth
                // row would give a blue of -20 and FromArgb would throw.
                photo_color[stud_id] = Color.FromArgb(25 * i, 120, 230 - 25 * i);
                string src = Path.Combine(Path.GetTempPath(), "photo_" + stud_id + ".jpg");
                using (Bitmap bmp = new Bitmap(115, 160))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(photo_color[stud_id]);
                    bmp.Save(src, ImageFormat.Jpeg);
                }
                // The photo form is opened on the candidate's row reloaded by database id;
                // show_img loads the temp JPEG, and the save handler must report success.
                stud_photo_frm pfrm = new stud_photo_frm(new Student_Mess_Tbl().get_Student_Mess_Tbl_row_by_id(Convert.ToInt64(dt.Rows[i]["id"])));
                pfrm.show_img(src);
                Assert.Equal(new List<string> { "考生相片保存成功。" }, TestHelper.run(() => click(pfrm, "savebtn_Click")));
                pfrm.Dispose();
            }
        }

        //打开打印预览：预览窗口与其中的提示（本机没有打印机）由定时器关闭，返回代码自己的提示
        private static List<string> preview(Action action)
        {
            // This resolves to the Windows Forms timer, whose Tick runs on the UI thread, so it
            // still fires while the preview dialog runs its own message loop.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // The open forms are copied first because closing a form removes it from
                // Application.OpenForms, which would break the enumeration.
                foreach (Form f in new List<Form>(open_forms()))
                {
                    if (f is PrintPreviewDialog) f.Close();
                }
            };
            timer.Start();
            // The framework's no-printer notice is dropped so that only the form's own messages
            // remain. The finally block stops and disposes the timer even when the action throws,
            // so it cannot close dialogs in later tests.
            try { return TestHelper.run(action).FindAll(m => m != "No printers are installed."); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Turns the non-generic FormCollection into IEnumerable&lt;Form&gt; so it can be copied
        /// into a List&lt;Form&gt;.
        /// </summary>
        private static IEnumerable<Form> open_forms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        //按预览文档的次序画出各页：开始打印，再逐页调用打印页面的处理，直到没有下一页
        private static List<Bitmap> draw_pages(object frm, string begin_print, string print_page, List<string> msgs)
        {
            // Follows the order PrintDocument raises its events: BeginPrint once, then PrintPage
            // until HasMorePages is false.
            call(frm, begin_print, null, new PrintEventArgs());
            List<Bitmap> pages = new List<Bitmap>();
            bool more = true;
            // The ten-page cap ends the loop if a handler never clears HasMorePages; the tests
            // here expect at most two pages.
            while (more && pages.Count < 10)
            {
                // At 100 dpi an 827 by 1169 pixel bitmap is an A4 sheet of 8.27 by 11.69 inches,
                // so one pixel is one hundredth of an inch, the unit print bounds use.
                Bitmap page = new Bitmap(827, 1169);
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // The margin bounds are inset 100 on every side (827-200 = 627, 1169-200 =
                    // 969), and the page bounds cover the whole sheet.
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), new PageSettings());
                    // Messages raised while drawing are collected, so a test can assert that
                    // rendering pages pops up nothing.
                    msgs.AddRange(TestHelper.run(() => call(frm, print_page, null, e)));
                    more = e.HasMorePages;
                }
                pages.Add(page);
            }
            return pages;
        }

        //页面上毫米位置的相片区域中，多半的点是这个考生相片的颜色
        private static bool has_photo(Bitmap page, RectangleF mm, string stud_id)
        {
            Color c = photo_color[stud_id];
            int n = 0, hit = 0;
            // Skips a 2 mm border inside the rectangle, so edges and any frame do not count, and
            // samples every 0.5 mm.
            for (float x = mm.X + 2; x < mm.Right - 2; x += 0.5f)
            {
                for (float y = mm.Y + 2; y < mm.Bottom - 2; y += 0.5f)
                {
                    // Converts millimetres to pixels with 100 / 25.4: 73 mm becomes pixel 287.
                    Color p = page.GetPixel((int)(x * 100 / 25.4), (int)(y * 100 / 25.4));
                    n++;
                    // Each colour channel must be within 19 of the expected colour, which leaves
                    // room for JPEG and scaling drift.
                    if (Math.Abs(p.R - c.R) < 20 && Math.Abs(p.G - c.G) < 20 && Math.Abs(p.B - c.B) < 20) hit++;
                }
            }
            // Requires a strict majority of samples. For a 28 by 34 mm ticket photo at (73, 22), x
            // runs from 75 to 98.5 (48 values) and y from 24 to 53.5 (60 values), so 2880 samples
            // and more than 1440 hits are needed.
            return hit * 2 > n;
        }

        //准考证：添加印章图片前，预览之前提示印章不存在，画页面时不弹提示；添加后全部考生每页6张，各张相片是该考生的
        [Fact]
        public void testid_tickets_six_a_page_with_photo_and_seal()
        {
            make_candidates();
            testid_print_frm frm = new testid_print_frm();
            // The FS1 button loads every candidate of the exam into studview.
            click(frm, "FS1Btn_Click");
            Assert.Equal(9, field<DataGridView>(frm, "studview").Rows.Count);
            // Without a seal, the preview reports one message that names the seal path from
            // upload_seal.get_seal_file.
            Assert.Equal(new List<string> { "印章相片 " + upload_seal.get_seal_file() + " 不存在" }, preview(() => frm.print_stud_data_preview()));
            List<string> msgs = new List<string>();
            // Nine tickets at six a page make two pages, six and three, and drawing them raises no
            // message even without a seal.
            Assert.Equal(2, draw_pages(frm, "printDocument_BeginPrintEX", "printDocument_PrintPage", msgs).Count);
            Assert.Empty(msgs);

            upload_seal seal = new upload_seal();
            seal.seal_file = Path.Combine(Path.GetTempPath(), "seal.png");
            using (Bitmap bmp = new Bitmap(100, 100))
            {
                Graphics.FromImage(bmp).DrawEllipse(Pens.Red, 5, 5, 90, 90);
                bmp.Save(seal.seal_file, ImageFormat.Png);
            }
            seal.show_img(seal.seal_file);
            // Saving through the seal form writes the image to the path the ticket form checks, so
            // the next preview has nothing to report.
            Assert.Equal(new List<string> { "印章图片已保存。" }, TestHelper.run(() => click(seal, "savebtn_Click")));

            Assert.Empty(preview(() => frm.print_stud_data_preview()));
            // msgs is replaced by a fresh list inside the argument, so only messages from this
            // second rendering are checked.
            List<Bitmap> pages = draw_pages(frm, "printDocument_BeginPrintEX", "printDocument_PrintPage", msgs = new List<string>());
            Assert.Empty(msgs);
            Assert.Equal(2, pages.Count);
            for (int i = 0; i < 9; i++)
            {
                int slot = i % 6;
                // slot = i % 6 gives two columns 99 mm apart and three rows 93 mm apart. For i =
                // 7, slot 1 lands at (172, 22) mm on page 1; rows come from frm.stud_dt, so the
                // check follows the form's own order.
                RectangleF photo = new RectangleF(73 + slot % 2 * 99, 22 + slot / 2 * 93, 28, 34);
                Assert.True(has_photo(pages[i / 6], photo, Convert.ToString(frm.stud_dt.Rows[i]["stud_id"])), "第" + (i + 1) + "张准考证的相片");
            }
        }

        //准考证的个别考生：学号不完整时提示，完整时只选取该考生
        [Fact]
        public void testid_single_candidate_needs_full_stud_id()
        {
            make_candidates();
            testid_print_frm frm = new testid_print_frm();
            // The first search option is selected before typing a student id into FStext.
            field<ComboBox>(frm, "FScombo").SelectedIndex = 0;
            field<TextBox>(frm, "FStext").Text = "2025";
            // A partial id is rejected with a message and leaves studview empty.
            Assert.Equal(new List<string> { "请输入完整的学号" }, TestHelper.run(() => click(frm, "FS_ADD_Click")));
            Assert.Equal(0, field<DataGridView>(frm, "studview").Rows.Count);
            // 20251003 is the third candidate made by make_candidates, so the single row must be
            // 张三.
            field<TextBox>(frm, "FStext").Text = "20251003";
            Assert.Empty(TestHelper.run(() => click(frm, "FS_ADD_Click")));
            DataGridView view = field<DataGridView>(frm, "studview");
            Assert.Equal(1, view.Rows.Count);
            Assert.Equal("张三", view.Rows[0].Cells["姓名"].Value);
        }

        //签到表（无相片）：每个场次的每个实验室一页，页中是该场次、该实验室的考生，按座位号排列
        [Fact]
        public void tno_qdb_sign_in_sheet_per_session_and_lab()
        {
            make_candidates();
            tno_qdb_frm frm = new tno_qdb_frm();
            frm.InitTest_NOCombo();
            // The sign-in sheet uses docToPrint_PrintPage for drawing, while BeginPrint is the
            // same kind of handler as on the ticket form.
            Assert.Empty(preview(() => click(frm, "PrintBtn_Click")));
            List<string> msgs = new List<string>();
            List<Bitmap> pages = draw_pages(frm, "printDocument_BeginPrintEX", "docToPrint_PrintPage", msgs);
            Assert.Empty(msgs);

            DataTable stud = new Student_Mess_Tbl().get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            DataView labs = new DataView(stud);
            // Distinct (test_no, lab_name) pairs of the candidates; one page is expected per pair.
            DataTable groups = labs.ToTable(true, "test_no", "lab_name");
            Assert.Equal(groups.Rows.Count, pages.Count);
            int r = 0;
            // Pairs are walked by session, then lab, the order printDT is expected to follow.
            foreach (DataRow group in new DataView(groups, "", "test_no,lab_name", DataViewRowState.CurrentRows).ToTable().Rows)
            {
                DataRow[] seats = stud.Select("test_no='" + group["test_no"] + "' and lab_name='" + group["lab_name"] + "'", "seat_no");
                foreach (DataRow seat in seats)
                {
                    // printDT holds one row per seated candidate followed by one page-break row,
                    // and r walks both kinds in step.
                    DataRow row = frm.printDT.Rows[r++];
                    Assert.Equal(seat["test_no"], row["场次"]);
                    Assert.Equal(seat["lab_name"], row["考试地点"]);
                    Assert.Equal(Convert.ToString(seat["seat_no"]), row["座号"]);
                    Assert.Equal(seat["test_id"], row["准考证号"]);
                }
                // The row after each group must be the page-break marker; its cast to bool fails
                // if the column is null.
                Assert.True((bool)frm.printDT.Rows[r++]["换页"]);
                // The heading text for a session and lab must end with that lab's head count.
                Assert.EndsWith("本室人数" + seats.Length, frm.getLab_NameMsg(Convert.ToString(group["test_no"]), Convert.ToString(group["lab_name"]), true));
            }
            // Every printDT row was matched, so there are no extra rows.
            Assert.Equal(r, frm.printDT.Rows.Count);
        }

        //签到表（含相片）：每页各考生的相片按座位每行5个排列
        [Fact]
        public void tno_qdb_sign_in_sheet_with_photos()
        {
            make_candidates();
            tno_qdb_frm frm = new tno_qdb_frm();
            frm.InitTest_NOCombo();
            Assert.Empty(preview(() => click(frm, "print_ph_Click")));
            List<string> msgs = new List<string>();
            List<Bitmap> pages = draw_pages(frm, "printDocument_BeginPrintEX", "docToPrint_PrintPage_photo", msgs);
            Assert.Empty(msgs);
            // Page-break rows close each page, so their count equals the number of rendered pages.
            Assert.Equal(frm.printDT.Select("换页=true").Length, pages.Count);
            int page = 0, shu = 0;
            foreach (DataRow row in frm.printDT.Rows)
            {
                // A page-break row ends a page; it moves on to the next bitmap and restarts the
                // photo position at zero.
                if ((bool)row["换页"]) { page++; shu = 0; continue; }
                // Five photos per row, 37 mm apart horizontally and 45 mm vertically; shu = 6 is
                // at (56, 78) mm.
                RectangleF photo = new RectangleF(19 + shu % 5 * 37, 33 + shu / 5 * 45, 22, 30);
                Assert.True(has_photo(pages[page], photo, Convert.ToString(row["学号"])), "第" + (page + 1) + "页第" + (shu + 1) + "个相片");
                shu++;
            }
        }

        //考生核对资料：未选取考生时右键“打印选中的考生”什么也不做
        [Fact]
        public void hdzl_print_selected_before_choosing_does_nothing()
        {
            TestHelper.start();
            hdzl_print_frm frm = new hdzl_print_frm();
            // Without a preceding search, the menu item shows nothing and leaves stud_dt null.
            Assert.Empty(TestHelper.run(() => click(frm, "打印ToolStripMenuItem_Click")));
            Assert.Null(frm.stud_dt);
        }

        //考生核对资料：全部考生（包括未安排考场的）每页18个，各行的相片是该考生的
        [Fact]
        public void hdzl_verification_sheets_eighteen_a_page()
        {
            make_candidates();
            for (int i = 0; i < 12; i++)
            {
                // Twelve more candidates are added after rooms were assigned, so they have no
                // session and no photo colour.
                add_stud("2025" + (2001 + i), "未安排" + i, "管理学院", "会计1班", "英语应用能力A级");
            }
            hdzl_print_frm frm = new hdzl_print_frm();
            click(frm, "FS1Btn_Click");
            // 9 + 12 = 21 candidates, including those without a room.
            Assert.Equal(21, frm.stud_dt.Rows.Count);
            Assert.Empty(preview(() => frm.print_stud_data()));
            List<string> msgs = new List<string>();
            List<Bitmap> pages = draw_pages(frm, "printDocument_BeginPrintEX", "printDocument_PrintPage", msgs);
            Assert.Empty(msgs);
            // Eighteen a page gives pages of 18 and 3.
            Assert.Equal(2, pages.Count);
            for (int i = 0; i < 21; i++)
            {
                string stud_id = Convert.ToString(frm.stud_dt.Rows[i]["stud_id"]);
                // The added candidates have no saved photo, so only the first nine are checked.
                if (!photo_color.ContainsKey(stud_id)) continue;
                // One photo per row, 15 mm apart; i = 19 lands on page 1 at y = 19 + 1*15 = 34 mm.
                RectangleF photo = new RectangleF(10, 19 + i % 18 * 15, 9, 11);
                Assert.True(has_photo(pages[i / 18], photo, stud_id), "第" + (i + 1) + "个考生的相片");
            }
        }
    }
}

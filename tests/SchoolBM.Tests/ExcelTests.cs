/*
 * Runs the score import and export against the application's .xls template. The import test fills
 * a copy of the template with one full row of numeric and text cells, plus a row holding only a
 * name. It opens the copy through DBConnection.OpenExcel and checks that excel_scores reads one
 * record with numbers as plain text and that get_score_pc gives one row and getDoubleStud none.
 * The export test inserts one record with total -1 into table 262tgx, selects it in to_excel_way,
 * and reads back the written workbook.
 */
using System;
using System.Data;
using System.IO;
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
    /// <summary>
    /// Tests in the app collection run one after another rather than in parallel, so they never
    /// share the application state at the same time.
    /// </summary>
    [Collection("app")]
    public class ExcelTests
    {
        [Fact]
        public void score_import_reads_filled_template_and_passes_checks()
        {
            TestHelper.start();
            //用户填好的成绩模版：年度、序号、学校代码、学号、成绩是数字单元格，另有一行没有学号
            string file = Path.Combine(Path.GetTempPath(), "成绩导入测试.xls");
            File.Copy(Path.Combine(TestHelper.app_dir, "DB/考生成绩导入模版表.xls"), file, true);
            HSSFWorkbook wb;
            using (FileStream fs = File.OpenRead(file)) wb = new HSSFWorkbook(fs);
            ISheet sheet = wb.GetSheet("考试成绩");
            // Numbers are written as numeric cells, so the asserts below check that the reader
            // turns 26 into "26" and 85.5 into "85.5".
            object[] cells = { 26, 2, 142780, "英语应用能力考试", 2013001, "张三", 85.5, "2621300101", "英语应用能力A级", "身份证号", "440101199001011234", "信息学院", "软件技术", "2013", "软件1班", "2013001.jpg" };
            IRow row = sheet.CreateRow(1);
            for (int i = 0; i < cells.Length; i++)
                if (cells[i] is string) row.CreateCell(i).SetCellValue((string)cells[i]); else row.CreateCell(i).SetCellValue(Convert.ToDouble(cells[i]));
            // This row has a name but no student number; the single-row assert below expects the
            // reader to leave it out.
            sheet.CreateRow(2).CreateCell(5).SetCellValue("李四");
            using (FileStream fs = File.Create(file)) wb.Write(fs);

            excel_scores frm = new excel_scores();
            DBConnection db = new DBConnection();
            db.OpenExcel(file);
            frm.stud_score = frm.getStudMsg(db.dbconn);
            DataTable pc = frm.get_score_pc(db.dbconn);
            DataTable re = frm.getDoubleStud(db.dbconn);
            db.dbclose();

            Assert.Equal(1, frm.stud_score.Rows.Count);
            DataRow r = frm.stud_score.Rows[0];
            Assert.Equal("26", r["年度"]);
            Assert.Equal("142780", r["学校代码"]);
            Assert.Equal("2013001", r[4]);
            Assert.Equal("85.5", r[6]);
            Assert.Equal("2013001.jpg", r[15]);
            // Only sixteen cells, indices 0 to 15, were filled, so column 16 is expected to be
            // empty.
            Assert.Equal(DBNull.Value, r[16]);
            Assert.Equal(1, pc.Rows.Count);
            Assert.Equal(0, re.Rows.Count);
            int detail_NO;
            Assert.Equal(1, frm.checkrow_sc(r, mainFrm.course_tbl, new Stud_Score_Tbl(), out detail_NO, false));
        }

        [Fact]
        public void score_export_writes_rows_into_template_copy()
        {
            TestHelper.start();
            Stud_Score_Tbl s = new Stud_Score_Tbl();
            s.dete_tbl("262tgx");
            Assert.True(s.creat_tbl("262tgx"));
            s.KS_year = "26"; s.KS_xh = "2"; s.Unit_ID = "142780"; s.KS_type = "英语应用能力考试";
            // The -1 total is expected in the exported sheet as 缺考 in column 6.
            s.stud_id = "2013001"; s.stud_name = s.stud_name_new = "张三"; s.total = -1;
            s.test_id = "2621300101"; s.course = "英语应用能力A级"; s.KS_XY = "信息学院"; s.KS_ZY_new = "软件技术";
            s.photofile = "2013001.jpg";
            Assert.Equal(1, s.insert_stud_record("262tgx"));

            to_excel_way frm = new to_excel_way(1);
            frm.init_select_view();
            ((DataGridView)frm.Controls.Find("output_kspc_view", true)[0]).Rows[0].Cells["选择"].Value = true;
            ((ComboBox)frm.Controls.Find("select_way", true)[0]).SelectedIndex = 0;  //全部
            frm.save_path = Path.Combine(Path.GetTempPath(), "成绩导出测试");
            Directory.CreateDirectory(frm.save_path);
            TestHelper.run(frm.way_first_score);

            HSSFWorkbook wb;
            using (FileStream fs = File.OpenRead(Path.Combine(frm.save_path, "全校考试成绩表.xls"))) wb = new HSSFWorkbook(fs);
            ISheet sheet = wb.GetSheet("考试成绩");
            // LastRowNum of 1 means exactly one data row follows the header row.
            Assert.Equal(1, sheet.LastRowNum);
            Assert.Equal("年度", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("26", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal("缺考", sheet.GetRow(1).GetCell(6).StringCellValue);
            Assert.Equal("2013001.jpg", sheet.GetRow(1).GetCell(15).StringCellValue);
        }
    }
}

// 代替 Jet 的 Excel 8.0 ISAM 驱动（Extended Properties 'Excel 8.0;HDR=YES;IMEX=…'）：
// 用 NPOI 读入工作簿（.xls 为 HSSF，.xlsx 为 XSSF），每个工作表成为内存 SQLite 库中的表“<工作表名>$”，
// 首行为列名，单元格一律取 Excel 显示的文本（13 而不是 13.0），空单元格为 NULL；
// Save() 把打开后 INSERT 的行按字符串接在最后一个已用行之后写回工作簿文件。
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

namespace System.Data.OleDb
{
    internal class ExcelBook
    {
        public SqliteConnection conn;
        string path;
        IWorkbook wb;
        Dictionary<string, long> last_rowid = new Dictionary<string, long>();

        public ExcelBook(string path)
        {
            this.path = path;
            conn = new SqliteConnection("Data Source=:memory:");
            conn.Open();
            if (!File.Exists(path)) return;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                wb = path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook(fs) : new HSSFWorkbook(fs);
            for (int s = 0; s < wb.NumberOfSheets; s++)
            {
                ISheet sheet = wb.GetSheetAt(s);
                IRow head = sheet.GetRow(sheet.FirstRowNum);
                if (head == null || head.LastCellNum < 1) continue;
                string tbl = quote(sheet.SheetName + "$"), cols = "", ps = "";
                for (int i = 0; i < head.LastCellNum; i++)
                {
                    cols += (i > 0 ? "," : "") + quote(cell_text(head.GetCell(i)) ?? "F" + (i + 1)) + " TEXT";
                    ps += (i > 0 ? "," : "") + "@p" + i;
                }
                new SqliteCommand("create table " + tbl + " (" + cols + ")", conn).ExecuteNonQuery();
                SqliteCommand cmd = new SqliteCommand("insert into " + tbl + " values (" + ps + ")", conn);
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    cmd.Parameters.Clear();
                    for (int i = 0; i < head.LastCellNum; i++)
                        cmd.Parameters.AddWithValue("@p" + i, (object)cell_text(row == null ? null : row.GetCell(i)) ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
                // Updates to rows read from a sheet change only the in-memory table and are lost
                // at Close, whereas Jet's Excel driver writes updated cells back to the workbook.
                last_rowid[sheet.SheetName] = sheet.LastRowNum - sheet.FirstRowNum;
            }
        }

        //写回打开后新插入的行
        public void Save()
        {
            bool changed = false;
            foreach (string name in new List<string>(last_rowid.Keys))
            {
                ISheet sheet = wb.GetSheet(name);
                using (SqliteDataReader rd = new SqliteCommand("select rowid,* from " + quote(name + "$") + " where rowid>" + last_rowid[name] + " order by rowid", conn).ExecuteReader())
                    while (rd.Read())
                    {
                        IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                        for (int i = 1; i < rd.FieldCount; i++)
                            if (!rd.IsDBNull(i)) row.CreateCell(i - 1).SetCellValue(Convert.ToString(rd.GetValue(i)));
                        last_rowid[name] = rd.GetInt64(0);
                        changed = true;
                    }
            }
            if (!changed) return;
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                wb.Write(fs);
        }

        //单元格显示的文本，空为 null
        static string cell_text(ICell c)
        {
            if (c == null) return null;
            CellType t = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
            // A date cell comes back here as the text of its serial number, whereas Jet returns a
            // date value.
            string s = t == CellType.Numeric ? c.NumericCellValue.ToString() : t == CellType.String ? c.StringCellValue : t == CellType.Boolean ? c.BooleanCellValue.ToString() : null;
            return s == "" ? null : s;
        }

        static string quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}

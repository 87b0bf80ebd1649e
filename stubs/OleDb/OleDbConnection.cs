// 替代 System.Data.OleDb.OleDbConnection（Jet 4.0）：.mdb 这里是 SQLite 文件，用 Mono.Data.Sqlite 打开；
// 扩展属性写着 Excel 的连接交给 ExcelBook（工作簿读进内存 SQLite，关闭时写回）
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;
        ExcelBook book;
        string path = "";
        bool excel;
        ConnectionState state = ConnectionState.Closed;

        public OleDbConnection(string connectionString)
        {
            //键不分大小写，= 前后可有空格，值可用单引号括起（里面可有 ;）
            foreach (string part in System.Text.RegularExpressions.Regex.Split(connectionString, ";(?=(?:[^']*'[^']*')*[^']*$)"))
            {
                int i = part.IndexOf('=');
                if (i < 0) continue;
                string key = part.Substring(0, i).Trim().ToLower(), val = part.Substring(i + 1).Trim().Trim('\'');
                if (key == "data source") path = val.Replace('\\', '/');
                if (key == "extended properties" && val.ToLower().Contains("excel")) excel = true;
            }
        }

        public ConnectionState State { get { return state; } }

        public void Open()
        {
            // The real OleDbConnection throws when Open is called on an open connection; this one
            // opens a new connection.
            if (excel)
            {
                book = new ExcelBook(path);
                sqlite = book.conn;
            }
            else
            {
                if (!File.Exists(path)) throw new FileNotFoundException("找不到文件“" + path + "”。", path);
                sqlite = new SqliteConnection("Data Source=" + path);
                sqlite.Open();
            }
            state = ConnectionState.Open;
        }

        public void Close()
        {
            if (state != ConnectionState.Open) return;
            state = ConnectionState.Closed;
            if (book != null)
            {
                book.Save();
                book.conn.Dispose();
                book = null;
            }
            else sqlite.Dispose();
            sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        //只列用户表，TABLE_NAME 一列
        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            // Both arguments are ignored and only TABLE_NAME is filled, unlike the real GetSchema,
            // which applies restrictions and returns further columns such as TABLE_TYPE.
            DataTable dt = new DataTable("Tables");
            dt.Columns.Add("TABLE_NAME", typeof(string));
            using (SqliteCommand com = new SqliteCommand("select name from sqlite_master where type='table' and name not like 'sqlite\\_%' escape '\\' order by name", sqlite))
            using (SqliteDataReader dr = com.ExecuteReader())
                while (dr.Read()) dt.Rows.Add(dr.GetString(0));
            return dt;
        }
    }
}

/*
 * Opens an OLE DB connection through the Jet 4.0 provider, either to an Access database file or to
 * an Excel workbook, and keeps it in the public dbconn field for callers to run commands on. Each
 * Open method builds a connection string, puts a new connection in dbconn and opens it at once, so
 * open failures reach the caller as exceptions. B_OK reports whether that connection exists and is
 * open, and dbclose relies on it to close and dispose only an open connection.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace 新版校级报名管理系统.Interface
{
    public class DBConnection
    {
        public OleDbConnection dbconn;
        public string errormsg = "";

        /// <summary>
        /// 初始化
        /// </summary>
        public DBConnection()
        {

        }

        /// <summary>
        /// 打开已有的连接
        /// </summary>
        /// <param name="filename"></param>
        public DBConnection(string filename)
        {
            OpenExcel(filename);
        }
        /// <summary>
        /// 测试是否可以Open
        /// </summary>
        public bool B_OK
        {
            get
            {
                try
                {
                    // Returns false both when no Open method has assigned dbconn and when it is
                    // not open; the catch turns any exception from reading State into false as
                    // well.
                    if (dbconn != null && dbconn.State == ConnectionState.Open)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 析构
        /// </summary>
        ~DBConnection()
        {
            if (this.B_OK && this.dbconn.State == ConnectionState.Closed)
            {
                return;
            }
        }

        /// <summary>
        /// Access打开
        /// </summary>
        /// <returns></returns>
        public void OpenAccess()
        {
            string strcon = "";
            // The database path is fixed: DB/SchoolDB.mdb under the application's base directory.
            strcon = "provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "/DB/SchoolDB.mdb;";
            dbconn = new OleDbConnection(strcon);
            dbconn.Open();
        }
        public void OpenAccess(string dbname)
        {
            string strcon = "";
            strcon = "provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbname + ";";
            dbconn = new OleDbConnection(strcon);
            dbconn.Open();
        }
        /// <summary>
        /// Excel打开
        /// </summary>
        /// <returns></returns>
        public void OpenExcel(string filename)
        {
            string strcon = "";
            // HDR=YES makes the first sheet row the column names, and IMEX=1 makes Jet read
            // columns with mixed types as text.
            strcon = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";Extended Properties ='Excel 8.0;HDR=YES;IMEX=1;'";
            dbconn = new OleDbConnection(strcon);
            dbconn.Open();
        }
        /// <summary>
        /// IF_out is never read; it only selects this overload, which differs from the one above in
        /// using IMEX=2.
        /// </summary>
        public void OpenExcel(string filename, bool IF_out)
        {
            string strcon = "";
            strcon = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";Extended Properties ='Excel 8.0;HDR=YES;IMEX=2;'";
            dbconn = new OleDbConnection(strcon);
            dbconn.Open();
        }
        /// <summary>
        /// 断开dbconnection
        /// </summary>
        public void dbclose()
        {
            try
            {
                // Closes only an open connection, and the empty catch means dbclose never throws.
                if (B_OK == true)
                {
                    dbconn.Close();
                    dbconn.Dispose();
                }
            }
            catch { }
        }

    }
}

/*
 * Runs SQL on an OleDbConnection the caller has already opened. It can execute a statement such as
 * a table creation, delete rows by id, by another column or all rows, read the largest id, and
 * append one DataTable's rows to a copy of another. Failures come back as -1, and most of them
 * store the exception message in the static error field, which all instances share and each new
 * failure overwrites. Table and column names are joined into the SQL text, while id values go in
 * as a parameter.
 */
using System;
using System.Data;
using System.Data.OleDb;


namespace 新版校级报名管理系统.Tbl
{
    public class tb_class
    {
        public static string error = "";
        public OleDbCommand com;
        public OleDbDataAdapter da;
        public DataTable dt;

        public string sql = "";

        public tb_class()
        {
        }
        /// <summary>
        /// 建立数据表
        /// 成功1，语句为空0，不成功-1
        /// </summary>
        /// <returns></returns>
        public static int create_tb(OleDbConnection con, string sql_txt)
        {
            try
            {
                // Null or empty text returns 0 before the connection is used; an execution failure
                // returns -1 and leaves error unchanged.
                if (sql_txt == null || sql_txt.Length < 1) { return 0; }
                tb_class tmp = new tb_class();
                tmp.sql = sql_txt;
                tmp.com = new OleDbCommand(tmp.sql, con);
                tmp.com.ExecuteNonQuery();
                return 1;
            }
            catch { return -1; }
        }
        /// <summary>
        /// 删除表中ID为_ID的记录
        /// 返回删除的记录数，-1 失败
        /// </summary>
        /// <returns></returns>
        public int delete_table(OleDbConnection con, string tablename, long _ID)
        {
            // OLE DB binds ? by position, so the name "id" is only used to look up the parameter
            // here; the value is sent as BigInt.
            sql = "delete from " + tablename + " where id=?";
            OleDbCommand com = new OleDbCommand(sql, con);
            com.CommandText = sql;
            com.CommandType = CommandType.Text;
            com.Parameters.Add("id", OleDbType.BigInt);
            com.Parameters["id"].Value = _ID;
            try
            {
                int i = com.ExecuteNonQuery();
                // The command is disposed only when execution succeeds.
                com.Dispose();
                return i;
            }
            catch (System.Exception ex)
            {
                error = "删除记录时发生异常:" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 删除表tablename中，参数_ID_name为_ID_value的记录
        /// 返回删除的记录数，-1 失败
        /// </summary>
        /// <returns></returns>
        public int delete_table(OleDbConnection con, string tablename, string _ID_name, long _ID_value)
        {
            // The column name goes straight into the text, while its value is still bound through
            // the parameter named "id".
            sql = "delete from " + tablename + " where " + _ID_name + "=?";
            OleDbCommand com = new OleDbCommand(sql, con);
            com.CommandText = sql;
            com.CommandType = CommandType.Text;
            com.Parameters.Add("id", OleDbType.BigInt);
            com.Parameters["id"].Value = _ID_value;
            try
            {
                int i = com.ExecuteNonQuery();
                com.Dispose();
                return i;
            }
            catch (System.Exception ex)
            {
                error = "删除记录时发生异常:" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 清空数据表
        /// </summary>
        /// <returns></returns>
        public int delete_table(OleDbConnection con, string tablename)
        {
            // With no WHERE clause every row is removed, and the return value is the count of rows
            // removed, so an empty table gives 0.
            sql = "delete from " + tablename;
            OleDbCommand com = new OleDbCommand(sql, con);
            com.CommandText = sql;
            com.CommandType = CommandType.Text;
            try
            {
                int i = com.ExecuteNonQuery();
                com.Dispose();
                return i;
            }
            catch (System.Exception ex)
            {
                error = "删除记录时发生异常:" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 取得当前数据表的最大ID
        /// </summary>
        /// <returns></returns>
        public long get_max_ID(OleDbConnection con, string tablename)
        {
            sql = "select max(id) as maxid from " + tablename;
            com = new OleDbCommand(sql, con);
            da = new OleDbDataAdapter();
            da.SelectCommand = com;
            try
            {
                dt = new DataTable();
                da.Fill(dt);
                if (dt == null) return -1;
                // Without GROUP BY, max returns one row even for an empty table, with a null
                // maxid, so the result then depends on how get_fieldvalue_long converts DBNull.
                if (dt.Rows.Count == 0) { return 0; }
                long maxxh = Convert_Cls.get_fieldvalue_long(dt.Rows[0]["maxid"]);
                return maxxh;

            }
            catch (System.Exception ex)
            {
                error = "取得最大ID号是发生异常:" + ex.Message;
                return -1;
            }

        }
        /// <summary>
        /// 合并两个表的记录
        /// </summary>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        /// <returns></returns>
        public DataTable hb_dt(DataTable dt1, DataTable dt2)
        {
            DataTable result = new DataTable();
            // Copy takes both the schema and the rows, so dt1 itself is left unchanged.
            result = dt1.Copy();

            foreach (DataRow row in dt2.Rows)
            {
                DataRow newrow = result.NewRow();
                // Values are copied by column position, not by name; dt1 with 3 rows and dt2 with
                // 2 give 5 rows, and dt2 having more columns than dt1 makes the index throw.
                for (int i = 0; i < dt2.Columns.Count; i++)
                {
                    newrow[i] = row[i];
                }
                result.Rows.Add(newrow);
            }
            return result;
        }
    }
}

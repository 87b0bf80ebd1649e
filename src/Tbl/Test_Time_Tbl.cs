/*
 * Reads and writes the test_time table of an Access database through OleDb, with one method per
 * query. Rows whose Unit_ID is null form the shared batch list, and rows with a Unit_ID carry the
 * per-unit flags mk_data and mk_photo. Each query method builds its command into the shared tb
 * helper and runs it on the caller's open connection. A failure while running the query becomes
 * -1, null or false instead of an exception. The public fields mirror one row: init_row copies a
 * DataRow from the lookup methods into them, init_null clears them, and the default batch is
 * tracked through defa_test, which the setters write and get_test_time_tbl_dt_row_default reads
 * back.
 */
using System.Data.OleDb; //能够连接Access
using System.Data;

namespace 新版校级报名管理系统.Tbl
{
    public class Test_Time_Tbl
    {
        /// <summary>
        /// Shared scratch holder: every query method overwrites tb.sql and tb.com, and the select
        /// methods also overwrite tb.da, so after a call they refer only to the last command built.
        /// </summary>
        private tb_class tb = new tb_class();
        /// <summary>
        /// These fields mirror one test_time row; the values init_null assigns (0 and empty
        /// strings) are also what they hold before any row has been loaded.
        /// </summary>
        public long ID = 0;
        public string year_id = "";
        public string year_no = "";
        public string test_type = "";
        public int defa_test = 0;
        public int mk_data = 0;
        public int mk_photo = 0;

        public void init_null()
        {
            ID = 0;
            year_id = "";
            year_no = "";
            test_type = "";
            defa_test = 0;
            mk_data = 0;
            mk_photo = 0;
        }
        public void init_row(DataRow test_row)
        {
            // A null row, which the lookup methods return when no row or more than one row
            // matches, clears every field rather than leaving values from an earlier row.
            if (test_row == null)
            {
                init_null();
                return;
            }
            // Columns are read in order; if one is missing or fails to convert, the empty catch
            // leaves the fields already assigned with new values and the rest with whatever they
            // held before.
            try
            {
                ID = Convert_Cls.get_fieldvalue_long_0(test_row["id"]);
                year_id = Convert_Cls.get_fieldvalue_str(test_row["year_id"]);
                year_no = Convert_Cls.get_fieldvalue_str(test_row["year_no"]);
                test_type = Convert_Cls.get_fieldvalue_str(test_row["test_type"]);
                defa_test = Convert_Cls.get_fieldvalue_int_0(test_row["defa_test"]);
                mk_data = Convert_Cls.get_fieldvalue_int_0(test_row["mk_data"]);
                mk_photo = Convert_Cls.get_fieldvalue_int_0(test_row["mk_photo"]);
            }
            catch
            { }
        }

        /// <summary>
        /// 设置考试批次ID为默认值功能
        /// 1：将最新的考试批次更新为默认值
        /// 2：使用方法，考试批次 
        /// 函数说明 ：设置考试批次ID为默认值
        /// 引入参数 ：OleDbConnection con
        /// </summary>

        public int set_test_time_tbl_dt_row_default(OleDbConnection con)
        {
            // MAX(ID) is taken only over unit-less rows, so the newest shared batch gets
            // defa_test=1 and other rows keep their value. If no unit-less row exists, MAX is
            // NULL, nothing matches and 0 is returned; -1 means the command failed.
            tb.sql = "update test_time set defa_test=1 where ID=(SELECT max(ID) FROM test_time where isnull(Unit_ID))";
            tb.com = new OleDbCommand(tb.sql, con);
            try
            {
                int i = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return i;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 获取考试批次ID默认值功能
        /// 1：  获取默认考试批次ID
        /// 2：使用方法，考试批次
        /// 函数说明：获取考试批次ID默认值功能
        /// 引入参数 ：OleDbConnection con
        /// </summary>

        public DataRow get_test_time_tbl_dt_row_default(OleDbConnection con)
        {
            tb.sql = "select * from test_time where defa_test=? and isnull(Unit_ID) order by year_id desc,year_no desc";
            tb.com = new OleDbCommand(tb.sql, con);
            // OleDb binds ? placeholders by the order in which parameters are added, not by their
            // names, so this single parameter fills the one ? with 1.
            tb.com.Parameters.Add("@defa_test", OleDbType.Integer);
            tb.com.Parameters["@defa_test"].Value = 1;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;
            try
            {
                DataTable dt = new DataTable();
                tb.da.Fill(dt);
                tb.com.Dispose();

                // A row comes back only when exactly one unit-less row has defa_test=1; no match
                // and several matches both give null, so a null result does not tell the caller
                // which case occurred.
                if (dt.Rows.Count < 1)
                    return null;
                else if (dt.Rows.Count != 1)
                    return null;

                return dt.Rows[0];

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 查找某一行测试批次信息
        /// 1：查找某一行测试批次信息
        /// 2：使用方法，科类管理
        /// 函数说明：查找某一行测试批次信息
        /// 引入参数 ：OleDbConnection con, String year_id,String year_no,String test_type, string Unit_ID
        /// </summary>

        public DataTable find_test_time_tbl_unit(OleDbConnection con, string year_id, string year_no, string test_type, string Unit_ID)
        {
            // Unlike the unit-less lookups, this matches one unit's row by exact Unit_ID and
            // returns the whole table, which is empty rather than null when nothing matches; null
            // means the query failed.
            tb.sql = "SELECT *  FROM  Test_Time where year_id=? and year_no=? and test_type=? and Unit_ID=?";
            tb.com = new OleDbCommand(tb.sql, con);
            // Parameters must be added in the same order as the ? marks: year_id, year_no,
            // test_type, then Unit_ID.
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters.Add("@Unit_ID", OleDbType.WChar, 6);
            tb.com.Parameters["@Unit_ID"].Value = Unit_ID;

            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;
            try
            {
                DataTable dt = new DataTable();
                tb.da.Fill(dt);
                tb.com.Dispose();

                return dt;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 插入一个某批次开放测试信息(指定单位ID)
        /// 1：插入一个某批次开放测试信息(指定单位ID)
        /// 2：使用方法，考试批次登记
        /// 函数说明：插入一个某批次开放测试信息(指定单位ID)
        /// 引入参数 ：OleDbConnection con, String year_id,String year_no,String test_type, string Unit_ID
        /// </summary>

        public int insert_test_time_tbl_unit(OleDbConnection con, string year_id, string year_no, string test_type, string Unit_ID)
        {
            // Only the four key columns are written, so defa_test, mk_data and mk_photo take
            // whatever defaults the table defines. The result is the affected row count, normally
            // 1, or -1 on any failure.
            tb.sql = "INSERT INTO Test_Time ( Year_ID, Year_No, Test_Type,Unit_ID ) VALUES (?, ?, ?, ?)";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters.Add("@Unit_ID", OleDbType.WChar, 6);
            tb.com.Parameters["@Unit_ID"].Value = Unit_ID;
            try
            {
                int i = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return i;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 插入一个某批次开放测试信息
        /// 1：插入一个某批次开放测试信息
        /// 2：使用方法，考试批次登记
        /// 函数说明：插入一个某批次开放测试信息
        /// 引入参数 ：OleDbConnection con, String year_id,String year_no,String test_type
        /// </summary>

        public int insert_test_time_tbl(OleDbConnection con, string year_id, string year_no, string test_type)
        {
            // Omitting Unit_ID leaves it null, so the new row joins the shared batch list read by
            // get_test_time_tbl_dt, the default lookup and get_test_time_tbl_dt_row.
            tb.sql = "INSERT INTO Test_Time ( Year_ID, Year_No, Test_Type ) VALUES (?, ?, ?)";
            tb.sql = "INSERT INTO Test_Time ( Year_ID, Year_No, Test_Type ) VALUES (?, ?, ?)";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@test_type"].Value = test_type;
            try
            {
                int i = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return i;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 查找某一行测试批次信息
        /// 1：查找某一行测试批次信息
        /// 2：使用方法，科类管理
        /// 函数说明：查找某一行测试批次信息
        /// 引入参数 ：OleDbConnection con, String year_id,String year_no,String test_type
        /// </summary>

        public DataRow get_test_time_tbl_dt_row(OleDbConnection con, string year_id, string year_no, string test_type)
        {
            // Same key as find_test_time_tbl_unit but limited to rows with a null Unit_ID. Like
            // the default lookup, it returns a row only when exactly one matches, so a null result
            // cannot separate a missing batch from a duplicated one.
            tb.sql = "select * from test_time where year_id=? and year_no=? and test_type=? and isnull(Unit_ID)";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;
            try
            {
                DataTable dt = new DataTable();
                tb.da.Fill(dt);
                tb.com.Dispose();

                if (dt.Rows.Count < 1)
                    return null;
                else if (dt.Rows.Count != 1)
                    return null;

                return dt.Rows[0];

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 给测试批次表增加单位ID字段
        /// 1：给测试批次表增加单位ID字段
        /// 2：使用方法，考试批次登记
        /// 函数说明：给测试批次表增加单位ID字段
        /// 引入参数 ：OleDbConnection con
        /// </summary>

        public bool add_test_time_Column(OleDbConnection con)
        {
            // Adds a nullable six-character Unit_ID column, matching the WChar size 6 used for
            // Unit_ID parameters elsewhere. Any failure, including the column already existing,
            // returns false, so callers cannot tell those cases apart.
            tb.sql = "ALTER TABLE test_time ADD Unit_ID VARCHAR (6) NULL";
            tb.com = new OleDbCommand(tb.sql, con);
            try
            {
                tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// 获取测试批次列表
        /// 1：获取测试批次列表
        /// 2：使用方法，考试批次登记
        /// 函数说明：获取测试批次列表
        /// 引入参数 ：OleDbConnection con
        /// </summary>

        public DataTable get_test_time_tbl_dt(OleDbConnection con)
        {
            // Lists only unit-less batches, with the newest year and number first and then test
            // type descending. The result is an empty table when there are none and null when the
            // query fails.
            tb.sql = "select * from test_time where isnull(Unit_ID) order by year_id desc,year_no desc,Test_Type desc ";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;
            try
            {
                DataTable dt = new DataTable();
                tb.da.Fill(dt);
                tb.com.Dispose();

                return dt;

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 重置测试批次信息
        /// 1：重置测试批次信息
        /// 2：使用方法，考试批次登记
        /// 函数说明：重置测试批次信息
        /// 引入参数 ：OleDbConnection con,string year_id,string year_no,string test_type,string Unit_ID
        /// </summary>
        public int update_test_time_reset(OleDbConnection con, string year_id, string year_no, string test_type, string Unit_ID)
        {
            // Clears both per-unit flags for one unit's batch row in a single update; the result
            // is the number of rows changed, 0 when the key matches nothing.
            tb.sql = "update test_time set mk_data=0,mk_photo=0 where year_id=? and year_no=? and test_type=? and Unit_ID=?";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters.Add("@Unit_ID", OleDbType.WChar, 6);
            tb.com.Parameters["@Unit_ID"].Value = Unit_ID;

            try
            {
                int i = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return i;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 修改测试批次数据打印许可标志
        /// 1：修改测试批次数据打印许可标志
        /// 2：使用方法，考试批次登记
        /// 函数说明：修改测试批次数据打印许可标志
        /// 引入参数 ：OleDbConnection con,string year_id,string year_no,string test_type,string Unit_ID,int mk_data
        /// </summary>
        public int update_test_time_tbl_mk_data(OleDbConnection con, string year_id, string year_no, string test_type, string Unit_ID, int mk_data)
        {
            tb.sql = "update test_time set mk_data=? where year_id=? and year_no=? and test_type=? and Unit_ID=?";
            tb.com = new OleDbCommand(tb.sql, con);
            // The value being set is added first because its ? comes first in the SQL; adding it
            // after the key parameters would bind mk_data into year_id and shift every other value
            // by one.
            tb.com.Parameters.Add("@mk_data", OleDbType.Integer);
            tb.com.Parameters["@mk_data"].Value = mk_data;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters.Add("@Unit_ID", OleDbType.WChar, 6);
            tb.com.Parameters["@Unit_ID"].Value = Unit_ID;


            try
            {
                int i = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return i;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 修改测试批次照片许可标志
        /// 1：修改测试批次照片许可标志
        /// 2：使用方法，考试批次登记
        /// 函数说明：修改测试批次照片许可标志
        /// 引入参数 ：OleDbConnection con,string year_id,string year_no,string test_type,string Unit_ID,int mk_photo
        /// </summary>
        public int update_test_time_tbl_mk_photo(OleDbConnection con, string year_id, string year_no, string test_type, string Unit_ID, int mk_photo)
        {
            // Same shape as update_test_time_tbl_mk_data but writes mk_photo; parameter order
            // again follows the ? marks, with mk_photo first.
            tb.sql = "update test_time set mk_photo=? where year_id=? and year_no=? and test_type=? and Unit_ID=?";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@mk_photo", OleDbType.Integer);
            tb.com.Parameters["@mk_photo"].Value = mk_photo;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters.Add("@Unit_ID", OleDbType.WChar, 6);
            tb.com.Parameters["@Unit_ID"].Value = Unit_ID;

            try
            {
                int i = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return i;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 更新考试批次默认报名或测试批次的功能
        /// 1：更新考试批次默认报名或测试批次的功能
        /// 2：使用方法，考试批次登记
        /// 函数说明：更新考试批次默认报名或测试批次的功能
        /// 引入参数 ：OleDbConnection con,string year_id,string year_no,string test_type,int defa_test
        /// </summary>

        public int update_test_time_tbl_bdefault(OleDbConnection con, string year_id, string year_no, string test_type, int defa_test)
        {

            // Only unit-less rows with the given key are touched, so per-unit rows for the same
            // batch keep their own defa_test.
            tb.sql = "update test_time set defa_test=? where year_id=? and year_no=? and test_type=? and isnull(Unit_ID)";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@defa_test", OleDbType.Integer);
            tb.com.Parameters["@defa_test"].Value = defa_test;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@test_type"].Value = test_type;

            try
            {
                // rec is the count of matched rows: 0 means no such unit-less batch exists, and -1
                // means the update failed.
                int rec = tb.com.ExecuteNonQuery();
                tb.com.Dispose();

                return rec;

            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 所有的考试批次设置默认值的功能
        /// 1：所有的考试批次设置默认值的功能
        /// 2：使用方法，考试批次登记
        /// 函数说明：所有的考试批次设置默认值的功能
        /// 引入参数 ：OleDbConnection con,int defa_test
        /// </summary>

        public int update_test_time_tbl_bdefault_all(OleDbConnection con, int defa_test)
        {
            // There is no WHERE clause, so every row, including those with a Unit_ID, gets
            // defa_test. Setting 0 here and then 1 through update_test_time_tbl_bdefault leaves a
            // single default, which is the state get_test_time_tbl_dt_row_default needs in order
            // to return a row.
            tb.sql = "update test_time set defa_test=? ";
            tb.com = new OleDbCommand(tb.sql, con);

            tb.com.Parameters.Add("@defa_test", OleDbType.Integer);
            tb.com.Parameters["@defa_test"].Value = defa_test;

            try
            {
                int rec = tb.com.ExecuteNonQuery();
                tb.com.Dispose();

                return rec;

            }
            catch
            {
                return -1;
            }
        }
    }
}

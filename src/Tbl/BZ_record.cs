/*
 * Reads and writes BZ_record rows, each an application batch identified by apply_time, with
 * fz_time, a KS_PC text and a count apply_amount. Each method runs one SQL statement on
 * mainFrm.DB.dbconn with positional ? parameters; writes return the number of rows changed or -1
 * on error, while reads return an empty table or null. After reset_record, dete_record0 would
 * delete every row whose count has not been raised above zero again.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace 新版校级报名管理系统.Tbl
{
    /// <summary>
    /// 办证记录表：每次上报办证数据的批次记录
    /// </summary>
    public class BZ_record
    {
        //获取所有上报批次，按上报时间倒序
        public DataTable get_BZ_PC()
        {
            tb_class tb = new tb_class();
            DataTable dt = new DataTable();
            // Sorted newest apply_time first; on a query error the empty table is returned, not
            // null.
            tb.sql = "select * from BZ_record order by apply_time desc";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            try
            {
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }

        //获取指定上报时间的记录，没有则返回null
        public DataRow get_KS_PC(DateTime apply_time)
        {
            tb_class tb = new tb_class();
            DataTable dt = new DataTable();
            // apply_time must match the stored value exactly, including the time part.
            tb.sql = "select * from BZ_record where apply_time=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@apply_time", OleDbType.DBTimeStamp);
            tb.com.Parameters["@apply_time"].Value = apply_time;
            try
            {
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                if (dt.Rows.Count < 1)
                {
                    return null;
                }
                // If several rows share apply_time, only the first returned is used.
                return dt.Rows[0];
            }
            catch
            {
                return null;
            }
        }

        //新增上报记录，发证时间为2001-1-1(未发证)
        public int insert_record(int apply_amount, DateTime apply_time, string KS_PC)
        {
            // 2001-1-1 is parsed through Convert_Cls.get_fieldvalue_dtime and stored as fz_time.
            return insert_BZrecord(apply_amount, apply_time, Convert_Cls.get_fieldvalue_dtime("2001-1-1"), KS_PC);
        }

        //新增上报记录
        public int insert_BZrecord(int apply_amount, DateTime apply_time, DateTime fz_time, string KS_PC)
        {
            tb_class tb = new tb_class();
            // Values are bound positionally, so the parameters follow the column list: apply_time,
            // fz_time, KS_PC, apply_amount.
            tb.sql = "insert into BZ_record(apply_time,fz_time,KS_PC,apply_amount) values(?,?,?,?)";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@apply_time", OleDbType.DBTimeStamp);
            tb.com.Parameters.Add("@fz_time", OleDbType.DBTimeStamp);
            tb.com.Parameters.Add("@KS_PC", OleDbType.WChar, 255);
            tb.com.Parameters.Add("@apply_amount", OleDbType.Integer);
            tb.com.Parameters["@apply_time"].Value = apply_time;
            tb.com.Parameters["@fz_time"].Value = fz_time;
            tb.com.Parameters["@KS_PC"].Value = KS_PC;
            tb.com.Parameters["@apply_amount"].Value = apply_amount;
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

        //修改上报人数和考试批次
        public int update_record(int apply_amount, DateTime apply_time, string KS_PC)
        {
            tb_class tb = new tb_class();
            // Changes every row with this apply_time. This overload takes (int, DateTime, string)
            // and the fz_time overload (DateTime, string, DateTime), so the argument types decide
            // which update runs.
            tb.sql = "update BZ_record set apply_amount=?,KS_PC=? where apply_time=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@apply_amount", OleDbType.Integer);
            tb.com.Parameters.Add("@KS_PC", OleDbType.WChar, 255);
            tb.com.Parameters.Add("@apply_time", OleDbType.DBTimeStamp);
            tb.com.Parameters["@apply_amount"].Value = apply_amount;
            tb.com.Parameters["@KS_PC"].Value = KS_PC;
            tb.com.Parameters["@apply_time"].Value = apply_time;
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

        //设置发证时间
        public int update_record(DateTime apply_time, string KS_PC, DateTime fz_time)
        {
            tb_class tb = new tb_class();
            // Both apply_time and KS_PC must match; after reset_record has set KS_PC to an empty
            // string, a call with the old KS_PC changes nothing and returns 0.
            tb.sql = "update BZ_record set fz_time=? where apply_time=? and KS_PC=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@fz_time", OleDbType.DBTimeStamp);
            tb.com.Parameters.Add("@apply_time", OleDbType.DBTimeStamp);
            tb.com.Parameters.Add("@KS_PC", OleDbType.WChar, 255);
            tb.com.Parameters["@fz_time"].Value = fz_time;
            tb.com.Parameters["@apply_time"].Value = apply_time;
            tb.com.Parameters["@KS_PC"].Value = KS_PC;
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

        //重置记录表：人数清零、批次清空，保留发证时间，由各成绩表重新统计
        public int reset_record()
        {
            tb_class tb = new tb_class();
            // No WHERE clause: every row is changed and the count of all rows is returned.
            tb.sql = "update BZ_record set apply_amount=0,KS_PC=''";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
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

        //删除上报人数为0的记录
        public int dete_record0()
        {
            tb_class tb = new tb_class();
            // <= rather than = also removes negative counts, which set_amount produces when it
            // decrements a count already at 0.
            tb.sql = "delete from BZ_record where apply_amount<=0";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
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

        //取消一个已上报考生的办证申请，该批次人数减1
        public int set_amount(DateTime apply_time)
        {
            tb_class tb = new tb_class();
            // The decrement runs in SQL with no lower bound: a count of 1 becomes 0 and one of 0
            // becomes -1, and dete_record0 would remove both; 0 is returned when no batch has that
            // apply_time.
            tb.sql = "update BZ_record set apply_amount=apply_amount-1 where apply_time=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@apply_time", OleDbType.DBTimeStamp);
            tb.com.Parameters["@apply_time"].Value = apply_time;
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
    }
}

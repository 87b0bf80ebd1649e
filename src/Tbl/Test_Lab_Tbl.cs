/*
 * Reads and writes the Test_Lab table, which holds one row per session and lab with its
 * invigilator list. It also queries Student_Mess to count and locate students whose Toll_Flag and
 * Assign_Flag are both set. Every method builds SQL with ? placeholders on mainFrm.DB.dbconn and
 * adds parameters in the same order as the placeholders, since OleDb binds them by position, not
 * by name. The keys unit_id, year_id, year_no and test_type scope every query to one exam. Queries
 * return a new DataTable, or null if anything throws. Inserts, updates and deletes return the
 * affected row count, or -1 on any exception, so callers must tell a failure apart from an empty
 * table or a 0 count.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace 新版校级报名管理系统.Tbl
{
    /// <summary>
    /// 场次实验室表：每个场次每个实验室一行，记录监考老师
    /// </summary>
    public class Test_Lab_Tbl
    {
        //获取本次考试已安排的实验室及其组号
        public DataTable select_Test_Lab_Tbl_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tb = new tb_class();
            // Test_Lab has one row per session, so grouping by lab name turns a lab used in
            // sessions 001 and 002 into one row. The left join on all four exam keys adds that
            // lab's linkno, which is null when no LabMsg row matches. Because linkno is part of
            // the group, a lab with two LabMsg rows of different linkno appears twice.
            tb.sql = "select Test_Lab.Lab_Name as lab_name,LabMsg.linkno as linkno from Test_Lab left join LabMsg on (LabMsg.Lab_Name = Test_Lab.Lab_Name) AND (LabMsg.year_no = Test_Lab.Year_No) AND (LabMsg.year_id = Test_Lab.Year_ID) AND (LabMsg.unit_id = Test_Lab.unit_id)";
            tb.sql += " where Test_Lab.unit_id=? and Test_Lab.Year_ID=? and Test_Lab.Year_No=? and Test_Lab.Test_Type=?";
            // Sorting by linkno first keeps labs with the same linkno together, and lab names are
            // in order within each linkno.
            tb.sql += " group by Test_Lab.Lab_Name,LabMsg.linkno order by LabMsg.linkno,Test_Lab.Lab_Name";
            // The command runs on the shared connection mainFrm.DB.dbconn, which must already be
            // open; none of these methods opens or closes it.
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            // Only the fill is guarded. Any database error becomes null rather than an exception,
            // so an empty table means no match while null means the query failed.
            try
            {
                DataTable dt = new DataTable();
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        //获取指定实验室的各场次：批次、场次、考生人数、监考老师
        public DataTable select_Test_Lab_Tbl_dt_pc(string unit_id, string year_id, string year_no, string test_type, string lab_name)
        {
            tb_class tb = new tb_class();
            // Counts rows from Student_Mess grouped by batch (ks_pc) and session. A session is
            // listed here only when it has at least one matching student, and invi_lists is null
            // when Test_Lab has no row for it. For example, 30 such students in batch 1, session
            // 001 of this lab give one row: ks_pc 1, test_no 001, stud_shu 30.
            tb.sql = "Select stud_tbl.ks_pc,stud_tbl.test_no,lab_tbl.invi_lists,count(*) as stud_shu";
            tb.sql += " from Student_Mess as stud_tbl ";
            // The join matches on every key, including test_no and lab_name, so each student meets
            // only the Test_Lab rows of its own session and lab. If two such rows existed, the
            // count would be doubled, or split by their invi_lists values.
            tb.sql += " left join Test_Lab as lab_tbl on (stud_tbl.unit_id=lab_tbl.unit_id and stud_tbl.year_id=lab_tbl.year_id  and stud_tbl.year_no=lab_tbl.year_no  and stud_tbl.test_type=lab_tbl.test_type  and stud_tbl.test_no=lab_tbl.test_no   and stud_tbl.lab_name=lab_tbl.lab_name )";
            tb.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=? and stud_tbl.lab_name=?";
            tb.sql += " group by stud_tbl.ks_pc,stud_tbl.test_no,lab_tbl.invi_lists";
            tb.sql += " order by stud_tbl.ks_pc,stud_tbl.test_no";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            tb.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            tb.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            // Both flags are bound to true, so only students with Toll_Flag and Assign_Flag set
            // are counted. These two Boolean parameters must stay at the positions of their ?
            // marks, after test_type and before lab_name.
            tb.com.Parameters["@Toll_Flag"].Value = true;
            tb.com.Parameters["@Assign_Flag"].Value = true;
            tb.com.Parameters["@lab_name"].Value = lab_name;
            try
            {
                DataTable dt = new DataTable();
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        //获取已录入的监考老师列表(不重复)
        public DataTable select_Test_Lab_Tbl_dt_teach(string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tb = new tb_class();
            // Grouping makes each distinct Invi_Lists string one sorted row. The <>'' test drops
            // empty lists, and null lists are dropped too because a comparison with null is never
            // true. The whole stored string is compared, so the same names in a different order
            // give separate rows.
            tb.sql = "select Invi_Lists as invi_lists from Test_Lab where unit_id=? and Year_ID=? and Year_No=? and Test_Type=? and Invi_Lists<>'' group by Invi_Lists order by Invi_Lists";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            try
            {
                DataTable dt = new DataTable();
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        //获取指定场次的实验室，按实验室名称排序
        public DataTable select_Test_Lab_Tbl_dt_by_testno(string unit_id, string year_id, string year_no, string test_type, string test_no)
        {
            tb_class tb = new tb_class();
            // select * returns every Test_Lab column for the labs of one session. test_no is bound
            // as text, so '001' and '1' name different sessions.
            tb.sql = "select * from Test_Lab where unit_id=? and Year_ID=? and Year_No=? and Test_Type=? and Test_No=? order by Lab_Name";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@test_no"].Value = test_no;
            try
            {
                DataTable dt = new DataTable();
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        //获取指定批次已安排考生的场次和实验室
        public DataTable select_Test_Lab_Tbl_dt_tno_labname(string unit_id, string year_id, string year_no, string test_type, int ks_pc)
        {
            tb_class tb = new tb_class();
            // Reads Student_Mess, not Test_Lab. It returns each distinct pair of session and lab
            // holding at least one paid, assigned student of batch ks_pc. Row order is not fixed,
            // since the query has no order by.
            tb.sql = "select test_no,lab_name from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? and ks_pc=? group by test_no,lab_name";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            tb.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            // ks_pc is bound as an integer, unlike the text keys before it, so callers pass the
            // batch number itself.
            tb.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@Toll_Flag"].Value = true;
            tb.com.Parameters["@Assign_Flag"].Value = true;
            tb.com.Parameters["@ks_pc"].Value = ks_pc;
            try
            {
                DataTable dt = new DataTable();
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        //获取指定场次指定实验室的记录
        public DataTable select_Test_Lab_Tbl_row(string unit_id, string year_id, string year_no, string test_type, string test_no, string lab_name)
        {
            tb_class tb = new tb_class();
            // An empty table means this session has no row for this lab; more than one row comes
            // back only if the same keys were inserted twice.
            tb.sql = "select * from Test_Lab where unit_id=? and Year_ID=? and Year_No=? and Test_Type=? and Test_No=? and Lab_Name=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            tb.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@test_no"].Value = test_no;
            tb.com.Parameters["@lab_name"].Value = lab_name;
            try
            {
                DataTable dt = new DataTable();
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        //新增场次实验室
        public int insert_Test_Lab_Tbl(string unit_id, string year_id, string year_no, string test_type, string test_no, string lab_name, string invi_lists)
        {
            tb_class tb = new tb_class();
            // The insert runs without looking for an existing row with the same six keys;
            // select_Test_Lab_Tbl_row can be called first to check. Parameters are added in the
            // order of the column list.
            tb.sql = "insert into Test_Lab(unit_id,Year_ID,Year_No,Test_Type,Test_No,Lab_Name,Invi_Lists) values(?,?,?,?,?,?,?)";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            tb.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            tb.com.Parameters.Add("@invi_lists", OleDbType.WChar, 255);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@test_no"].Value = test_no;
            tb.com.Parameters["@lab_name"].Value = lab_name;
            tb.com.Parameters["@invi_lists"].Value = invi_lists;
            try
            {
                // ExecuteNonQuery returns the number of rows written, 1 for this single-row
                // insert. Any exception, such as a row the database rejects, returns -1 instead.
                int i = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return i;
            }
            catch
            {
                return -1;
            }
        }

        //修改监考老师
        public int update_Test_Lab_Tbl_teach(string unit_id, string year_id, string year_no, string test_type, string test_no, string lab_name, string invi_lists)
        {
            tb_class tb = new tb_class();
            // Only Invi_Lists changes; the six key columns choose the row.
            tb.sql = "update Test_Lab set Invi_Lists=? where unit_id=? and Year_ID=? and Year_No=? and Test_Type=? and Test_No=? and Lab_Name=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            // invi_lists is added first because its ? comes first in the statement. Moving it
            // after the keys would bind the list to unit_id and shift every key by one.
            tb.com.Parameters.Add("@invi_lists", OleDbType.WChar, 255);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            tb.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            tb.com.Parameters["@invi_lists"].Value = invi_lists;
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@test_no"].Value = test_no;
            tb.com.Parameters["@lab_name"].Value = lab_name;
            try
            {
                // Returns 0 when no row has these keys, which callers can tell apart from the -1
                // of a failure.
                int i = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return i;
            }
            catch
            {
                return -1;
            }
        }

        //删除指定场次的所有实验室
        public int delete_Test_Lab_Tbl(string unit_id, string year_id, string year_no, string test_type, string test_no)
        {
            tb_class tb = new tb_class();
            // Removes every lab row of the session, whatever its lab name. The returned count is
            // the number of lab rows removed, 0 if there were none.
            tb.sql = "delete from Test_Lab where unit_id=? and Year_ID=? and Year_No=? and Test_Type=? and Test_No=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@test_no"].Value = test_no;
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

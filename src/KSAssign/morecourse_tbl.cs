/*
 * Queries and updates student exam records in Student_Mess to find students with several courses
 * or with more than one record in the same batch, and to move one record's placement onto another.
 * The record queries build on stud_select, which left-joins Test_Mess for each record's test date
 * and time, and identify a student by the column get_key picks from mainFrm.IFtgx. get_lab_where
 * and get_course_where build raw SQL fragments that get_tz_stud_dt appends to its filter, and
 * update_stud_ks_msg copies ks_pc, linkno, lab_name and test_no from one row to another record.
 * Statements run on mainFrm.DB.dbconn with positional ? parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.KSAssign
{
    /// <summary>
    /// 报考多科目的考生，以及考试时间冲突(同一批次报考多科)的考生
    /// </summary>
    public class morecourse_tbl
    {
        //考生的查询字段(含场次的考试日期和时间)
        private string stud_select = "select stud_tbl.id,stud_tbl.stud_name,stud_tbl.stud_id,stud_tbl.cert_id,stud_tbl.lab_name,stud_tbl.course,stud_tbl.ks_pc,stud_tbl.linkno,stud_tbl.test_no,test_tbl.test_date,test_tbl.test_time"
            + " from Student_Mess as stud_tbl left join Test_Mess as test_tbl on (stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.year_id=test_tbl.year_id  and stud_tbl.year_no=test_tbl.year_no  and stud_tbl.test_type=test_tbl.test_type  and stud_tbl.test_no=test_tbl.test_no )";

        //考生标识：通过性考试用学号，其它用身份证号
        private string get_key()
        {
            // The returned column name is concatenated into SQL by the callers, so it must stay
            // one of these two literal names.
            if (mainFrm.IFtgx)
            {
                return "stud_id";
            }
            return "cert_id";
        }

        //获取报考科目数超过maxcourse的考生
        public DataTable get_stud_courseshu_dt(string unit_id, string year_id, string year_no, string test_type, int maxcourse)
        {
            tb_class tb = new tb_class();
            // Counts each record of a student as one course, grouping by stud_id together with the
            // name, cert_id and class columns, so the same stud_id with a different class_name
            // counts as a separate student.
            tb.sql = "select stud_name,cert_id,spec_name,grade_name,class_name,count(*) as course_shu from Student_Mess";
            tb.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=?";
            // HAVING keeps only groups above maxcourse: with maxcourse 2, a student with 3 records
            // having Toll_Flag true is returned with course_shu 3, and one with 2 is not.
            tb.sql += " group by stud_id,cert_id,stud_name,spec_name,grade_name,class_name having count(*)>? order by class_name,stud_name";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            // OLE DB binds ? placeholders by position, not by name, so parameters must be added in
            // the order their placeholders appear in the SQL.
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            tb.com.Parameters.Add("@maxcourse", OleDbType.Integer);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@Toll_Flag"].Value = true;
            tb.com.Parameters["@maxcourse"].Value = maxcourse;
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
                // Failure returns null here, while get_ctstud_dt and get_more_stud_dt return the
                // empty table, so callers must check for null.
                return null;
            }
        }

        //获取考试时间冲突的考生：同一考生在同一批次安排了多个科目，按考生排序
        public DataTable get_ctstud_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tb = new tb_class();
            DataTable dt = new DataTable();
            string key = get_key();
            tb.sql = stud_select;
            tb.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and stud_tbl.Toll_Flag=? and stud_tbl.Assign_Flag=?";
            // The correlated subquery counts records of the same student in the same ks_pc with
            // the same flags; a count above 1 marks a clash. Example: Math and Physics in batch 2
            // plus Art in batch 3 gives the two batch-2 rows a count of 2, so they are returned,
            // while the batch-3 row counts 1 and is not.
            tb.sql += " and (select count(*) from Student_Mess as s2 where s2.unit_id=stud_tbl.unit_id and s2.year_id=stud_tbl.year_id and s2.year_no=stud_tbl.year_no and s2.test_type=stud_tbl.test_type";
            tb.sql += " and s2.Toll_Flag=stud_tbl.Toll_Flag and s2.Assign_Flag=stud_tbl.Assign_Flag and s2.ks_pc=stud_tbl.ks_pc and s2." + key + "=stud_tbl." + key + ")>1";
            // Sorting by student, then batch, then course puts each student's clashing rows next
            // to each other.
            tb.sql += " order by stud_tbl." + key + ",stud_tbl.ks_pc,stud_tbl.course";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            // Only the outer Toll_Flag and Assign_Flag take parameters, both true; the subquery
            // compares its flags with the outer row instead.
            tb.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@Toll_Flag"].Value = true;
            tb.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                tb.da = new OleDbDataAdapter();
                tb.da.SelectCommand = tb.com;
                tb.da.Fill(dt);
                return dt;
            }
            catch
            {
                // On a query error the table is returned as it stands, so callers see no rows
                // rather than null.
                return dt;
            }
        }

        //获取报考多个科目的考生的所有报考记录，按考生排序
        public DataTable get_more_stud_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tb = new tb_class();
            DataTable dt = new DataTable();
            string key = get_key();
            tb.sql = stud_select;
            tb.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and stud_tbl.Toll_Flag=?";
            // Unlike get_ctstud_dt this subquery ignores ks_pc and Assign_Flag, so every record of
            // a student with more than one Toll_Flag record is returned, whether or not the
            // courses share a batch.
            tb.sql += " and (select count(*) from Student_Mess as s2 where s2.unit_id=stud_tbl.unit_id and s2.year_id=stud_tbl.year_id and s2.year_no=stud_tbl.year_no and s2.test_type=stud_tbl.test_type";
            tb.sql += " and s2.Toll_Flag=stud_tbl.Toll_Flag and s2." + key + "=stud_tbl." + key + ")>1";
            tb.sql += " order by stud_tbl." + key + ",stud_tbl.ks_pc,stud_tbl.course";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@Toll_Flag"].Value = true;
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

        //可以安排该科目的实验室条件(实验室不可安排科目列表中没有该科目)
        public string get_lab_where(string course)
        {
            // The list starts with an empty string so the IN clause stays valid when no lab
            // qualifies; then only records with an empty lab_name match. Example: if lab A
            // excludes Math and lab B does not, course Math gives and lab_name in ('','B').
            string str = " and lab_name in (''";
            LabMsg_Tbl labtbl = new LabMsg_Tbl();
            // Labs are read for the current test in mainFrm rather than from parameters, so the
            // fragment only suits queries on that same test.
            DataTable labdt = labtbl.get_LabMsg_Tbl_dt_canap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (labdt != null)
            {
                foreach (DataRow r in labdt.Rows)
                {
                    // nolist is turned into the lab's excluded courses by
                    // LabMsg_Tbl.get_course_list; a lab is listed only when course is not among
                    // them.
                    List<string> nocourse_list = labtbl.get_course_list(mainFrm.course_tbl, Convert_Cls.get_fieldvalue_str(r["nolist"]));
                    if (!nocourse_list.Contains(course))
                    {
                        // Single quotes are doubled because the name is placed inside an SQL
                        // string literal.
                        str += ",'" + Convert_Cls.get_fieldvalue_str(r["Lab_Name"]).Replace("'", "''") + "'";
                    }
                }
            }
            return str + ")";
        }

        //该实验室可以安排的科目条件(排除实验室不可安排的科目)
        public string get_course_where(string lab_name)
        {
            string str = "";
            LabMsg_Tbl labtbl = new LabMsg_Tbl();
            DataTable labdt = labtbl.lab_exist(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, lab_name);
            // An unknown lab or a failed lookup returns an empty string, which adds no course
            // restriction.
            if (labdt == null || labdt.Rows.Count < 1)
            {
                return str;
            }
            // Only the first matching lab row is used.
            List<string> nocourse_list = labtbl.get_course_list(mainFrm.course_tbl, Convert_Cls.get_fieldvalue_str(labdt.Rows[0]["nolist"]));
            foreach (string nocourse in nocourse_list)
            {
                // Each excluded course adds one condition: excluded Math and Art give and
                // course<>'Math' and course<>'Art', with quotes inside names doubled.
                str += " and course<>'" + nocourse.Replace("'", "''") + "'";
            }
            return str;
        }

        //获取可与冲突考生对调的考生：已安排在其它批次、实验室与科目相符、在ks_pc批次没有考试
        public DataTable get_tz_stud_dt(string unit_id, string year_id, string year_no, string test_type, int ks_pc, string lab_where, string course_where)
        {
            tb_class tb = new tb_class();
            string key = get_key();
            tb.sql = stud_select;
            // Candidates are assigned records in any batch other than ks_pc; ks_pc<>? is the first
            // of the two ks_pc placeholders.
            tb.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and stud_tbl.Toll_Flag=? and stud_tbl.Assign_Flag=? and stud_tbl.ks_pc<>?";
            // Both fragments are appended as raw SQL and must be empty or start with and; they
            // must add no ? placeholders, or the positional parameters below would shift.
            tb.sql += lab_where + course_where;
            tb.sql += " and (select count(*) from Student_Mess as s2 where s2.unit_id=stud_tbl.unit_id and s2.year_id=stud_tbl.year_id and s2.year_no=stud_tbl.year_no and s2.test_type=stud_tbl.test_type";
            // The candidate's student must have no record at all in batch ks_pc, so moving that
            // student into the batch creates no new clash; this subquery does not filter by
            // Toll_Flag or Assign_Flag.
            tb.sql += " and s2." + key + "=stud_tbl." + key + " and s2.ks_pc=?)=0";
            // Candidates come out grouped by their current batch and lab.
            tb.sql += " order by stud_tbl.ks_pc,stud_tbl.lab_name";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            tb.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            tb.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            // ks_pc is bound twice because it fills two placeholders, ks_pc<>? in the outer filter
            // and s2.ks_pc=? in the subquery, in that order.
            tb.com.Parameters.Add("@ks_pc1", OleDbType.Integer);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@Toll_Flag"].Value = true;
            tb.com.Parameters["@Assign_Flag"].Value = true;
            tb.com.Parameters["@ks_pc"].Value = ks_pc;
            tb.com.Parameters["@ks_pc1"].Value = ks_pc;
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
                // Failure returns null, which show_tz_view treats as no candidates.
                return null;
            }
        }

        //把考生stud_row的考场安排(批次、组号、实验室、场次)改为new_row的安排，值取自new_row
        public int update_stud_ks_msg(DataRow stud_row, DataRow new_row, string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tb = new tb_class();
            // The record is found by id within the current unit, year and test type; both rows are
            // only read, so their in-memory values stay unchanged after the update.
            tb.sql = "update Student_Mess set ks_pc=?,linkno=?,lab_name=?,test_no=? where unit_id=? and year_id=? and year_no=? and test_type=? and id=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            tb.com.Parameters.Add("@linkno", OleDbType.Integer);
            tb.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            tb.com.Parameters.Add("@test_no", OleDbType.WChar, 4);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("@id", OleDbType.BigInt);
            // Placement values come from new_row and the id from stud_row; new_row needs ks_pc,
            // linkno, lab_name and test_no columns, as rows from stud_select have.
            tb.com.Parameters["@ks_pc"].Value = Convert_Cls.get_fieldvalue_int_0(new_row["ks_pc"]);
            tb.com.Parameters["@linkno"].Value = Convert_Cls.get_fieldvalue_int_0(new_row["linkno"]);
            tb.com.Parameters["@lab_name"].Value = Convert_Cls.get_fieldvalue_str(new_row["lab_name"]);
            tb.com.Parameters["@test_no"].Value = Convert_Cls.get_fieldvalue_str(new_row["test_no"]);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters["@test_type"].Value = test_type;
            tb.com.Parameters["@id"].Value = Convert_Cls.get_fieldvalue_long(stud_row["id"]);
            try
            {
                // Returns the number of records changed, 0 when no record has that id in the
                // current test, or -1 if the command throws.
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

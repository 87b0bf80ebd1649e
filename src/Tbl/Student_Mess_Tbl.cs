/*
 * Reads and writes the Student_Mess table through OleDb commands on the shared connection
 * mainFrm.DB.dbconn. Rows are grouped into sessions keyed by unit_id, year_id, year_no and
 * test_type, and within a session by student and course. Every method builds a fresh tb_class,
 * puts the SQL text, command and adapter into it, and binds values to the ? marks in the order
 * they appear. It then either fills a DataTable or runs ExecuteNonQuery. Rows move through two
 * flags: toll_flag marks a paid row, and assign_flag marks a row placed into ks_pc, linkno,
 * lab_name and test_no by the kcap and testno updates, which update_Student_Mess_Tbl_testno_cancel
 * clears again. Errors are caught and reported as -1, "-1", null or an empty table, depending on
 * the method.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace 新版校级报名管理系统.Tbl
{

    /// <summary>
    /// Each instance is a record buffer, read by insert_Student_Mess_Tbl_row and
    /// update_Student_Mess_Tbl_row. It also carries query methods that take their session keys as
    /// arguments and ignore the fields, because their parameters share the field names.
    /// Get_studmess_Id is the only static member.
    /// </summary>
    public class Student_Mess_Tbl
    {
        /// <summary>
        /// These four fields name a session. Every query here filters on the matching columns,
        /// bound as text of at most 6, 2, 1 and 30 characters.
        /// </summary>
        public string unit_id="";
        public string year_id="";
        public string year_no="";
        public string test_type="";
        public string acad_name="";
        public string depa_name="";
        public string spec_name="";
        public string grade_name="";
        public string class_name="";
        /// <summary>
        /// In update_Student_Mess_Tbl_row, stud_id selects the row when mainFrm.IFtgx is set, and
        /// cert_id selects it otherwise.
        /// </summary>
        public string stud_id="";
        public string stud_name="";
        public string stud_sex="";
        public string cert_type="";
        public string cert_id="";
        public string course="";
        /// <summary>
        /// Held as text although the column is bound as an integer. update_Student_Mess_Tbl_row
        /// parses it with Convert.ToInt32, while the insert ignores it and looks the id up from
        /// course.
        /// </summary>
        public string course_id="";

        public string photo_sn="";
        public string photo_file="";

        /// <summary>
        /// Most readers here only count rows with both flags true. The kcap updates only touch rows
        /// that are paid but not yet assigned.
        /// </summary>
        public bool toll_flag;
        public bool assign_flag;
        /// <summary>
        /// Batch number of a placed row; a cancel sets it back to 0.
        /// </summary>
        public int ks_pc;

        /// <summary>
        /// Both date fields start from the same fixed date text run through
        /// Convert_Cls.get_fieldvalue_dtime. The insert and update_row write them as they stand, so
        /// a record that never sets them stores that default.
        /// </summary>
        public DateTime test_date=Convert_Cls.get_fieldvalue_dtime("2001-1-1");
        public DateTime test_time=Convert_Cls.get_fieldvalue_dtime("2001-1-1");
        /// <summary>
        /// Placement column set by the kcap updates; a cancel clears it to empty text.
        /// </summary>
        public string lab_name = "";

        /// <summary>
        /// test_id and seat_no are written together by update_Student_Mess_Tbl_test_id and reset to
        /// empty text and 0 by a cancel.
        /// </summary>
        public string test_id="";
        public int seat_no;

        public string print_test_id="";

        public string score_grade="";
        public float score;
        //获取某场次考生明细信息
        public DataTable get_Student_Mess_Tbl_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Returns every column of every row in the session with no flag filter. On a database
            // error it returns null rather than an empty table, so callers must check for null.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();
            cls.sql = "Select * from Student_Mess as stud_tbl ";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? ";
            // Fill opens and closes the shared connection itself when it is closed, so this read
            // works whether or not mainFrm.DB.dbconn is open.
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            // OleDb binds parameters by position, not by name. These Add calls must therefore
            // follow the order of the ? marks in the text; the names only serve the Value lookups
            // below.
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);

            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            try
            {
                // The adapter runs com as its select command. Fill creates one column per selected
                // field, named as in the query, so callers read results by those names.
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }
        //获取明细某行信息
        public DataRow get_Student_Mess_Tbl_row_by_id( long lid)
        {
            // Looks a row up by id and left-joins Test_Mess on the four session keys plus test_no,
            // so the row also carries test_date and test_time. Those two are null when no
            // Test_Mess row matches.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();
            cls.sql = "Select stud_tbl.*,test_tbl.test_date,test_tbl.test_time from Student_Mess as stud_tbl ";
            cls.sql += " left join test_mess as test_tbl on stud_tbl.year_id=test_tbl.year_id and stud_tbl.year_no=test_tbl.year_no and stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.test_no=test_tbl.test_no AND stud_tbl.test_type = test_tbl.Test_Type";
            cls.sql += " where stud_tbl.id=? ";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            // The id is bound as a 64-bit integer, matching the long argument.
            cls.com.Parameters.Add("@id", OleDbType.BigInt);

            cls.com.Parameters["@id"].Value = lid;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;

                cls.da.Fill(dt);
                // Anything but exactly one row, including none, yields null, just as an error
                // does.
                if (dt.Rows.Count != 1) return null;
                return dt.Rows[0];
            }
            catch
            {
                return null;
            }
        }

        //获取带宾考生考生考号表信总人数
        public int get_KS_TJ_dt_studshu(string unit_id, string year_id, string year_no, string test_type)
        {
            // Counts every row of the session, whatever toll_flag and assign_flag hold.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = " select count(*) as stud_shu ";
            cls.sql += " from student_mess where unit_id=? and year_id=? and year_no=? and test_type=? ";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);

            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);

            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                // count(*) gives one row even for an empty session, so an empty session reports 0,
                // and -1 is left to mean the query failed.
                if (dt.Rows.Count < 1) return 0;

                // stud_shu is the alias given to count(*) and is converted through
                // Convert_Cls.get_fieldvalue_int_0.
                return Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["stud_shu"]);
            }
            catch
            {
                return -1;
            }
        }
        //获取带宾考生考生考号表信
        public DataTable get_KS_TJ_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Builds one summary row over the session's paid, assigned rows. stud_shu counts them,
            // and tno_shu, lab_shu and course_shu count their distinct test_no, lab_name and
            // course values. one_shu and more_shu count students with exactly one or several such
            // rows, and noassign_shu counts paid rows not yet assigned.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            // mainFrm.IFtgx only changes the student key used by one_shu and more_shu: stud_id
            // when set, cert_id otherwise. Example: student A with two assigned courses and B with
            // one give stud_shu 3, one_shu 1 and more_shu 1.
            if (mainFrm.IFtgx)
            {
                cls.sql = " select count(*) as stud_shu ";
                // Each distinct count groups the filtered rows in an inner query and counts the
                // groups in the outer one, so tno_shu equals the number of different test_no
                // values.
                cls.sql += " ,(select count(*) from (select test_no from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? group by test_no) as tno_tb)  as tno_shu";
                cls.sql += " ,(select count(*) from (select lab_name from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? group by lab_name) as lab_tb)  as lab_shu";
                cls.sql += " ,(select count(*) from (select course from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  group by course) as course_tb)  as course_shu";
                cls.sql += " ,(select count(*) from (select stud_id from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  group by stud_id having count(*)=1) as course_tb)  as one_shu";
                cls.sql += " ,(select count(*) from (select stud_id from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  group by stud_id having count(*)>1) as course_tb)  as more_shu";
                // The assignment test is negated here, so with Assign_Flag bound to true like the
                // others, this counts paid rows whose assign_flag is false.
                cls.sql += " ,(select count(*)  from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and not (Assign_Flag=?) )  as noassign_shu";
                cls.sql += " from student_mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?";
            }
            else
            {
                cls.sql = " select count(*) as stud_shu ";
                cls.sql += " ,(select count(*) from (select test_no from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? group by test_no) as tno_tb)  as tno_shu";
                cls.sql += " ,(select count(*) from (select lab_name from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? group by lab_name) as lab_tb)  as lab_shu";
                cls.sql += " ,(select count(*) from (select course from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  group by course) as course_tb)  as course_shu";
                cls.sql += " ,(select count(*) from (select cert_id from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  group by cert_id having count(*)=1) as course_tb)  as one_shu";
                cls.sql += " ,(select count(*) from (select cert_id from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  group by cert_id having count(*)>1) as course_tb)  as more_shu";
                // Same negation as in the other branch: with Assign_Flag bound true, this counts
                // paid rows still waiting for placement.
                cls.sql += " ,(select count(*)  from student_mess as stud_tbl where  unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and not (Assign_Flag=?) )  as noassign_shu";
                cls.sql += " from student_mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?";
            }
            // Both branches contain the same number of ? marks, so the single binding loop below
            // serves either text.
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            // The six-condition filter appears seven times, six times in subqueries and once in
            // the outer where, so seven passes add 42 parameters in text order. The suffix i keeps
            // the names distinct for the lookups. Adding or removing a subquery means changing the
            // 7.
            for (int i = 1; i <= 7; i++)
            {
                cls.com.Parameters.Add("@unit_id" + i, OleDbType.WChar, 6);
                cls.com.Parameters.Add("@year_id" + i, OleDbType.WChar, 2);
                cls.com.Parameters.Add("@year_no" + i, OleDbType.WChar, 1);
                cls.com.Parameters.Add("@test_type" + i, OleDbType.WChar, 30);
                cls.com.Parameters.Add("@Toll_Flag" + i, OleDbType.Boolean);
                cls.com.Parameters.Add("@Assign_Flag" + i, OleDbType.Boolean);

                cls.com.Parameters["@unit_id" + i].Value = unit_id;
                cls.com.Parameters["@year_id" + i].Value = year_id;
                cls.com.Parameters["@year_no" + i].Value = year_no;
                cls.com.Parameters["@test_type" + i].Value = test_type;
                cls.com.Parameters["@Toll_Flag" + i].Value = true;
                cls.com.Parameters["@Assign_Flag" + i].Value = true;
            }
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                // On failure the still-empty table comes back, so a caller sees no rows rather
                // than null.
                return dt;
            }
        }
        //获取某场次未编排的考生总数
        public int get_Student_Mess_Tbl_noassign_count(string unit_id, string year_id, string year_no, string test_type)
        {
            // Counts paid rows still waiting for placement. It returns -1 on a database error, so
            // a caller can tell failure from a count of 0.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            Random rd = new Random((int)DateTime.Now.Ticks);

            int a = rd.Next();

            // Both flag marks are bound below: Toll_Flag to true and Assign_Flag to false.
            cls.sql = "Select count(*) as stud_shu from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  ";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = false;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                if (dt == null) return -1;
                if (dt.Rows.Count < 1) return 0;

                return Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["stud_shu"]);
            }
            catch
            {
                return -1;
            }
        }

        //获取考试拍次的列表 包括待定生
        public DataTable get_Student_Mess_Tbl_pc_dt_linkno_0(string unit_id, string year_id, string year_no, string test_type, int ks_pc)
        {
            // Lists the lab_name values of assigned rows in batch ks_pc whose linkno is 0, one row
            // per lab. The update_Student_Mess_Tbl_testno overload that takes lab_name filters on
            // the same ks_pc, linkno and lab_name columns.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            // linkno is fixed at 0 by the filter, so grouping on lab_name and linkno yields
            // exactly one row per lab.
            cls.sql = "Select lab_name,linkno from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? and linkno=0 and ks_pc=?  group by lab_name,linkno";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            // ks_pc is added after the two flags because its ? is the last mark in the text.
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取考试拍次的列表
        public DataTable get_Student_Mess_Tbl_pc_dt_linkno(string unit_id, string year_id, string year_no, string test_type, int ks_pc)
        {
            // Lists each distinct linkno above 0 among assigned rows of batch ks_pc. The shorter
            // update_Student_Mess_Tbl_testno overload filters on ks_pc and linkno alone, matching
            // these groups.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "Select linkno from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? and linkno>0 and ks_pc=?  group by linkno";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                // Errors yield the empty table, the same as a batch with no linked rows.
                return dt;
            }
        }
        //获取某场次拍次列表
        public DataTable get_Student_Mess_Tbl_pc_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Gives one row per batch with its count of paid, assigned rows, sorted by ks_pc.
            // Unassigned rows fall outside the flag filter, so their ks_pc never shows up here.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "Select stud_tbl.ks_pc,count(*) as stud_shu";
            cls.sql += " from Student_Mess as stud_tbl ";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=?   group by stud_tbl.ks_pc";
            cls.sql += " order by stud_tbl.ks_pc";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);

            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取某场次拍次教室列表的考号有几个是一样的，这种情尤其注意处理
        public DataTable get_Student_Mess_Tbl_pc_tj_testno(string unit_id, string year_id, string year_no, string test_type, int ks_pc)
        {
            // Counts assigned rows per test_no within batch ks_pc, so a batch spread over several
            // test_no values returns several rows.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "select test_no,count(*) as stud_shu";
            cls.sql += " from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? and ks_pc=?  group by test_no";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);

            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取某场次的考生信息，包括待定生
        public DataTable get_Student_Mess_Tbl_dt_by_testno(string unit_id, string year_id, string year_no, string test_type, string search_str, int FS)
        {
            // Returns display columns for the paid, assigned rows of the session, with date and
            // time taken from Test_Mess.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            Random rd = new Random((int)DateTime.Now.Ticks);

            int a = rd.Next();

            // test_no is qualified with stud_tbl because Test_Mess, joined below, has a column of
            // the same name.
            cls.sql = "Select acad_name,depa_name,spec_name,grade_name,class_name,stud_id,stud_name,cert_id,cert_type,course,stud_sex,stud_tbl.test_no,test_id,lab_name,seat_no,photo_file ";
            cls.sql += ",test_tbl.test_date,test_tbl.test_time";
            cls.sql += " from Student_Mess as stud_tbl ";
            // The left join keeps rows with no matching Test_Mess entry; their test_date and
            // test_time come back null.
            cls.sql += " left join Test_Mess as test_tbl on (stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.year_id=test_tbl.year_id  and stud_tbl.year_no=test_tbl.year_no  and stud_tbl.test_type=test_tbl.test_type  and stud_tbl.test_no=test_tbl.test_no )";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=?  ";
            // FS picks the column search_str must equal: 0 stud_id, 1 stud_name, 2 cert_id, 10
            // test_no. Any other value adds no filter, and search_str is then not bound.
            switch (FS)
            {
                case 0: cls.sql += " and stud_tbl.stud_id=? "; break;
                case 1: cls.sql += " and stud_tbl.stud_name=? "; break;
                case 2: cls.sql += " and stud_tbl.cert_id=? "; break;
                case 10: cls.sql += " and stud_tbl.test_no=? "; break;
            }
            // Results are sorted by acad_name, depa_name, spec_name, grade_name and class_name in
            // that order.
            cls.sql += " order by acad_name,depa_name,spec_name,grade_name,class_name";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            // The FS parameter is added here, after the six fixed ones, because its ? follows the
            // flag marks in the text.
            switch (FS)
            {
                //unit_id文本(6) Key,Year_ID文本(2) Key,Year_No文本(1) Key,Test_Type文本(30) Key,Stud_ID文本(20) Key,Course
                case 0: cls.com.Parameters.Add("@stud_id", OleDbType.WChar, 20); cls.com.Parameters["@stud_id"].Value = search_str; break;
                case 1: cls.sql += " and stud_tbl.stud_name=? "; cls.com.Parameters.Add("@stud_name", OleDbType.WChar, 20); cls.com.Parameters["@stud_name"].Value = search_str; break;
                case 2: cls.sql += " and stud_tbl.cert_id=? "; cls.com.Parameters.Add("@cert_id", OleDbType.WChar, 30); cls.com.Parameters["@cert_id"].Value = search_str; break;
                case 10: cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3); cls.com.Parameters["@test_no"].Value = search_str; break;
            }
            // Values may be assigned in any order once the parameters exist; only the order of the
            // Add calls decides binding.
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        public int update_Student_Mess_Tbl_alltollflag(bool assign_flag, bool toll_flag)
        {
            // Sets toll_flag on every row of the current session whose assign_flag equals the
            // given value. It returns the number of rows changed, or -1 on error.
            tb_class cls = new tb_class();
            cls.sql = "update student_mess set toll_flag=? where assign_flag=? and unit_id=? and year_id=? and year_no=? and test_type=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            // The two flags are added first because toll_flag=? and assign_flag=? precede the four
            // session marks in the text.
            cls.com.Parameters.Add("@toll_flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@assign_flag", OleDbType.Boolean);
            cls.com.Parameters["@toll_flag"].Value = toll_flag;
            cls.com.Parameters["@assign_flag"].Value = assign_flag;
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            // The session comes from mainFrm.unit_tbl and mainFrm.test_tbl, not from arguments, so
            // this call always acts on whichever session those hold.
            cls.com.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            cls.com.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cls.com.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cls.com.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            try
            {
                // ExecuteNonQuery does not open the connection itself, so mainFrm.DB.dbconn must
                // already be open, or the call ends in the catch with -1.
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        public int update_Student_Mess_Tbl_tollflag_by_lid(long lid, bool toll_flag)
        {
            // Sets toll_flag on the row with this id whatever its assign_flag. It returns the
            // number of rows changed, which is 0 when no row has the id.
            tb_class cls = new tb_class();
            cls.sql = "update student_mess set toll_flag=? where id=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@toll_flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@id", OleDbType.BigInt);
            cls.com.Parameters["@toll_flag"].Value = toll_flag;
            cls.com.Parameters["@id"].Value = lid;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        //根据ID 修改某考生基本信息表格
        public int update_Student_Mess_Tbl_msg_by_id(long lid, string acad_name, string depa_name, string spec_name, string grade_name, string class_name,
        string stud_id, string stud_name, string cert_type, string cert_id, string stud_sex, string course)

        {
            // Overwrites the personal and course columns of the row with this id and leaves the
            // flags and placement columns alone.
            tb_class cls = new tb_class();

            // There are thirteen marks: twelve set values and the id last. The Add calls below
            // follow exactly that order.
            cls.sql = "update student_mess set acad_name=?,depa_name=?,spec_name=?,grade_name=?,class_name=?,stud_id=?,stud_name=?,cert_type=?,cert_id=?,stud_sex=?,course=?, course_id=?";
            cls.sql += " where id=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);

            cls.com.Parameters.Add("@acad_name", OleDbType.WChar, 50);
            cls.com.Parameters.Add("@depa_name", OleDbType.WChar, 50);
            cls.com.Parameters.Add("@spec_name", OleDbType.WChar, 128);
            cls.com.Parameters.Add("@grade_name", OleDbType.WChar, 4);
            cls.com.Parameters.Add("@class_name", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@stud_id", OleDbType.WChar, 20);
            cls.com.Parameters.Add("@stud_name", OleDbType.WChar, 20);
            cls.com.Parameters.Add("@cert_type", OleDbType.WChar, 10);
            cls.com.Parameters.Add("@cert_id", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@stud_sex", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@course", OleDbType.WChar, 50);
            cls.com.Parameters.Add("@course_id", OleDbType.Integer);
            cls.com.Parameters.Add("@id", OleDbType.BigInt);

            cls.com.Parameters["@acad_name"].Value = acad_name;
            cls.com.Parameters["@depa_name"].Value = depa_name;
            cls.com.Parameters["@spec_name"].Value = spec_name;
            cls.com.Parameters["@grade_name"].Value = grade_name;
            cls.com.Parameters["@class_name"].Value = class_name;
            cls.com.Parameters["@stud_id"].Value = stud_id;
            cls.com.Parameters["@stud_name"].Value = stud_name;
            cls.com.Parameters["@cert_type"].Value = cert_type;
            cls.com.Parameters["@cert_id"].Value = cert_id;
            cls.com.Parameters["@stud_sex"].Value = stud_sex;
            cls.com.Parameters["@course"].Value = course;
            // course_id is not an argument. It is looked up from the course name through
            // mainFrm.course_tbl, so changing course here also changes the stored course_id.
            cls.com.Parameters["@course_id"].Value = mainFrm.course_tbl.get_course_id_by_course_name(course);
            cls.com.Parameters["@id"].Value = lid;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();

                return iret;
            }
            catch
            {
                return -1;
            }



        }
        //按条件获取某场次全部考生信息，可随机排序
        public DataTable get_Student_Mess_Tbl_dt_allstud_by_where(string unit_id, string year_id, string year_no, string test_type, string @where, bool rand)
        {
            // Returns the session's rows with id, both flags and the placement columns, with no
            // flag filter of its own.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            // The tick count is truncated to 32 bits for the seed. a falls between 0 and
            // int.MaxValue - 1 and is negated into the shuffle key below.
            Random rd = new Random((int)DateTime.Now.Ticks);

            int a = rd.Next();

            cls.sql = "Select stud_tbl.id,acad_name,depa_name,spec_name,grade_name,class_name,stud_id,stud_name,cert_id,cert_type,toll_flag,assign_flag,course,stud_sex,stud_tbl.test_no,test_id,lab_name,seat_no,photo_file ";
            cls.sql += ",test_tbl.test_date,test_tbl.test_time";
            cls.sql += " from Student_Mess as stud_tbl ";
            cls.sql += " left join Test_Mess as test_tbl on (stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.year_id=test_tbl.year_id  and stud_tbl.year_no=test_tbl.year_no  and stud_tbl.test_type=test_tbl.test_type  and stud_tbl.test_no=test_tbl.test_no )";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=?  ";
            // where is appended verbatim after the fixed conditions. It must start with a
            // connector such as and, and it cannot use ? marks, because no parameter is added for
            // it.
            cls.sql +=@where;

            if (rand)
            {
                // Access Rnd returns the same value for the same negative argument. Each id
                // therefore gets a key that stays fixed for this a, and a new a on the next call
                // gives a new order. Example: a = 1000 and id = 3 sort by rnd(rnd(-3000)).
                cls.sql += " order by rnd(rnd(" + Convert.ToString(-1 * a) + "*id))";
            }
            else
            {
                // Without rand, the order is the same five-column sort used by the other display
                // queries.
                cls.sql += " order by acad_name,depa_name,spec_name,grade_name,class_name";
            }
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);

            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //按条件获取某场次考生信息
        public DataTable get_Student_Mess_Tbl_dt_by_where(string unit_id, string year_id, string year_no, string test_type, string @where, bool hdzl)
        {
            // Same shape as get_Student_Mess_Tbl_dt_allstud_by_where without the id column and
            // without shuffling; hdzl adds the paid-and-assigned filter.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            Random rd = new Random((int)DateTime.Now.Ticks);

            int a = rd.Next();

            cls.sql = "Select acad_name,depa_name,spec_name,grade_name,class_name,stud_id,stud_name,cert_id,cert_type,toll_flag,assign_flag,course,stud_sex,stud_tbl.test_no,test_id,lab_name,seat_no,photo_file ";
            cls.sql += ",test_tbl.test_date,test_tbl.test_time";
            cls.sql += " from Student_Mess as stud_tbl ";
            cls.sql += " left join Test_Mess as test_tbl on (stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.year_id=test_tbl.year_id  and stud_tbl.year_no=test_tbl.year_no  and stud_tbl.test_type=test_tbl.test_type  and stud_tbl.test_no=test_tbl.test_no )";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? ";
            if(hdzl)
            {
                // The flag marks sit before where, so where is appended after the flag filter and
                // must itself begin with a connector.
                cls.sql += @"and Toll_Flag=? and Assign_Flag=? ";
            }
            cls.sql+=@where;
            
            cls.sql += " order by acad_name,depa_name,spec_name,grade_name,class_name";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            // The two flag parameters are added under the same hdzl test that added their marks,
            // so the ? count and the parameter count stay equal either way.
            if (hdzl)
            {
                cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
                cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            }
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            // Their values must be set under the same test, because looking up a name that was
            // never added would fail.
            if (hdzl)
            {
                cls.com.Parameters["@Toll_Flag"].Value = true;
                cls.com.Parameters["@Assign_Flag"].Value = true;
            }
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取某场次某教室里考生，cert_id,course
        public DataTable get_Student_Mess_Tbl_dt_by_testno_labname(string unit_id, string year_id, string year_no, string test_type, string test_no, string lab_name)
        {
            // Returns cert_id, course, stud_id and course_id of every row in one test_no and
            // lab_name, whatever the flags, in shuffled order.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            Random rd = new Random((int)DateTime.Now.Ticks);

            int a = rd.Next();

            cls.sql = "Select cert_id,course,stud_id,course_id";
            cls.sql += " from Student_Mess as stud_tbl ";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? ";
            cls.sql += " and test_no=? and lab_name=? ";
            // The shuffle key is built as in get_Student_Mess_Tbl_dt_allstud_by_where, so each
            // call returns the room's rows in a new order.
            cls.sql += " order by rnd(rnd(" + Convert.ToString(-1 * a) + "*id))";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);

            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@test_no"].Value = test_no;
            cls.com.Parameters["@lab_name"].Value = lab_name;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取考生报名信息表格
        public DataTable get_Student_Mess_Tbl_testid_tjdt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Returns two counts for the session: stud_shu, all rows, and make_shu, rows with a
            // qualifying trimmed test_id.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "Select count(*) as stud_shu";
            if (mainFrm.IFtgx)
            {
                // With mainFrm.IFtgx set, make_shu counts a test_id whose trimmed length exceeds
                // 6. Otherwise it requires exactly 16 characters. Example: 40 rows of which 25
                // carry a 16-character test_id give 40 and 25.
                cls.sql += ",(Select count(*) from student_mess as s_tbl where s_tbl.unit_id=? and s_tbl.year_id=? and s_tbl.year_no=? and s_tbl.test_type=? and len(trim(test_id))>6) as make_shu";
            }
            else
            {
                cls.sql += ",(Select count(*) from student_mess as s_tbl where s_tbl.unit_id=? and s_tbl.year_id=? and s_tbl.year_no=? and s_tbl.test_type=? and len(trim(test_id))=16) as make_shu";
            }
            
            cls.sql += " from Student_Mess as stud_tbl ";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? ";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            // The subquery's four marks come before the outer where in the text, so the first four
            // parameters feed make_shu and the suffixed four feed the outer filter. Both sets
            // carry the same values.
            cls.com.Parameters.Add("@unit_id",OleDbType.WChar,6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type",OleDbType.WChar,30);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters.Add("@unit_id1", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id1", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no1", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type1", OleDbType.WChar, 30);
            cls.com.Parameters["@unit_id1"].Value = unit_id;
            cls.com.Parameters["@year_id1"].Value = year_id;
            cls.com.Parameters["@year_no1"].Value = year_no;
            cls.com.Parameters["@test_type1"].Value = test_type;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取考生报名信息表格
        public DataTable get_Student_Mess_Tbl_testno_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Gives one row per batch and test_no, with the Test_Mess date and time and the count
            // of paid, assigned rows, sorted by batch and then test_no.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "Select stud_tbl.ks_pc,stud_tbl.test_no,test_tbl.test_date,test_tbl.test_time,count(*) as stud_shu";
            cls.sql += " from Student_Mess as stud_tbl ";
            cls.sql += " left join Test_Mess as test_tbl on (stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.year_id=test_tbl.year_id  and stud_tbl.year_no=test_tbl.year_no  and stud_tbl.test_type=test_tbl.test_type  and stud_tbl.test_no=test_tbl.test_no )";
            // test_date and test_time are listed in the group by because every selected column
            // that is not aggregated must be grouped.
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=?   group by stud_tbl.ks_pc,stud_tbl.test_no,test_tbl.test_date,test_tbl.test_time";
            cls.sql += " order by stud_tbl.ks_pc,stud_tbl.test_no";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取部分考生报名信息表格
        public DataTable get_Student_Mess_Tbl_lab_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Gives one row per batch and lab_name among paid, assigned rows, with invi_lists
            // taken from the matching Test_Lab row.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "Select stud_tbl.ks_pc,stud_tbl.lab_name,lab_tbl.invi_lists,count(*) as stud_shu";
            cls.sql += " from Student_Mess as stud_tbl ";
            // Test_Lab is matched on test_no as well as lab_name. A lab used under two test_no
            // values with different invi_lists therefore yields two rows, and a lab with no
            // Test_Lab row gets null invi_lists.
            cls.sql += " left join Test_Lab as lab_tbl on (stud_tbl.unit_id=lab_tbl.unit_id and stud_tbl.year_id=lab_tbl.year_id  and stud_tbl.year_no=lab_tbl.year_no  and stud_tbl.test_type=lab_tbl.test_type  and stud_tbl.test_no=lab_tbl.test_no   and stud_tbl.lab_name=lab_tbl.lab_name )";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=?  ";
            cls.sql += " group by stud_tbl.ks_pc,stud_tbl.lab_name,lab_tbl.invi_lists";
            cls.sql += " order by stud_tbl.ks_pc,stud_tbl.lab_name";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取考生报名信息表格
        public DataTable get_Student_Mess_Tbl_testno_dt_by_pc(string unit_id, string year_id, string year_no, string test_type, int ks_pc)
        {
            // Same as get_Student_Mess_Tbl_testno_dt but restricted to one batch.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "Select stud_tbl.ks_pc,stud_tbl.test_no,test_tbl.test_date,test_tbl.test_time,count(*) as stud_shu";
            cls.sql += " from Student_Mess as stud_tbl ";
            cls.sql += " left join Test_Mess as test_tbl on (stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.year_id=test_tbl.year_id  and stud_tbl.year_no=test_tbl.year_no  and stud_tbl.test_type=test_tbl.test_type  and stud_tbl.test_no=test_tbl.test_no )";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=? and stud_tbl.ks_pc=?   group by stud_tbl.ks_pc,stud_tbl.test_no,test_tbl.test_date,test_tbl.test_time";
            cls.sql += " order by stud_tbl.ks_pc,stud_tbl.test_no";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            // ks_pc is added after the flags because stud_tbl.ks_pc=? is the last mark in the
            // where.
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取机考考号情况列表，按课程
        public DataTable get_Student_Mess_Tbl_testno_row_tj_course(string unit_id, string year_id, string year_no, string test_type, string test_no)
        {
            // Counts paid, assigned rows per course within one test_no.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "select course,count(*) as stud_shu";
            cls.sql += " from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? and test_no=?  group by course";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            // test_no is added last, matching its mark at the end of the filter.
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            cls.com.Parameters["@test_no"].Value = test_no;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取部分考生报名信息表格
        public DataTable get_Student_Mess_Tbl_testno_row_tj_lab_name(string unit_id, string year_id, string year_no, string test_type, string test_no)
        {
            // Counts paid, assigned rows per lab_name within one test_no.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "select lab_name,count(*) as stud_shu";
            cls.sql += " from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=? and test_no=?  group by lab_name";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            cls.com.Parameters["@test_no"].Value = test_no;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取机考考号为tno的场次的考场分点名册情况
        public DataTable get_LabMsg_by_Test_No(string unit_id, string year_id, string year_no, string test_no)
        {
            // Joins LabMsg to Test_Lab on lab name, unit and year keys and keeps the given test_no
            // and the current test_type. It returns max_shu, nolist and linkno beside each lab
            // name. The inner join drops labs found in only one of the two tables.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            cls.sql = "SELECT max_shu, LabMsg.Lab_Name AS Lab_Name, Test_Lab.Test_No AS Test_No, LabMsg.unit_id AS unit_id ,nolist,linkno ";
            // The join itself does not compare test_type; only the where filters Test_Lab on it.
            cls.sql += "FROM LabMsg INNER JOIN Test_Lab ON (LabMsg.Lab_Name = Test_Lab.Lab_Name) AND (LabMsg.year_no = Test_Lab.Year_No) AND (LabMsg.year_id = Test_Lab.Year_ID) AND (LabMsg.unit_id = Test_Lab.unit_id) ";
            cls.sql += "WHERE Test_Lab.unit_id=? and  Test_Lab.Year_ID=? and Test_Lab.Year_No=? and Test_Lab.Test_No=? and Test_Lab.test_type=? ";


            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);

            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_no"].Value = test_no;
            // test_type comes from mainFrm.test_tbl rather than an argument and is added last,
            // because Test_Lab.test_type=? is the final mark.
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30).Value = mainFrm.test_tbl.test_type;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return dt;
            }
        }
        //获取考生报名表格最大的考场号
        public int get_Student_Mess_Tbl_max_test_no(string unit_id, string year_id, string year_no, string test_type)
        {
            // Returns the largest test_no among paid, assigned rows. A failure returns 0 here, not
            // -1 as in the count methods, so an error cannot be told apart from a maximum of 0.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            // test_no is a text column, so max compares characters. "010" beats "009", but "9"
            // would beat "10", so numeric order holds only for equal-length values.
            cls.sql = "Select max(test_no) as max_no from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  ";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                if (dt == null) return -1;

                if (dt.Rows.Count < 1) return 0;
                return Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["max_no"]);
            }
            catch
            {
                return 0;
            }
        }
        //获取某场次未编排的考生总数
        public int get_Student_Mess_Tbl_noassign_count(string unit_id, string year_id, string year_no, string test_type, string where_str)
        {
            // Same count as the four-argument overload, with where_str appended after the flag
            // conditions. It must begin with a connector and contain no ? marks.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            Random rd = new Random((int)DateTime.Now.Ticks);

            int a = rd.Next();

            cls.sql = "Select count(*) as stud_shu from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and Assign_Flag=?  " + where_str;

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            // Assign_Flag bound false keeps only unplaced rows before where_str narrows them
            // further.
            cls.com.Parameters["@Assign_Flag"].Value = false;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                if (dt == null) return -1;
                if (dt.Rows.Count < 1) return 0;

                return Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["stud_shu"]);
            }
            catch
            {
                return -1;
            }
        }
        //获取某拍次某教室已编排的考生数
        public int get_Student_Mess_Tbl_labassigned_shu(string unit_id, string year_id, string year_no, string test_type, int ks_pc, string lab_name)
        {
            // Counts paid, assigned rows in one batch and lab_name, returning -1 on a database
            // error.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            Random rd = new Random((int)DateTime.Now.Ticks);

            int a = rd.Next();

            // ks_pc and lab_name come before the two flags in this text, so their parameters are
            // added in that same order.
            cls.sql = "Select count(*) as stud_shu from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and ks_pc=? and lab_name=? and Toll_Flag=? and Assign_Flag=?  ";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters.Add("@lab_name", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            cls.com.Parameters["@lab_name"].Value = lab_name;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                if (dt == null) return -1;
                if (dt.Rows.Count < 1) return 0;

                return Convert_Cls.get_fieldvalue_int_0(dt.Rows[0]["stud_shu"]);
            }
            catch
            {
                return -1;
            }
        }
        
        public DataTable get_Student_Mess_Tbl_dt_rnd(string unit_id, string year_id, string year_no, string test_type, string course, int stud_shu)
        {
            // Picks up to stud_shu rows at random from the paid, unassigned rows of one course,
            // using the same shuffle key as the other randomised queries. It returns null on
            // failure.
            tb_class cls = new tb_class();
            DataTable dt = new DataTable();

            Random rd = new Random((int)DateTime.Now.Ticks);

            int a = rd.Next();

            // stud_shu is written into the text as a number rather than bound, so only the ? marks
            // after it take parameters.
            cls.sql = "Select top " + Convert.ToString(stud_shu) + " * from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and course=? and Toll_Flag=? and Assign_Flag=? ";
            cls.sql += " order by rnd(rnd(" + Convert.ToString(-1 * a) + "*id))";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@course", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@course"].Value = course;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@Assign_Flag"].Value = false;
            try
            {
                cls.da = new OleDbDataAdapter();
                cls.da.SelectCommand = cls.com;
                cls.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }
        //清除某场次某考场的考生编排数据 
        public int update_Student_Mess_Tbl_testno_cancel(string unit_id, string year_id, string year_no, string test_type, string test_no)
        {
            // Returns every row of one test_no in the session to the unplaced state, whatever its
            // flags.
            tb_class cls = new tb_class();
            // ks_pc, linkno and seat_no go to 0, test_no, lab_name and test_id go to empty text,
            // and assign_flag goes to false. toll_flag is kept, so these rows count again as paid
            // and unassigned for the noassign counts and the kcap updates.
            cls.sql = "update Student_Mess set ks_pc=0,linkno=0,test_no='',lab_name='',assign_flag=false,test_id='',seat_no=0 ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and test_no=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@test_no"].Value = test_no;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        //修改单个考生的考号和座位号
        public int update_Student_Mess_Tbl_test_id(string unit_id, string year_id, string year_no, string test_type, string test_no,
             string stud_id, string course, string test_id, int seat_no)
        {
            // Writes test_id and seat_no for one student's course row within a test_no, without
            // checking any flag. It returns the number of rows changed, 0 when stud_id, course or
            // test_no do not match.
            tb_class cls = new tb_class();
            cls.sql = "update Student_Mess set test_id=?,seat_no=? ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and test_no=? and stud_id=? and course=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            // The two set values are added before the seven where values, following the order of
            // marks in the text.
            cls.com.Parameters.Add("@test_id", OleDbType.WChar, 50);
            cls.com.Parameters.Add("@seat_no", OleDbType.Integer);
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters.Add("@stud_id", OleDbType.WChar, 20);
            cls.com.Parameters.Add("@course", OleDbType.WChar, 30);
            cls.com.Parameters["@test_id"].Value = test_id;
            cls.com.Parameters["@seat_no"].Value = seat_no;
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@test_no"].Value = test_no;
            cls.com.Parameters["@stud_id"].Value = stud_id;
            cls.com.Parameters["@course"].Value = course;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }


        //修改某一些人的考场
        public int update_Student_Mess_Tbl_testno(string unit_id, string year_id, string year_no, string test_type, int ks_pc, int linkno, string lab_name, string test_no)
        {
            // Moves every paid, assigned row matching this batch, linkno and lab_name into
            // test_no, and returns the number of rows moved.
            tb_class cls = new tb_class();
            cls.sql = "update Student_Mess set test_no=? ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and assign_flag=? and ks_pc=? and linkno=? and lab_name=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            // test_no is added first because its mark in the set clause precedes all the where
            // marks.
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters["@test_no"].Value = test_no;
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@assign_flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@assign_flag"].Value = true;
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            cls.com.Parameters.Add("@linkno", OleDbType.Integer);
            cls.com.Parameters["@linkno"].Value = linkno;
            cls.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            cls.com.Parameters["@lab_name"].Value = lab_name;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        //修改某一些人的考场
        public int update_Student_Mess_Tbl_testno(string unit_id, string year_id, string year_no, string test_type, int ks_pc, int linkno, string test_no)
        {
            // Same move without the lab_name filter, so every lab in that batch and linkno
            // receives the test_no.
            tb_class cls = new tb_class();
            cls.sql = "update Student_Mess set test_no=? ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=? and assign_flag=? and ks_pc=? and linkno=? ";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters["@test_no"].Value = test_no;
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@assign_flag", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@assign_flag"].Value = true;
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            cls.com.Parameters.Add("@linkno", OleDbType.Integer);
            cls.com.Parameters["@linkno"].Value = linkno;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        //修改kcap分配结果
        public int update_Student_Mess_Tbl_kcap(string unit_id, string year_id, string year_no, string test_type, string course, string cert_id, int ks_pc, int linkno, string lab_name, bool assign_flag)
        {
            // Records a placement for one student's course row: ks_pc, linkno, lab_name and the
            // given assign_flag. Only a paid row whose assign_flag is still false is changed, so a
            // repeat call on a placed row returns 0.
            tb_class cls = new tb_class();
            cls.sql = "update Student_Mess set ks_pc=?,linkno=?,lab_name=?,assign_flag=? ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and course=? and ";
            // mainFrm.IFtgx picks the key column: stud_id when set, cert_id otherwise. In both
            // cases the value comes from the cert_id argument, because the parameter in that
            // position is @cert_id and binding goes by position.
            if (mainFrm.IFtgx)
            {
                cls.sql += "stud_id=? and Toll_Flag=? and assign_flag=?";
            }
            else
            {
                cls.sql += "cert_id=? and Toll_Flag=? and assign_flag=?";
            }
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            cls.com.Parameters.Add("@linkno", OleDbType.Integer);
            cls.com.Parameters["@linkno"].Value = linkno;
            cls.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            cls.com.Parameters["@lab_name"].Value = lab_name;
            cls.com.Parameters.Add("@assign_flag", OleDbType.Boolean);
            cls.com.Parameters["@assign_flag"].Value = assign_flag;
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@course", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@cert_id", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            // assign_flag appears twice, once to set and once to test, so the test needs its own
            // name. It is bound false to select unassigned rows.
            cls.com.Parameters.Add("@assign_flag1", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@course"].Value = course;
            cls.com.Parameters["@cert_id"].Value = cert_id;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@assign_flag1"].Value = false;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        //修改kcap分配结果 按照testno修改 手工
        public int update_Student_Mess_Tbl_kcap_handmade(string unit_id, string year_id, string year_no, string test_type, string course, string cert_id, int ks_pc, int linkno, string lab_name, string test_no, bool assign_flag)
        {
            // Manual variant of the kcap update that also writes test_no. It always matches on
            // stud_id, filled from the cert_id argument, and likewise skips rows already assigned.
            tb_class cls = new tb_class();
            cls.sql = "update Student_Mess set ks_pc=?,linkno=?,lab_name=?,assign_flag=? ,test_no=?";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and course=? and ";


            cls.sql += "stud_id=? and Toll_Flag=? and assign_flag=?";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            cls.com.Parameters.Add("@linkno", OleDbType.Integer);
            cls.com.Parameters["@linkno"].Value = linkno;
            cls.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            cls.com.Parameters["@lab_name"].Value = lab_name;
            cls.com.Parameters.Add("@assign_flag", OleDbType.Boolean);
            cls.com.Parameters["@assign_flag"].Value = assign_flag;

            // test_no is added after assign_flag because it is the last value in the set clause
            // and comes before the where marks.
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 4);
            cls.com.Parameters["@test_no"].Value = test_no;


            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@course", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@cert_id", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@assign_flag1", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@course"].Value = course;
            cls.com.Parameters["@cert_id"].Value = cert_id;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            cls.com.Parameters["@assign_flag1"].Value = false;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }

        //修改kspc号
        public int update_Student_Mess_Tbl_kspc(string unit_id, string year_id, string year_no, string test_type, string test_no, int ks_pc)
        {
            // Renumbers the batch of every paid, assigned row in one test_no, returning the number
            // of rows changed or -1.
            tb_class cls = new tb_class();
            cls.sql = "update Student_Mess set ks_pc=?";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and test_no=? and Toll_Flag=? and assign_flag=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            cls.com.Parameters["@ks_pc"].Value = ks_pc;
            cls.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            cls.com.Parameters.Add("@assign_flag1", OleDbType.Boolean);
            cls.com.Parameters["@unit_id"].Value = unit_id;
            cls.com.Parameters["@year_id"].Value = year_id;
            cls.com.Parameters["@year_no"].Value = year_no;
            cls.com.Parameters["@test_type"].Value = test_type;
            cls.com.Parameters["@test_no"].Value = test_no;
            cls.com.Parameters["@Toll_Flag"].Value = true;
            // Bound true, so unplaced rows that share this test_no keep their ks_pc.
            cls.com.Parameters["@assign_flag1"].Value = true;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }

        //获取考生报名表格按场次统计的结果
        public DataTable get_Student_Mess_Tbl_dt_test_tj(string unit_id)
        {
            // Counts all rows per session for one unit, whatever their flags, sorted by year_id,
            // year_no and test_type. It returns null on failure.
            tb_class cls = new tb_class();
            cls.sql = "select unit_id,year_id,year_no,test_type,count(*) as stud_shu from Student_Mess ";
            cls.sql += " where unit_id=?";
            cls.sql += " group by unit_id,year_id,year_no,test_type";
            cls.sql += " order by unit_id,year_id,year_no,test_type";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.da = new OleDbDataAdapter();
            cls.da.SelectCommand = cls.com;
            try
            {
                DataTable dt = new DataTable();
                cls.da.Fill(dt);
                cls.com.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }
        }
        //获取考生机考报名统计结果按课程
        public DataTable get_test_mess_tbl_tj_by_course(string unit_id, string year_id, string year_no, string test_type)
        {
            // Gives one row per course of the session. all_shu is the total, stop_shu counts
            // unpaid rows, assign_shu counts paid and assigned rows, and noassign_shu counts paid
            // rows still waiting. Example: 10 rows with 2 unpaid, 5 assigned and 3 waiting give
            // 10, 2, 5 and 3.
            tb_class cls = new tb_class();
            cls.sql = "select stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.course,count(*) as all_shu";
            // The correlated subqueries compare columns of the outer row and take no parameters,
            // so only the four marks of the outer where are bound.
            cls.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.course=stud_tbl.course and s_tbl.toll_flag=false) as stop_shu";
            cls.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.course=stud_tbl.course and s_tbl.toll_flag=true and s_tbl.assign_flag=true) as assign_shu";
            cls.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.course=stud_tbl.course and s_tbl.toll_flag=true and s_tbl.assign_flag=false) as noassign_shu";
            cls.sql += " from student_mess as stud_tbl";
            cls.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=?";
            cls.sql += "  group by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.course";
            cls.sql += " order by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.course";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters["test_type"].Value = test_type;

            cls.da = new OleDbDataAdapter();
            cls.da.SelectCommand = cls.com;
            try
            {
                DataTable dt = new DataTable();
                cls.da.Fill(dt);
                cls.com.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }
        }

        //获取机考报名信息表格单行数据
        public DataRow get_Student_Mess_Tbl_row(string unit_id, string year_id, string year_no, string test_type, string cert_id, string course_name)
        {
            // Finds one student's row for one course by cert_id.
            tb_class cls = new tb_class();
            cls.sql = "select * from Student_Mess ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and cert_id=? and course=?";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters["test_type"].Value = test_type;
            cls.com.Parameters.Add("cert_id", OleDbType.WChar, 20);
            cls.com.Parameters["cert_id"].Value = cert_id;
            cls.com.Parameters.Add("course_name", OleDbType.WChar, 50);
            cls.com.Parameters["course_name"].Value = course_name;
            cls.da = new OleDbDataAdapter();
            cls.da.SelectCommand = cls.com;
            try
            {
                DataTable dt = new DataTable();
                cls.da.Fill(dt);
                cls.com.Dispose();
                if (dt == null) return null;
                // Zero rows, several rows or an error all give null, so the caller cannot tell
                // which happened.
                if (dt.Rows.Count != 1) return null;
                return dt.Rows[0];
            }
            catch
            {
                return null;
            }
        }
        //获取机考报名信息表格某人多行数据
        public DataTable get_Student_Mess_Tbl_rows(string unit_id, string year_id, string year_no, string test_type, string cert_id,bool IF_cid)
        {
            // Returns all course rows of one student, matched on cert_id when IF_cid is true and
            // on stud_id otherwise. It returns null on failure.
            tb_class cls = new tb_class();
            cls.sql = "select * from Student_Mess ";
            if (IF_cid)
            {
                cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and cert_id=?";
            }
            else
            {
                cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and stud_id=?";
            }
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters["test_type"].Value = test_type;
            if (IF_cid)
            {
                cls.com.Parameters.Add("cert_id", OleDbType.WChar, 20);
                cls.com.Parameters["cert_id"].Value = cert_id;
            }
            else
            {
                // In stud_id mode the value still comes from the cert_id argument.
                cls.com.Parameters.Add("stud_id", OleDbType.WChar, 20);
                cls.com.Parameters["stud_id"].Value = cert_id;
            }
             
            cls.da = new OleDbDataAdapter();
            cls.da.SelectCommand = cls.com;
            try
            {
                DataTable dt = new DataTable();
                cls.da.Fill(dt);
                cls.com.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }
        }
        //删除一行数据
        public int delete_Student_Mess_Tbl_dt_by_id( long lid)
        {
            // Deletes the row only while its assign_flag is false. An assigned row and a missing
            // id both give 0 rows deleted.
            tb_class cls = new tb_class();


            cls.sql = "delete from Student_Mess ";
            cls.sql += " where id=? and assign_flag=false";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            
            cls.com.Parameters.Add("id", OleDbType.BigInt);
         
            cls.com.Parameters["id"].Value = lid;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        //删除机考报名表格某场次数据
        public int delete_Student_Mess_Tbl_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Deletes every row of the session whatever its flags, returning the number deleted or
            // -1.
            tb_class cls = new tb_class();


            cls.sql = "delete from Student_Mess ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? ";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters["test_type"].Value = test_type;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        //删除机考报名表格某场次数据和状态
        public int delete_Student_Mess_Tbl_dt(string unit_id, string year_id, string year_no, string test_type, bool b_assigned)
        {
            // Deletes only the session's rows whose assign_flag equals b_assigned; for example,
            // false drops the unplaced rows and keeps placements.
            tb_class cls = new tb_class();


            cls.sql = "delete from Student_Mess ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and assign_flag=? ";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters["test_type"].Value = test_type;
            cls.com.Parameters.Add("Assign_Flag",OleDbType.Boolean);
            cls.com.Parameters["Assign_Flag"].Value = b_assigned;
            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }

        //获取当前最大ID号
        public static long Get_studmess_Id()
        {
            // Reads the highest id in the whole table, across all units and sessions, by sorting
            // in descending order and taking the first row.
            tb_class cls = new tb_class();

            cls.sql = "SELECT TOP 1 id FROM Student_Mess ORDER BY id DESC;";

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.da = new OleDbDataAdapter();
            cls.da.SelectCommand = cls.com;

            try
            {
                DataTable dt = new DataTable();
                cls.da.Fill(dt);
                cls.com.Dispose();
                if (dt == null)
                {
                    return -1;
                }
                // An empty table gives no row, so -1 stands for both empty and failed, and a
                // caller must not take it as an id.
                if (dt.Rows.Count != 1)
                {
                    return -1;
                }
                return Convert_Cls.get_fieldvalue_long(dt.Rows[0]["id"]);
            }
            catch
            {
                return -1;
            }
        } 
        //获取某考场的考生数
        public string get_num_Student_Mess_Tbl_by_testno(string unit_id, string year_id, string year_no, string test_type, string testno)
        {
            // Counts rows of one test_no with no flag filter and returns the count as text. A
            // database error yields "-1".
            tb_class cls = new tb_class();
            cls.sql = "select count(*) as stud_shu from Student_Mess ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and test_no=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters["test_type"].Value = test_type;
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 4);
            cls.com.Parameters["@test_no"].Value = testno;
            cls.da = new OleDbDataAdapter();
            cls.da.SelectCommand = cls.com;
            try
            {
                DataTable dt = new DataTable();
                cls.da.Fill(dt);
                if (dt.Rows.Count > 1) return "-1";
                cls.com.Dispose();
                // count(*) yields one row even when nothing matches, so the text is the count,
                // possibly "0".
                return Convert_Cls.get_fieldvalue_str(dt.Rows[0]["stud_shu"]);
            }
            catch
            {
                return "-1";
            }
        }

        //获取某考场某教室的考生数
        public string get_num_Student_Mess_Tbl_by_testno_labname(string unit_id, string year_id, string year_no, string test_type, string test_no,string lab_name)
        {
            // Counts rows of one test_no and lab_name with no flag filter, returned as text, or
            // "-1" on failure.
            tb_class cls = new tb_class();
            cls.sql = "select count(*) as stud_shu from Student_Mess ";
            cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and test_no=? and lab_name=?";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters["test_type"].Value = test_type;
            cls.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            cls.com.Parameters["@test_no"].Value = test_no;
            cls.com.Parameters.Add("@lab_name", OleDbType.WChar, 50);
            cls.com.Parameters["@lab_name"].Value = lab_name;
            cls.da = new OleDbDataAdapter();
            cls.da.SelectCommand = cls.com;
            try
            {
                DataTable dt = new DataTable();
                cls.da.Fill(dt);
                if (dt.Rows.Count > 1) return "-1";
                cls.com.Dispose();
                return Convert_Cls.get_fieldvalue_str(dt.Rows[0]["stud_shu"]);
            }
            catch
            {
                return "-1";
            }
        }

        //增加机考报名明细表格一行
        public int insert_Student_Mess_Tbl_row()
        {
            // Inserts one row from the instance fields. The 26 listed columns, 26 marks and 26 Add
            // calls below are in the same order, which binding by position requires; id is not
            // among them.
            tb_class cls = new tb_class();
            cls.sql = "insert into Student_Mess(";
            cls.sql += "unit_id,year_id,year_no,test_type,acad_name,depa_name";
            cls.sql += ",spec_name,grade_name,class_name,stud_id,stud_name,stud_sex";
            cls.sql += ",cert_type,cert_id,course,course_id,photo_sn,photo_file";
            cls.sql += ",toll_flag,assign_flag,ks_pc,test_date,test_time,lab_name";
            cls.sql += ",test_id,seat_no";
            cls.sql += ") values(";
            cls.sql += "?,?,?,?,?,?";
            cls.sql += ",?,?,?,?,?,?";
            cls.sql += ",?,?,?,?,?,?";
            cls.sql += ",?,?,?,?,?,?";
            cls.sql += ",?,?";
            cls.sql += ")";
            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("acad_name", OleDbType.WChar, 50);
            cls.com.Parameters.Add("depa_name", OleDbType.WChar, 50);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters["test_type"].Value = test_type;
            cls.com.Parameters["acad_name"].Value = acad_name;
            cls.com.Parameters["depa_name"].Value = depa_name;

            cls.com.Parameters.Add("spec_name", OleDbType.WChar, 128);
            cls.com.Parameters.Add("grade_name", OleDbType.WChar, 4);
            cls.com.Parameters.Add("class_name", OleDbType.WChar, 30);
            cls.com.Parameters.Add("stud_id", OleDbType.WChar, 20);
            cls.com.Parameters.Add("stud_name", OleDbType.WChar, 20);
            cls.com.Parameters.Add("stud_sex", OleDbType.WChar, 2);
            cls.com.Parameters["spec_name"].Value = spec_name;
            cls.com.Parameters["grade_name"].Value = grade_name;
            cls.com.Parameters["class_name"].Value = class_name;
            cls.com.Parameters["stud_id"].Value = stud_id;
            cls.com.Parameters["stud_name"].Value = stud_name;
            cls.com.Parameters["stud_sex"].Value = stud_sex;

            cls.com.Parameters.Add("cert_type", OleDbType.WChar, 10);
            cls.com.Parameters.Add("cert_id", OleDbType.WChar, 30);
            cls.com.Parameters.Add("course", OleDbType.WChar, 50);
            cls.com.Parameters.Add("course_id", OleDbType.Integer);
            cls.com.Parameters.Add("photo_sn", OleDbType.WChar, 20);
            cls.com.Parameters.Add("photo_file", OleDbType.WChar, 50);
            cls.com.Parameters["cert_type"].Value = cert_type;
            cls.com.Parameters["cert_id"].Value = cert_id;
            cls.com.Parameters["course"].Value = course;
            // course_id is not taken from the course_id field. It is looked up from the course
            // name through mainFrm.course_tbl and converted with Convert_Cls.get_fieldvalue_long.
            cls.com.Parameters["course_id"].Value = Convert_Cls.get_fieldvalue_long(mainFrm.course_tbl.get_course_id_by_course_name(course));
            cls.com.Parameters["photo_sn"].Value = photo_sn;
            cls.com.Parameters["photo_file"].Value = photo_file;

            cls.com.Parameters.Add("toll_flag", OleDbType.Boolean);
            cls.com.Parameters.Add("assign_flag", OleDbType.Boolean);
            cls.com.Parameters.Add("ks_pc", OleDbType.Integer);
            // test_date is sent as a date and test_time as a timestamp.
            cls.com.Parameters.Add("test_date", OleDbType.DBDate);
            cls.com.Parameters.Add("test_time", OleDbType.DBTimeStamp);
            cls.com.Parameters.Add("lab_name", OleDbType.WChar, 50);
            cls.com.Parameters["toll_flag"].Value = toll_flag;
            cls.com.Parameters["assign_flag"].Value = assign_flag;
            cls.com.Parameters["ks_pc"].Value = ks_pc;
            cls.com.Parameters["test_date"].Value = test_date;
            cls.com.Parameters["test_time"].Value = test_time;
            cls.com.Parameters["lab_name"].Value = lab_name;

            cls.com.Parameters.Add("test_id", OleDbType.WChar, 50);
            cls.com.Parameters.Add("seat_no", OleDbType.Integer);
            cls.com.Parameters["test_id"].Value = test_id;
            cls.com.Parameters["seat_no"].Value = seat_no;

            try
            {
                // The return value is the number of rows inserted, or -1 if the insert throws.
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
        //编辑机考报名明细表格一行
        public int update_Student_Mess_Tbl_row()
        {
            // Writes the instance fields over the row found by the session keys, course, and
            // either stud_id or cert_id. cert_id and course are absent from the set list, so they
            // only select the row and are never changed by this call.
            tb_class cls = new tb_class();

            cls.sql = "update Student_Mess set ";
            cls.sql += "acad_name=?,depa_name=?";
            cls.sql += ",spec_name=?,grade_name=?,class_name=?,stud_id=?,stud_name=?,stud_sex=?";
            cls.sql += ",cert_type=?,course_id=?,photo_sn=?,photo_file=?";
            cls.sql += ",toll_flag=?,assign_flag=?,ks_pc=?,test_date=?,test_time=?,lab_name=?";
            cls.sql += ",test_id=?,seat_no=?";
            // Same key choice as in update_Student_Mess_Tbl_kcap: stud_id with mainFrm.IFtgx set,
            // cert_id otherwise.
            if (mainFrm.IFtgx)
            {
                cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and stud_id=? and course=?";
            }
            else
            {
                cls.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and cert_id=? and course=?";
            }

            cls.com = new OleDbCommand(cls.sql, mainFrm.DB.dbconn);
            cls.com.Parameters.Add("acad_name", OleDbType.WChar, 50);
            cls.com.Parameters.Add("depa_name", OleDbType.WChar, 50);
            cls.com.Parameters["acad_name"].Value = acad_name;
            cls.com.Parameters["depa_name"].Value = depa_name;

            cls.com.Parameters.Add("spec_name", OleDbType.WChar, 128);
            cls.com.Parameters.Add("grade_name", OleDbType.WChar, 4);
            cls.com.Parameters.Add("class_name", OleDbType.WChar, 30);
            cls.com.Parameters.Add("stud_id", OleDbType.WChar, 20);
            cls.com.Parameters.Add("stud_name", OleDbType.WChar, 20);
            cls.com.Parameters.Add("stud_sex", OleDbType.WChar, 2);
            cls.com.Parameters["spec_name"].Value = spec_name;
            cls.com.Parameters["grade_name"].Value = grade_name;
            cls.com.Parameters["class_name"].Value = class_name;
            cls.com.Parameters["stud_id"].Value = stud_id;
            cls.com.Parameters["stud_name"].Value = stud_name;
            cls.com.Parameters["stud_sex"].Value = stud_sex;

            cls.com.Parameters.Add("cert_type", OleDbType.WChar, 10);
            cls.com.Parameters.Add("course_id", OleDbType.Integer);
            cls.com.Parameters.Add("photo_sn", OleDbType.WChar, 20);
            cls.com.Parameters.Add("photo_file", OleDbType.WChar, 50);
            cls.com.Parameters["cert_type"].Value = cert_type;
            // The course_id field is parsed with Convert.ToInt32 here, whereas the insert derives
            // it from the course name.
            cls.com.Parameters["course_id"].Value = Convert.ToInt32(course_id);
            cls.com.Parameters["photo_sn"].Value = photo_sn;
            cls.com.Parameters["photo_file"].Value = photo_file;

            cls.com.Parameters.Add("toll_flag", OleDbType.Boolean);
            cls.com.Parameters.Add("assign_flag", OleDbType.Boolean);
            cls.com.Parameters.Add("ks_pc", OleDbType.Integer);
            cls.com.Parameters.Add("test_date", OleDbType.DBDate);
            cls.com.Parameters.Add("test_time", OleDbType.DBTimeStamp);
            cls.com.Parameters.Add("lab_name", OleDbType.WChar, 50);
            cls.com.Parameters["toll_flag"].Value = toll_flag;
            cls.com.Parameters["assign_flag"].Value = assign_flag;
            cls.com.Parameters["ks_pc"].Value = ks_pc;
            cls.com.Parameters["test_date"].Value = test_date;
            cls.com.Parameters["test_time"].Value = test_time;
            cls.com.Parameters["lab_name"].Value = lab_name;

            cls.com.Parameters.Add("test_id", OleDbType.WChar, 50);
            cls.com.Parameters.Add("seat_no", OleDbType.Integer);
            cls.com.Parameters["test_id"].Value = test_id;
            cls.com.Parameters["seat_no"].Value = seat_no;

            // The six where values come last, in text order, after the twenty set values.
            cls.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            cls.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            cls.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            cls.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            cls.com.Parameters.Add("cert_id", OleDbType.WChar, 30);
            cls.com.Parameters.Add("course", OleDbType.WChar, 50);
            cls.com.Parameters["unit_id"].Value = unit_id;
            cls.com.Parameters["year_id"].Value = year_id;
            cls.com.Parameters["year_no"].Value = year_no;
            cls.com.Parameters["test_type"].Value = test_type;
            // The fifth where value is named cert_id but carries stud_id in IFtgx mode. That is
            // the same value written to stud_id above, so in that mode the call matches on the
            // row's current stud_id and leaves it unchanged.
            if (mainFrm.IFtgx)
            {
                cls.com.Parameters["cert_id"].Value = stud_id;
            }
            else
            {
                cls.com.Parameters["cert_id"].Value = cert_id;
            }
            cls.com.Parameters["course"].Value = course;

            try
            {
                int iret = cls.com.ExecuteNonQuery();
                cls.com.Dispose();
                return iret;
            }
            catch
            {
                return -1;
            }
        }
    }
}

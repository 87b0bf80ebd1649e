/*
 * Reads and writes test-session rows in Test_Mess, and derives scheduling checks and paid/assigned
 * head counts from Student_Mess, all through OleDb on the shared connection mainFrm.DB.dbconn.
 * Every method builds a fresh tb_class holder and puts SQL text with ? placeholders in its sql
 * field. It then binds values to com in the order the placeholders appear, and either fills a
 * DataTable through da or calls ExecuteNonQuery. No state is kept between calls, so the methods
 * can be called in any order. Database errors raised inside the try blocks are caught and turned
 * into false, -1, null or a possibly empty table rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;    //OleDb添加 System.Data 命名空间

namespace 新版校级报名管理系统.Tbl
{
    /// <summary>
    /// Holds no fields of its own, so each call is independent and results reach callers only as
    /// return values. The insert, update and delete methods use ExecuteNonQuery, which needs
    /// mainFrm.DB.dbconn already open. OleDbDataAdapter.Fill, used by the readers, opens a closed
    /// connection itself and closes it again afterwards.
    /// </summary>
    public class Test_Mess_Tbl
    {


        //判断指定考评培训时分配的科室是否按照学号分批次排考
        public bool b_maked_testno_by_kspc_and_labname(string unit_id, string year_id, string year_no, string test_type, int ks_pc,string lab_name)
        {
            // Answers whether the paid students of one batch ks_pc in one lab_name all share a
            // single three-character Test_No. The query groups those students by Test_No, so the
            // table holds one row per distinct number, and exactly one row means everyone in that
            // lab and batch got the same number. Example: one group '012' of 30 students gives
            // true if Convert_Cls.get_fieldvalue_int_0 yields a value above zero for it. Groups
            // '012' and '013' give two rows and false, and no matching students give zero rows and
            // false.
            tb_class tb_class_this = new tb_class();
            System.Data.DataTable ds = new System.Data.DataTable();
            // Toll_Flag=true is written into the SQL, so only paid students count. The six ? marks
            // are filled by the position of the Parameters.Add calls below, not by their names, so
            // the Add order must stay unit_id, year_id, year_no, test_type, ks_pc, lab_name.
            tb_class_this.sql = "select Test_No,count(*) as shu from student_mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=true and ks_pc=? and lab_name=?  group by Test_No  order by Test_No";
            //Sql语句关联参数对象
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);

            //为整个查询语句添加参数 
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            // ks_pc is bound as an integer, so the batch number is compared numerically and must
            // be passed as an int.
            tb_class_this.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            tb_class_this.com.Parameters.Add("@lab_name", OleDbType.WChar, 30);
            //给参数赋值
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            tb_class_this.com.Parameters["@ks_pc"].Value = ks_pc;
            tb_class_this.com.Parameters["@lab_name"].Value = lab_name;
            try
            {
                // The adapter runs the command built above; Fill can work whether or not the
                // shared connection is already open.
                tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
                tb_class_this.da.SelectCommand = tb_class_this.com;
                tb_class_this.da.Fill(ds);
                if (ds == null)
                {
                    return false;
                }
                else
                {
                    // More than one row means the lab and batch hold several test numbers, and
                    // zero rows means no paid student matches; both cases give false.
                    if (ds.Rows.Count == 1)
                    {
                        // The SQL spells the column Test_No. DataTable column lookup falls back to
                        // a case-insensitive match, so the name test_no still finds it.
                        string ks_labno_test = Convert_Cls.get_fieldvalue_str(ds.Rows[0]["test_no"]);
                        // Both conditions must hold: the text must be exactly three characters
                        // long, and its converted value must be above zero. So '12' and '0012' are
                        // refused on length alone.
                        if (ks_labno_test.Length == 3 && Convert_Cls.get_fieldvalue_int_0(ks_labno_test) > 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Any read failure, such as a broken connection, gives the same false as a lab
                // with mixed numbers, so callers cannot tell the two apart.
                return false;
            }
        }


        //判断指定考评培训时分配的科室是否按照学号分批次排考
        public bool b_maked_testno_by_kspc_and_linkno(string unit_id, string year_id, string year_no, string test_type, int ks_pc, int linkno)
        {
            // Same check as the lab_name version, but the students are picked by the integer
            // linkno instead of the lab name. The result rules are identical: true only for
            // exactly one Test_No group whose text is three characters long with a value above
            // zero.
            tb_class tb_class_this = new tb_class();
            System.Data.DataTable ds = new System.Data.DataTable();
            // The sixth placeholder is linkno. Because binding is positional, the Add calls below
            // must end with ks_pc and then linkno, both as integers.
            tb_class_this.sql = "select Test_No,count(*) as shu from student_mess where unit_id=? and year_id=? and year_no=? and test_type=? and Toll_Flag=true and ks_pc=? and linkno=?  group by Test_No  order by Test_No";
            //Sql语句关联参数对象
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);

            //为整个查询语句添加参数 
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters.Add("@ks_pc", OleDbType.Integer);
            tb_class_this.com.Parameters.Add("@linkno", OleDbType.Integer);
            //给参数赋值
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            tb_class_this.com.Parameters["@ks_pc"].Value = ks_pc;
            tb_class_this.com.Parameters["@linkno"].Value = linkno;
            try
            {
                tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
                tb_class_this.da.SelectCommand = tb_class_this.com;
                tb_class_this.da.Fill(ds);
                if (ds == null)
                {
                    return false;
                }
                else
                {
                    // A single row is required: two distinct test numbers in the same batch and
                    // link give false, just like an empty result.
                    if (ds.Rows.Count == 1)
                    {
                        string ks_labno_test = Convert_Cls.get_fieldvalue_str(ds.Rows[0]["test_no"]);
                        if (ks_labno_test.Length == 3 && Convert_Cls.get_fieldvalue_int_0(ks_labno_test) > 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Errors end as false, so a failed read cannot be told apart from a mixed or empty
                // batch.
                return false;
            }
        }

   

        //获取Student_Mess表中已缴费且已分配的test_no
        public System.Data.DataTable get_Test_Mess_Tbl_testno_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Lists each distinct test_no held by students who are both paid and assigned within
            // one unit, year and test type, in ascending test_no order.
            tb_class tb_class_this = new tb_class();
            System.Data.DataTable ds = new System.Data.DataTable();
            // Grouping on test_no with no aggregate works as a distinct list, so a test_no shared
            // by 40 students still yields one row.
            tb_class_this.sql = "Select stud_tbl.test_no";
            tb_class_this.sql += " from Student_Mess as stud_tbl ";
            // Unlike the two check methods, the flags here are placeholders bound as Boolean
            // parameters, both set to true below. They are the fifth and sixth ? marks, so their
            // Add calls come after test_type.
            tb_class_this.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=?   group by stud_tbl.test_no";
            tb_class_this.sql += " order by stud_tbl.test_no";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);

            //为整个查询语句添加参数 
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            tb_class_this.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            //给参数赋值
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            tb_class_this.com.Parameters["@Toll_Flag"].Value = true;
            tb_class_this.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
                tb_class_this.da.SelectCommand = tb_class_this.com;
                tb_class_this.da.Fill(ds);
                // The same table object is returned on success and on failure, so an error reaches
                // the caller as a table with no test numbers rather than as null.
                return ds;
            }
            catch
            {
                return ds;
            }

        }


        //检查该考评培训项目是否存在未补考完的科目重复日期同时考试的
        public System.Data.DataTable check_lab_testtime(string unit_id, string year_id, string year_no, string test_type)
        {
            // Finds clashes in the lab timetable. The inner query joins Test_Mess to Test_Lab on
            // all five key columns, so each lab assignment picks up its session's date and time.
            // It then counts assignments per date, time and lab name, and the outer filter keeps
            // only counts above one. Example: test numbers 001 and 002 both placed in the same lab
            // on the same date and time give one row with 数量 = 2. A lab used once per slot gives
            // nothing, so an empty table means no clash was found.
            tb_class tb_class_this = new tb_class();
            System.Data.DataTable ds = new System.Data.DataTable();
            // Wrapping the grouped query as a derived table lets the outer WHERE refer to the
            // count alias 数量 directly.
            tb_class_this.sql = "select * from (";
            tb_class_this.sql += "SELECT  Test_Mess.Test_Date,Test_Mess.Test_Time,Test_Lab.Lab_Name,count(*) as 数量";
            tb_class_this.sql += " FROM Test_Mess,Test_Lab ";
            // Only the Test_Mess side is filtered by the four parameters. The join conditions tie
            // each Test_Lab row to the same unit, year, round and type, so labs of other projects
            // never enter the counts.
            tb_class_this.sql += " where Test_Mess.unit_id=? and Test_Mess.Year_ID=? and Test_Mess.Year_No=? and Test_Mess.Test_Type=? and (Test_Mess.Test_No = Test_Lab.Test_No) AND (Test_Mess.unit_id = Test_Lab.unit_id) AND (Test_Mess.Year_ID = Test_Lab.Year_ID) AND (Test_Mess.Year_No = Test_Lab.Year_No) ";
            tb_class_this.sql += "AND (Test_Mess.Test_Type = Test_Lab.Test_Type) group by Test_Mess.Test_Date,Test_Mess.Test_Time,Test_Lab.Lab_Name";
            tb_class_this.sql += ") where 数量>1";
            //Sql语句关联参数对象
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);
            //为整个查询语句添加参数
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            //给参数赋值
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            try
            {
                tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
                tb_class_this.da.SelectCommand = tb_class_this.com;
                tb_class_this.da.Fill(ds);
                // As in get_Test_Mess_Tbl_testno_dt, the catch returns the same table, so a failed
                // read looks like a timetable without clashes.
                return ds;
            }
            catch
            {
                return ds;
            }

        }

        //删除指定Test_Mess表
        public int delete_Test_Mess_Tbl(string unit_id, string year_id, string year_no, string test_type,string test_no)
        {
            // Deletes Test_Mess rows for one unit, year and test type: either all of them or the
            // one session named by test_no. A test_no shorter than two characters selects the
            // wider delete, and a longer one deletes only that session. Example: '5' removes every
            // session of the project, while '005' removes only session 005.
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "delete from Test_Mess";
            // test_no must not be null: its Length is read here, before the try block, so a null
            // would throw out of the method instead of returning -1.
            if (test_no.Length < 2)
            {
                tb_class_this.sql += " where unit_id=? and year_id=? and year_no=? and test_type=?";
            }
            else
            {
                tb_class_this.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and test_no=? ";
            }
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);

            //为整个查询语句添加参数 
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            // This condition must stay the exact complement of the one that chose the SQL. The
            // fifth parameter is added only when the SQL has a fifth ? mark, which keeps the
            // parameter list matched to the placeholders.
            if (test_no.Length >= 2)
            {
                // Size 3 fits the three-character test numbers that the check methods above look
                // for; longer values are sent with this declared size.
                tb_class_this.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
                tb_class_this.com.Parameters["@test_no"].Value = test_no;

            }
            try
            {
                // ExecuteNonQuery returns the number of rows deleted, which is 0 when nothing
                // matched. The -1 from the catch marks a failure such as a closed connection, so
                // callers can separate 'nothing to delete' from an error.
                int i_ret = tb_class_this.com.ExecuteNonQuery();
                tb_class_this.com.Dispose();
                return i_ret;

            }
            catch
            {
                return -1;
            }

        }

        //取得Test_Mess表
        public System.Data.DataTable select_Test_Mess_Tbl_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            // Returns every Test_Mess column for one unit, year and test type, sorted by Test_No.
            // A project with no sessions gives an empty table, and only a failed read gives null,
            // so callers must check for null here, unlike with get_Test_Mess_Tbl_testno_dt.
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "select * from Test_Mess";
            tb_class_this.sql += " where unit_id=? and year_id=? and year_no=? and test_type=?  ORDER BY Test_No";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);

            //为整个查询语句添加参数 
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            try
            {
                tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
                tb_class_this.da.SelectCommand = tb_class_this.com;
                System.Data.DataTable ds = new System.Data.DataTable();
                tb_class_this.da.Fill(ds);
                // The command is disposed only on the success path; the filled DataTable keeps its
                // rows after the command is gone.
                tb_class_this.com.Dispose();
                return ds;

            }
            catch
            {
                return null;
            }

        }

        //取得Test_Mess表
        public System.Data.DataTable select_Test_Mess_Tbl_row(string unit_id, string year_id, string year_no, string test_type,string test_no)
        {
            // Fetches the Test_Mess row or rows matching all five key values. An unknown test_no
            // gives an empty table, and only a failed read gives null.
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "select * from Test_Mess";
            tb_class_this.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and test_no=? ";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);

            //为整个查询语句添加参数 
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            tb_class_this.com.Parameters["@test_no"].Value = test_no;
            try
            {
                tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
                tb_class_this.da.SelectCommand = tb_class_this.com;
                System.Data.DataTable ds = new System.Data.DataTable();
                tb_class_this.da.Fill(ds);
                tb_class_this.com.Dispose();
                return ds;

            }
            catch
            {
                return null;
            }

        }



        /// <summary>
        /// Moves one session, identified by the five key values, to a new date and time. Returns
        /// the number of rows updated, 0 when no such session exists, or -1 on failure.
        /// </summary>
        public int update_Test_Mess_Tbl_testtime(string unit_id, string year_id, string year_no, string test_type, string test_no, DateTime test_date, DateTime test_time)
        {
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "update Test_Mess set test_date=?,test_time=? ";
            tb_class_this.sql += " where unit_id=? and year_id=? and year_no=? and test_type=? and test_no=? ";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);
            // The SET values are bound first because OleDb fills ? marks by position, and the two
            // SET placeholders come before the five WHERE placeholders. Moving these Add calls
            // below the key parameters would pair every value with the wrong column.
            tb_class_this.com.Parameters.Add("@test_date", OleDbType.DBDate);
            tb_class_this.com.Parameters["@test_date"].Value = test_date;
            // test_date goes in as DBDate and test_time as DBTimeStamp, so the time parameter
            // carries a full date-time value rather than a date alone.
            tb_class_this.com.Parameters.Add("@test_time", OleDbType.DBTimeStamp);
            tb_class_this.com.Parameters["@test_time"].Value = test_time;

            //为整个查询语句添加参数 
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            tb_class_this.com.Parameters["@test_no"].Value = test_no;

            try
            {
                // A result of 0 is not an error: the update ran but found no matching session.
                int i_ret = tb_class_this.com.ExecuteNonQuery();
                tb_class_this.com.Dispose();
                return i_ret;

            }
            catch
            {
                return -1;
            }
        }




        //添加测试记录到Test_Mess表
        public int insert_Test_Mess_Tbl(string unit_id, string year_id, string year_no, string test_type, string test_no, DateTime test_date, DateTime test_time)
        {
            // Adds one session row and returns 1 on success or -1 on any failure, including one
            // the database raises for a duplicate key if the table defines such a key.
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "insert into Test_Mess(unit_id,Year_ID,Year_No,Test_Type,Test_No,Test_Date,Test_Time)";
            // The seven ? marks follow the column list in the insert, so the parameters below are
            // added in the same order: the five keys, then Test_Date, then Test_Time.
            tb_class_this.sql += " values(?,?,?,?,?,?,?)";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);

            //为Sql语句添加参数
            tb_class_this.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters.Add("@test_no", OleDbType.WChar, 3);
            tb_class_this.com.Parameters["@unit_id"].Value = unit_id;
            tb_class_this.com.Parameters["@year_id"].Value = year_id;
            tb_class_this.com.Parameters["@year_no"].Value = year_no;
            tb_class_this.com.Parameters["@test_type"].Value = test_type;
            tb_class_this.com.Parameters["@test_no"].Value = test_no;
            tb_class_this.com.Parameters.Add("@test_date", OleDbType.DBDate);
            tb_class_this.com.Parameters["@test_date"].Value = test_date;
            tb_class_this.com.Parameters.Add("@test_time", OleDbType.DBTimeStamp);
            tb_class_this.com.Parameters["@test_time"].Value = test_time;
            try
            {
                int i_ret = tb_class_this.com.ExecuteNonQuery();
                tb_class_this.com.Dispose();
                return i_ret;

            }
            catch
            {
                return -1;
            }
        }
        //考评培训成绩统计子调用函数返回DataTable,待打印表，把已参测和未参测的统计出来
        public System.Data.DataTable get_test_mess_tbl_tj_by_fieldname(string unit_id, string year_id, string year_no, string test_type, string fieldname, string fieldtitle)
        {
            // The column name is pasted into the SQL text rather than bound, because OleDb
            // placeholders can carry only values. The pattern ^\w+$ lets through only word
            // characters, which in .NET also include non-Latin letters. A name with spaces, dots,
            // brackets or quotes returns null before any query runs.
            if (string.IsNullOrEmpty(fieldname) || !System.Text.RegularExpressions.Regex.IsMatch(fieldname, @"^\w+$"))
            {
                return null;
            }
            tb_class tb_class_this = new tb_class();
            // For each distinct value of the chosen column within one unit, year and test type,
            // the query returns all_shu for every student in the group. It adds three correlated
            // counts: stop_shu for unpaid students, assign_shu for paid and assigned students, and
            // noassign_shu for paid but unassigned students. Example: a group of 10 with 2 unpaid,
            // 5 assigned and 3 unassigned gives 10, 2, 5 and 3, so the three parts add up to
            // all_shu while each flag is true or false.
            tb_class_this.sql = "select stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl." + fieldname + ",count(*) as all_shu";

            // Each subquery matches the outer row on the four project columns and on the grouped
            // column, so it counts only rows inside that row's group and never needs the ?
            // parameters itself.
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl." + fieldname + "=stud_tbl." + fieldname + " and s_tbl.toll_flag=false) as stop_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl." + fieldname + "=stud_tbl." + fieldname + " and s_tbl.toll_flag=true and s_tbl.assign_flag=true) as assign_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl." + fieldname + "=stud_tbl." + fieldname + " and s_tbl.toll_flag=true and s_tbl.assign_flag=false) as noassign_shu";


            tb_class_this.sql += " from student_mess as stud_tbl";
            // These four ? marks are the only placeholders in the statement. The parameters below
            // are named without @, which makes no difference because OleDb binds by position.
            tb_class_this.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=?";
            tb_class_this.sql += "  group by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl." + fieldname;
            tb_class_this.sql += " order by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl." + fieldname;
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);
            tb_class_this.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters["unit_id"].Value = unit_id;
            tb_class_this.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters["year_id"].Value = year_id;
            tb_class_this.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters["year_no"].Value = year_no;
            tb_class_this.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters["test_type"].Value = test_type;
            // The adapter is built outside the try, but only Fill touches the database, and that
            // call is inside the try; a failed read returns null.
            tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
            tb_class_this.da.SelectCommand = tb_class_this.com;
            try
            {
                System.Data.DataTable ds = new System.Data.DataTable();
                tb_class_this.da.Fill(ds);
                tb_class_this.com.Dispose();
                return ds;
            }
            catch
            {
                return null;
            }
        }



        //考评培训成绩统计，待打印表，把已参测和未参测的统计出来
        public System.Data.DataTable get_test_mess_tbl_tj_by_depaname(string unit_id, string year_id, string year_no, string test_type)
        {
            // Fixed-column form of the statistic above, grouped by department name. It returns one
            // row per depa_name, with all_shu, stop_shu, assign_shu and noassign_shu counted the
            // same way.
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "select stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,count(*) as all_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name  and s_tbl.toll_flag=false) as stop_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.toll_flag=true and s_tbl.assign_flag=true) as assign_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name  and s_tbl.toll_flag=true and s_tbl.assign_flag=false) as noassign_shu";


            tb_class_this.sql += " from student_mess as stud_tbl";
            tb_class_this.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=?";
            tb_class_this.sql += "  group by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name";
            tb_class_this.sql += " order by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);
            tb_class_this.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters["unit_id"].Value = unit_id;
            tb_class_this.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters["year_id"].Value = year_id;
            tb_class_this.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters["year_no"].Value = year_no;
            tb_class_this.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters["test_type"].Value = test_type;
            tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
            tb_class_this.da.SelectCommand = tb_class_this.com;
            // On failure the method returns null, not an empty table, so callers binding the
            // result to a printout must check for it.
            try
            {
                System.Data.DataTable ds = new System.Data.DataTable();
                tb_class_this.da.Fill(ds);
                tb_class_this.com.Dispose();
                return ds;
            }
            catch
            {
                return null;
            }
        }

        //考评培训成绩统计，待打印表，把已参测和未参测的统计出来
        public System.Data.DataTable get_test_mess_tbl_tj_by_specname(string unit_id, string year_id, string year_no, string test_type)
        {
            // Groups by department and specialty together, so two specialties with the same name
            // in different departments stay separate rows. Every subcount matches both columns, so
            // its count stays inside the row's group.
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "select stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.spec_name,count(*) as all_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.toll_flag=false) as stop_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.toll_flag=true and s_tbl.assign_flag=true) as assign_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.toll_flag=true and s_tbl.assign_flag=false) as noassign_shu";


            tb_class_this.sql += " from student_mess as stud_tbl";
            tb_class_this.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=?";
            tb_class_this.sql += "  group by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.spec_name";
            tb_class_this.sql += " order by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.spec_name";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);
            tb_class_this.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters["unit_id"].Value = unit_id;
            tb_class_this.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters["year_id"].Value = year_id;
            tb_class_this.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters["year_no"].Value = year_no;
            tb_class_this.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters["test_type"].Value = test_type;
            tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
            tb_class_this.da.SelectCommand = tb_class_this.com;
            try
            {
                System.Data.DataTable ds = new System.Data.DataTable();
                tb_class_this.da.Fill(ds);
                tb_class_this.com.Dispose();
                return ds;
            }
            catch
            {
                return null;
            }
        }

        //考评培训成绩统计，待打印表，把已参测和未参测的统计出来
        public System.Data.DataTable get_test_mess_tbl_tj_by_gradename(string unit_id, string year_id, string year_no, string test_type)
        {
            // Groups by department, specialty and grade. A grade is counted per specialty, so the
            // same grade_name under two specialties yields two rows with separate counts.
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "select stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.grade_name,stud_tbl.spec_name,stud_tbl.grade_name,count(*) as all_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.grade_name=stud_tbl.grade_name and s_tbl.toll_flag=false) as stop_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.grade_name=stud_tbl.grade_name and s_tbl.toll_flag=true and s_tbl.assign_flag=true) as assign_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.grade_name=stud_tbl.grade_name and s_tbl.toll_flag=true and s_tbl.assign_flag=false) as noassign_shu";


            tb_class_this.sql += " from student_mess as stud_tbl";
            tb_class_this.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=?";
            // The ordering follows the grouping columns, so rows come out nested by department,
            // then specialty, then grade, in the order a printed listing reads them.
            tb_class_this.sql += "  group by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.spec_name,stud_tbl.grade_name";
            tb_class_this.sql += " order by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.spec_name,stud_tbl.grade_name";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);
            tb_class_this.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters["unit_id"].Value = unit_id;
            tb_class_this.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters["year_id"].Value = year_id;
            tb_class_this.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters["year_no"].Value = year_no;
            tb_class_this.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters["test_type"].Value = test_type;
            tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
            tb_class_this.da.SelectCommand = tb_class_this.com;
            try
            {
                System.Data.DataTable ds = new System.Data.DataTable();
                tb_class_this.da.Fill(ds);
                tb_class_this.com.Dispose();
                return ds;
            }
            catch
            {
                return null;
            }
        }



        //考评培训成绩统计，待打印表，把已参测和未参测的统计出来
        public System.Data.DataTable get_test_mess_tbl_tj_by_classname(string unit_id, string year_id, string year_no, string test_type)
        {
            // Finest level of the statistic: groups by department, specialty, grade and class, and
            // each correlated subcount matches all four, so a class is counted only inside its own
            // department, specialty and grade. Example: a class of 30 with 1 unpaid, 25 assigned
            // and 4 unassigned students gives all_shu 30, stop_shu 1, assign_shu 25 and
            // noassign_shu 4.
            tb_class tb_class_this = new tb_class();
            tb_class_this.sql = "select stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.grade_name,stud_tbl.spec_name,stud_tbl.grade_name,stud_tbl.class_name,count(*) as all_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.grade_name=stud_tbl.grade_name and s_tbl.class_name=stud_tbl.class_name and s_tbl.toll_flag=false) as stop_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.grade_name=stud_tbl.grade_name and s_tbl.class_name=stud_tbl.class_name and s_tbl.toll_flag=true and s_tbl.assign_flag=true) as assign_shu";
            tb_class_this.sql += " ,(select count(*) as shu from student_mess as s_tbl where s_tbl.unit_id=stud_tbl.unit_id and s_tbl.year_id=stud_tbl.year_id and s_tbl.year_no=stud_tbl.year_no and s_tbl.test_type=stud_tbl.test_type and s_tbl.depa_name=stud_tbl.depa_name and s_tbl.spec_name=stud_tbl.spec_name and s_tbl.grade_name=stud_tbl.grade_name and s_tbl.class_name=stud_tbl.class_name and s_tbl.toll_flag=true and s_tbl.assign_flag=false) as noassign_shu";


            tb_class_this.sql += " from student_mess as stud_tbl";
            tb_class_this.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=?";
            tb_class_this.sql += "  group by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.spec_name,stud_tbl.grade_name,stud_tbl.class_name";
            // Sorting by all grouping columns keeps every class directly under its grade,
            // specialty and department.
            tb_class_this.sql += " order by stud_tbl.unit_id,stud_tbl.year_id,stud_tbl.year_no,stud_tbl.test_type,stud_tbl.depa_name,stud_tbl.spec_name,stud_tbl.grade_name,stud_tbl.class_name";
            tb_class_this.com = new System.Data.OleDb.OleDbCommand(tb_class_this.sql, mainFrm.DB.dbconn);
            tb_class_this.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            tb_class_this.com.Parameters["unit_id"].Value = unit_id;
            tb_class_this.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            tb_class_this.com.Parameters["year_id"].Value = year_id;
            tb_class_this.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            tb_class_this.com.Parameters["year_no"].Value = year_no;
            tb_class_this.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            tb_class_this.com.Parameters["test_type"].Value = test_type;
            tb_class_this.da = new System.Data.OleDb.OleDbDataAdapter();
            tb_class_this.da.SelectCommand = tb_class_this.com;
            // Any failure returns null, so callers must check before using the result.
            try
            {
                System.Data.DataTable ds = new System.Data.DataTable();
                tb_class_this.da.Fill(ds);
                tb_class_this.com.Dispose();
                return ds;
            }
            catch
            {
                return null;
            }
        }

    }
}

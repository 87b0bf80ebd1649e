/*
 * Copies exam-registration data between OleDb databases: unit details, exam sessions (Test_Mess),
 * lab allocations (Test_Lab) and student rows (Student_Mess). The flow has four kinds of method.
 * Delete methods empty a table. Read methods return DataTables filtered by unit, year, period and
 * test type. Insert methods walk those tables row by row and write into another connection.
 * Rebuild methods recount Test_Mess and Test_Lab from Student_Mess. Every method builds its own
 * tb_class to hold the SQL text, command and adapter. The shared state is the static mainFrm
 * fields: test_tbl supplies year, period and test type, unit_tbl the unit id, course_tbl course
 * ids, and DB.dbconn one connection.
 */
namespace 新版校级报名管理系统.Tbl
{
    using System;
    using System.Data;
    using System.Data.OleDb;

    public class Updata_Tbl
    {
        /// <summary>
        /// Deletes every row of Unit_Mess, since there is no WHERE clause. Any error is swallowed
        /// and nothing is returned, so the caller cannot tell whether the table was emptied.
        /// </summary>
        public void delete_unit_mess(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "delete from Unit_Mess";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                // ExecuteNonQuery's row count is discarded here; dele_test_mess and dele_Test_Lab
                // are the variants that return it.
                class2.com.ExecuteNonQuery();
                class2.com.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties Test_Mess in the same way as delete_unit_mess: no filter, no result, and any
        /// exception is silently dropped.
        /// </summary>
        public void delete_test_mess(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "delete from Test_Mess";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                class2.com.ExecuteNonQuery();
                class2.com.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties Test_Lab with the same swallow-all behaviour as the other delete_ methods.
        /// </summary>
        public void delete_test_lab(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "delete from Test_Lab";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                class2.com.ExecuteNonQuery();
                class2.com.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties Student_Mess completely. This also removes any reserve rows added by
        /// insert_Reserve or insert_Reserve_oral.
        /// </summary>
        public void delete_student_mess(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "delete from Student_Mess";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                class2.com.ExecuteNonQuery();
                class2.com.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the Unit_Mess rows whose unit_id equals the argument. The result is an empty
        /// table when none match, or null if Fill throws, so callers must check for null before
        /// touching Rows.
        /// </summary>
        public DataTable get_unit_mess_dt(OleDbConnection con, string unit_id)
        {
            tb_class class2 = new tb_class();
            class2.sql = "select * from unit_mess where unit_id=?";
            class2.com = new OleDbCommand(class2.sql, con);
            // The value is bound to the single "?" in the WHERE clause. The size of 6 matches the
            // width used for Unit_ID in insert_unit_mess_tbl.
            class2.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            class2.com.Parameters["@unit_id"].Value = unit_id;
            class2.da = new OleDbDataAdapter();
            class2.da.SelectCommand = class2.com;
            try
            {
                DataTable dataTable = new DataTable();
                class2.da.Fill(dataTable);
                return dataTable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Hands the four filter values to Student_Mess_Tbl.get_Student_Mess_Tbl_testno_dt and
        /// returns its table unchanged. Null is returned only if that call throws.
        /// </summary>
        public DataTable get_test_mess_dt(OleDbConnection con, string unit_id, string year_id, string year_no, string test_type)
        {
            Student_Mess_Tbl tbl = new Student_Mess_Tbl();
            try
            {
                DataTable table = new DataTable();
                return tbl.get_Student_Mess_Tbl_testno_dt(unit_id, year_id, year_no, test_type);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Produces one row per session, course and lab for students of the given unit, year,
        /// period and test type. Only students with both Toll_Flag and Assign_Flag true are
        /// counted, and stud_shu is their number. Example: 28 such students in session 001, course
        /// A, lab L1 give one row (001, A, L1, invi_lists, 28). insert_test_lab_tbl reads these
        /// exact columns. DataRow column lookup falls back to a case-insensitive match, so
        /// "test_no" is found as "Test_No".
        /// </summary>
        public DataTable get_test_lab_dt(OleDbConnection con, string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class class3 = new tb_class();
            DataTable table = new DataTable();
            class3.sql = "Select stud_tbl.test_no,stud_tbl.course,stud_tbl.lab_name,lab_tbl.invi_lists,count(*) as stud_shu";
            class3.sql = class3.sql + " from Student_Mess as stud_tbl ";
            // A LEFT JOIN on six key columns keeps student groups that have no matching Test_Lab
            // row. Those groups come back with invi_lists null instead of being dropped.
            class3.sql = class3.sql + " left join Test_Lab as lab_tbl on (stud_tbl.unit_id=lab_tbl.unit_id and stud_tbl.year_id=lab_tbl.year_id  and stud_tbl.year_no=lab_tbl.year_no  and stud_tbl.test_type=lab_tbl.test_type  and stud_tbl.test_no=lab_tbl.test_no   and stud_tbl.lab_name=lab_tbl.lab_name )";
            // The six placeholders are, in order, unit_id, year_id, year_no, test_type, Toll_Flag
            // and Assign_Flag. The parameters from 116 to 121 are added in exactly that order,
            // which positional binding requires.
            class3.sql = class3.sql + " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=?  ";
            // invi_lists must appear in GROUP BY because it is selected without an aggregate.
            // Because of this, two Test_Lab rows with different invigilator lists for the same key
            // would split one group into two.
            class3.sql = class3.sql + " group by stud_tbl.test_no,stud_tbl.course,stud_tbl.lab_name,lab_tbl.invi_lists";
            class3.sql = class3.sql + " order by stud_tbl.test_no,stud_tbl.course,stud_tbl.lab_name";
            // The command is bound to the shared mainFrm.DB.dbconn connection.
            class3.com = new OleDbCommand(class3.sql, mainFrm.DB.dbconn);
            class3.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            class3.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            class3.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            class3.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            class3.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            class3.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            class3.com.Parameters["@unit_id"].Value = unit_id;
            class3.com.Parameters["@year_id"].Value = year_id;
            class3.com.Parameters["@year_no"].Value = year_no;
            class3.com.Parameters["@test_type"].Value = test_type;
            // Both flags are fixed at true, so unpaid or unassigned registrations never reach the
            // count.
            class3.com.Parameters["@Toll_Flag"].Value = true;
            class3.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                class3.da = new OleDbDataAdapter();
                class3.da.SelectCommand = class3.com;
                class3.da.Fill(table);
                return table;
            }
            catch
            {
                // On failure the same DataTable object is returned, empty or partly filled,
                // instead of null. An error therefore looks like "no data" to the caller.
                return table;
            }
        }

        /// <summary>
        /// Returns every qualifying student row with all Student_Mess columns, plus t_date and
        /// t_time taken from the Test_Mess row of the same session. Rows are ordered by test_id.
        /// The LEFT JOIN keeps students whose session has no Test_Mess row, and their t_date and
        /// t_time are DBNull.
        /// </summary>
        public DataTable get_student_mess_dt(OleDbConnection con, string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class class3 = new tb_class();
            DataTable table = new DataTable();
            // The aliases t_date and t_time are the columns insert_student_mess_tbl and its _tgx
            // variant read for Test_Date and Test_Time. Renaming them here breaks those inserts.
            class3.sql = "Select stud_tbl.*,test_tbl.test_date as t_date,test_tbl.test_time as t_time from Student_Mess as stud_tbl ";
            class3.sql = class3.sql + " left join test_mess as test_tbl on (stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.year_id=test_tbl.year_id and stud_tbl.year_no=test_tbl.year_no and stud_tbl.test_type=test_tbl.test_type and stud_tbl.test_no=test_tbl.test_no)";
            // This filter is identical to get_test_lab_dt's, so the two tables describe the same
            // set of students.
            class3.sql = class3.sql + " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and Toll_Flag=? and Assign_Flag=?  ";
            class3.sql = class3.sql + " order by stud_tbl.test_id";
            class3.com = new OleDbCommand(class3.sql, mainFrm.DB.dbconn);
            class3.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            class3.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            class3.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            class3.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            class3.com.Parameters.Add("@Toll_Flag", OleDbType.Boolean);
            class3.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
            class3.com.Parameters["@unit_id"].Value = unit_id;
            class3.com.Parameters["@year_id"].Value = year_id;
            class3.com.Parameters["@year_no"].Value = year_no;
            class3.com.Parameters["@test_type"].Value = test_type;
            class3.com.Parameters["@Toll_Flag"].Value = true;
            class3.com.Parameters["@Assign_Flag"].Value = true;
            try
            {
                class3.da = new OleDbDataAdapter();
                class3.da.SelectCommand = class3.com;
                class3.da.Fill(table);
                return table;
            }
            catch
            {
                // As in get_test_lab_dt, a failure returns the table rather than null.
                return table;
            }
        }

        /// <summary>
        /// Writes one Unit_Mess row built from unit_dt.Rows[0]; any further rows are ignored. It
        /// returns ExecuteNonQuery's count, normally 1. It returns -1 for a null or empty table, or
        /// when the insert throws.
        /// </summary>
        public int insert_unit_mess_tbl(OleDbConnection con, DataTable unit_dt)
        {
            if ((unit_dt == null) || (unit_dt.Rows.Count == 0))
            {
                return -1;
            }
            tb_class class4 = new tb_class();
            class4.sql = "insert into Unit_Mess(";
            // The ten columns and ten placeholders must stay in the same order as the
            // Parameters.Add calls below, because binding is positional.
            class4.sql += "Prov_ID,Unit_Name,Unit_ID,Sub_Unit_Name,Sub_Unit_ID,Contact,Phone,Email,lab_Contact,lab_Phone";
            class4.sql += ") values(";
            class4.sql += "?,?,?,?,?,?,?,?,?,?";
            class4.sql += ")";
            class4.com = new OleDbCommand(class4.sql, con);
            // Sizes are in characters: 0xff is 255 and 0x80 is 128.
            class4.com.Parameters.Add("@Prov_ID", OleDbType.WChar, 1);
            class4.com.Parameters.Add("@Unit_Name", OleDbType.WChar, 0xff);
            class4.com.Parameters.Add("@Unit_ID", OleDbType.WChar, 6);
            class4.com.Parameters.Add("@Sub_Unit_Name", OleDbType.WChar, 0xff);
            class4.com.Parameters.Add("@Sub_Unit_ID", OleDbType.WChar, 4);
            class4.com.Parameters.Add("@Contact", OleDbType.WChar, 0x80);
            class4.com.Parameters.Add("@Phone", OleDbType.WChar, 0x80);
            class4.com.Parameters.Add("@Email", OleDbType.WChar, 0xff);
            class4.com.Parameters.Add("@lab_Contact", OleDbType.WChar, 0x80);
            class4.com.Parameters.Add("@lab_Phone", OleDbType.WChar, 0x80);
            // Prov_ID, Sub_Unit_Name and Sub_Unit_ID come from fixed literals, not from unit_dt.
            // Sub_Unit_ID "0" is the same value every other insert in this class writes.
            class4.com.Parameters["@Prov_ID"].Value = "1";
            // These row reads sit outside the try. If unit_dt lacks one of the columns, DataRow
            // throws ArgumentException out of the method instead of the method returning -1.
            class4.com.Parameters["@Unit_Name"].Value = unit_dt.Rows[0]["Unit_Name"];
            class4.com.Parameters["@Unit_ID"].Value = unit_dt.Rows[0]["Unit_ID"];
            class4.com.Parameters["@Sub_Unit_Name"].Value = "校本部";
            class4.com.Parameters["@Sub_Unit_ID"].Value = "0";
            class4.com.Parameters["@Contact"].Value = unit_dt.Rows[0]["Contact"];
            class4.com.Parameters["@Phone"].Value = unit_dt.Rows[0]["Phone"];
            class4.com.Parameters["@Email"].Value = unit_dt.Rows[0]["Email"];
            // lab_Contact and lab_Phone are the columns add_labcontact creates. Against a
            // Unit_Mess table without them, the insert fails and the method returns -1.
            class4.com.Parameters["@lab_Contact"].Value = unit_dt.Rows[0]["lab_Contact"];
            class4.com.Parameters["@lab_Phone"].Value = unit_dt.Rows[0]["lab_Phone"];
            try
            {
                int num = class4.com.ExecuteNonQuery();
                class4.com.Dispose();
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Inserts one Test_Mess row per row of test_dt and returns how many inserts reported at
        /// least one affected row. A null table gives -1, while an empty table gives 0.
        /// </summary>
        public int insert_test_mess_tbl(OleDbConnection con, DataTable test_dt)
        {
            if (test_dt == null)
            {
                return -1;
            }
            try
            {
                int num = 0;
                // If a row lacks a column read below, the exception escapes the inner try and the
                // outer catch returns -1. Rows inserted before that point stay in the database.
                foreach (DataRow row in test_dt.Rows)
                {
                    // Each row gets a fresh command, with its own SQL string and eleven parameters
                    // in column order.
                    tb_class class2 = new tb_class();
                    class2.sql = "insert into Test_Mess(";
                    class2.sql += "Year_ID,Year_No,Sub_Unit_ID,Test_Type,Test_No,Test_Date,Test_Time,UpLoad_Flag,Assign_Flag,Students,Test_Form";
                    class2.sql += ") values(";
                    class2.sql += "?,?,?,?,?,?,?,?,?,?,?";
                    class2.sql += ")";
                    class2.com = new OleDbCommand(class2.sql, con);
                    class2.com.Parameters.Add("@Year_ID", OleDbType.WChar, 2);
                    class2.com.Parameters.Add("@Year_No", OleDbType.WChar, 1);
                    class2.com.Parameters.Add("@Sub_Unit_ID", OleDbType.WChar, 4);
                    class2.com.Parameters.Add("@Test_Type", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Test_No", OleDbType.WChar, 3);
                    class2.com.Parameters.Add("@Test_Date", OleDbType.DBDate);
                    class2.com.Parameters.Add("@Test_Time", OleDbType.DBTimeStamp);
                    class2.com.Parameters.Add("@UpLoad_Flag", OleDbType.Boolean);
                    class2.com.Parameters.Add("@Assign_Flag", OleDbType.Boolean);
                    class2.com.Parameters.Add("@Students", OleDbType.Integer);
                    class2.com.Parameters.Add("@Test_Form", OleDbType.Integer);
                    // Year, period and test type come from mainFrm.test_tbl, not from the row.
                    // Every inserted row is therefore stamped with the currently selected exam.
                    class2.com.Parameters["@Year_ID"].Value = mainFrm.test_tbl.year_id;
                    class2.com.Parameters["@Year_No"].Value = mainFrm.test_tbl.year_no;
                    class2.com.Parameters["@Sub_Unit_ID"].Value = "0";
                    class2.com.Parameters["@Test_Type"].Value = mainFrm.test_tbl.test_type;
                    class2.com.Parameters["@Test_No"].Value = Convert_Cls.get_fieldvalue_str(row["Test_No"]);
                    class2.com.Parameters["@Test_Date"].Value = Convert_Cls.get_fieldvalue_dtime(row["Test_Date"]);
                    class2.com.Parameters["@Test_Time"].Value = Convert_Cls.get_fieldvalue_dtime(row["Test_Time"]);
                    class2.com.Parameters["@UpLoad_Flag"].Value = true;
                    class2.com.Parameters["@Assign_Flag"].Value = true;
                    // The student count is read from a column named stud_shu, the alias the
                    // grouped queries in this class use for count(*).
                    class2.com.Parameters["@Students"].Value = Convert_Cls.get_fieldvalue_int_0(row["stud_shu"]);
                    // Test_Form 1, together with both flags true, is the same set of constants
                    // update_test_mess_data writes over the whole table.
                    class2.com.Parameters["@Test_Form"].Value = 1;
                    try
                    {
                        int num2 = class2.com.ExecuteNonQuery();
                        class2.com.Dispose();
                        // Only inserts that report an affected row are counted. A row whose insert
                        // throws is skipped silently and the loop moves on.
                        if (num2 > 0)
                        {
                            num++;
                        }
                    }
                    catch
                    {
                    }
                }
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Inserts one Test_Lab row per row of lab_dt. It reads Test_No, Lab_Name, Course,
        /// Invi_Lists and stud_shu, which are the columns get_test_lab_dt returns. The return value
        /// is the number of successful inserts, 0 for an empty table, or -1 for null or an escaped
        /// exception.
        /// </summary>
        public int insert_test_lab_tbl(OleDbConnection con, DataTable lab_dt)
        {
            if (lab_dt == null)
            {
                return -1;
            }
            try
            {
                int num = 0;
                foreach (DataRow row in lab_dt.Rows)
                {
                    tb_class class2 = new tb_class();
                    class2.sql = "insert into Test_Lab(";
                    class2.sql += "Year_ID,Year_No,Sub_Unit_ID,Test_No,Lab_Name,Course,Course_ID,Invi_Lists,Students";
                    class2.sql += ") values(";
                    class2.sql += "?,?,?,?,?,?,?,?,?";
                    class2.sql += ")";
                    class2.com = new OleDbCommand(class2.sql, con);
                    class2.com.Parameters.Add("@Year_ID", OleDbType.WChar, 2);
                    class2.com.Parameters.Add("@Year_No", OleDbType.WChar, 1);
                    class2.com.Parameters.Add("@Sub_Unit_ID", OleDbType.WChar, 4);
                    class2.com.Parameters.Add("@Test_No", OleDbType.WChar, 3);
                    class2.com.Parameters.Add("@Lab_Name", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Course", OleDbType.WChar, 30);
                    class2.com.Parameters.Add("@Course_ID", OleDbType.Integer);
                    class2.com.Parameters.Add("@Invi_Lists", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Students", OleDbType.Integer);
                    class2.com.Parameters["@Year_ID"].Value = mainFrm.test_tbl.year_id;
                    class2.com.Parameters["@Year_No"].Value = mainFrm.test_tbl.year_no;
                    class2.com.Parameters["@Sub_Unit_ID"].Value = "0";
                    class2.com.Parameters["@Test_No"].Value = Convert_Cls.get_fieldvalue_str(row["Test_No"]);
                    class2.com.Parameters["@Lab_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Lab_Name"]);
                    // The course name is read once and used twice: it is stored as Course and also
                    // passed to mainFrm.course_tbl to obtain Course_ID.
                    string course = Convert_Cls.get_fieldvalue_str(row["Course"]);
                    class2.com.Parameters["@Course"].Value = course;
                    class2.com.Parameters["@Course_ID"].Value = mainFrm.course_tbl.get_course_id_by_course_name(course);
                    string str2 = Convert_Cls.get_fieldvalue_str(row["Invi_Lists"]);
                    // An empty invigilator string is replaced by the literal "未设置".
                    // update_Test_Lab_data writes that same literal.
                    if (str2.Length < 1)
                    {
                        class2.com.Parameters["@Invi_Lists"].Value = "未设置";
                    }
                    else
                    {
                        class2.com.Parameters["@Invi_Lists"].Value = str2;
                    }
                    // Students comes from the stud_shu count. Example: a get_test_lab_dt row with
                    // stud_shu 28 produces a Test_Lab row with Students 28.
                    class2.com.Parameters["@Students"].Value = Convert_Cls.get_fieldvalue_int_0(row["stud_shu"]);
                    try
                    {
                        int num2 = class2.com.ExecuteNonQuery();
                        class2.com.Dispose();
                        if (num2 > 0)
                        {
                            num++;
                        }
                    }
                    catch
                    {
                    }
                }
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Copies student rows, typically from get_student_mess_dt, into Student_Mess, one insert
        /// per row. It returns the count of successful inserts, 0 for an empty table, or -1 for
        /// null or an exception raised outside the per-row try.
        /// </summary>
        public int insert_student_mess_tbl(OleDbConnection con, DataTable stud_dt)
        {
            if (stud_dt == null)
            {
                return -1;
            }
            try
            {
                int num = 0;
                foreach (DataRow row in stud_dt.Rows)
                {
                    tb_class class2 = new tb_class();
                    // The statement lists 23 columns (6+6+7+4) and 23 placeholders (6+6+6+5).
                    class2.sql = "insert into Student_Mess(";
                    class2.sql += "Year_ID,Year_No,Sub_Unit_ID,Acad_Name,Depa_Name,Spec_Name";
                    class2.sql += ",Grade_Name,Class_Name,Stud_ID,Cert_Type,Cert_ID,Test_ID";
                    class2.sql += ",Stud_Name,Stud_Sex,Test_No,Test_Date,Test_Time,Lab_Name,Seat_No";
                    class2.sql += ",Course_ID,Course,Client_IP,Photo_File";
                    class2.sql += ") values(";
                    class2.sql += "?,?,?,?,?,?";
                    class2.sql += ",?,?,?,?,?,?";
                    class2.sql += ",?,?,?,?,?,?";
                    class2.sql += ",?,?,?,?,?";
                    class2.sql += ")";
                    // Add and Value calls are interleaved in groups, but only the order of the Add
                    // calls matters for binding. That order follows the column list exactly,
                    // ending with Seat_No and then Course_ID.
                    class2.com = new OleDbCommand(class2.sql, con);
                    class2.com.Parameters.Add("@Year_ID", OleDbType.WChar, 2);
                    class2.com.Parameters.Add("@Year_No", OleDbType.WChar, 1);
                    class2.com.Parameters.Add("@Sub_Unit_ID", OleDbType.WChar, 4);
                    class2.com.Parameters.Add("@Acad_Name", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Depa_Name", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Spec_Name", OleDbType.WChar, 0x80);
                    class2.com.Parameters["@Year_ID"].Value = mainFrm.test_tbl.year_id;
                    class2.com.Parameters["@Year_No"].Value = mainFrm.test_tbl.year_no;
                    class2.com.Parameters["@Sub_Unit_ID"].Value = "0";
                    class2.com.Parameters["@Acad_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Acad_Name"]);
                    class2.com.Parameters["@Depa_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Depa_Name"]);
                    class2.com.Parameters["@Spec_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Spec_Name"]);
                    class2.com.Parameters.Add("@Grade_Name", OleDbType.WChar, 4);
                    class2.com.Parameters.Add("@Class_Name", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Stud_ID", OleDbType.WChar, 20);
                    class2.com.Parameters.Add("@Cert_Type", OleDbType.WChar, 10);
                    class2.com.Parameters.Add("@Cert_ID", OleDbType.WChar, 0x20);
                    class2.com.Parameters.Add("@Test_ID", OleDbType.WChar, 0x18);
                    class2.com.Parameters["@Grade_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Grade_Name"]);
                    class2.com.Parameters["@Class_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Class_Name"]);
                    class2.com.Parameters["@Stud_ID"].Value = Convert_Cls.get_fieldvalue_str(row["Stud_ID"]);
                    class2.com.Parameters["@Cert_Type"].Value = Convert_Cls.get_fieldvalue_str(row["Cert_Type"]);
                    class2.com.Parameters["@Cert_ID"].Value = Convert_Cls.get_fieldvalue_str(row["Cert_ID"]);
                    class2.com.Parameters["@Test_ID"].Value = Convert_Cls.get_fieldvalue_str(row["Test_ID"]);
                    class2.com.Parameters.Add("@Stud_Name", OleDbType.WChar, 20);
                    class2.com.Parameters.Add("@Stud_Sex", OleDbType.WChar, 2);
                    class2.com.Parameters.Add("@Test_No", OleDbType.WChar, 3);
                    class2.com.Parameters.Add("@Test_Date", OleDbType.DBDate);
                    class2.com.Parameters.Add("@Test_Time", OleDbType.DBTimeStamp);
                    class2.com.Parameters.Add("@Lab_Name", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Seat_No", OleDbType.BigInt);
                    class2.com.Parameters["@Stud_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Stud_Name"]);
                    class2.com.Parameters["@Stud_Sex"].Value = Convert_Cls.get_fieldvalue_str(row["Stud_Sex"]);
                    class2.com.Parameters["@Test_No"].Value = Convert_Cls.get_fieldvalue_str(row["Test_No"]);
                    // Test_Date and Test_Time come from the joined t_date and t_time aliases, not
                    // from the student's own date columns. This is why the source table must carry
                    // those aliases.
                    class2.com.Parameters["@Test_Date"].Value = Convert_Cls.get_fieldvalue_str(row["t_date"]);
                    class2.com.Parameters["@Test_Time"].Value = Convert_Cls.get_fieldvalue_str(row["t_time"]);
                    class2.com.Parameters["@Lab_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Lab_Name"]);
                    // Seat_No is bound as BigInt and read with get_fieldvalue_int, whereas the
                    // _tgx variant reads it with get_fieldvalue_int_0.
                    class2.com.Parameters["@Seat_No"].Value = Convert_Cls.get_fieldvalue_int(row["seat_no"]);
                    class2.com.Parameters.Add("@Course_ID", OleDbType.Integer);
                    class2.com.Parameters.Add("@Course", OleDbType.WChar, 30);
                    class2.com.Parameters.Add("@Client_IP", OleDbType.WChar, 0x40);
                    class2.com.Parameters.Add("@Photo_File", OleDbType.WChar, 50);
                    // As in insert_test_lab_tbl, Course_ID is looked up from the course name
                    // instead of being copied from the row.
                    string course = Convert_Cls.get_fieldvalue_str(row["Course"]);
                    class2.com.Parameters["@Course_ID"].Value = mainFrm.course_tbl.get_course_id_by_course_name(course);
                    class2.com.Parameters["@Course"].Value = course;
                    // Client_IP is always written as an empty string on copied rows.
                    class2.com.Parameters["@Client_IP"].Value = "";
                    class2.com.Parameters["@Photo_File"].Value = Convert_Cls.get_fieldvalue_str(row["Photo_File"]);
                    try
                    {
                        int num2 = class2.com.ExecuteNonQuery();
                        class2.com.Dispose();
                        if (num2 > 0)
                        {
                            num++;
                        }
                    }
                    catch (Exception exception)
                    {
                        // Each failing row raises its own message box before the loop continues.
                        // Ten bad rows therefore mean ten dialogs, and none of them is counted.
                        System.Windows.Forms.MessageBox.Show(exception.Message);
                    }
                }
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Performs the same 23-column insert as insert_student_mess_tbl, but substitutes
        /// placeholder text for empty fields before binding. Unlike that method, it also returns -1
        /// for an empty table, so 0 here means rows were present but none were inserted.
        /// </summary>
        public int insert_student_mess_tbl_tgx(OleDbConnection con, DataTable stud_dt)
        {
            // str is the fallback text for empty fields. str2 is a scratch value reused for each
            // field in turn.
            string str = "未填";
            string str2 = "";
            if ((stud_dt == null) || (stud_dt.Rows.Count == 0))
            {
                return -1;
            }
            try
            {
                int num = 0;
                foreach (DataRow row in stud_dt.Rows)
                {
                    tb_class class2 = new tb_class();
                    class2.sql = "insert into Student_Mess(";
                    class2.sql += "Year_ID,Year_No,Sub_Unit_ID,Acad_Name,Depa_Name,Spec_Name";
                    class2.sql += ",Grade_Name,Class_Name,Stud_ID,Cert_Type,Cert_ID,Test_ID";
                    class2.sql += ",Stud_Name,Stud_Sex,Test_No,Test_Date,Test_Time,Lab_Name,Seat_No";
                    class2.sql += ",Course_ID,Course,Client_IP,Photo_File";
                    class2.sql += ") values(";
                    class2.sql += "?,?,?,?,?,?";
                    class2.sql += ",?,?,?,?,?,?";
                    class2.sql += ",?,?,?,?,?,?";
                    class2.sql += ",?,?,?,?,?";
                    class2.sql += ")";
                    class2.com = new OleDbCommand(class2.sql, con);
                    class2.com.Parameters.Add("@Year_ID", OleDbType.WChar, 2);
                    class2.com.Parameters.Add("@Year_No", OleDbType.WChar, 1);
                    class2.com.Parameters.Add("@Sub_Unit_ID", OleDbType.WChar, 4);
                    class2.com.Parameters.Add("@Acad_Name", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Depa_Name", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Spec_Name", OleDbType.WChar, 0x80);
                    class2.com.Parameters["@Year_ID"].Value = mainFrm.test_tbl.year_id;
                    class2.com.Parameters["@Year_No"].Value = mainFrm.test_tbl.year_no;
                    class2.com.Parameters["@Sub_Unit_ID"].Value = "0";
                    str2 = Convert_Cls.get_fieldvalue_str(row["Acad_Name"]);
                    // Example: if Acad_Name reads as "", "未填" is written; a non-empty name is
                    // written as read. Depa_Name, Spec_Name, Grade_Name, Class_Name, Cert_Type and
                    // Photo_File use the same test.
                    if (str2.Length < 1)
                    {
                        str2 = str;
                    }
                    class2.com.Parameters["@Acad_Name"].Value = str2;
                    str2 = Convert_Cls.get_fieldvalue_str(row["Depa_Name"]);
                    if (str2.Length < 1)
                    {
                        str2 = str;
                    }
                    class2.com.Parameters["@Depa_Name"].Value = str2;
                    str2 = Convert_Cls.get_fieldvalue_str(row["Spec_Name"]);
                    if (str2.Length < 1)
                    {
                        str2 = str;
                    }
                    class2.com.Parameters["@Spec_Name"].Value = str2;
                    class2.com.Parameters.Add("@Grade_Name", OleDbType.WChar, 4);
                    class2.com.Parameters.Add("@Class_Name", OleDbType.WChar, 50);
                    class2.com.Parameters.Add("@Stud_ID", OleDbType.WChar, 20);
                    class2.com.Parameters.Add("@Cert_Type", OleDbType.WChar, 10);
                    class2.com.Parameters.Add("@Cert_ID", OleDbType.WChar, 0x20);
                    class2.com.Parameters.Add("@Test_ID", OleDbType.WChar, 0x18);
                    str2 = Convert_Cls.get_fieldvalue_str(row["Grade_Name"]);
                    if (str2.Length < 1)
                    {
                        str2 = str;
                    }
                    class2.com.Parameters["@Grade_Name"].Value = str2;
                    str2 = Convert_Cls.get_fieldvalue_str(row["Class_Name"]);
                    if (str2.Length < 1)
                    {
                        str2 = str;
                    }
                    class2.com.Parameters["@Class_Name"].Value = str2;
                    // Stud_ID and Test_ID get no fallback and are written exactly as read, even
                    // when empty.
                    class2.com.Parameters["@Stud_ID"].Value = Convert_Cls.get_fieldvalue_str(row["Stud_ID"]);
                    str2 = Convert_Cls.get_fieldvalue_str(row["Cert_Type"]);
                    if (str2.Length < 1)
                    {
                        str2 = str;
                    }
                    class2.com.Parameters["@Cert_Type"].Value = str2;
                    str2 = Convert_Cls.get_fieldvalue_str(row["Cert_ID"]);
                    // An empty Cert_ID is replaced by a fixed run of X characters rather than by
                    // str.
                    if (str2.Length < 1)
                    {
                        str2 = "XXXXXXXXXXXXXXXXXX";
                    }
                    class2.com.Parameters["@Cert_ID"].Value = str2;
                    class2.com.Parameters["@Test_ID"].Value = Convert_Cls.get_fieldvalue_str(row["Test_ID"]);
                    class2.com.Parameters.Add("@Stud_Name", OleDbType.WChar, 20);
                    class2.com.Parameters.Add("@Stud_Sex", OleDbType.WChar, 2);
                    class2.com.Parameters.Add("@Test_No", OleDbType.WChar, 3);
                    class2.com.Parameters.Add("@Test_Date", OleDbType.DBDate);
                    class2.com.Parameters.Add("@Test_Time", OleDbType.DBTimeStamp);
                    class2.com.Parameters.Add("@Lab_Name", OleDbType.WChar, 50);
                    class2.com.Parameters["@Stud_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Stud_Name"]);
                    str2 = Convert_Cls.get_fieldvalue_str(row["Stud_Sex"]);
                    // An empty sex is replaced by "待", the same value the reserve inserts write.
                    // It fits the parameter's size of 2.
                    if (str2.Length < 1)
                    {
                        str2 = "待";
                    }
                    class2.com.Parameters["@Stud_Sex"].Value = str2;
                    class2.com.Parameters["@Test_No"].Value = Convert_Cls.get_fieldvalue_str(row["Test_No"]);
                    class2.com.Parameters["@Test_Date"].Value = Convert_Cls.get_fieldvalue_str(row["t_date"]);
                    class2.com.Parameters["@Test_Time"].Value = Convert_Cls.get_fieldvalue_str(row["t_time"]);
                    class2.com.Parameters["@Lab_Name"].Value = Convert_Cls.get_fieldvalue_str(row["Lab_Name"]);
                    // The lowercase name "@seat_no" has no effect on binding, which is positional;
                    // it only has to match the lookup on the next line.
                    class2.com.Parameters.Add("@seat_no", OleDbType.BigInt);
                    class2.com.Parameters["@seat_no"].Value = Convert_Cls.get_fieldvalue_int_0(row["seat_no"]);
                    class2.com.Parameters.Add("@Course_ID", OleDbType.Integer);
                    class2.com.Parameters.Add("@Course", OleDbType.WChar, 30);
                    class2.com.Parameters.Add("@Client_IP", OleDbType.WChar, 0x40);
                    class2.com.Parameters.Add("@Photo_File", OleDbType.WChar, 50);
                    // Stud_Name, Test_No, Lab_Name and Course are written without fallback.
                    string course = Convert_Cls.get_fieldvalue_str(row["Course"]);
                    class2.com.Parameters["@Course_ID"].Value = mainFrm.course_tbl.get_course_id_by_course_name(course);
                    class2.com.Parameters["@Course"].Value = course;
                    class2.com.Parameters["@Client_IP"].Value = "";
                    str2 = Convert_Cls.get_fieldvalue_str(row["Photo_File"]);
                    if (str2.Length < 1)
                    {
                        str2 = str;
                    }
                    class2.com.Parameters["@Photo_File"].Value = str2;
                    try
                    {
                        int num2 = class2.com.ExecuteNonQuery();
                        class2.com.Dispose();
                        if (num2 > 0)
                        {
                            num++;
                        }
                    }
                    catch (Exception exception)
                    {
                        // As in the non-_tgx copy, each failed row is reported in its own message
                        // box and then skipped.
                        System.Windows.Forms.MessageBox.Show(exception.Message);
                    }
                }
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Counts Student_Mess rows per exam session. With group true, counts are per session,
        /// course, course id, date and time, ordered by session and course. With group false, there
        /// is only one count per Test_No. The count column is named 考生人数. Returns null if the query
        /// fails.
        /// </summary>
        public DataTable get_testNO_num(OleDbConnection con, bool group)
        {
            tb_class class3 = new tb_class();
            if (group)
            {
                class3.sql = "SELECT Test_No, Course, Course_ID, Test_Date, Test_Time, count(*) AS 考生人数 FROM Student_Mess ";
                // Every selected column other than the count must appear in GROUP BY. A session
                // whose students carry two different dates therefore yields two rows.
                class3.sql += "GROUP BY Test_No, Test_Date, Test_Time, Course, Course_ID ";
                class3.sql += "ORDER BY Test_No,  Course";
            }
            else
            {
                // This branch has no ORDER BY, so row order is whatever the provider returns.
                class3.sql = "SELECT Test_No, count(*) AS 考生人数 FROM Student_Mess GROUP BY Test_No ";
            }
            class3.com = new OleDbCommand(class3.sql, con);
            try
            {
                class3.da = new OleDbDataAdapter();
                class3.da.SelectCommand = class3.com;
                DataTable dataTable = new DataTable();
                class3.da.Fill(dataTable);
                class3.com.Dispose();
                return dataTable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Counts Student_Mess rows per session, lab and course, ordered by session then lab. Each
        /// row carries the three values update_Test_Lab uses as its key, so the count can be
        /// written back with that method. Returns null if the query fails.
        /// </summary>
        public DataTable get_testLab_num(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "SELECT Test_No,Lab_Name, Course, count(*) AS 考生人数 FROM Student_Mess ";
            class2.sql += "GROUP BY Test_No, Lab_Name, Course ";
            class2.sql += "ORDER BY Test_No,  Lab_Name";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                class2.da = new OleDbDataAdapter();
                class2.da.SelectCommand = class2.com;
                DataTable dataTable = new DataTable();
                class2.da.Fill(dataTable);
                class2.com.Dispose();
                return dataTable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one Student_Mess row matching a caller-supplied condition, or null. The string
        /// is appended verbatim after WHERE, so it must be a complete condition with its own
        /// quoting.
        /// </summary>
        public DataRow get_same_row(OleDbConnection con, string select)
        {
            tb_class class2 = new tb_class();
            // Without ORDER BY, TOP 1 picks whichever matching row the provider returns first.
            class2.sql = "select top 1 * from Student_Mess where " + select;
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                class2.da = new OleDbDataAdapter();
                class2.da.SelectCommand = class2.com;
                DataTable dataTable = new DataTable();
                class2.da.Fill(dataTable);
                class2.com.Dispose();
                // When nothing matches, Rows[0] throws IndexOutOfRangeException. The catch turns
                // that into null, which is how "no match" reaches the caller.
                return dataTable.Rows[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts one reserve placeholder student into the session described by stud_row. Session,
        /// lab, date, time, course and the academic names are copied from stud_row, and everything
        /// personal is filled with placeholders. Returns true only when the insert affected a row.
        /// </summary>
        public bool insert_Reserve(OleDbConnection con, DataRow stud_row, int NO, string test_NO)
        {
            tb_class class4 = new tb_class();
            string str = "后备";
            // The generated id is unit id, then session number, then NO passed through
            // makestr_by_int with width argument 3. Example: unit "123456", session "01" and a
            // result of "005" give "12345601005". The same string becomes Stud_ID, Cert_ID and
            // Test_ID, so each call for one session needs a distinct NO.
            string str2 = mainFrm.unit_tbl.unit_id + test_NO + 新版校级报名管理系统.Interface.mainFuns.makestr_by_int(NO, 3);
            string str3 = "未填";
            class4.sql = "insert into Student_Mess(";
            class4.sql += "Year_ID,Year_No,Sub_Unit_ID,Acad_Name,Depa_Name,Spec_Name";
            class4.sql += ",Grade_Name,Class_Name,Stud_ID,Cert_Type,Cert_ID,Test_ID";
            // This column list puts Seat_No before Lab_Name. The copy inserts use the reverse
            // order, and the parameters at 698 and 699 are added in this method's order to match.
            class4.sql += ",Stud_Name,Stud_Sex,Test_No,Test_Date,Test_Time,Seat_No,Lab_Name";
            class4.sql += ",Course_ID,Course,Client_IP,Photo_File";
            class4.sql += ") values(";
            class4.sql += "?,?,?,?,?,?";
            class4.sql += ",?,?,?,?,?,?";
            class4.sql += ",?,?,?,?,?,?";
            class4.sql += ",?,?,?,?,?";
            class4.sql += ")";
            class4.com = new OleDbCommand(class4.sql, con);
            class4.com.Parameters.Add("@Year_ID", OleDbType.WChar, 2);
            class4.com.Parameters.Add("@Year_No", OleDbType.WChar, 1);
            class4.com.Parameters.Add("@Sub_Unit_ID", OleDbType.WChar, 4);
            class4.com.Parameters.Add("@Acad_Name", OleDbType.WChar, 50);
            class4.com.Parameters.Add("@Depa_Name", OleDbType.WChar, 50);
            class4.com.Parameters.Add("@Spec_Name", OleDbType.WChar, 0x80);
            class4.com.Parameters["@Year_ID"].Value = mainFrm.test_tbl.year_id;
            class4.com.Parameters["@Year_No"].Value = mainFrm.test_tbl.year_no;
            class4.com.Parameters["@Sub_Unit_ID"].Value = "0";
            class4.com.Parameters["@Acad_Name"].Value = Convert_Cls.get_fieldvalue_str(stud_row["Acad_Name"]);
            class4.com.Parameters["@Depa_Name"].Value = Convert_Cls.get_fieldvalue_str(stud_row["Depa_Name"]);
            class4.com.Parameters["@Spec_Name"].Value = Convert_Cls.get_fieldvalue_str(stud_row["Spec_Name"]);
            class4.com.Parameters.Add("@Grade_Name", OleDbType.WChar, 4);
            class4.com.Parameters.Add("@Class_Name", OleDbType.WChar, 50);
            class4.com.Parameters.Add("@Stud_ID", OleDbType.WChar, 20);
            class4.com.Parameters.Add("@Cert_Type", OleDbType.WChar, 10);
            class4.com.Parameters.Add("@Cert_ID", OleDbType.WChar, 0x20);
            class4.com.Parameters.Add("@Test_ID", OleDbType.WChar, 0x18);
            class4.com.Parameters["@Grade_Name"].Value = Convert_Cls.get_fieldvalue_str(stud_row["Grade_Name"]);
            // Class_Name, Cert_Type and Photo_File receive str3, while Grade_Name is copied from
            // stud_row.
            class4.com.Parameters["@Class_Name"].Value = str3;
            class4.com.Parameters["@Stud_ID"].Value = str2;
            class4.com.Parameters["@Cert_Type"].Value = str3;
            class4.com.Parameters["@Cert_ID"].Value = str2;
            class4.com.Parameters["@Test_ID"].Value = str2;
            class4.com.Parameters.Add("@Stud_Name", OleDbType.WChar, 20);
            class4.com.Parameters.Add("@Stud_Sex", OleDbType.WChar, 2);
            class4.com.Parameters.Add("@Test_No", OleDbType.WChar, 3);
            class4.com.Parameters.Add("@Test_Date", OleDbType.DBDate);
            class4.com.Parameters.Add("@Test_Time", OleDbType.DBTimeStamp);
            // Here Seat_No is bound as a 20-character string with value "999", whereas the copy
            // inserts bind it as BigInt.
            class4.com.Parameters.Add("@Seat_No", OleDbType.WChar, 20);
            class4.com.Parameters.Add("@Lab_Name", OleDbType.WChar, 50);
            class4.com.Parameters["@Stud_Name"].Value = str;
            class4.com.Parameters["@Stud_Sex"].Value = "待";
            class4.com.Parameters["@Test_No"].Value = Convert_Cls.get_fieldvalue_str(stud_row["Test_No"]);
            // Date and time are read from stud_row's own Test_Date and Test_Time columns, not the
            // t_date and t_time aliases. A row from get_same_row, which selects all Student_Mess
            // columns, supplies them.
            class4.com.Parameters["@Test_Date"].Value = Convert_Cls.get_fieldvalue_str(stud_row["Test_Date"]);
            class4.com.Parameters["@Test_Time"].Value = Convert_Cls.get_fieldvalue_str(stud_row["Test_Time"]);
            class4.com.Parameters["@Seat_No"].Value = "999";
            class4.com.Parameters["@Lab_Name"].Value = Convert_Cls.get_fieldvalue_str(stud_row["Lab_Name"]);
            class4.com.Parameters.Add("@Course_ID", OleDbType.Integer);
            class4.com.Parameters.Add("@Course", OleDbType.WChar, 30);
            class4.com.Parameters.Add("@Client_IP", OleDbType.WChar, 0x40);
            class4.com.Parameters.Add("@Photo_File", OleDbType.WChar, 50);
            string str4 = Convert_Cls.get_fieldvalue_str(stud_row["Course"]);
            // Course_ID is taken directly from stud_row instead of being looked up by course name.
            class4.com.Parameters["@Course_ID"].Value = Convert_Cls.get_fieldvalue_int(stud_row["Course_ID"]);
            class4.com.Parameters["@Course"].Value = str4;
            class4.com.Parameters["@Client_IP"].Value = "";
            class4.com.Parameters["@Photo_File"].Value = str3;
            try
            {
                int num2 = class4.com.ExecuteNonQuery();
                class4.com.Dispose();
                return (num2 > 0);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts a reserve placeholder without any source student. The session comes from
        /// test_NO, date and time from kstime, and the lab from lab_row. Course id 12 and its name
        /// are fixed, and the academic fields get str3. The id scheme and return value are the same
        /// as in insert_Reserve.
        /// </summary>
        public bool insert_Reserve_oral(OleDbConnection con, int NO, string test_NO, ksdtime_cls kstime, DataRow lab_row)
        {
            tb_class class4 = new tb_class();
            string str = "后备";
            // Identical id construction to insert_Reserve. Reserve rows made by either method for
            // the same session and NO would therefore collide on Stud_ID, Cert_ID and Test_ID.
            string str2 = mainFrm.unit_tbl.unit_id + test_NO + 新版校级报名管理系统.Interface.mainFuns.makestr_by_int(NO, 3);
            string str3 = "未填";
            class4.sql = "insert into Student_Mess(";
            class4.sql += "Year_ID,Year_No,Sub_Unit_ID,Acad_Name,Depa_Name,Spec_Name";
            class4.sql += ",Grade_Name,Class_Name,Stud_ID,Cert_Type,Cert_ID,Test_ID";
            class4.sql += ",Stud_Name,Stud_Sex,Test_No,Test_Date,Test_Time,Seat_No,Lab_Name";
            class4.sql += ",Course_ID,Course,Client_IP,Photo_File";
            class4.sql += ") values(";
            class4.sql += "?,?,?,?,?,?";
            class4.sql += ",?,?,?,?,?,?";
            class4.sql += ",?,?,?,?,?,?";
            class4.sql += ",?,?,?,?,?";
            class4.sql += ")";
            class4.com = new OleDbCommand(class4.sql, con);
            class4.com.Parameters.Add("@Year_ID", OleDbType.WChar, 2);
            class4.com.Parameters.Add("@Year_No", OleDbType.WChar, 1);
            class4.com.Parameters.Add("@Sub_Unit_ID", OleDbType.WChar, 4);
            class4.com.Parameters.Add("@Acad_Name", OleDbType.WChar, 50);
            class4.com.Parameters.Add("@Depa_Name", OleDbType.WChar, 50);
            class4.com.Parameters.Add("@Spec_Name", OleDbType.WChar, 0x80);
            class4.com.Parameters["@Year_ID"].Value = mainFrm.test_tbl.year_id;
            class4.com.Parameters["@Year_No"].Value = mainFrm.test_tbl.year_no;
            class4.com.Parameters["@Sub_Unit_ID"].Value = "0";
            class4.com.Parameters["@Acad_Name"].Value = str3;
            class4.com.Parameters["@Depa_Name"].Value = str3;
            class4.com.Parameters["@Spec_Name"].Value = str3;
            class4.com.Parameters.Add("@Grade_Name", OleDbType.WChar, 4);
            class4.com.Parameters.Add("@Class_Name", OleDbType.WChar, 50);
            class4.com.Parameters.Add("@Stud_ID", OleDbType.WChar, 20);
            class4.com.Parameters.Add("@Cert_Type", OleDbType.WChar, 10);
            class4.com.Parameters.Add("@Cert_ID", OleDbType.WChar, 0x20);
            class4.com.Parameters.Add("@Test_ID", OleDbType.WChar, 0x18);
            class4.com.Parameters["@Grade_Name"].Value = "2019";
            class4.com.Parameters["@Class_Name"].Value = str3;
            class4.com.Parameters["@Stud_ID"].Value = str2;
            class4.com.Parameters["@Cert_Type"].Value = str3;
            class4.com.Parameters["@Cert_ID"].Value = str2;
            class4.com.Parameters["@Test_ID"].Value = str2;
            class4.com.Parameters.Add("@Stud_Name", OleDbType.WChar, 20);
            class4.com.Parameters.Add("@Stud_Sex", OleDbType.WChar, 2);
            class4.com.Parameters.Add("@Test_No", OleDbType.WChar, 3);
            class4.com.Parameters.Add("@Test_Date", OleDbType.DBDate);
            class4.com.Parameters.Add("@Test_Time", OleDbType.DBTimeStamp);
            class4.com.Parameters.Add("@Seat_No", OleDbType.WChar, 20);
            class4.com.Parameters.Add("@Lab_Name", OleDbType.WChar, 50);
            class4.com.Parameters["@Stud_Name"].Value = str;
            class4.com.Parameters["@Stud_Sex"].Value = "待";
            // test_NO is written as Test_No and also embedded in the generated id, so the row's
            // session and its id always agree.
            class4.com.Parameters["@Test_No"].Value = test_NO;
            class4.com.Parameters["@Test_Date"].Value = Convert_Cls.get_fieldvalue_str(kstime.test_date);
            class4.com.Parameters["@Test_Time"].Value = Convert_Cls.get_fieldvalue_str(kstime.test_time);
            class4.com.Parameters["@Seat_No"].Value = "999";
            class4.com.Parameters["@Lab_Name"].Value = Convert_Cls.get_fieldvalue_str(lab_row["Lab_Name"]);
            class4.com.Parameters.Add("@Course_ID", OleDbType.Integer);
            class4.com.Parameters.Add("@Course", OleDbType.WChar, 30);
            class4.com.Parameters.Add("@Client_IP", OleDbType.WChar, 0x40);
            class4.com.Parameters.Add("@Photo_File", OleDbType.WChar, 50);
            // Course id 12 and this course name are the same pair update_Test_Lab_data writes into
            // every Test_Lab row.
            class4.com.Parameters["@Course_ID"].Value = 12;
            class4.com.Parameters["@Course"].Value = "英语口语";
            class4.com.Parameters["@Client_IP"].Value = "";
            class4.com.Parameters["@Photo_File"].Value = str3;
            try
            {
                int num = class4.com.ExecuteNonQuery();
                class4.com.Dispose();
                return (num > 0);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets Students on every Test_Mess row with the given Test_No. Returns the number of rows
        /// changed, 0 when the session does not exist, or -1 on error.
        /// </summary>
        public int update_test_mess(OleDbConnection con, string test_no, int num)
        {
            tb_class class2 = new tb_class();
            class2.sql = "update Test_Mess set Students=? where Test_No=?";
            class2.com = new OleDbCommand(class2.sql, con);
            // Names without "@" work because binding is positional. Students is added first and
            // Test_No second, matching the two placeholders.
            class2.com.Parameters.Add("Students", OleDbType.Integer);
            class2.com.Parameters["Students"].Value = num;
            class2.com.Parameters.Add("Test_No", OleDbType.WChar);
            class2.com.Parameters["Test_No"].Value = test_no;
            try
            {
                int num2 = class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return num2;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Sets Students on the Test_Lab rows matching session, lab and course. Returns the number
        /// of rows changed, 0 when none match, or -1 on error.
        /// </summary>
        public int update_Test_Lab(OleDbConnection con, string test_no, string lab_name, string course, int num)
        {
            tb_class class2 = new tb_class();
            class2.sql = "update Test_Lab set Students=? where Test_No=? and Lab_Name=? and Course=?";
            class2.com = new OleDbCommand(class2.sql, con);
            // The four parameters are added in placeholder order: Students, Test_No, Lab_Name,
            // Course.
            class2.com.Parameters.Add("Students", OleDbType.Integer);
            class2.com.Parameters["Students"].Value = num;
            class2.com.Parameters.Add("Test_No", OleDbType.WChar);
            class2.com.Parameters["Test_No"].Value = test_no;
            class2.com.Parameters.Add("Lab_Name", OleDbType.WChar);
            class2.com.Parameters["Lab_Name"].Value = lab_name;
            class2.com.Parameters.Add("Course", OleDbType.WChar);
            class2.com.Parameters["Course"].Value = course;
            try
            {
                int num2 = class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return num2;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Overwrites every Test_Mess row, since there is no WHERE clause. It writes the current
        /// year, period and test type from mainFrm.test_tbl, plus Sub_Unit_ID '0', both flags true
        /// and Test_Form 1. Rows built by insert_test_mess, which fills only seven columns, end up
        /// with the same constants insert_test_mess_tbl writes. Returns rows changed or -1.
        /// </summary>
        public int update_test_mess_data(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            // Three placeholders, bound in the order year_id, year_no, test_type. The other values
            // are literals inside the SQL.
            class2.sql = "UPDATE Test_Mess SET Year_ID = ?, Year_No =?, Sub_Unit_ID = '0', Test_Type = ?, UpLoad_Flag = true, Assign_Flag = true, Test_Form = 1;";
            class2.com = new OleDbCommand(class2.sql, con);
            class2.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            class2.com.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            class2.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            class2.com.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            class2.com.Parameters.Add("@test_type", OleDbType.WChar, 30);
            class2.com.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            try
            {
                int num = class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Overwrites every Test_Lab row, including Course, Course_ID and Invi_Lists. After it
        /// runs, all labs show course id 12 whatever courses insert_Test_Lab grouped on. Returns
        /// rows changed or -1.
        /// </summary>
        public int update_Test_Lab_data(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            // Two placeholders, bound in the order year_id, year_no. Course, Course_ID and
            // Invi_Lists are fixed literals.
            class2.sql = "UPDATE Test_Lab SET Year_ID = ?, Year_No = ?, Sub_Unit_ID = 0, Course='英语口语', Course_ID=12,Invi_Lists='未设置'";
            class2.com = new OleDbCommand(class2.sql, con);
            class2.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            class2.com.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            class2.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            class2.com.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            try
            {
                int num = class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Rebuilds Test_Mess from Student_Mess. It first empties the table, then inserts one row
        /// per distinct year, period, sub-unit, session, date and time, with Students set to the
        /// group size. Example: five students in session 001 and three in 002, all on one date and
        /// time, give two rows with Students 5 and 3. Returns rows inserted or -1.
        /// </summary>
        public int insert_test_mess(OleDbConnection con)
        {
            // The delete's result is ignored, so the insert runs even if the delete failed.
            this.dele_test_mess(con);
            tb_class class2 = new tb_class();
            // Test_Type, the flags and Test_Form are not set here. update_test_mess_data is the
            // method that writes them.
            class2.sql = "INSERT INTO Test_Mess ( Year_ID, Year_No, Sub_Unit_ID, Test_No, Test_Date, Test_Time, Students )";
            class2.sql += "SELECT Student_Mess.Year_ID, Student_Mess.Year_No, Student_Mess.Sub_Unit_ID, Student_Mess.Test_No, Student_Mess.Test_Date, Student_Mess.Test_Time, Count(*) AS Students";
            class2.sql += " FROM Student_Mess";
            class2.sql += " GROUP BY Student_Mess.Year_ID, Student_Mess.Year_No, Student_Mess.Sub_Unit_ID, Student_Mess.Test_No, Student_Mess.Test_Date, Student_Mess.Test_Time ";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                int num = class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Rebuilds Test_Lab from Student_Mess. It first empties the table, then inserts one row
        /// per distinct year, period, sub-unit, session, lab, course and course id, with the
        /// student count. Returns rows inserted or -1. Invi_Lists is left unset here;
        /// update_Test_Lab_data fills it.
        /// </summary>
        public int insert_Test_Lab(OleDbConnection con)
        {
            // As in insert_test_mess, the delete's outcome is not checked before inserting.
            this.dele_Test_Lab(con);
            tb_class class2 = new tb_class();
            class2.sql = "INSERT INTO Test_Lab ( Year_ID, Year_No, Sub_Unit_ID, Test_No, Lab_Name, Course, Course_ID,Students ) ";
            class2.sql += "SELECT Student_Mess.Year_ID, Student_Mess.Year_No, Student_Mess.Sub_Unit_ID, Student_Mess.Test_No, Student_Mess.Lab_Name, Student_Mess.Course, Student_Mess.Course_ID,Count(*) AS Students ";
            class2.sql += "FROM Student_Mess";
            class2.sql += " GROUP BY Student_Mess.Year_ID, Student_Mess.Year_No, Student_Mess.Sub_Unit_ID, Student_Mess.Test_No, Student_Mess.Lab_Name, Student_Mess.Course, Student_Mess.Course_ID";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                int num = class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Empties Test_Mess using Jet's "DELETE * FROM" form. Returns the number of rows removed,
        /// 0 for an already empty table, or -1 on error.
        /// </summary>
        public int dele_test_mess(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "DELETE * FROM Test_Mess;";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                int num = class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Same as dele_test_mess but for Test_Lab. insert_Test_Lab calls it before rebuilding.
        /// </summary>
        public int dele_Test_Lab(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "DELETE * FROM Test_Lab;";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                int num = class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns all Student_Mess rows ordered by session then student id, or null if the query
        /// fails.
        /// </summary>
        public DataTable get_Student_Mess(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "SELECT * FROM Student_Mess ";
            class2.sql += "ORDER BY Test_No,Stud_ID";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                class2.da = new OleDbDataAdapter();
                class2.da.SelectCommand = class2.com;
                DataTable dataTable = new DataTable();
                class2.da.Fill(dataTable);
                class2.com.Dispose();
                return dataTable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all Unit_Mess rows, or null on failure. insert_unit_mess_tbl reads only the
        /// first row of a table shaped like this.
        /// </summary>
        public DataTable get_unitMess(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "SELECT * FROM Unit_Mess ";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                class2.da = new OleDbDataAdapter();
                class2.da.SelectCommand = class2.com;
                DataTable dataTable = new DataTable();
                class2.da.Fill(dataTable);
                class2.com.Dispose();
                return dataTable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Adds the nullable 128-character lab_Contact and lab_Phone columns to Unit_Mess in one
        /// ALTER TABLE. Returns false on any failure, including when the columns already exist, so
        /// repeating the call on an altered table only yields false.
        /// </summary>
        public bool add_labcontact(OleDbConnection con)
        {
            tb_class class2 = new tb_class();
            class2.sql = "ALTER TABLE Unit_Mess ADD lab_Contact VARCHAR (128) NULL,lab_Phone VARCHAR (128) NULL";
            class2.com = new OleDbCommand(class2.sql, con);
            try
            {
                class2.com.ExecuteNonQuery();
                class2.com.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

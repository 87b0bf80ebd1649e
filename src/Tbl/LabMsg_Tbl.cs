/*
 * Reads and writes lab records in the labmsg table through the shared mainFrm.DB.dbconn
 * connection. Every query is scoped by unit_id, year_id and year_no. Each method builds a fresh
 * OleDbCommand whose ? placeholders are filled strictly in the order the parameters are added,
 * because OleDb ignores the parameter names. Labs can be grouped under a common positive linkno,
 * while 0 marks a lab that is in no group. Course lists are kept as one encoded string per column
 * and pass through get_course_list_str and get_course_list. Failures are caught and reported as
 * null or -1 instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;

namespace 新版校级报名管理系统.Tbl
{
    /// <summary>
    /// Stateless wrapper: each call creates its own tb_class, so instances hold no data between
    /// calls.
    /// </summary>
    public class LabMsg_Tbl
    {
        #region 查找
        /// <summary>
        /// Returns every lab of one unit/year_id/year_no sorted by lab_name, or null if the fill
        /// throws; DataAdapter.Fill opens and closes the connection itself when it is closed.
        /// </summary>
        public DataTable get_LabMsg_Tbl_dt(string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tb = new tb_class();
            tb.sql = "select * from labmsg where unit_id=? and year_id=? and year_no=? order by lab_name";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;

            try
            {
                DataTable labmsgtable = new DataTable();
                tb.da.Fill(labmsgtable);
                tb.com.Dispose();
                return labmsgtable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the labs in the unit/year scope whose lab_name equals the given name; callers
        /// test Rows.Count to see whether the name is taken, and null means the query failed.
        /// </summary>
        public DataTable lab_exist(string unit_id, string year_id, string year_no, string test_type, string lab_name)
        {
            tb_class tb = new tb_class();
            tb.sql = "select * from labmsg where unit_id=? and year_id=? and year_no=?  and lab_name=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            // Declared length 30 here, while insert and update declare lab_name with length 50.
            tb.com.Parameters.Add("@lab_name", OleDbType.WChar, 30);
            tb.com.Parameters["@lab_name"].Value = lab_name;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;

            try
            {
                DataTable labmsgtable = new DataTable();
                tb.da.Fill(labmsgtable);
                tb.com.Dispose();
                return labmsgtable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns only labs with b_canap=1, ordered by linkno so labs of one group come out next
        /// to each other.
        /// </summary>
        public DataTable get_LabMsg_Tbl_dt_canap(string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tb = new tb_class();
            // linkshu is a correlated count of rows in the same scope sharing this row's linkno;
            // the lab.linkno>0 condition makes it 0 for ungrouped rows, e.g. three labs with
            // linkno 2 each get linkshu 3, a lab with linkno 0 gets 0.
            tb.sql = "select lab_tbl.*,(select count(*) from labmsg as lab where lab.unit_id=lab_tbl.unit_id and lab.year_id=lab_tbl.year_id and lab.year_no=lab_tbl.year_no and lab.linkno=lab_tbl.linkno and lab.linkno>0) as linkshu from labmsg as lab_tbl where lab_tbl.unit_id=? and lab_tbl.year_id=? and lab_tbl.year_no=? and lab_tbl.b_canap=1 order by lab_tbl.linkno";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;

            try
            {
                DataTable labmsgtable = new DataTable();
                tb.da.Fill(labmsgtable);
                tb.com.Dispose();
                return labmsgtable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// bind chooses between ungrouped labs (linkno below 1) and grouped labs (linkno above 0);
        /// both sets are sorted by lab_name.
        /// </summary>
        public DataTable get_LabMsg_Tbl_dt(string unit_id, string year_id, string year_no, string test_type,bool bind)
        {
            tb_class tb = new tb_class();
            if (!bind)
            {
                tb.sql = "select * from labmsg where unit_id=? and year_id=? and year_no=? and linkno<1 order by lab_name";
            }
            else
            {
                tb.sql = "select * from labmsg where unit_id=? and year_id=? and year_no=? and linkno>0 order by lab_name";
            }
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;

            try
            {
                DataTable labmsgtable = new DataTable();
                tb.da.Fill(labmsgtable);
                tb.com.Dispose();
                return labmsgtable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same split as the overload above, further limited to labs with b_canap=1.
        /// </summary>
        public DataTable get_LabMsg_Tbl_dt_canap(string unit_id, string year_id, string year_no, string test_type, bool bind)
        {
            tb_class tb = new tb_class();
            if (!bind)
            {
                tb.sql = "select * from labmsg where unit_id=? and year_id=? and year_no=?  and linkno<1 and b_canap=1 order by lab_name";
            }
            else
            {
                tb.sql = "select * from labmsg where unit_id=? and year_id=? and year_no=? and linkno>0 and b_canap=1 order by lab_name";
            }
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;

            try
            {
                DataTable labmsgtable = new DataTable();
                tb.da.Fill(labmsgtable);
                tb.com.Dispose();
                return labmsgtable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the highest positive linkno in the scope, or -1 when the query throws, so -1
        /// must be told apart from a real group number.
        /// </summary>
        public int get_LabMsg_Tbl_maxno(string unit_id, string year_id, string year_no, string test_type)
        {
            tb_class tb = new tb_class();
            // Only positive linkno values count, so ungrouped rows never affect the result.
            tb.sql = "select max(linkno) as maxno from labmsg where unit_id=? and year_id=? and year_no=? and linkno>0 ";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;
            try
            {
                DataTable labmsgtable = new DataTable();
                tb.da.Fill(labmsgtable);
                tb.com.Dispose();
                if (labmsgtable == null || labmsgtable.Rows.Count < 1)
                {
                    return 0;
                }
                else
                {
                    // An aggregate with no matching rows still yields one row whose maxno is NULL,
                    // so the result then depends on how get_fieldvalue_int_0 treats a NULL field.
                    return Convert_Cls.get_fieldvalue_int_0(labmsgtable.Rows[0]["maxno"]);
                }
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region 合并并记上联合编号，取消合费，记上联合编号为0
        /// <summary>
        /// Puts the row with the given id into group linkno and returns the number of rows changed,
        /// 0 if the id does not exist, or -1 on error.
        /// </summary>
        public int bind_LabMsg_Tbl(long lid,int linkno)
        {
            tb_class tb = new tb_class();
            tb.sql = "update LabMsg set linkno=? where id=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            // Added before id because the first ? in the SQL is linkno.
            tb.com.Parameters.Add("linkno", OleDbType.WChar, 50);
            tb.com.Parameters.Add("id", OleDbType.BigInt);
            tb.com.Parameters["linkno"].Value = linkno;
            tb.com.Parameters["id"].Value = lid;
            try
            {
                int iRec = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return iRec;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Dissolves group linkno in the scope by resetting it to 0, but only on rows with
        /// b_canap=1; rows with another b_canap keep the number.
        /// </summary>
        public int cancel_LabMsg_Tbl_bind(string unit_id, string year_id, string year_no, string test_type, int linkno)
        {
            tb_class tb = new tb_class();
            tb.sql = "update labmsg set linkno=0 where unit_id=? and year_id=? and year_no=?  and linkno=? and b_canap=1";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@year_id", OleDbType.WChar, 2);
            tb.com.Parameters["@year_id"].Value = year_id;
            tb.com.Parameters.Add("@year_no", OleDbType.WChar, 1);
            tb.com.Parameters["@year_no"].Value = year_no;
            tb.com.Parameters.Add("@linkno", OleDbType.Integer);
            tb.com.Parameters["@linkno"].Value = linkno;

            try
            {
                int irec = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return irec;
            }
            catch
            {
                return -1;
            }

        }
        #endregion

        #region 对课程进行编码和解码
        /// <summary>
        /// Reverses get_course_list_str: the whole string is decoded once, split on ◎, and each
        /// piece is decoded again.
        /// </summary>
        public System.Collections.Generic.List<string> get_course_list(Course_Tbl course_tbl, string course_list_str)
        {
            System.Collections.Generic.List<string> courselist = new System.Collections.Generic.List<string>();
            try
            {
                course_list_str = Convert_Cls.get_fieldvalue_str_dbfield_decode(course_list_str);
                string testlisarray = course_list_str;
                foreach (string lab_course in testlisarray.Split('◎'))
                {
                    string lab_course_sub = Convert_Cls.get_fieldvalue_str_dbfield_decode(lab_course);
                    // Names that course_tbl does not recognise are dropped, so the result holds
                    // only currently valid courses.
                    if (course_tbl.check_course_by_course_name(lab_course_sub))
                    {
                        courselist.Add(lab_course_sub);
                    }
                }
            }
            catch
            {
            }
            return courselist;
        }

        /// <summary>
        /// Builds the stored form of a course list in two encoding layers. Each valid course is
        /// encoded and joined with ◎, and the joined string is encoded again. For [A, B] the result
        /// is encode(encode(A)◎encode(B)). Unknown courses are skipped.
        /// </summary>
        public string get_course_list_str(Course_Tbl course_tbl, System.Collections.Generic.List<string> course_list)
        {
            string course_str = "";
            try
            {
                foreach (string course in course_list)
                {
                    if (course_tbl.check_course_by_course_name(course))
                    {
                        course_str = course_str + Convert_Cls.get_fieldvalue_str_dbfield_encode(course) + "◎";
                    }
                }
                // Removes the separator left after the last course; with no valid course the
                // string stays empty and is still passed through encode.
                if (course_str.EndsWith("◎"))
                {
                    course_str = course_str.Substring(0, course_str.Length - 1);
                }
                course_str = Convert_Cls.get_fieldvalue_str_dbfield_encode(course_str);
            }
            catch
            {
                course_str = "";
            }

            return course_str;
        }

        /// <summary>
        /// Display form of the list: valid course names joined with 、, with no encoding, e.g. [A,
        /// B] gives A、B.
        /// </summary>
        public string get_course_list_str_show(Course_Tbl course_tbl, System.Collections.Generic.List<string> course_list)
        {
            string course_str = "";
            try
            {
                foreach (string course in course_list)
                {
                    if (course_tbl.check_course_by_course_name(course))
                    {
                        course_str = course_str + course + "、";
                    }
                }
                if (course_str.EndsWith("、"))
                {
                    course_str = course_str.Substring(0, course_str.Length - 1);
                }
            }
            catch
            {
                course_str = "";
            }

            return course_str;
        }
        #endregion

        #region 插入、更新和删除
        /// <summary>
        /// Inserts a lab and returns the affected row count, or -1 on error. The course lists are
        /// stored through get_course_list_str, so invalid names are silently dropped.
        /// </summary>
        public int insert_LabMsg_Tbl_row(string unit_id, string year_id, string year_no, string test_type,
            string lab_name, int max_shu, int b_canap,
            System.Collections.Generic.List<string> yx_course_list, System.Collections.Generic.List<string> no_course_list, Course_Tbl course_tbl)
        {
            tb_class tb = new tb_class();
            tb.sql = "insert into LabMsg(unit_id,year_id,year_no,test_type,Lab_Name,max_shu,b_canap,yxlist,nolist,linkno) values(?,?,?,?,?,?,?,?,?,?)";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            // Parameters are added in the column order of the INSERT so they match the positional
            // ? markers.
            tb.com.Parameters.Add("unit_id", OleDbType.WChar, 6);
            tb.com.Parameters.Add("year_id", OleDbType.WChar, 2);
            tb.com.Parameters.Add("year_no", OleDbType.WChar, 1);
            tb.com.Parameters.Add("test_type", OleDbType.WChar, 30);
            tb.com.Parameters.Add("lab_name", OleDbType.WChar, 50);
            tb.com.Parameters.Add("max_shu", OleDbType.Integer);
            tb.com.Parameters.Add("b_canap", OleDbType.Integer);
            tb.com.Parameters.Add("yxlist", OleDbType.LongVarWChar, 1000);
            tb.com.Parameters.Add("nolist", OleDbType.LongVarWChar, 1000);
            tb.com.Parameters.Add("linkno", OleDbType.Integer);

            tb.com.Parameters["unit_id"].Value = unit_id;
            tb.com.Parameters["year_id"].Value = year_id;
            tb.com.Parameters["year_no"].Value = year_no;
            tb.com.Parameters["test_type"].Value = test_type;
            tb.com.Parameters["lab_name"].Value = lab_name;
            tb.com.Parameters["max_shu"].Value = max_shu;
            tb.com.Parameters["b_canap"].Value = b_canap;
            tb.com.Parameters["yxlist"].Value = get_course_list_str(course_tbl, yx_course_list);
            tb.com.Parameters["nolist"].Value = get_course_list_str(course_tbl, no_course_list);
            // A new lab always starts ungrouped.
            tb.com.Parameters["linkno"].Value = 0;
            try
            {
                int iRec = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return iRec;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Changes name, capacity, b_canap and both course lists of the row with this id; scope
        /// fields and linkno are left as they are.
        /// </summary>
        public int update_LabMsg_Tbl_row(long lid, string lab_name, int max_shu, int b_canap,
            System.Collections.Generic.List<string> yx_course_list, System.Collections.Generic.List<string> no_course_list, Course_Tbl course_tbl)
        {
            tb_class tb = new tb_class();
            tb.sql = "update LabMsg set lab_name=?,max_shu=?,b_canap=?,yxlist=?,nolist=? where id=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("lab_name", OleDbType.WChar, 50);
            tb.com.Parameters.Add("max_shu", OleDbType.Integer);
            tb.com.Parameters.Add("b_canap", OleDbType.Integer);
            tb.com.Parameters.Add("yxlist", OleDbType.LongVarWChar, 1000);
            tb.com.Parameters.Add("nolist", OleDbType.LongVarWChar, 1000);
            tb.com.Parameters.Add("id", OleDbType.BigInt);

            tb.com.Parameters["lab_name"].Value = lab_name;
            tb.com.Parameters["max_shu"].Value = max_shu;
            tb.com.Parameters["b_canap"].Value = b_canap;
            tb.com.Parameters["yxlist"].Value = get_course_list_str(course_tbl, yx_course_list);
            tb.com.Parameters["nolist"].Value = get_course_list_str(course_tbl, no_course_list);
            tb.com.Parameters["id"].Value = lid;
            try
            {
                int iRec = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return iRec;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Deletes the row with this id without touching the linkno of the other rows in its group.
        /// </summary>
        public int delete_LabMsg_Tbl_row(long lid)
        {
            tb_class tb = new tb_class();
            tb.sql = "delete from LabMsg  where id=?";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("id", OleDbType.BigInt);
            tb.com.Parameters["id"].Value = lid;
            try
            {
                int iRec = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return iRec;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Resets to 0 every row that shares the scope and the linkno of the given row, the row
        /// itself included, and does so whatever its b_canap. If that row is ungrouped, the other
        /// ungrouped rows in its scope are matched too and counted in the return value.
        /// </summary>
        public int cancel_LabMsg_Tbl_bind(long lid)
        {
            tb_class tb = new tb_class();
            tb.sql = "update LabMsg set linkno=0 where linkno in (select linkno from LabMsg  where id=?) and unit_id in (select unit_id from LabMsg where id=?) and year_id in (select year_id from LabMsg where id=?) and year_no in (select year_no from LabMsg where id=?)";
            tb.com = new OleDbCommand(tb.sql, mainFrm.DB.dbconn);
            tb.com.Parameters.Add("id", OleDbType.BigInt);
            tb.com.Parameters["id"].Value = lid;
            // The SQL has four ? markers that all take the id, so three more copies are added
            // after the first; their names only have to be distinct.
            for (int i = 1; i < 4; i++) tb.com.Parameters.Add("id" + i, OleDbType.BigInt).Value = lid;
            try
            {
                int iRec = tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return iRec;
            }
            catch
            {
                return -1;
            }
        }
        #endregion
    }
}

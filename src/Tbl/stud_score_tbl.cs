/*
 * Reads and writes student score records in OLE DB tables reached through the shared connection
 * mainFrm.DB.dbconn. Stud_Score_Tbl serves both as a record buffer and as the access layer:
 * callers fill its public fields, then call insert_stud_record, update_stud_row or
 * update_stud_cert, which bind those fields as positional "?" parameters. Other methods run counts
 * and statistics, filtered selects, table creation from a table named model, deletes, and lookups
 * in the connection's schema. Every query method catches any exception and returns null, and every
 * command method returns -1, so callers must check for these values. Table names and
 * caller-supplied where, group-by and select fragments are joined straight into the SQL text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;


namespace 新版校级报名管理系统.Tbl
{
    /// <summary>
    /// One student result row held in public fields. The methods that write a row read these
    /// fields, so every field a method binds must be set before the call; fields left untouched
    /// keep their initial values, such as empty strings and false.
    /// </summary>
    public class Stud_Score_Tbl
    {
        public string KS_year = "";
        public string KS_xh = "";
        public string Unit_ID = "";
        public string KS_type = "";
        public string stud_id = "";
        public string stud_name = "";
        public string stud_name_new = "";
        /// <summary>
        /// Held as double, but insert_stud_record and update_stud_row bind it as OleDbType.Single.
        /// In the statistic queries, negative values have special meaning: -1 and -2 are counted
        /// separately, and any negative is left out of the average.
        /// </summary>
        public double total;
        public string test_id = "";
        public string course = "";
        public string cert_type = "";
        public string cert_type_new = "";
        public string cert_id = "";
        public string cert_id_new = "";
        public string KS_XY = "";
        public string KS_ZY = "";
        public string KS_ZY_new = "";
        public string KS_NJ = "";
        public string KS_class = "";
        /// <summary>
        /// Filters the pass list in get_Stud_Score_Tbl_dt and is counted by the statistic queries;
        /// set_cert_by_long_id writes it per row.
        /// </summary>
        public bool IF_cert;
        public string photofile = "";
        public string photofile_new = "";
        public string photofile_name = "";
        public string CERT_NO="";
        /// <summary>
        /// Starts at the same default date that set_cert_by_long_id writes, so a new record carries
        /// that default until update_applytime_long_id replaces it.
        /// </summary>
        public DateTime Apply_cert_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
        /// <summary>
        /// Counted under the 已领证 alias in the statistics and set in bulk by update_stud_FZ.
        /// </summary>
        public bool IF_fz;

        /// <summary>
        /// When IF_PASS is true, only rows with total of 60 or more and IF_cert still false are
        /// returned. For example, a row with 75 and IF_cert false is kept, while a row with 75 and
        /// IF_cert true, or a row with 59, is dropped. Either way, rows are sorted by KS_XY, KS_ZY,
        /// KS_NJ, then KS_class.
        /// </summary>
        public DataTable get_Stud_Score_Tbl_dt(string tbl_name,bool IF_PASS)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();

            if (IF_PASS)
            {
                tmptb.sql = "Select * from "+tbl_name + " as stud_tbl where (total>=60 and IF_cert=false) order by KS_XY, KS_ZY,KS_NJ,KS_class";
            }
            else
            {
                tmptb.sql = "Select * from "+tbl_name + " as stud_tbl order by KS_XY, KS_ZY,KS_NJ,KS_class";
            }
                    
            // The command uses the shared connection. DataAdapter.Fill opens it if it is closed
            // and restores its state afterwards, so this method works with the connection open or
            // closed.
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);

            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                // Any failure, such as a missing table, gives null rather than an empty table.
                return null;
            }
        }

        /// <summary>
        /// Returns the single row of whole-table statistics. With totals 80, 50, -1 and -2: 总人数 is
        /// 4, 考试人数 is 3 (only -1 is left out), 缺考人数 is 1, 作弊人数 is 1, 及格人数 is 1, and 平均分 is 65. The
        /// average is 65 because iif turns negatives into null and avg skips nulls. On an empty
        /// table there is still one row: count is 0 and the other aggregates come back as DBNull.
        /// </summary>
        public DataRow get_tj_by_tbl_name(string tbl_name)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "SELECT count(*) AS 总人数, sum(iif(total=-1,0,1)) AS 考试人数, sum(iif(total=-1,1,0)) AS 缺考人数, sum(iif(total=-2,1,0)) AS 作弊人数,";
            tmptb.sql += " sum(iif(total>=60,1,0)) AS 及格人数, sum(iif(IF_fz,1,0)) AS 已领证 ,sum(iif(IF_cert,1,0)) AS 已申请,avg(iif(total<0,null,total)) as 平均分";
            tmptb.sql = tmptb.sql + " FROM " +tbl_name;
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                // An aggregate query with no GROUP BY always yields exactly one row, so Rows[0]
                // exists whenever Fill succeeds.
                return dt.Rows[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The where text is appended directly after the KS_type condition, so it must begin with
        /// its own leading space and a connector such as " and", or be empty.
        /// </summary>
        public DataTable get_tbl_by_where(string tbl_name, string where)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "SELECT * ";
            tmptb.sql = tmptb.sql + " FROM " + tbl_name + " where KS_type=?";
            tmptb.sql += where;
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("@KS_type", OleDbType.WChar, 20);
            // KS_type is not taken from this object's field. It comes from the current test type
            // on mainFrm.test_tbl, so results follow whatever test is selected in the main form.
            tmptb.com.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A grouped version of the statistics without the 已申请 column. select_name is placed right
        /// before count(*), so a non-empty value must end with a comma, for example "KS_XY," paired
        /// with a group_by of " group by KS_XY". where must start with a connector such as " and",
        /// because it follows the KS_type condition, and group_by comes after it.
        /// </summary>
        public DataTable get_tj_by_tbl_name(string tbl_name,string where,string group_by,string select_name)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "SELECT " + select_name + "count(*) AS 总人数, sum(iif(total=-1,0,1)) AS 考试人数, sum(iif(total=-1,1,0)) AS 缺考人数, sum(iif(total=-2,1,0)) AS 作弊人数,sum(iif(total>=60,1,0)) AS 及格人数, sum(iif(IF_fz,1,0)) AS 已领证 ,avg(iif(total<0,null,total)) as 平均分";
            tmptb.sql = tmptb.sql + " FROM " +tbl_name +" where KS_type=?";
            tmptb.sql = tmptb.sql  + where+ group_by;
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("@KS_type", OleDbType.WChar, 20);
            tmptb.com.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Counts rows per KS_year, KS_xh and KS_type combination. count(id) relies on the table
        /// having an id column.
        /// </summary>
        public DataTable get_tj_dete(string tbl_name)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "select KS_year,KS_xh,KS_type,count(id) as num";
            tmptb.sql = tmptb.sql + " FROM " +tbl_name + " group by KS_year, KS_xh, KS_type";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Counts rows with IF_cert true, grouped by their Apply_cert_time, giving one row per
        /// distinct application time.
        /// </summary>
        public DataTable get_BZ_num(string tbl_name)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "select Apply_cert_time,count(id) as num";
            tmptb.sql = tmptb.sql + " FROM " +tbl_name + " where IF_cert=true "+" group by Apply_cert_time";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Drops the whole table. ExecuteNonQuery needs the shared connection already open. The
        /// non-negative count it returns does not count deleted rows, so callers should only
        /// compare the result with -1.
        /// </summary>
        public int dete_tbl(string tbl_name)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "drop   table " + tbl_name;
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Deletes the rows matching all three keys. The return value is the number of deleted
        /// rows, 0 when nothing matched, or -1 on error.
        /// </summary>
        public int dete_by_tbl(string tbl_name,string KS_year,string KS_xh,string KS_type)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "DELETE * FROM " + tbl_name ;
            tmptb.sql =tmptb.sql  + " where  KS_year=? and  KS_xh=? and  KS_type=?";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            // OLE DB binds "?" markers by position, not by name. The three Add calls must stay in
            // the same order as KS_year, KS_xh and KS_type appear in the WHERE clause.
            tmptb.com.Parameters.Add("@KS_year", OleDbType.WChar, 2);
            tmptb.com.Parameters["@KS_year"].Value = KS_year; 
            tmptb.com.Parameters.Add("@KS_xh", OleDbType.WChar, 1);
            tmptb.com.Parameters["@KS_xh"].Value =KS_xh;
            tmptb.com.Parameters.Add("@KS_type", OleDbType.WChar, 20);
            tmptb.com.Parameters["@KS_type"].Value =KS_type;
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns true only when a schema row's TABLE_NAME equals tbl_name under the ordinal,
        /// case-sensitive string ==. A schema read that fails returns false, the same as a table
        /// that is not found.
        /// </summary>
        public bool exist_tbl(string tbl_name)
        {
            try
            {
                DataTable schemaTable = mainFrm.DB.dbconn.GetSchema("Tables", null);
                if (schemaTable == null)
                {
                    return false;
                }            
                foreach (DataRow thisrow in schemaTable.Rows)
                {
                    if (Convert_Cls.get_fieldvalue_str(thisrow["TABLE_NAME"])== tbl_name) {
                        return true;
                    }

                }
                return false;
            }
            catch
            {
                return false;
            } 
        }

        /// <summary>
        /// Lists the schema rows whose names end in tgx, sorted by name in descending order. In
        /// DataTable.Select a LIKE pattern uses * as the wildcard. The result is null when the
        /// schema cannot be read, and an empty array when nothing matches.
        /// </summary>
        public DataRow[] get_tgx_tbl_name()
        {
            try
            {
                DataTable schemaTable = mainFrm.DB.dbconn.GetSchema("Tables", null);
                if (schemaTable == null)
                {
                    return null;
                }            
                return schemaTable.Select("TABLE_NAME like '*tgx'","TABLE_NAME desc");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The table name is derived rather than passed in: KS_year + KS_xh + "tgx". For example,
        /// year "21" and number "1" give table 211tgx. The same six values are then matched as
        /// WHERE parameters, so a row is found only if its key fields also match the table it lives
        /// in.
        /// </summary>
        public DataTable find_stud(string KS_year, string KS_xh,string Unit_ID,string KS_type,string stud_id,string course)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "Select * from " +KS_year+KS_xh+ "tgx as stud_tbl ";
            tmptb.sql += " where stud_tbl.KS_year=? and stud_tbl.KS_xh=? and stud_tbl.Unit_ID=? and stud_tbl.KS_type=? and stud_tbl.stud_id=? and stud_tbl.course=? ";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            // Parameter order must follow the "?" order in the WHERE clause. The sizes match the
            // column widths used by insert_stud_record.
            tmptb.com.Parameters.Add("@KS_year", OleDbType.WChar, 2);
            tmptb.com.Parameters.Add("@KS_xh", OleDbType.WChar, 1);
            tmptb.com.Parameters.Add("@Unit_ID", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("@KS_type", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("@stud_id", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("@course", OleDbType.WChar, 20);

            tmptb.com.Parameters["@KS_year"].Value = KS_year;
            tmptb.com.Parameters["@KS_xh"].Value = KS_xh;
            tmptb.com.Parameters["@Unit_ID"].Value = Unit_ID;
            tmptb.com.Parameters["@KS_type"].Value = KS_type;
            tmptb.com.Parameters["@stud_id"].Value = stud_id;
            tmptb.com.Parameters["@course"].Value = course;
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }

        }
        ////////////////////////创建表
        public bool creat_tbl(string tbl_name)
        { 
            tb_class tmptb = new tb_class();
            //生成表格
            tmptb.sql = "select * into " + tbl_name + " from model";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            try
            {
                tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return true;
            }
            catch
            {
                return false;
            } 
        }
        //////////////////////////////插入成绩记录
        public int insert_stud_record(string tbl_name )
        {
            tb_class tmptb = new tb_class();
            tmptb.sql = "insert into " +tbl_name + " (KS_year,	KS_xh,Unit_ID,KS_type,stud_id,stud_name,stud_name_new,total,test_id	,course,";
            tmptb.sql += " cert_type,cert_type_new,cert_id,cert_id_new,KS_XY,KS_ZY,KS_ZY_new,KS_NJ,KS_class,IF_cert,photofile,photofile_new,photofile_name,CERT_NO,Apply_cert_time,IF_fz";
            tmptb.sql += ") values (?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,	?,?,?)";

            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            // Parameters are added in exactly the order of the column list above, with Value
            // assignments interleaved. Only the order of the Add calls decides which "?" each
            // value fills, so a new column needs its Add call in the matching position.
            tmptb.com.Parameters.Add("KS_year", OleDbType.WChar, 2);
            tmptb.com.Parameters.Add("KS_xh", OleDbType.WChar, 1);
            tmptb.com.Parameters.Add("Unit_ID", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("KS_type", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("stud_id", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("stud_name", OleDbType.WChar, 12);
            tmptb.com.Parameters.Add("stud_name_new", OleDbType.WChar, 12);
            tmptb.com.Parameters.Add("total", OleDbType.Single );
            tmptb.com.Parameters["KS_year"].Value = KS_year;
            tmptb.com.Parameters["KS_xh"].Value = KS_xh;
            tmptb.com.Parameters["Unit_ID"].Value = Unit_ID;
            tmptb.com.Parameters["KS_type"].Value = KS_type;
            tmptb.com.Parameters["stud_id"].Value = stud_id;
            tmptb.com.Parameters["stud_name"].Value = stud_name;
            tmptb.com.Parameters["stud_name_new"].Value = stud_name_new;
            tmptb.com.Parameters["total"].Value = total;
            tmptb.com.Parameters.Add("test_id", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("course", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("cert_type", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("cert_type_new", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("cert_id", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("cert_id_new", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("KS_XY", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("KS_ZY", OleDbType.WChar, 20);
            tmptb.com.Parameters["test_id"].Value = test_id;
            tmptb.com.Parameters["course"].Value = course;
            tmptb.com.Parameters["cert_type"].Value = cert_type;
            tmptb.com.Parameters["cert_type_new"].Value = cert_type_new;
            tmptb.com.Parameters["cert_id"].Value = cert_id;
            tmptb.com.Parameters["cert_id_new"].Value = cert_id_new;
            tmptb.com.Parameters["KS_XY"].Value = KS_XY;
            tmptb.com.Parameters["KS_ZY"].Value = KS_ZY;
            tmptb.com.Parameters.Add("KS_ZY_new", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("KS_NJ", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("KS_class", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("IF_cert", OleDbType.Boolean );
            tmptb.com.Parameters.Add("photofile", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("photofile_new", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("photofile_name", OleDbType.WChar, 50);
            tmptb.com.Parameters.Add("CERT_NO", OleDbType.WChar, 40);
            tmptb.com.Parameters.Add("Apply_cert_time", OleDbType.DBTimeStamp );
            tmptb.com.Parameters.Add("IF_fz", OleDbType.Boolean);
            tmptb.com.Parameters["KS_ZY_new"].Value = KS_ZY_new;
            tmptb.com.Parameters["KS_NJ"].Value = KS_NJ;
            tmptb.com.Parameters["KS_class"].Value = KS_class;
            tmptb.com.Parameters["IF_cert"].Value = IF_cert;
            tmptb.com.Parameters["photofile"].Value = photofile;
            tmptb.com.Parameters["photofile_new"].Value = photofile_new;
            tmptb.com.Parameters["photofile_name"].Value = photofile_name;
            tmptb.com.Parameters["CERT_NO"].Value = CERT_NO;
            tmptb.com.Parameters["Apply_cert_time"].Value = Apply_cert_time;
            tmptb.com.Parameters["IF_fz"].Value = IF_fz;
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }          
        }
        //////////////////////更新单行报证信息
        public int update_stud_cert(string tbl_name)
        {
            tb_class tmptb = new tb_class();
            tmptb.sql = "update " + tbl_name +" set ";
            tmptb.sql += "stud_name_new=?,";
            tmptb.sql += " cert_type_new=?,cert_id_new=?,KS_XY=?,KS_ZY_new=?,KS_class=?,IF_cert=?,photofile_new=?";
            tmptb.sql += " where KS_type=? and stud_id=? and test_id=?";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("stud_name_new", OleDbType.WChar, 12);
            tmptb.com.Parameters.Add("cert_type_new", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("cert_id_new", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("KS_XY", OleDbType.WChar, 20);
            tmptb.com.Parameters["stud_name_new"].Value = stud_name_new;
            tmptb.com.Parameters["cert_type_new"].Value = cert_type_new;
            tmptb.com.Parameters["cert_id_new"].Value = cert_id_new;
            tmptb.com.Parameters["KS_XY"].Value = KS_XY;
            tmptb.com.Parameters.Add("KS_ZY_new", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("KS_class", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("IF_cert", OleDbType.Boolean);
            tmptb.com.Parameters.Add("photofile_new", OleDbType.WChar, 30);
            tmptb.com.Parameters["KS_ZY_new"].Value = KS_ZY_new;
            tmptb.com.Parameters["KS_class"].Value =  KS_class;
            tmptb.com.Parameters["IF_cert"].Value = IF_cert;
            tmptb.com.Parameters["photofile_new"].Value = photofile_new;

            // The three WHERE parameters come after the eight SET parameters because binding is
            // positional.
            tmptb.com.Parameters.Add("KS_type", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("stud_id", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("test_id", OleDbType.WChar, 20);
            tmptb.com.Parameters["KS_type"].Value =mainFrm.test_tbl.test_type;
            tmptb.com.Parameters["stud_id"].Value = stud_id; 
            tmptb.com.Parameters["test_id"].Value = test_id; 
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }


        }
        /////////////////////////////修改发证状态
        public int update_stud_FZ(string tbl_name, bool IF_fz,DateTime Apply_cert_time)
        {
            tb_class tmptb = new tb_class();
            tmptb.sql = "update " + tbl_name + " set ";
            tmptb.sql += "IF_fz=?";
            tmptb.sql += " where Apply_cert_time=?";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("IF_fz", OleDbType.Boolean);
            tmptb.com.Parameters["IF_fz"].Value = IF_fz;
            tmptb.com.Parameters.Add("Apply_cert_time", OleDbType.DBTimeStamp);
            tmptb.com.Parameters["Apply_cert_time"].Value = Apply_cert_time;

            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }
        }
        //////////////////////////////用行ID 更新
        public int update_by_long_id(string tbl_name, string long_id)
        {
            tb_class tmptb = new tb_class();
            tmptb.sql = "update " +tbl_name + " set ";
            tmptb.sql += "stud_name_new=?,";
            tmptb.sql += "	cert_type_new=?,cert_id_new=?,KS_XY=?,KS_ZY_new=?,KS_NJ=?,KS_class=?";
            tmptb.sql  +=" where id=?";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("stud_name_new", OleDbType.WChar, 12);
            tmptb.com.Parameters.Add("cert_type_new", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("cert_id_new", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("KS_XY", OleDbType.WChar, 20);
            tmptb.com.Parameters["stud_name_new"].Value = stud_name_new;
            tmptb.com.Parameters["cert_type_new"].Value = cert_type_new;
            tmptb.com.Parameters["cert_id_new"].Value = cert_id_new;
            tmptb.com.Parameters["KS_XY"].Value = KS_XY;
            tmptb.com.Parameters.Add("KS_ZY_new", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("KS_NJ", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("KS_class", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("id", OleDbType.BigInt );
            tmptb.com.Parameters["KS_ZY_new"].Value = KS_ZY_new;
            tmptb.com.Parameters["KS_NJ"].Value = KS_NJ;
            tmptb.com.Parameters["KS_class"].Value = KS_class;
            tmptb.com.Parameters["id"].Value =Convert_Cls.get_fieldvalue_int(long_id);
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }
        }
        //////////////////////////////////用LONG ID修改照片文件名
        public int update_photoFile_long_id(string tbl_name, string long_id,string photo_name)
        {
            tb_class tmptb = new tb_class();
            tmptb.sql = "update " + tbl_name + " set ";
            tmptb.sql += "photofile_new=?,photofile_name=? ";
            tmptb.sql += " where id=?";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("photofile_new", OleDbType.WChar, 30);
            tmptb.com.Parameters["photofile_new"].Value = stud_id;

            tmptb.com.Parameters.Add("photofile_name", OleDbType.WChar, 50);
            tmptb.com.Parameters["photofile_name"].Value = photo_name;

            tmptb.com.Parameters.Add("id", OleDbType.BigInt);
            tmptb.com.Parameters["id"].Value = Convert_Cls.get_fieldvalue_int(long_id);
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }
        }
        ////////////////////////////////////////////////更新申请时间
        public int update_applytime_long_id(string tbl_name, string long_id, DateTime apply_time)
        {
            tb_class tmptb = new tb_class();
            tmptb.sql = "update " + tbl_name + " set ";
            tmptb.sql += "Apply_cert_time=? ";
            tmptb.sql += " where id=?";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("Apply_cert_time", OleDbType.DBTimeStamp);
            tmptb.com.Parameters["Apply_cert_time"].Value = apply_time;
            tmptb.com.Parameters.Add("id", OleDbType.BigInt);
            tmptb.com.Parameters["id"].Value = Convert_Cls.get_fieldvalue_int(long_id);
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns rows of the current test type (mainFrm.test_tbl.test_type). search_string
        /// follows the KS_type condition and must therefore start with a connector such as " and"
        /// or an order-by clause, or be empty.
        /// </summary>
        public DataTable search_by_where(string tbl_name, string search_string)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "SELECT *";
            tmptb.sql = tmptb.sql + " FROM " +tbl_name +" where KS_type=?  "+search_string;
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("@KS_type", OleDbType.WChar,20);
            tmptb.com.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            } 

        }

        /// <summary>
        /// Like search_by_where, but also requires an exact Apply_cert_time match. The two
        /// parameters are added in the same order as their "?" markers.
        /// </summary>
        public DataTable search_by_where_time(string tbl_name, string search_string,DateTime apply_time)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();

            tmptb.sql = "SELECT *";
            tmptb.sql = tmptb.sql + " FROM " + tbl_name + " where KS_type=? and  Apply_cert_time=? " + search_string;
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("@KS_type", OleDbType.WChar, 20);
            tmptb.com.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
            tmptb.com.Parameters.Add("@Apply_cert_time", OleDbType.DBTimeStamp);
            tmptb.com.Parameters["@Apply_cert_time"].Value = apply_time;
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }




        //////////////////////更新成绩
        public int update_stud_row(string tbl_name)
        {
            tb_class tmptb = new tb_class();
            tmptb.sql = "update " + tbl_name + " set ";
            tmptb.sql += "stud_name=?,stud_name_new=?,total=?,test_id=?	,";
            tmptb.sql += " cert_type=?,	cert_type_new=?,cert_id=?,cert_id_new=?,KS_XY=?,KS_ZY=?,KS_ZY_new=?,KS_NJ=?,KS_class=?,IF_cert=?,photofile=?,photofile_new=?,CERT_NO=?,Apply_cert_time=?";
            tmptb.sql += " where KS_year=? and KS_xh=? and Unit_ID=? and KS_type=? and stud_id=? and course=?";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);

            tmptb.com.Parameters.Add("stud_name", OleDbType.WChar, 12);
            tmptb.com.Parameters.Add("stud_name_new", OleDbType.WChar, 12);
            tmptb.com.Parameters.Add("total", OleDbType.Single );
            tmptb.com.Parameters["stud_name"].Value = stud_name;
            tmptb.com.Parameters["stud_name_new"].Value = stud_name_new;
            tmptb.com.Parameters["total"].Value = total;
            tmptb.com.Parameters.Add("test_id", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("cert_type", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("cert_type_new", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("cert_id", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("cert_id_new", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("KS_XY", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("KS_ZY", OleDbType.WChar, 20);
            tmptb.com.Parameters["test_id"].Value = test_id;
            tmptb.com.Parameters["cert_type"].Value = cert_type;
            tmptb.com.Parameters["cert_type_new"].Value = cert_type_new;
            tmptb.com.Parameters["cert_id"].Value = cert_id;
            tmptb.com.Parameters["cert_id_new"].Value = cert_id_new;
            tmptb.com.Parameters["KS_XY"].Value = KS_XY;
            tmptb.com.Parameters["KS_ZY"].Value = KS_ZY;
            tmptb.com.Parameters.Add("KS_ZY_new", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("KS_NJ", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("KS_class", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("IF_cert", OleDbType.Boolean);
            tmptb.com.Parameters.Add("photofile", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("photofile_new", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("CERT_NO", OleDbType.WChar, 40);
            tmptb.com.Parameters.Add("Apply_cert_time", OleDbType.DBTimeStamp);
            tmptb.com.Parameters["KS_ZY_new"].Value = KS_ZY_new;
            tmptb.com.Parameters["KS_NJ"].Value = KS_NJ;
            tmptb.com.Parameters["KS_class"].Value = KS_class;
            tmptb.com.Parameters["IF_cert"].Value = IF_cert;
            tmptb.com.Parameters["photofile"].Value = photofile;
            tmptb.com.Parameters["photofile_new"].Value = photofile_new;
            tmptb.com.Parameters["CERT_NO"].Value = CERT_NO;
            tmptb.com.Parameters["Apply_cert_time"].Value = Apply_cert_time;
            // The six key parameters are added after the eighteen SET parameters, in WHERE-clause
            // order, because OLE DB binds "?" by position.
            tmptb.com.Parameters.Add("KS_year", OleDbType.WChar, 2);
            tmptb.com.Parameters.Add("KS_xh", OleDbType.WChar, 1);
            tmptb.com.Parameters.Add("Unit_ID", OleDbType.WChar, 10);
            tmptb.com.Parameters.Add("KS_type", OleDbType.WChar, 20);
            tmptb.com.Parameters.Add("stud_id", OleDbType.WChar, 30);
            tmptb.com.Parameters.Add("course", OleDbType.WChar, 20);
            tmptb.com.Parameters["KS_year"].Value = KS_year;
            tmptb.com.Parameters["KS_xh"].Value = KS_xh;
            tmptb.com.Parameters["Unit_ID"].Value = Unit_ID;
            tmptb.com.Parameters["KS_type"].Value = KS_type;
            tmptb.com.Parameters["stud_id"].Value = stud_id;
            tmptb.com.Parameters["course"].Value = course;
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }

        }
        ////////////////////////////////返回对应筛选表中数据的证书个数  
        public DataTable get_apply_amount(string tbl_name,DateTime apply_date,string where,string group_by,string select_name)
        {
            tb_class tmptb = new tb_class();
            DataTable dt = new DataTable();
            tmptb.sql = "select " +select_name + " count(*) as apply_amount ";
            tmptb.sql += " from " + tbl_name;
            tmptb.sql = tmptb.sql + " where KS_type=? and Apply_cert_time=? and IF_cert=true " + where + group_by;
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("@KS_type", OleDbType.WChar, 20);
            tmptb.com.Parameters["@KS_type"].Value = mainFrm.test_tbl.test_type;
            tmptb.com.Parameters.Add("@Apply_cert_time", OleDbType.DBTimeStamp);
            tmptb.com.Parameters["@Apply_cert_time"].Value = apply_date;
            try
            {
                tmptb.da = new OleDbDataAdapter();
                tmptb.da.SelectCommand = tmptb.com;
                tmptb.da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /////////////////////////////通过ID报证
        public int set_cert_by_long_id(string tbl_name, string long_id,bool if_cert) //更新申请报证字段
        {
            tb_class tmptb = new tb_class();
            tmptb.sql = "update " + tbl_name + " set  IF_cert=? , Apply_cert_time=?";
            tmptb.sql += " where id=?";
            tmptb.com = new OleDbCommand(tmptb.sql, mainFrm.DB.dbconn);
            tmptb.com.Parameters.Add("@IF_cert", OleDbType.Boolean);
            tmptb.com.Parameters["@IF_cert"].Value =if_cert;
            tmptb.com.Parameters.Add("Apply_cert_time", OleDbType.DBTimeStamp);
            tmptb.com.Parameters["Apply_cert_time"].Value = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
            tmptb.com.Parameters.Add("id", OleDbType.BigInt);
            tmptb.com.Parameters["id"].Value = Convert_Cls.get_fieldvalue_int(long_id);
            try
            {
                int field_count = tmptb.com.ExecuteNonQuery();
                tmptb.com.Dispose();
                return field_count;
            }
            catch
            {
                return -1;
            }

        }

    }
}

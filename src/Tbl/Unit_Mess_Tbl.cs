/*
 * Holds one school-unit record from the unit_mess table in public fields and moves it between the
 * database and the UI. Fields are filled either by init_null, from a DataRow, or from a
 * DataGridViewRow whose columns have Chinese headers. The insert and update methods then write
 * those same fields back. Every query takes its connection as a parameter and returns null or -1
 * on failure. The b_default flag marks the current unit, and get_unit_mess_tbl_dt_row_default
 * returns a row only when exactly one unit carries it.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;

namespace 新版校级报名管理系统.Tbl
{
    public class Unit_Mess_Tbl
    {
        /// <summary>
        /// Resets every field to the same values the field initialisers give, with prov_id 1 and
        /// b_default 0.
        /// </summary>
        public void init_null()
        {
            ID = 0;
            prov_id = 1;
            unit_name = "";
            Campus_Name = "";
            unit_id = "";
            contact = "";
            phone = "";
            email = "";
            lab_contact = "";
            lab_phone = "";
            b_default = 0;
        }

        /// <summary>
        /// Copies a database row into the fields and falls back to init_null for a null row.
        /// </summary>
        public void init_row(DataRow unit_row)
        {
            if (unit_row == null)
            {
                init_null();
                return;
            }
            try
            {
                ID = Convert_Cls.get_fieldvalue_long_0(unit_row["id"]);
                prov_id = Convert_Cls.get_fieldvalue_int_0(unit_row["prov_id"]);
                unit_name = Convert_Cls.get_fieldvalue_str(unit_row["unit_name"]);
                Campus_Name = Convert_Cls.get_fieldvalue_str(unit_row["Campus_Name"]);
                unit_id = Convert_Cls.get_fieldvalue_str(unit_row["unit_id"]);
                contact = Convert_Cls.get_fieldvalue_str(unit_row["contact"]);
                phone = Convert_Cls.get_fieldvalue_str(unit_row["phone"]);
                email = Convert_Cls.get_fieldvalue_str(unit_row["email"]);
                lab_contact = Convert_Cls.get_fieldvalue_str(unit_row["lab_contact"]);
                lab_phone = Convert_Cls.get_fieldvalue_str(unit_row["lab_phone"]);
                b_default = Convert_Cls.get_fieldvalue_int_0(unit_row["b_default"]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the fields from a grid row, reading cells by their header names.
        /// </summary>
        public void init_row(DataGridViewRow unit_row)
        {
            if (unit_row == null)
            {
                init_null();
                return;
            }
            try
            {
                // The grid is not read for these two fields; they are always set to 0 and 1.
                ID = 0;
                prov_id = 1;
                unit_name = Convert_Cls.get_fieldvalue_str(unit_row.Cells["学校名称"].Value);
                Campus_Name = Convert_Cls.get_fieldvalue_str(unit_row.Cells["校区名称"].Value);
                unit_id = Convert_Cls.get_fieldvalue_str(unit_row.Cells["校区代码"].Value);
                contact = Convert_Cls.get_fieldvalue_str(unit_row.Cells["联系人"].Value);
                phone = Convert_Cls.get_fieldvalue_str(unit_row.Cells["电话"].Value);
                email = Convert_Cls.get_fieldvalue_str(unit_row.Cells["Email"].Value);
                lab_contact = Convert_Cls.get_fieldvalue_str(unit_row.Cells["实验室联系人"].Value);
                lab_phone = Convert_Cls.get_fieldvalue_str(unit_row.Cells["实验室人电话"].Value);
                // The checkbox value is turned into the 1/0 form stored in the b_default column.
                if (Convert_Cls.get_fieldvalue_bool(unit_row.Cells["当前校区"].Value).Equals(true))
                {
                    b_default = 1;
                }
                else
                {
                    b_default = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Database id; insert leaves it out and lets the table assign it, and only delete uses an
        /// id.
        /// </summary>
        public long ID;
        public int prov_id = 1;
        public string unit_name = "";
        public string Campus_Name = "";
        public string unit_id = "";
        public string contact = "";
        public string phone = "";
        public string email = "";
        public string lab_contact = "";
        public string lab_phone = "";
        /// <summary>
        /// 1 marks the current unit, 0 any other.
        /// </summary>
        public int b_default = 0;

        #region 查找
        //返回默认纪录
        public DataRow get_unit_mess_tbl_dt_row_default(OleDbConnection con)
        {
            tb_class tb = new tb_class();
            tb.sql = "select * from unit_mess where b_default=? order by unit_id";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@b_default", OleDbType.Integer);
            tb.com.Parameters["@b_default"].Value = 1;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;

            try
            {
                DataTable unitMess_dt = new DataTable();
                tb.da.Fill(unitMess_dt);
                tb.com.Dispose();
                // Both zero matches and more than one match give null, so callers cannot tell "no
                // default" from "several defaults".
                if (unitMess_dt.Rows.Count < 1)
                {
                    return null;
                }
                else if (unitMess_dt.Rows.Count != 1)
                {
                    return null;
                }
                else
                {
                    return unitMess_dt.Rows[0];
                }
            }
            catch
            {
                return null;
            }
        }

        //返回记录，按指定的校区代码
        public DataRow get_unit_mess_tbl_row(OleDbConnection con, string unit_id)
        {
            // Unit codes must be exactly 6 characters; any other length returns null before
            // querying. The check runs outside the try, so a null unit_id throws to the caller.
            if (unit_id.Length != 6)
            {
                return null;
            }

            tb_class tb = new tb_class();
            tb.sql = "select * from unit_mess where unit_id=?";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;

            try
            {
                DataTable unitMess_dt = new DataTable();
                tb.da.Fill(unitMess_dt);
                tb.com.Dispose();
                if (unitMess_dt == null)
                {
                    return null;
                }
                // A unit_id that matches several rows is treated the same as one that matches
                // none.
                if (unitMess_dt.Rows.Count != 1)//记录数不等于1，可能是数据库有误
                {
                    return null;
                }
                else
                {
                    return unitMess_dt.Rows[0];
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns every unit sorted by unit_id, or null on failure.
        /// </summary>
        public DataTable get_unit_mess_tbl_dt(OleDbConnection con)
        {
            tb_class tb = new tb_class();
            tb.sql = "select * from unit_mess order by unit_id";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.da = new OleDbDataAdapter();
            tb.da.SelectCommand = tb.com;

            try
            {
                DataTable teamtable = new DataTable();
                tb.da.Fill(teamtable);
                tb.com.Dispose();
                return teamtable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Adds the lab_Contact and lab_Phone columns that init_row and the insert and update
        /// statements rely on. Returns false on any failure, including when the columns already
        /// exist.
        /// </summary>
        public bool add_labcontact(OleDbConnection con)
        {
            tb_class tb = new tb_class();
            tb.sql = "ALTER TABLE Unit_Mess ADD lab_Contact VARCHAR (128) NULL,lab_Phone VARCHAR (128) NULL";
            tb.com = new OleDbCommand(tb.sql, con);
            try
            {
                tb.com.ExecuteNonQuery();
                tb.com.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 更新、插入和删除
        /// <summary>
        /// Sets b_default on the unit with this code. To keep the single default that
        /// get_unit_mess_tbl_dt_row_default needs, first clear every row with
        /// update_unit_mess_tbl_bdefault_allunit(con, 0), then set the chosen one to 1; in the
        /// other order the second call undoes the first.
        /// </summary>
        public int update_unit_mess_tbl_bdefault(OleDbConnection con, string unit_id, int b_default)
        {
            tb_class tb = new tb_class();
            tb.sql = "update unit_mess set b_default=? where unit_id=?";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@b_default", OleDbType.Integer);
            tb.com.Parameters["@b_default"].Value = b_default;
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;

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
        /// Has no WHERE clause, so it writes b_default on every row and returns the row count.
        /// </summary>
        public int update_unit_mess_tbl_bdefault_allunit(OleDbConnection con, int b_default)
        {
            tb_class tb = new tb_class();
            tb.sql = "update unit_mess set b_default=? ";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@b_default", OleDbType.Integer);
            tb.com.Parameters["@b_default"].Value = b_default;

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
        /// Writes the current fields to the row found by unit_id. Since the same value fills both
        /// the SET and the WHERE, this call cannot change a unit's code.
        /// </summary>
        public int update_unit_mess_tbl_row(OleDbConnection con)
        {
            tb_class tb = new tb_class();
            tb.sql = "update unit_mess set unit_id=?,unit_name=?,Campus_Name=?, contact=?,phone=?,email=?, lab_contact=?,lab_phone=?,b_default=? where unit_id=?";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@unit_name", OleDbType.WChar,50);
            tb.com.Parameters["@unit_name"].Value = unit_name;
            tb.com.Parameters.Add("@Campus_Name", OleDbType.WChar,50);
            tb.com.Parameters["@Campus_Name"].Value = Campus_Name;
            tb.com.Parameters.Add("@contact", OleDbType.WChar,128);
            tb.com.Parameters["@contact"].Value = contact;
            tb.com.Parameters.Add("@phone", OleDbType.WChar,128);
            tb.com.Parameters["@phone"].Value = phone;
            tb.com.Parameters.Add("@email", OleDbType.WChar,255);
            tb.com.Parameters["@email"].Value = email;
            tb.com.Parameters.Add("@lab_contact", OleDbType.WChar,128);
            tb.com.Parameters["@lab_contact"].Value = lab_contact;
            tb.com.Parameters.Add("@lab_phone", OleDbType.WChar,128);
            tb.com.Parameters["@lab_phone"].Value = lab_phone;
            tb.com.Parameters.Add("@b_default", OleDbType.Integer);
            tb.com.Parameters["@b_default"].Value = b_default;
            // A second parameter carrying unit_id fills the WHERE marker, because OleDb binds by
            // position and each ? needs its own entry.
            tb.com.Parameters.Add("@unit_id1", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id1"].Value = unit_id;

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
        /// Inserts the current fields as a new row; prov_id is included and ID is not.
        /// </summary>
        public int insert_unit_mess_tbl_row(OleDbConnection con)
        {
            tb_class tb = new tb_class();
            tb.sql = "insert into unit_mess(";
            tb.sql += "prov_id,unit_id,unit_name,Campus_Name,contact,phone,email,lab_contact,lab_phone,b_default";
            tb.sql += ") values(";
            tb.sql += "?,?,?,?,?,?,?,?,?,?";
            tb.sql += ")";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@prov_id", OleDbType.Integer);
            tb.com.Parameters["@prov_id"].Value = prov_id;
            tb.com.Parameters.Add("@unit_id", OleDbType.WChar, 6);
            tb.com.Parameters["@unit_id"].Value = unit_id;
            tb.com.Parameters.Add("@unit_name", OleDbType.WChar,50);
            tb.com.Parameters["@unit_name"].Value = unit_name;
            tb.com.Parameters.Add("@Campus_Name", OleDbType.WChar,50);
            tb.com.Parameters["@Campus_Name"].Value = Campus_Name;
            tb.com.Parameters.Add("@contact", OleDbType.WChar,128);
            tb.com.Parameters["@contact"].Value = contact;
            tb.com.Parameters.Add("@phone", OleDbType.WChar,128);
            tb.com.Parameters["@phone"].Value = phone;
            tb.com.Parameters.Add("@email", OleDbType.WChar,255);
            tb.com.Parameters["@email"].Value = email;
            tb.com.Parameters.Add("@lab_contact", OleDbType.WChar,128);
            tb.com.Parameters["@lab_contact"].Value = lab_contact;
            tb.com.Parameters.Add("@lab_phone", OleDbType.WChar,128);
            tb.com.Parameters["@lab_phone"].Value = lab_phone;
            tb.com.Parameters.Add("@b_default", OleDbType.Integer);
            tb.com.Parameters["@b_default"].Value = b_default;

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
        /// Deletes by database id, not by unit code, and returns the rows removed or -1.
        /// </summary>
        public int delete_unit_mess_tbl_row(OleDbConnection con,long lid)
        {
            tb_class tb = new tb_class();
            tb.sql = "delete from unit_mess  where id=?";
            tb.com = new OleDbCommand(tb.sql, con);
            tb.com.Parameters.Add("@id", OleDbType.BigInt);
            tb.com.Parameters["@id"].Value = lid;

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

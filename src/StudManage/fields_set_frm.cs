/*
 * Lets the user choose which student-record columns are shown, and stores the choices as one row
 * of 0/1 integers in the stud_field table. When the form loads, show_fields reads the first row of
 * stud_field and ticks each check box whose column holds 1. Clicking save turns every check box
 * into 0 or 1, deletes the existing stud_field rows and inserts one new row, then closes the form
 * if the insert reports a row. All queries run on the shared connection mainFrm.DB.dbconn.
 */
using System;
using System.Data;
using System.Windows.Forms;
using 新版校级报名管理系统.Tbl;
using System.Data.OleDb;


using System.Management;

namespace 新版校级报名管理系统.StudManage
{
    public partial class fields_set_frm : 新版校级报名管理系统.Interface.normal_frm
    {
        public fields_set_frm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Returns the first row of stud_field, or null when the table is empty or the query
        /// throws, so callers must cope with null. show_fields passes that null on to
        /// get_field_value, which then returns false for every column.
        /// </summary>
        public DataRow get_fields_dt()
        {
            
            tb_class tbl = new tb_class();
            tbl.sql = "select * from stud_field";
            tbl.com = new OleDbCommand(tbl.sql, mainFrm.DB.dbconn);
            tbl.da = new OleDbDataAdapter();
            tbl.da.SelectCommand = tbl.com;
            try
            {
                DataTable dt = new DataTable();
                tbl.da.Fill(dt);
                if (dt == null || dt.Rows.Count < 1)
                {
                    return null;
                }
                else
                {
                    // Only row 0 is read, and any further rows are ignored.
                    return dt.Rows[0];
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Empties stud_field so the insert that follows leaves one current row to read back. Any
        /// exception is swallowed, and the caller goes on to insert regardless.
        /// </summary>
        public void delete_stud_field_tbl()
        {
            tb_class tbl = new tb_class();
            tbl.sql = "delete from stud_field";
            tbl.com = new OleDbCommand(tbl.sql, mainFrm.DB.dbconn);
            try
            {
                tbl.com.ExecuteNonQuery();
                tbl.com.Dispose();
               
            }
            catch
            {
            }
        }
        /// <summary>
        /// Each argument is a 0/1 flag taken from the matching check box. Returns the affected row
        /// count (1 for the single row) or -1 if building or running the command throws.
        /// button1_Click treats only a result above 0 as success.
        /// </summary>
        public int insert_stud_field_tbl(int acad_name, 
            int depa_name,
            int spec_name,
            int grade_name,
            int class_name,
            int stud_id,
            int stud_name, 
            int stud_sex, 
            int cert_id, 
            int test_id,
            int test_date, 
            int test_time, 
            int lab_name,
            int course,
            int photo_file,
            int ks_pc,
            int seat_no,
            int test_no)
        {
            // Runs before the insert so that the new row replaces the old settings and is not
            // added beside them.
            delete_stud_field_tbl();
            tb_class tbl = new tb_class();
            tbl.sql = "insert into stud_field(";
            tbl.sql += "acad_name,depa_name,spec_name,grade_name,class_name,stud_id";
            tbl.sql += ",stud_name,stud_sex,cert_id,test_id,test_date,test_time";
            tbl.sql += ",lab_name,course,photo_file,ks_pc,seat_no,test_no";
            tbl.sql += ") values(";
            // OleDb binds ? markers by position, in the order parameters are added, not by name.
            // The Add calls below must therefore follow the column order written above.
            tbl.sql += "?,?,?,?,?,?";
            tbl.sql += ",?,?,?,?,?,?";
            tbl.sql += ",?,?,?,?,?,?";
            tbl.sql += ")";

            tbl.com = new OleDbCommand(tbl.sql, mainFrm.DB.dbconn);
            try
            {
                // The names given here are used only to set each Value by name below. The order of
                // these Add calls is what binds each value to its column.
                tbl.com.Parameters.Add("acad_name", OleDbType.Integer);
                tbl.com.Parameters.Add("depa_name", OleDbType.Integer);
                tbl.com.Parameters.Add("spec_name", OleDbType.Integer);
                tbl.com.Parameters.Add("grade_name", OleDbType.Integer);
                tbl.com.Parameters.Add("class_name", OleDbType.Integer);
                tbl.com.Parameters.Add("stud_id", OleDbType.Integer);
                tbl.com.Parameters.Add("stud_name", OleDbType.Integer);
                tbl.com.Parameters.Add("stud_sex", OleDbType.Integer);
                tbl.com.Parameters.Add("cert_id", OleDbType.Integer);
                tbl.com.Parameters.Add("test_id", OleDbType.Integer);
                tbl.com.Parameters.Add("test_date", OleDbType.Integer);
                tbl.com.Parameters.Add("test_time", OleDbType.Integer);
                tbl.com.Parameters.Add("lab_name", OleDbType.Integer);
                tbl.com.Parameters.Add("course", OleDbType.Integer);
                tbl.com.Parameters.Add("photo_file", OleDbType.Integer);
                tbl.com.Parameters.Add("ks_pc", OleDbType.Integer);
                tbl.com.Parameters.Add("seat_no", OleDbType.Integer);
                tbl.com.Parameters.Add("test_no", OleDbType.Integer);
                tbl.com.Parameters["acad_name"].Value = acad_name;
                tbl.com.Parameters["depa_name"].Value = depa_name;
                tbl.com.Parameters["spec_name"].Value = spec_name;
                tbl.com.Parameters["grade_name"].Value = grade_name;
                tbl.com.Parameters["class_name"].Value = class_name;
                tbl.com.Parameters["stud_id"].Value = stud_id;
                tbl.com.Parameters["stud_name"].Value = stud_name;
                tbl.com.Parameters["stud_sex"].Value = stud_sex;
                tbl.com.Parameters["cert_id"].Value = cert_id;
                tbl.com.Parameters["test_id"].Value = test_id;
                tbl.com.Parameters["test_date"].Value = test_date;
                tbl.com.Parameters["test_time"].Value = test_time;
                tbl.com.Parameters["lab_name"].Value = lab_name;
                tbl.com.Parameters["course"].Value = course;
                tbl.com.Parameters["photo_file"].Value = photo_file;
                tbl.com.Parameters["ks_pc"].Value = ks_pc;
                tbl.com.Parameters["seat_no"].Value = seat_no;
                tbl.com.Parameters["test_no"].Value = test_no;
                int ret = tbl.com.ExecuteNonQuery();
                tbl.com.Dispose();
                return ret;
            }
            catch
            {
                return -1;
            }
        }
        

        /// <summary>
        /// Converts one stored column to a check state. It returns true only when the value
        /// converts to 1. Any other value gives false, and so does any exception, such as a null
        /// row or an unknown column name. Example: acad_name = 1 ticks the box, while 0 or 2 leaves
        /// it clear.
        /// </summary>
        public bool get_field_value(DataRow field_row,string field_name)
        { 
            try
            {
                int value = Convert_Cls.get_fieldvalue_int_0(field_row[field_name]);
                if (value == 1)
                { 
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This overload is used when saving and does the reverse of the DataRow overload: a
        /// checked box gives 1 and an unchecked box gives 0.
        /// </summary>
        public int get_field_value(CheckBox chbox)
        {
            try
            {
                if (chbox.Checked)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }

        }


        /// <summary>
        /// If stud_field has no row, drv is null and every box comes up unticked, not left in its
        /// designer state.
        /// </summary>
        public void show_fields()
        {
            try
            {
                DataRow drv = get_fields_dt();
                acad_name_chbox.Checked = get_field_value(drv, "acad_name");
                depa_name_chbox.Checked = get_field_value(drv, "depa_name");
                spec_name_chbox.Checked = get_field_value(drv, "spec_name");
                grade_name_chbox.Checked = get_field_value(drv, "grade_name");
                class_name_chbox.Checked = get_field_value(drv, "class_name");
                stud_name_chbox.Checked = get_field_value(drv, "stud_name");
                stud_sex_chbox.Checked = get_field_value(drv, "stud_sex");
                stud_id_chbox.Checked = get_field_value(drv, "stud_id");
                cert_id_chbox.Checked = get_field_value(drv, "cert_id");
                course_chbox.Checked = get_field_value(drv, "course");
                ks_pc_chbox.Checked = get_field_value(drv, "ks_pc");
                lab_name_chbox.Checked = get_field_value(drv, "lab_name");
                test_date_chbox.Checked = get_field_value(drv, "test_date");
                test_time_chbox.Checked = get_field_value(drv, "test_time");
                test_id_chbox.Checked = get_field_value(drv, "test_id");
                seat_no_chbox.Checked = get_field_value(drv, "seat_no");
                photo_file_chbox.Checked = get_field_value(drv, "photo_file");
                test_no_chbox.Checked = get_field_value(drv, "test_no");
                
                
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Fills the check boxes from the stored settings before the user sees the form.
        /// </summary>
        private void fields_set_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            show_fields();
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The arguments follow insert_stud_field_tbl's parameter order, not the on-screen
            // layout; for example stud_id comes before stud_name. Swapping two positions would
            // store one box's state in another box's column.
            int ret_int=insert_stud_field_tbl(get_field_value(acad_name_chbox)
                , get_field_value(depa_name_chbox)
                , get_field_value(spec_name_chbox)
                , get_field_value(grade_name_chbox)
                , get_field_value(class_name_chbox)
                , get_field_value(stud_id_chbox)
                , get_field_value(stud_name_chbox)
                , get_field_value(stud_sex_chbox)
                , get_field_value(cert_id_chbox)
                , get_field_value(test_id_chbox)
                , get_field_value(test_date_chbox)
                , get_field_value(test_time_chbox)
                , get_field_value(lab_name_chbox)
                , get_field_value(course_chbox)
                , get_field_value(photo_file_chbox)
                , get_field_value(ks_pc_chbox)
                , get_field_value(seat_no_chbox)
                , get_field_value(test_no_chbox)
                );
            // A count of 1 means the row was written. A result of 0, or -1 from a caught
            // exception, keeps the form open with the error message so the user can try again.
            if (ret_int > 0)
            {
                msg_box_information("显示的字段列表保存成功。", 1);
                this.Close();
            }
            else
            {
                msg_box_information("保存显示的字段列表时发生异常。", 1);
            }
        }


    }
}

/*
 * Lists student exam registrations and lets the user switch each one between arrangeable and
 * not-yet-arrangeable by rewriting its toll_flag. Ticking a filter checkbox (college, department,
 * major, grade, class) fills its combo with the distinct values from Student_Mess, and the lower
 * levels are narrowed by whichever higher levels are ticked at that moment. The select button
 * turns the ticked filters and the scope list into a WHERE fragment and reloads the grid through
 * Student_Mess_Tbl, storing each source DataRow in the row's Tag. The toolbar actions read the id
 * and assign_flag back from those Tags, or update in bulk, and then re-query the grid. The test
 * identity (year_id, year_no, test_type) and unit_id come from the shared mainFrm.test_tbl and
 * mainFrm.unit_tbl.
 */
using System;
using System.Windows.Forms;
namespace 新版校级报名管理系统.StudManage
{
    public partial class noapstud_set_frm:Interface.normal_frm
    {
        #region

        public noapstud_set_frm()
        {
           
            // Creates the designer controls; the filter methods and grid handlers all use these
            // combos and the grid, so this must run first.
            InitializeComponent();
        }
       

        /// <summary>
        /// Fills the college combo with each distinct Acad_Name for the current year, batch, test
        /// type and unit. GROUP BY gives one entry per value, and ORDER BY sorts them.
        /// </summary>
        public void getXY()
        {
            string sql = "";
            sql = "select Acad_Name from Student_Mess where year_id=? and year_no=? and test_type=? " +
                "and unit_id=? group by Acad_Name order by Acad_Name";
            // OleDb binds ? placeholders by position, so the four parameters must be added in the
            // order the ? marks appear: year_id, year_no, test_type, unit_id. The @ names are only
            // labels.
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql,
                       mainFrm.DB.dbconn);
            cmd.Parameters.Add("@year_id", System.Data.OleDb.OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", System.Data.OleDb.OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", System.Data.OleDb.OleDbType.WChar, 30);
            cmd.Parameters.Add("@unit_id", System.Data.OleDb.OleDbType.WChar, 255);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            cmd.Parameters["@unit_id"].Value = mainFrm.unit_tbl.unit_id;
            System.Data.OleDb.OleDbDataAdapter oAdapter = new System.Data.OleDb.OleDbDataAdapter();
            System.Data.DataTable oTable = new System.Data.DataTable();
            oAdapter.SelectCommand = cmd;
            // The adapter opens the shared connection for the fill if it is closed and puts it
            // back in its earlier state afterwards.
            oAdapter.Fill(oTable);
            XYCombo.Items.Clear();
            int n = 0;
            string rowv;
            foreach (System.Data.DataRow orow in oTable.Rows)
            {
                n = n + 1;
                rowv = Convert_Cls.get_fieldvalue_str(orow["Acad_Name"]);
                // An empty name is shown as the literal text "NULL". getWhere recognises that text
                // and turns it into a blank-or-null test instead of an equality test.
                if (rowv.Length<1)
                {
                    rowv = "NULL";
                }
                // n counts rows so that only the first value becomes the combo's text. For rows
                // "A","B", the text is "A" and the items are A, B. With no rows, the items are
                // cleared but the text keeps its previous value.
                if (n == 1)
                {
                    XYCombo.Text = rowv;
                }
                XYCombo.Items.Add(rowv);
            }


        }

        /// <summary>
        /// Fills the major combo. When the college or department filter is ticked, its combo text
        /// is added to the query, so the list reflects those choices at the moment of the call.
        /// </summary>
        public void getZY()
        {
            string sql = "";
            System.Data.OleDb.OleDbCommand cmd;
            string where = "";
            if (XYCheckBox.Checked == true)
            {
                where = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            }
            if (XBCheckBox.Checked == true)
            {
                where = where + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            }
            // where starts with " and", so it extends the fixed WHERE before GROUP BY. Combo text
            // goes in as a quoted literal with single quotes doubled, so O'Neil becomes 'O''Neil'.
            sql = "select Spec_Name from Student_Mess where year_id=? and year_no=? and test_type=? " + where +
                " group by Spec_Name order by Spec_Name";
            cmd = new System.Data.OleDb.OleDbCommand(sql,
                       mainFrm.DB.dbconn);
            // Only the three ? marks in the fixed text take parameters. The filter values are
            // already inside the SQL string.
            cmd.Parameters.Add("@year_id", System.Data.OleDb.OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", System.Data.OleDb.OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", System.Data.OleDb.OleDbType.WChar, 30);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            System.Data.OleDb.OleDbDataAdapter oAdapter = new System.Data.OleDb.OleDbDataAdapter();
            System.Data.DataTable oTable = new System.Data.DataTable();
            oAdapter.SelectCommand = cmd;
            oAdapter.Fill(oTable);
            ZYCombo.Items.Clear();
            int n = 0;
            string rowv;
            foreach (System.Data.DataRow orow in oTable.Rows)
            {
                n = n + 1;
                rowv = Convert_Cls.get_fieldvalue_str(orow["Spec_Name"]);
                if (rowv.Length<1)
                {
                    rowv = "NULL";
                }
                if (n == 1)
                {
                    ZYCombo.Text = rowv;
                }
                ZYCombo.Items.Add(rowv);
            }


        }

        /// <summary>
        /// Fills the grade combo, narrowed by the college, department and major filters that are
        /// currently ticked.
        /// </summary>
        public void getNJ()
        {
            string sql = "";
            System.Data.OleDb.OleDbCommand cmd;
            string where = "";
            if (XYCheckBox.Checked == true)
            {
                where = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            }
            if (XBCheckBox.Checked == true)
            {
                where = where + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            }
            if (ZYCheckBox.Checked == true)
            {
                where = where + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
            }

            sql = "select Grade_Name from Student_Mess where year_id=? and year_no=? and test_type=? " + where +
                " group by Grade_Name order by Grade_Name";
            cmd = new System.Data.OleDb.OleDbCommand(sql,
                       mainFrm.DB.dbconn);
            cmd.Parameters.Add("@year_id", System.Data.OleDb.OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", System.Data.OleDb.OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", System.Data.OleDb.OleDbType.WChar, 30);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            System.Data.OleDb.OleDbDataAdapter oAdapter = new System.Data.OleDb.OleDbDataAdapter();
            System.Data.DataTable oTable = new System.Data.DataTable();
            oAdapter.SelectCommand = cmd;
            oAdapter.Fill(oTable);
            NJCombo.Items.Clear();
            int n = 0;
            string rowv;
            foreach (System.Data.DataRow orow in oTable.Rows)
            {
                n = n + 1;
                rowv = Convert_Cls.get_fieldvalue_str((orow["Grade_Name"]));
                if (rowv.Length<1)
                {
                    rowv = "NULL";
                }
                if (n == 1)
                {
                    NJCombo.Text =rowv;
                }
                NJCombo.Items.Add(rowv);
            }


        }


        /// <summary>
        /// Fills the class combo, narrowed by all four higher levels when they are ticked. It uses
        /// the same first-row-becomes-text rule as the other fill methods.
        /// </summary>
        public void getBJ()
        {
            string sql = "";
            System.Data.OleDb.OleDbCommand cmd;
            string where = "";
            if (XYCheckBox.Checked == true)
            {
                where = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            }
            if (XBCheckBox.Checked == true)
            {
                where = where + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            }
            if (ZYCheckBox.Checked == true)
            {
                where = where + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
            }
            if (NJCheckBox.Checked == true)
            {
                where = where + " and Grade_Name='" + NJCombo.Text.Replace("'", "''") + "'";
            }
            sql = "select Class_Name from Student_Mess where year_id=? and year_no=? and test_type=? " + where +
                " group by Class_Name order by Class_Name";
            cmd = new System.Data.OleDb.OleDbCommand(sql,
                       mainFrm.DB.dbconn);
            cmd.Parameters.Add("@year_id", System.Data.OleDb.OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", System.Data.OleDb.OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", System.Data.OleDb.OleDbType.WChar, 30);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            System.Data.OleDb.OleDbDataAdapter oAdapter = new System.Data.OleDb.OleDbDataAdapter();
            System.Data.DataTable oTable = new System.Data.DataTable();
            oAdapter.SelectCommand = cmd;
            oAdapter.Fill(oTable);
            BJCombo.Items.Clear();
            int n = 0;
            string rowv;
            foreach (System.Data.DataRow orow in oTable.Rows)
            {
                n = n + 1;
                rowv = Convert_Cls.get_fieldvalue_str(orow["Class_Name"]);
                if (rowv.Length<1)
                {
                    rowv = "NULL";
                }
                if (n == 1)
                {
                    BJCombo.Text = rowv;
                }
                    BJCombo.Items.Add(rowv);
            }


        }

        /// <summary>
        /// Fills the department combo, narrowed only by the college filter.
        /// </summary>
        public void getXB()
        {
            string sql = "";
            System.Data.OleDb.OleDbCommand cmd;
            string where = "";
            if (XYCheckBox.Checked == true)
            {
                where = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            }
            else
                where = "";
            sql = "select Depa_Name from Student_Mess where year_id=? and year_no=? and test_type=? " + where +
                " group by Depa_Name order by Depa_Name";
            cmd = new System.Data.OleDb.OleDbCommand(sql,
                       mainFrm.DB.dbconn);
            cmd.Parameters.Add("@year_id", System.Data.OleDb.OleDbType.WChar, 2);
            cmd.Parameters.Add("@year_no", System.Data.OleDb.OleDbType.WChar, 1);
            cmd.Parameters.Add("@test_type", System.Data.OleDb.OleDbType.WChar, 30);
            cmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            cmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            cmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            System.Data.OleDb.OleDbDataAdapter oAdapter = new System.Data.OleDb.OleDbDataAdapter();
            System.Data.DataTable oTable = new System.Data.DataTable();
            oAdapter.SelectCommand = cmd;
            oAdapter.Fill(oTable);
            XBCombo.Items.Clear();
            int n = 0;
            string rowv;
            foreach (System.Data.DataRow orow in oTable.Rows)
            {
                n = n + 1;
                rowv = Convert_Cls.get_fieldvalue_str(orow["Depa_Name"]);
                if (rowv.Length<1)
                {
                    rowv = "NULL";
                }
                if (n == 1)
                {
                    XBCombo.Text = rowv;
                }
                XBCombo.Items.Add(rowv);
            }


        }

        /// <summary>
        /// Builds the extra condition used by the grid query. Each ticked level adds an AND term,
        /// and the levels are combined in hierarchy order. For example, with college "Sci" ticked
        /// and scope "可安排考生", the result is " and Acad_Name='Sci' and toll_flag=true ".
        /// </summary>
        public string getWhere()
        {
            string where = "";
            try
            {
                if (XYCheckBox.Checked == true)
                {
                    // A selection of "NULL" matches rows whose column is empty or null, mirroring
                    // the way the fill methods display blank names.
                    if (XYCombo.Text.Equals("NULL"))
                    {
                        where = " and (len(Acad_Name)<1 or acad_name is null)";
                    }
                    else
                    {
                        where = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (XBCheckBox.Checked == true)
                {
                    if (XBCombo.Text.Equals("NULL"))
                    {
                        where = where + " and (len(Depa_Name)<1 or Depa_Name is null)";
                    }
                    else
                    { 
                        where = where + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (ZYCheckBox.Checked == true)
                {
                    if (ZYCombo.Text.Equals("NULL"))
                    {
                        where = where + " and (len(Spec_Name)<1 or Spec_Name is null)";
                    }
                    else
                    { 
                        where = where + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (NJCheckBox.Checked == true)
                {
                    if (NJCombo.Text.Equals("NULL"))
                    {
                        where = where + " and (len(Grade_Name)<1 or Grade_Name is null)";
                    }
                    else
                    { 
                        where = where + " and Grade_Name='" + NJCombo.Text.Replace("'", "''") + "'";
                    }
                }
                if (BJCheckBox.Checked == true)
                {
                    if (BJCombo.Text.Equals("NULL"))
                    {
                        where = where + " and (len(Class_Name)<1 or Class_Name is null)";
                    }
                    else
                    {
                        where = where + " and Class_Name='" + BJCombo.Text.Replace("'", "''") + "'";
                    }
                }
                // The scope list picks on exact text: "可安排考生" keeps arrangeable rows and "不安排考生"
                // keeps non-arrangeable ones. "所有指定考生", or any other typed text, adds no toll_flag
                // term.
                switch (fwdlist.Text)
                {
                    case "可安排考生":
                        where += " and toll_flag=true ";
                        break;
                    case "不安排考生":
                        where += " and toll_flag=false ";
                        break;
                }
            }
            catch
            {
                where = "";
            }
            // If any step throws, the catch has reset the fragment to empty, so the query runs
            // with no extra filter rather than failing.
            return where;
        }

        /// <summary>
        /// Runs on both ticking and unticking, reloading only this combo. The other levels keep the
        /// lists they had when they were last loaded.
        /// </summary>
        private void XYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getXY(); //取学院
        }

        private void XBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getXB(); //取系别
        }

        private void ZYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getZY(); //取专业
        }

        private void NJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getNJ(); //取年级
        }

        private void BJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getBJ(); //取班级

        }
        /// <summary>
        /// Combines the current filter fragment with the shared unit and test identity. The select
        /// button and every update action use this to reload the grid.
        /// </summary>
        public void refresh_studview()
        {
            string where = this.getWhere();
            get_studview_by_where(mainFrm.unit_tbl.unit_id,mainFrm.test_tbl.year_id,
                   mainFrm.test_tbl.year_no,mainFrm.test_tbl.test_type,where);
        }
        private void FS3Btn_Click(object sender, EventArgs e)
        {
            refresh_studview();
        }

        /// <summary>
        /// Clears the grid before checking the result, so a null table leaves the grid empty. Cells
        /// are filled by column name, and the boolean flags are shown as 是/否.
        /// </summary>
        public void get_studview_by_where(string unit_id, string year_id
               , string year_no, string test_type,string where)
        {
            Tbl.Student_Mess_Tbl oStud = new Tbl.Student_Mess_Tbl();
            System.Data.DataTable dt = oStud.get_Student_Mess_Tbl_dt_allstud_by_where(unit_id,
                year_id, year_no, test_type,where, false);
            studview.Rows.Clear();
            if (dt == null)
            {
                return;
            }
            int row_num;
            foreach (System.Data.DataRow orow in dt.Rows)
            {
                row_num =this.studview.Rows.Add();
                studview.Rows[row_num].Cells["系别"].Value =
                   Convert_Cls.get_fieldvalue_str(orow["depa_name"]);
                studview.Rows[row_num].Cells["专业"].Value =
                   Convert_Cls.get_fieldvalue_str(orow["spec_name"]) ;
                studview.Rows[row_num].Cells["年级"].Value =
                 Convert_Cls.get_fieldvalue_str(orow["grade_name"]);
                studview.Rows[row_num].Cells["班别"].Value =
                     Convert_Cls.get_fieldvalue_str(orow["class_name"]) ;
                studview.Rows[row_num].Cells["姓名"].Value =
                     Convert_Cls.get_fieldvalue_str(orow["stud_name"]);
                studview.Rows[row_num].Cells["学号"].Value =
                     Convert_Cls.get_fieldvalue_str(orow["stud_id"]);
                studview.Rows[row_num].Cells["身份证号"].Value =
                     Convert_Cls.get_fieldvalue_str(orow["cert_id"]);
                studview.Rows[row_num].Cells["科目"].Value =
                     Convert_Cls.get_fieldvalue_str(orow["course"]) ;
                // toll_flag drives the 可安排 column and assign_flag drives 已安排考场. The set actions
                // later read assign_flag from the stored row, not from this text.
                bool toll_flag = Convert_Cls.get_fieldvalue_bool(orow["toll_flag"]);
                bool assign_flag = Convert_Cls.get_fieldvalue_bool(orow["assign_flag"]);
                if(toll_flag)
                {
                    studview.Rows[row_num].Cells["可安排"].Value = "是";
                }
                else
                {
                    studview.Rows[row_num].Cells["可安排"].Value = "否";
                }
                if (assign_flag == true)
                {
                    studview.Rows[row_num].Cells["已安排考场"].Value = "是";
                }
                else
                {
                    studview.Rows[row_num].Cells["已安排考场"].Value = "否";
                }
                // Keeps the source DataRow on the grid row. The set actions cast Tag back to
                // DataRow to get the record id, so any row added without a Tag would fail there.
                studview.Rows[row_num].Tag = orow;
            }
        }

        private void studview_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void allselbtn_Click(object sender, EventArgs e)
        {
        }

        private void cancelselbtn_Click(object sender, EventArgs e)
        {
        }
        private void setnoapbtn_Click(object sender, EventArgs e)
        {
        }

        private void setapbtn_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 右键按钮
        /// <summary>
        /// Ticks the 选择 box on every grid row. Errors are swallowed, so a failure simply leaves
        /// some rows unticked.
        /// </summary>
        private void selall_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (studview.Rows.Count > 0)
                {
                    for(int i=0;i<studview.Rows.Count;i++)
                    {
                        studview.Rows[i].Cells["选择"].Value = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the 选择 box on every grid row, with the same silent error handling as select-all.
        /// </summary>
        private void cancelsel_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (studview.Rows.Count > 0)
                {
                    for (int i = 0; i < studview.Rows.Count; i++)
                    {
                        studview.Rows[i].Cells["选择"].Value = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets toll_flag to false, one record at a time, for each ticked row. Rows already
        /// assigned to an exam room are skipped and counted separately.
        /// </summary>
        private void setnoap_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (studview.Rows.Count > 0)
                {
                    int setnum = 0;
                    int tzp_num = 0;
                    int bj_num = 0;
                    // Commits a checkbox still being edited, so a box ticked just before clicking
                    // is read as ticked. FormattedValue then gives its displayed state.
                    studview.EndEdit();
                    for (int i = 0; i < studview.Rows.Count; i++)
                    {
                        System.Data.DataRow datarow = (System.Data.DataRow)studview.Rows[i].Tag;
                       
                        bool isselect = Convert_Cls.get_fieldvalue_bool(studview.Rows[i].Cells["选择"].FormattedValue);
                        long lid = Convert_Cls.get_fieldvalue_long(datarow["id"]);
                        bool assign_flag = Convert_Cls.get_fieldvalue_bool(datarow["assign_flag"]);
                        // Unticked rows are ignored. A ticked row with assign_flag true is only
                        // counted in tzp_num and is not updated.
                        if (isselect == true)
                        {
                            if(assign_flag == true)
                            { 
                              tzp_num++;
                            }
                            else
                            {
                                Tbl.Student_Mess_Tbl oTbl2 = new Tbl.Student_Mess_Tbl();
                                // A result above zero counts as success and anything else goes to
                                // bj_num. An exception from the update ends the loop and jumps to
                                // the catch, so no summary is shown and the grid is not reloaded.
                                int result = oTbl2.update_Student_Mess_Tbl_tollflag_by_lid(lid,false);
                                if (result > 0)
                                {
                                    setnum++;
                                }
                                else
                                {
                                    bj_num++;
                                }
                            }

                        }
                    }
                    // For example, with 5 ticked rows, 2 already assigned and 3 updated, the
                    // message reports 3, 2 and 0. The grid is then re-queried to show the new
                    // flags.
                    string msg = "有" + setnum + "位学生已设为暂不安排考试；\r\n有" + tzp_num + "位考生已安排考试，所以不能设为暂不安排；\r\n有" + bj_num + "位考生设置时发生异常。";
                    this.msg_box_information(msg,1);
                    this.refresh_studview();
                }
            }
            catch(System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Mirror of the not-arrangeable action, writing toll_flag true for ticked, unassigned
        /// rows. Assigned rows are counted as unchangeable.
        /// </summary>
        private void setap_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (studview.Rows.Count > 0)
                {
                    int setnum = 0;
                    int tzp_num = 0;
                    int bj_num = 0;
                    for (int i = 0; i < studview.Rows.Count; i++)
                    {
                        System.Data.DataRow datarow = (System.Data.DataRow)studview.Rows[i].Tag;
                        // Called for every row inside the loop; the first call commits any pending
                        // checkbox edit before any row is read.
                        studview.EndEdit();
                        bool isselect = Convert_Cls.get_fieldvalue_bool(studview.Rows[i].Cells["选择"].FormattedValue);
                        long lid = Convert_Cls.get_fieldvalue_long(datarow["id"]);
                        bool assign_flag = Convert_Cls.get_fieldvalue_bool(datarow["assign_flag"]);
                        if (isselect == true)
                        {
                            if (assign_flag == true)
                            {
                                tzp_num++;
                            }
                            else
                            {
                                Tbl.Student_Mess_Tbl oTbl2 = new Tbl.Student_Mess_Tbl();
                                int result = oTbl2.update_Student_Mess_Tbl_tollflag_by_lid(lid, true);
                                if (result > 0)
                                {
                                    setnum++;
                                }
                                else
                                {
                                    bj_num++;
                                }
                            }
                        }
                    }
                    string msg = "有" + setnum + "位学生已设为可安排考试；\r\n有" + tzp_num + "位考生已安排考试，所以不能修改；\r\n有" + bj_num + "位考生设置时发生异常。";
                    this.msg_box_information(msg,1);
                    this.refresh_studview();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A bulk update through Student_Mess_Tbl that does not use the grid ticks or the filters.
        /// The returned count is shown to the user, and then the grid is reloaded with the current
        /// filter.
        /// </summary>
        private void allsetap_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                int setnum = 0;
                Tbl.Student_Mess_Tbl oTbl = new Tbl.Student_Mess_Tbl();
                setnum = oTbl.update_Student_Mess_Tbl_alltollflag(false, true);

                string msg = "有" + setnum + "位学生已设为可安排考试。";
                this.msg_box_information(msg,1);
                this.refresh_studview();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Same bulk path as the arrangeable action, with false as the second argument. The count
        /// it returns is reported as the number set to not-yet-arrangeable.
        /// </summary>
        private void setallnoap_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                int setnum = 0;
                Tbl.Student_Mess_Tbl oTbl = new Tbl.Student_Mess_Tbl();
                setnum = oTbl.update_Student_Mess_Tbl_alltollflag(false, false);

                string msg = "有" + setnum + "位学生已设为暂不安排考试。";
                this.msg_box_information(msg,1);
                this.refresh_studview();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        #endregion

        /// <summary>
        /// Only init_icon runs on load. The grid stays empty until the user presses the select
        /// button.
        /// </summary>
        private void noapstud_set_frm_Load(object sender, EventArgs e)
        {
           
            this.init_icon();
        }

        /// <summary>
        /// Draws a 1-based row number (RowIndex 0 shows "1") at 15,4 pixels inside each row's
        /// bounds after the row is painted. It uses the row's font, or the default control font
        /// when the row has none.
        /// </summary>
        private void studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (System.Drawing.SolidBrush oBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
            {
                // The row number uses the current UI culture for formatting.
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture),
                   e.InheritedRowStyle.Font ?? Control.DefaultFont, oBrush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Ticks only the highlighted rows. Full-row selection means each highlighted row appears
        /// in SelectedRows.
        /// </summary>
        private void 选择选中考生ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (studview.SelectedRows.Count > 0)
                {
                    for (int i = 0; i < studview.SelectedRows.Count; i++)
                    {
                        studview.SelectedRows[i].Cells["选择"].Value = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the tick on the highlighted rows only, leaving other rows as they were. Errors
        /// are swallowed.
        /// </summary>
        private void 取消选择选中考生ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (studview.SelectedRows.Count > 0)
                {
                    for (int i = 0; i < studview.SelectedRows.Count; i++)
                    {
                        studview.SelectedRows[i].Cells["选择"].Value = false;
                    }
                }
            }
            catch
            {
            }
        }

    }
}

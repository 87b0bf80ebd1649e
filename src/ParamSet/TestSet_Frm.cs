/*
 * Manages exam and campus settings in two grids backed by database tables reached through
 * mainFrm.DB.dbconn. On load it makes sure the campus table has its lab-contact columns, then
 * fills the campus grid (unitview) and the exam grid (testview). Every grid row keeps its source
 * DataRow in Tag, and the click handlers rebuild table objects from that Tag before saving.
 * Clicking an exam row fills the course panel on the right; its save button makes that exam the
 * single current one. The campus save button validates and updates or inserts a campus, and both
 * save paths make sure a test_time record exists for the current campus and exam.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;
using System.Globalization;
using System.Data.OleDb;


namespace 新版校级报名管理系统.ParamSet
{
    public partial class TestSet_Frm : Interface.normal_frm
    {
        public TestSet_Frm()
        {
            InitializeComponent();
        }
       
        // 根据考试记录show testview中的记录
        public void show_testview(OleDbConnection con)
        {
            try
            {
                // Rebuilds testview from the exam table. Tag is set before show_testtype can run,
                // because show_testtype reads the row back from Tag.
                Tbl.Test_Time_Tbl tbl = new Test_Time_Tbl();
                System.Data.DataTable dt = tbl.get_test_time_tbl_dt(con);
                testview.Rows.Clear();
                int row_idx;
                int b_defa;
                foreach (System.Data.DataRow r in dt.Rows)
                {
                    row_idx = testview.Rows.Add();
                    testview.Rows[row_idx].Tag = r;
                    testview.Rows[row_idx].Cells["年度"].Value = Convert_Cls.get_fieldvalue_str(r["year_id"]);
                    testview.Rows[row_idx].Cells["序号"].Value = Convert_Cls.get_fieldvalue_str(r["year_no"]);
                    testview.Rows[row_idx].Cells["考试类型"].Value = Convert_Cls.get_fieldvalue_str(r["test_type"]);
                    // Only the value 1 marks the current exam. The cell holds a real bool so that
                    // testview_RowPrePaint can test it with true.Equals.
                    b_defa = Convert_Cls.get_fieldvalue_int_0(r["defa_test"]);
                    
                    if (b_defa == 1)
                    {
                        testview.Rows[row_idx].Cells["当前考试"].Value = true;
                        // The course panel fills as soon as a current exam is met. If several rows
                        // carry defa_test 1, each one calls this in turn, and the last such row is
                        // what the panel shows.
                        show_testtype(row_idx);
                    }
                    else
                    {
                        testview.Rows[row_idx].Cells["当前考试"].Value = false;
                    }
                    testview.Rows[row_idx].Cells["保存"].Value = "保存";
                }
            }
            catch
            {
 
            }
           
        }
        public void show_unitview(OleDbConnection con)
        {
            try
            {
                // Rebuilds unitview from the campus table. The DataRow stored in Tag is later the
                // "before" state when a row is saved or deleted.
                Tbl.Unit_Mess_Tbl unit_mess_tbl = new Unit_Mess_Tbl();
                System.Data.DataTable dt = unit_mess_tbl.get_unit_mess_tbl_dt(con);
                unitview.Rows.Clear();
                int row_idx;
                int b_defa;
                foreach (System.Data.DataRow r in dt.Rows)
                {
                    row_idx = unitview.Rows.Add();
                    unitview.Rows[row_idx].Cells["校区代码"].Value = Convert_Cls.get_fieldvalue_str(r["unit_id"]);
                    unitview.Rows[row_idx].Cells["学校名称"].Value = Convert_Cls.get_fieldvalue_str(r["unit_name"]);
                    unitview.Rows[row_idx].Cells["校区名称"].Value = Convert_Cls.get_fieldvalue_str(r["Campus_Name"]);
                    unitview.Rows[row_idx].Cells["联系人"].Value = Convert_Cls.get_fieldvalue_str(r["Contact"]);
                    unitview.Rows[row_idx].Cells["电话"].Value = Convert_Cls.get_fieldvalue_str(r["Phone"]);
                    unitview.Rows[row_idx].Cells["Email"].Value = Convert_Cls.get_fieldvalue_str(r["Email"]);
                    unitview.Rows[row_idx].Cells["实验室联系人"].Value = Convert_Cls.get_fieldvalue_str(r["lab_Contact"]);
                    unitview.Rows[row_idx].Cells["实验室人电话"].Value = Convert_Cls.get_fieldvalue_str(r["lab_Phone"]);
                    b_defa = Convert_Cls.get_fieldvalue_int_0(r["b_default"]);
                    if (b_defa == 1)
                    {
                        unitview.Rows[row_idx].Cells["当前校区"].Value = true;
                    }
                    else
                    {
                        unitview.Rows[row_idx].Cells["当前校区"].Value = false;
                    }
                    unitview.Rows[row_idx].Cells["保存S"].Value = "保存";
                    unitview.Rows[row_idx].Tag = r;
                }
            }
            catch
            {
 
            }
            finally
            {
                // Runs even when loading failed part way through, so the window title always shows
                // the campus and exam currently held in mainFrm.unit_tbl and mainFrm.test_tbl.
                mainFrm.check_defa(false);
                string title = "当前选择对象：学校代码[" + mainFrm.unit_tbl.unit_id + "]    " + mainFrm.test_tbl.year_id + "年" + mainFrm.test_tbl.year_no + "次" + mainFrm.test_tbl.test_type;
                set_title_frm(title);
            }
        }

        private void TestSet_Frm_Load(object sender, EventArgs e)
        {
            init_icon();
            set_title_frm("考试参数设置");

            // Must come before show_unitview, which reads lab_Contact and lab_Phone from every
            // row. Without those columns the first such read throws and the campus grid stops
            // filling.
            check_add_labcontact(mainFrm.DB.dbconn);

            show_unitview(mainFrm.DB.dbconn);

            // Exams load after campuses. When a current exam is found, this also fills the course
            // panel and the exam title label.
            show_testview(mainFrm.DB.dbconn);
        }

        // 检查是否有实验室联系人列
        public void check_add_labcontact(System.Data.OleDb.OleDbConnection con)
        {
            try
            {
                // The check goes by column count, not by column name. A table with fewer than 10
                // columns is taken to lack the lab-contact columns, and add_labcontact is called.
                Unit_Mess_Tbl tbl = new Unit_Mess_Tbl();
                System.Data.DataTable dt = tbl.get_unit_mess_tbl_dt(con);

                if (dt.Columns.Count < 10)
                {
                    tbl.add_labcontact(con);
                }
            }
            catch(Exception ex)
            {
                // The failure is reported with the exception text, and loading continues.
                MessageBox.Show("增加实验室联系人列失败！ " + ex.Message);
            }
        }

        //  重画选定行
        private void testview_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The paint event can come in for an index that is no longer in the collection, so
            // such indexes are skipped.
            if (e.RowIndex >= testview.Rows.Count)
                return;
            DataGridViewRow r = testview.Rows[e.RowIndex];
            try
            {
                // true.Equals does not match a null or false value, so only the current exam is
                // painted green on white. show_testview builds new rows, so a row that stops being
                // current comes back with the default colors.
                if (true.Equals(r.Cells["当前考试"].Value))
                {
                    r.DefaultCellStyle.BackColor = Color.Green;
                    r.DefaultCellStyle.ForeColor = Color.White;
                }
           
            }
            catch
            {
            }
        }

        private void 将ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    

        // 根据选择的考试记录查找考试科目
        public void show_testtype(int row_idx)
        {
            try
            {
                // The course grid is emptied first. On the expired path below it therefore stays
                // empty.
                courseview.Rows.Clear();
                Tbl.Test_Time_Tbl tbl = new Tbl.Test_Time_Tbl();
                // Rebuilds the exam's year, number and type from the DataRow that show_testview
                // stored in Tag.
                tbl.init_row((System.Data.DataRow)testview.Rows[row_idx].Tag);
                //顺带显示考试类型
                string title = tbl.year_id + "年第" + tbl.year_no + "次" + tbl.test_type + "考试信息";
                set_txt_label(ksmsgtitle_lab, title);

                Tbl.Course_Tbl course_tbl = new Tbl.Course_Tbl();
                // Loads the exam's date range, self-date flag and course list from files under the
                // application's startup folder.
                course_tbl.read_test_param(Application.StartupPath, tbl.year_id, tbl.year_no, tbl.test_type);
                
                string ks_msg = "";

                // If check_ksdata fails or the end date is not accepted by check_date, only the
                // expired notice is shown and no courses are listed.
                if ((!course_tbl.check_ksdata()) || (!check_date(course_tbl.end_date)))
                {
                    ks_msg += "1、该考试已过期，不能安排考试信息。";
                    
                    set_txt_label(ksmsg_lab, ks_msg);
                    return;
                }
                // When b_self is 1, a line about self-chosen dates comes first, so the date-range
                // line becomes item 2 instead of item 1.
                if (course_tbl.b_self == 1)
                {
                    ks_msg += "1、本考试可以自定义考试日期；\r\n";
                    ks_msg += "2、本次考试日期为：" + course_tbl.start_date.ToLongDateString() + "至" + course_tbl.end_date.ToLongDateString() + "；\r\n";
                }
                else
                {
                
                    ks_msg += "1、本次考试日期为：" + course_tbl.start_date.ToLongDateString() + "至" + course_tbl.end_date.ToLongDateString() + "；\r\n";
                }
                set_txt_label(ksmsg_lab, ks_msg);
                // One grid row per course, holding its name and code.
                foreach (Tbl.course_cls row in course_tbl.course_list)
                {                     
             
                    int k=courseview.Rows.Add();
                    courseview.Rows[k].Cells["科目代码"].Value = row.course_id;
                    courseview.Rows[k].Cells["科目名称"].Value = row.course_name;
                }
            }
            catch
            {
 
            }
           
        }

        //检查考试是否可用
        public bool check_date(DateTime end_date)
        {
            // Passes the current time through Convert_Cls before comparing. show_testtype treats a
            // false result as "exam expired".
            DateTime dtime = Convert_Cls.get_fieldvalue_dtime(DateTime.Now);
            return mainFuns.compare_datetime(dtime,end_date,false);
        }

        // 如果需要显示考示学科，启用一个科目信息list box
        private void testview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on any data row refreshes the course panel. A header click has RowIndex -1
            // and skips this step.
            try
            {
                if (e.RowIndex >= 0)
                {
                    show_testtype(e.RowIndex);
                }
                // A click on the row header has ColumnIndex -1, so this lookup throws. The catch
                // ends the handler, and the finally block still refreshes the title.
                string name = testview.Columns[e.ColumnIndex].Name;
                switch (name)
                {
                    // Before an exam can become current, the current campus must have a lab
                    // contact of at least 1 character and a lab phone of at least 2.
                    case "保存":
                        //检查对当前设置考试的必要条件
                        if (mainFrm.unit_tbl.lab_contact.Length < 1 ||
                            mainFrm.unit_tbl.lab_phone.Length < 2)
                        {
                            MessageBox.Show("请填写实验室主要负责人的姓名以及联系方式！");
                            return;
                        }
                        //Mono 在改变选定行之前就引发 CellClick：先选定单击的行
                        testview.ClearSelection();
                        // set_ks_param works on SelectedRows, so the clicked row is made the only
                        // selection first.
                        testview.Rows[e.RowIndex].Selected = true;
                        set_ks_param();
                        break;
                    case "Delete":
                        break;
                    default:
                        break;
                }
            }
            catch
            { }
            finally
            {
                // Refreshes the mainFrm current campus and exam and shows them in the title after
                // every click, whether or not anything was saved.
                mainFrm.check_defa(false);
                string title = "当前选择对象：学校代码[" + mainFrm.unit_tbl.unit_id + "]    " + mainFrm.test_tbl.year_id + "年" + mainFrm.test_tbl.year_no + "次" + mainFrm.test_tbl.test_type;
                set_title_frm(title);
            }

        }
       
        
        // 设置testview的行头显示格式
        private void testview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

            // Draws the 1-based row number in the row header, 20 pixels from the left and 4 from
            // the top of the row. If the row has no font of its own, the default control font is
            // used.
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString
                    (Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture),
                    e.InheritedRowStyle.Font ?? Control.DefaultFont, b,
                    e.RowBounds.Location.X + 20,
                    e.RowBounds.Location.Y + 4);

            }
        }
        //  设置courseview的行头显示格式
        private void courseview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

            // Same 1-based numbering as the exam grid. Row index 0 is drawn as "1".
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString
                    (Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture),
                    e.InheritedRowStyle.Font ?? Control.DefaultFont, b,
                    e.RowBounds.Location.X + 20,
                    e.RowBounds.Location.Y + 4);

            }
        }
        //  设置考试时间环境表行头显示格式
        private void ksdtimeview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

            // Same numbering routine, for a grid of exam times.
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString
                    (Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture),
                    e.InheritedRowStyle.Font ?? Control.DefaultFont, b,
                    e.RowBounds.Location.X + 20,
                    e.RowBounds.Location.Y + 4);

            }
        }

        // 开启考试，修改当前参数
        private void set_ks_param()
        {
            try
            {
                // Exactly one selected row is needed. Zero rows and several rows get different
                // warnings.
                if (testview.SelectedRows.Count < (1))
                {
                    MessageBox.Show("请选择一个考试类型记录（当前你未选考试类型记录）。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (testview.SelectedRows.Count !=(1))
                {
                    MessageBox.Show("请选择一个考试类型记录（当前你选择多个考试类型记录）。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //修改考试设置参数 ，根据该条件更新考试参数
                DataGridViewRow dr = testview.SelectedRows[0];
                Tbl.Test_Time_Tbl tbl=new Tbl.Test_Time_Tbl();
                // The selected exam is rebuilt from its stored DataRow, not from the cell text.
                tbl.init_row((DataRow)dr.Tag);
                
                //在考试时间表中设置对应的考试类型
                tbl.update_test_time_tbl_bdefault_all(mainFrm.DB.dbconn, 0);
                // All flags are cleared first, then the chosen exam is set to 1. Done in the other
                // order, the chosen flag would be cleared again, and a single current exam is kept
                // only by this order.
                tbl.update_test_time_tbl_bdefault(mainFrm.DB.dbconn, tbl.year_id, tbl.year_no, tbl.test_type, 1);
                //读取当前全局参数
                mainFrm.course_tbl.read_test_param(Application.StartupPath, tbl.year_id, tbl.year_no, tbl.test_type);
                // Rebuilding the grid repaints the new current row and refreshes the course panel.
                show_testview(mainFrm.DB.dbconn);
                MessageBox.Show("已将当前考试类型设置为：" + tbl.year_id + "年" + tbl.year_no + "次" + tbl.test_type + "。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A null table means the lookup failed. An empty table means the current campus
                // has no record for this exam yet, so one is inserted.
                DataTable dt = tbl.find_test_time_tbl_unit(mainFrm.DB.dbconn,tbl.year_id,tbl.year_no,tbl.test_type,mainFrm.unit_tbl.unit_id);
                if (dt == null)
                {
                    MessageBox.Show("在test_time表中查找该校记录出错");
                }
                else if (dt.Rows.Count == 0)
                { 
                    tbl.insert_test_time_tbl_unit(mainFrm.DB.dbconn, tbl.year_id, tbl.year_no, tbl.test_type, mainFrm.unit_tbl.unit_id);
                }
            }
            catch
            {
                // Any failure above, including a database error, ends here with one generic
                // message.
                MessageBox.Show("已将当前考试类型时发生异常。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        // 创建一个新校区设置
        private void createnewunit_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds an empty, editable row with the current-campus box already ticked. Nothing
                // is written to the database until the row's save button is clicked.
                int row_idx = unitview.Rows.Add();
                unitview.Rows[row_idx].Cells["校区代码"].Value = "";
                unitview.Rows[row_idx].Cells["学校名称"].Value = "";
                unitview.Rows[row_idx].Cells["学校名称"].ToolTipText = "该名称用于打印证书字段，请填写准确的学校名称！";
                unitview.Rows[row_idx].Cells["校区名称"].Value = "";
                unitview.Rows[row_idx].Cells["联系人"].Value = "";
                unitview.Rows[row_idx].Cells["电话"].Value = "";
                unitview.Rows[row_idx].Cells["实验室联系人"].Value = "";
                unitview.Rows[row_idx].Cells["实验室人电话"].Value = "";
                unitview.Rows[row_idx].Cells["Email"].Value = "";
                unitview.Rows[row_idx].Cells["当前校区"].Value = true;
                unitview.Rows[row_idx].Cells["保存S"].Value = "保存";
                // A null Tag marks a row with no stored record. unitview_CellClick reads the
                // stored values from this Tag.
                unitview.Rows[row_idx].Tag = null;

            }
            catch
            {
            }
        }
        //  选择或编辑一个校区设置
        private void unitview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // Only the save column does anything here. Other columns fall through to the
                // finally block, which refreshes the title.
                string name = unitview.Columns[e.ColumnIndex].Name;
                switch (name)
                {
                    case "保存S":
                        int row_idx = e.RowIndex;
                        if (row_idx < 0)
                            return;
                        else
                        {
                            Tbl.Unit_Mess_Tbl r_unit = new Tbl.Unit_Mess_Tbl();
                            Tbl.Unit_Mess_Tbl r2 = new Tbl.Unit_Mess_Tbl();
                            // r_unit holds the stored values from Tag. r2 holds what is now typed
                            // in the grid row. ID and prov_id are not shown in the grid, so they
                            // are copied over from the stored record.
                            r_unit.init_row((DataRow)unitview.Rows[row_idx].Tag);
                            r2.init_row(unitview.Rows[row_idx]);
                            r2.ID = r_unit.ID;
                            r2.prov_id = r_unit.prov_id;
                            // The pattern is anchored only at the start. 123456 matches, while
                            // 012345 and 12345 fail.
                            string p = "^[1-9][0-9]{5}";
                          
                            if (!System.Text.RegularExpressions.Regex.IsMatch(r2.unit_id, p))
                            {
                                MessageBox.Show("学校代码只能是数字[0~9]组成的6位数字组合,且首位不能为0");
                                return;
                            }

                            // Requires a 1 followed by ten more digits at the start of the text.
                            string phone_p = "^[1][0-9]{10}";
                            // Minimum lengths are 2 for the school name and both phone numbers,
                            // and 1 for the contacts and email. The campus name is not checked.
                            if (r2.unit_name.Length < 2 || r2.contact.Length < 1 || r2.phone.Length < 2
                                || r2.email.Length < 1 || r2.lab_contact.Length < 1 || r2.lab_phone.Length<2)
                            {
                                MessageBox.Show("请输入校区完整的信息", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (!System.Text.RegularExpressions.Regex.IsMatch(r2.lab_phone, phone_p))
                            {
                                MessageBox.Show("实验室联系人电话只能填写11位的手机号码");
                                return;
                            }
                            // The typed code equal to the stored code means an update of the same
                            // record. Any other code, including a changed code on an existing row,
                            // goes to the insert path.
                            if (r2.unit_id.Equals(r_unit.unit_id))
                            {
                                int k = r2.update_unit_mess_tbl_row(mainFrm.DB.dbconn);
                                if (k > 0)
                                {
                                    MessageBox.Show("校区信息已保存。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    if (r2.b_default == 1)
                                    {
                                        //更新所有校区表default
                                        r2.update_unit_mess_tbl_bdefault_allunit(mainFrm.DB.dbconn, 0);
                                        //将该项作为校区
                                        r2.update_unit_mess_tbl_bdefault(mainFrm.DB.dbconn, r2.unit_id, 1);
                                        MessageBox.Show("当前操作的校区为：" + r2.unit_id + "。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    //检查并添加当前学校的考试表
                                    DataTable dt = mainFrm.test_tbl.find_test_time_tbl_unit(mainFrm.DB.dbconn,mainFrm.test_tbl.year_id,
                                        mainFrm.test_tbl.year_no,mainFrm.test_tbl.test_type,r2.unit_id);
                                    if (dt == null)
                                    {
                                        MessageBox.Show("在test_time表中查找该校记录出错");
                                    }
                                    else if (dt.Rows.Count == 0)
                                    {
                                        mainFrm.test_tbl.insert_test_time_tbl_unit(mainFrm.DB.dbconn, mainFrm.test_tbl.year_id, 
                                            mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, r2.unit_id);
                                    }
                                    show_unitview(mainFrm.DB.dbconn);
                                }
                                else
                                {
                                    MessageBox.Show("校区信息保存时发生异常。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // A new code is inserted only when no stored campus already uses
                                // it. A duplicate code is refused with a message.
                                if (r2.get_unit_mess_tbl_row(mainFrm.DB.dbconn, r2.unit_id) == null)
                                {
                                    //增加一个记录
                                    int k = r2.insert_unit_mess_tbl_row(mainFrm.DB.dbconn);
                                    if (k > 0)
                                    {
                                        show_unitview(mainFrm.DB.dbconn);
                                        MessageBox.Show("增加新校区信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        if (r2.b_default == 1)
                                        {
                                            //更新所有校区表default
                                            r2.update_unit_mess_tbl_bdefault_allunit(mainFrm.DB.dbconn, 0);
                                            //将该项作为校区
                                            r2.update_unit_mess_tbl_bdefault(mainFrm.DB.dbconn, r2.unit_id, 1);
                                            MessageBox.Show("当前操作的校区为：" + r2.unit_id + "。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        //检查并添加当前学校的考试表
                                        DataTable dt = mainFrm.test_tbl.find_test_time_tbl_unit(mainFrm.DB.dbconn, mainFrm.test_tbl.year_id,
                                            mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, r2.unit_id);
                                        if (dt == null)
                                        {
                                            MessageBox.Show("在test_time表中查找该校记录出错");
                                        }
                                        else if (dt.Rows.Count == 0)
                                        {
                                            mainFrm.test_tbl.insert_test_time_tbl_unit(mainFrm.DB.dbconn, mainFrm.test_tbl.year_id,
                                                mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, r2.unit_id);
                                        }
                                        show_unitview(mainFrm.DB.dbconn);
                                    }
                                    else
                                    {
                                        MessageBox.Show("增加新校区信息时发生异常。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }                              
                                else
                                {
                                    MessageBox.Show("已存在校区代码[" + r2.unit_id + "]，不能保存。",
                                        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        break;
                    case "Delete":
                        // The OK/Cancel result is not read. This case only shows the prompt.
                        MessageBox.Show("确定删除吗?", "删除提示", MessageBoxButtons.OKCancel);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on every click, including early returns after a failed check, so the title
                // tracks the mainFrm current campus and exam.
                mainFrm.check_defa(false);
                string title = "当前选择对象：学校代码[" + mainFrm.unit_tbl.unit_id + "]    " 
                    + mainFrm.test_tbl.year_id + "年" + mainFrm.test_tbl.year_no + "次" + mainFrm.test_tbl.test_type;
                set_title_frm(title);
            }
        }

        // 删除选定的校区信息
        private void delunit_tbtn_Click(object sender, EventArgs e)
        {
            // Each selected row is deleted by the ID taken from its stored DataRow. n counts the
            // deletes where the call reported at least one affected row.
            if (unitview.SelectedRows.Count > (0))
            {
                //删除所有选定的行
                int n = 0;
                foreach (DataGridViewRow r in unitview.SelectedRows)
                {
                    Tbl.Unit_Mess_Tbl unit_tbl = new Tbl.Unit_Mess_Tbl();
                    unit_tbl.init_row((DataRow)r.Tag);
                    int k=unit_tbl.delete_unit_mess_tbl_row(mainFrm.DB.dbconn, unit_tbl.ID);
                    if (k > 0)
                    {
                        n++;

                    }
                }
                MessageBox.Show("共删除了" + n + "个校区信息。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }
            else
            {
                MessageBox.Show("请选择删除的校区行(单击行头可以选择行)。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The grid is reloaded from the database whether or not anything was selected or
            // deleted.
            show_unitview(mainFrm.DB.dbconn);
 
 
        }
    }
}

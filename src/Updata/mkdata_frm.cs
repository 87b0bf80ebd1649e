/*
 * Builds the reporting Access database for the current unit, year, round and exam type, shows its
 * per-session counts in a grid, and exports student photos and an Excel arrangement sheet. The
 * main path starts in final_mkda_Click: it checks registration state and photos, then
 * make_database copies a template .mdb, fills it through make_updata, validates it with
 * check_unit_data and may add reserve rows. After that, copy_database and make_photo_file write
 * the database and photos into the chosen folder. State is shared through fields: updb is reopened
 * over the UpZXData file named by DB_FILENAME, DB_PH_dir holds the output folder, and if_photo
 * carries the user's photo choice into the later steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Threading;
using 新版校级报名管理系统.Tbl;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.Updata
{
    public partial class mkdata_frm : 新版校级报名管理系统.Interface.normal_frm
    {
        /// <summary>
        /// Starts true. check_studphoto sets it false only when, in a pass-type exam
        /// (mainFrm.IFtgx), the user agrees to report without photos. final_mkda_Click reads it
        /// twice: to decide whether missing photos stop the run, and whether make_photo_file runs
        /// at the end.
        /// </summary>
        private bool if_photo = true;
        /// <summary>
        /// Output folder chosen in final_mkda_Click. copy_database(false) copies the .mdb into it,
        /// and make_photo_file(false) creates the PHOTO_DIRNAME subfolder inside it. It stays empty
        /// until that dialog succeeds, and check_up_studphoto quotes it in its success message.
        /// </summary>
        public string DB_PH_dir = "";

        /// <summary>
        /// Lets make_studphoto pass itself and its single argument to Control.Invoke, so a call
        /// arriving on a worker thread is re-run on the form's UI thread.
        /// </summary>
        private delegate void Invoke_make_studphoto(object save_path);

        /// <summary>
        /// Each operation (make_database, refresh_updb, copy_database, get_student_mess, test)
        /// replaces this with a new DBConnection over the report file and closes it afterwards.
        /// Code reading updb.dbconn must therefore follow the OpenAccess call made in the same
        /// method.
        /// </summary>
        public 新版校级报名管理系统.Interface.DBConnection updb = new 新版校级报名管理系统.Interface.DBConnection();
        public 新版校级报名管理系统.Tbl.Kcap_Cls kcap_cls = new 新版校级报名管理系统.Tbl.Kcap_Cls();

        //计算机考试通用条件
        public string coursewhere_com = " (course_id=1 or course_id=2 or course_id=3 or course_id=4 or course_id=15 or course_id=16 or course_id=17 or course_id=18) ";
        //英语考试通用条件
        public string coursewhere_eng = " (course_id=10 or course_id=11) ";
        //高等职业英语通用条件
        public string coursewhere_gzeng = " (course_id=13) ";
        //英语应用能力口语考试通用条件
        public string coursewhere_kouyu = " (course_id=12) ";
        //期末考试
        public string coursewhere_qimo = "(course_id=101) ";
        
       



        public mkdata_frm()
        {
            InitializeComponent();
        }

        private void mkdata_frm_Load(object sender, EventArgs e)
        {
            // init_icon comes from the base form. refresh_updb then fills the grid only if a
            // report database for the current exam already exists in UpZXData.
            init_icon();
            refresh_updb();
        }

        /// <summary>
        /// Checks three registration gates in a fixed order: students entered, then sessions and
        /// times arranged, then admission numbers made. The first gate that fails shows its own
        /// warning and returns false, so the user sees only the earliest missing step. edit_stud
        /// and edit_time are passed by ref from one gate to the next.
        /// </summary>
        public bool check_data(string unit_id, string year_id, string year_no, string test_type)
        {
            bm_state_frm bm_frm = new bm_state_frm();
            int edit_stud = 0;
            int edit_time = 0;
            // Registration comes first because the session and admission-number checks only make
            // sense once students exist.
            if (!bm_state_frm.had_input_stud(unit_id, year_id, year_no, test_type, ref edit_stud))
            {
                MessageBox.Show("未有报名考生数据。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!bm_state_frm.had_tno_dtime(unit_id, year_id, year_no, test_type, ref edit_stud, ref edit_time))
            {
                MessageBox.Show("未完成考场安排和时间设置。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!bm_state_frm.had_lab_testid(unit_id, year_id, year_no, test_type, ref edit_stud, ref edit_time))
            {
                MessageBox.Show("未成生准考证。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies one exam's data from the main database (mainFrm.DB.dbconn) into the report
        /// database con. The order is: clear the four target tables, read unit, session, lab and
        /// student tables from the source, then insert them in that same order. Each insert must
        /// report at least one row, otherwise the method stops with a message in the progress
        /// window. Exceptions are shown and not rethrown, so make_database learns about a bad
        /// result only through the check_unit_data call that follows.
        /// </summary>
        public void make_updata(OleDbConnection con, string unit_id, string year_id, string year_no, string test_type)
        {
            Updata_Tbl updata = new Updata_Tbl();
            // The progress window is opened here and closed in the finally block. The early
            // returns inside try still pass through finally, so the window never stays open.
            ShowMsgFrm msgfrm = new ShowMsgFrm();
            msgfrm.Show();
            System.Data.DataTable udt = new DataTable();
            udt = updata.get_unitMess(con);
            // The column count of the table returned by get_unitMess decides whether
            // add_labcontact runs on the target. This happens before the try block, so an
            // exception here goes straight to make_database's catch and none of the clearing below
            // has happened yet.
            if (udt.Columns.Count < 10)
            {
                updata.add_labcontact(con);
            }
            try
            {
                msgfrm.setmsg("开始检测报名数据...");
                // These sleeps block the calling thread, the UI thread when reached from the
                // toolbar, and only pace the progress messages.
                Thread.Sleep(1000);
                msgfrm.setmsg("初始化上报的数据库...");
                Thread.Sleep(1000);
                // The delete calls run before any source read. Whatever they remove from con stays
                // removed even if a later read or insert stops the method.
                updata.delete_unit_mess(con);
                updata.delete_test_mess(con);
                updata.delete_test_lab(con);
                updata.delete_student_mess(con);
                msgfrm.setmsg("读取" + unit_id + " " + year_id + "年度第" + year_no + "次" + test_type + "报名数据...");
                Thread.Sleep(1000);
                msgfrm.setmsg("读取学校信息...");
                Thread.Sleep(300);
                // Source tables always come from the main database connection, filtered by the
                // unit, year, round and type passed in. Only the inserts write to con.
                System.Data.DataTable unit_tbl = updata.get_unit_mess_dt(mainFrm.DB.dbconn, unit_id);
                msgfrm.setmsg("读取场次信息...");
                Thread.Sleep(300);
                System.Data.DataTable test_tbl = updata.get_test_mess_dt(mainFrm.DB.dbconn, unit_id, year_id, year_no, test_type);
                msgfrm.setmsg("读取实验室信息...");
                Thread.Sleep(300);
                System.Data.DataTable lab_tbl = updata.get_test_lab_dt(mainFrm.DB.dbconn, unit_id, year_id, year_no, test_type);
                msgfrm.setmsg("读取考生信息...");
                Thread.Sleep(300);
                System.Data.DataTable stud_tbl = updata.get_student_mess_dt(mainFrm.DB.dbconn, unit_id, year_id, year_no, test_type);
                msgfrm.setmsg("开始导出数据...");
                Thread.Sleep(1000);
                msgfrm.setmsg("导出学校信息表...");
                Thread.Sleep(300);
                // A result below 1 counts as failure, so an empty source table also stops the
                // export. For example, zero lab rows means the student table is never written.
                int result = updata.insert_unit_mess_tbl(con, unit_tbl);
                if (result < 1)
                {
                    msgfrm.setmsg("无法生成学校信息表...");
                    return;
                }
                msgfrm.setmsg("导出场次信息表...");
                Thread.Sleep(300);
                result = updata.insert_test_mess_tbl(con, test_tbl);
                if (result < 1)
                {
                    msgfrm.setmsg("无法生成场次信息表...");
                    return;
                }
                msgfrm.setmsg("导出实验室信息表...");
                Thread.Sleep(300);
                result = updata.insert_test_lab_tbl(con, lab_tbl);
                if (result < 1)
                {
                    msgfrm.setmsg("无法生成实验室信息表...");
                    return;
                }
                msgfrm.setmsg("导出考生信息表...");
                Thread.Sleep(500);
                result = 0;
                // Pass-type exams use a separate student insert; every other type uses the general
                // one.
                if (mainFrm.IFtgx == true)
                {
                    result = updata.insert_student_mess_tbl_tgx(con, stud_tbl);
                }
                else
                {
                    result = updata.insert_student_mess_tbl(con, stud_tbl);
                }
                if (result < 1)
                {
                    msgfrm.setmsg("无法生成考生信息表...");
                    return;
                }
                msgfrm.setmsg("上报数据已生成，开始检测上报的数据。");
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                msgfrm.setmsg("上报数据已生成，开始检测上报的数据。");
                Thread.Sleep(1000);
                msgfrm.Close();
            }
        }

        /// <summary>
        /// Key name of the report file: unit id, year, round and exam type joined, plus ".mdb". For
        /// example, unit "123456", year "2020", round "1" and type "T" give "12345620201T.mdb". If
        /// reading the mainFrm members throws, the result is an empty string.
        /// </summary>
        public string DB_FILENAME
        {
            get
            {
                try
                {
                    string db_file = "";
                    db_file = mainFrm.unit_tbl.unit_id + mainFrm.test_tbl.year_id + mainFrm.test_tbl.year_no + mainFrm.test_tbl.test_type + ".mdb";
                    return db_file;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same key as DB_FILENAME with "相片" appended instead of an extension. make_photo_file uses
        /// it as the subfolder that receives the photo copies.
        /// </summary>
        public string PHOTO_DIRNAME
        {
            get
            {
                try
                {
                    string photo_dir = "";
                    photo_dir = mainFrm.unit_tbl.unit_id + mainFrm.test_tbl.year_id + mainFrm.test_tbl.year_no + mainFrm.test_tbl.test_type + "相片";
                    return photo_dir;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Copies the blank template DB/zhxin.mdb from the startup folder to new_file, overwriting
        /// any file already there. It returns true only if new_file exists after the copy; a
        /// missing template or any exception gives false. DoEvents lets queued UI messages run
        /// between the copy and the existence check.
        /// </summary>
        public bool copy_db_file(string new_file)
        {
            try
            {
                string db_file = System.IO.Path.Combine(Application.StartupPath, "DB/zhxin.mdb");
                if (!System.IO.File.Exists(db_file))
                {
                    return false;
                }

                System.IO.File.Copy(db_file, new_file, true);
                Application.DoEvents();
                if (System.IO.File.Exists(new_file))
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
        /// Counts the current exam's students whose photo_file is non-empty and exists under
        /// photo_path, and returns true only when that count equals the row count. A row with an
        /// empty photo_file counts as missing. On a shortfall it always returns false. What that
        /// false means depends on if_photo: for non-pass exams it is a hard stop, while for pass
        /// exams the Yes/No answer is stored in if_photo for final_mkda_Click to read.
        /// </summary>
        public bool check_studphoto(string photo_path)
        {
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            System.Data.DataTable stud_dt = stud_tbl.get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // A null table means the student data could not be read at all. This is reported as an
            // error, and if_photo is left as it was.
            if (stud_dt == null)
            {
                msg_box_information("无法读取考生信息。", 3);
                return false;
            }
            int y_count = 0;
            foreach (System.Data.DataRow dr in stud_dt.Rows)
            {
                string photo_file = Convert_Cls.get_fieldvalue_str(dr["photo_file"]);
                string stud_id = Convert_Cls.get_fieldvalue_str(dr["stud_id"]);
                if (photo_file.Length > 0)
                {
                    string photo_fn = System.IO.Path.Combine(photo_path, photo_file);
                    if (System.IO.File.Exists(photo_fn) == true)
                    {
                        y_count++;
                    }
                }
            }
            if (stud_dt.Rows.Count == y_count)
            {
                return true;
            }
            else
            {
                // For example, 50 rows with 47 photo files found gives 50, 47 and 3 in this
                // message.
                string msg = "共有考生 " + stud_dt.Rows.Count + " 人，其中有相片 " + y_count + " 人，未有相片" + (stud_dt.Rows.Count - y_count) + "人";
                if (mainFrm.IFtgx == false)
                {
                    msg += "\r\n必须准备好所有考生相片，才能生成上报的考生数据。";
                    msg_box_information(msg, 3);
                    return false;
                }
                else
                {
                    msg += "\r\n但通过性考试并不强制要求校方提供相片数据，是否不上报相片？若不上报点击是，继续补齐点击否";
                    DialogResult results;
                    results = System.Windows.Forms.MessageBox.Show(this, msg, "提示", System.Windows.Forms.MessageBoxButtons.YesNo);
                    // Yes means continue without photos (if_photo false, and final_mkda_Click goes
                    // on). No keeps if_photo true, so final_mkda_Click stops and the user can add
                    // the missing files first.
                    if (results == System.Windows.Forms.DialogResult.Yes)
                    {
                        if_photo = false;
                        return false;
                    }
                    else
                    {
                        if_photo = true;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same count as check_studphoto, but on a folder that already holds exported
        /// photos. Each photo_file is looked up directly inside photo_path, so the caller must pass
        /// the PHOTO_DIRNAME folder itself, not its parent. It only reports the result, naming
        /// DB_PH_dir on success, and changes no state.
        /// </summary>
        public void check_up_studphoto(string photo_path)
        {
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            System.Data.DataTable stud_dt = stud_tbl.get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (stud_dt == null)
            {
                msg_box_information("无法读取考生信息。", 3);
                return;
            }
            int y_count = 0;
            foreach (System.Data.DataRow dr in stud_dt.Rows)
            {
                string photo_file = Convert_Cls.get_fieldvalue_str(dr["photo_file"]);
                string stud_id = Convert_Cls.get_fieldvalue_str(dr["stud_id"]);
                if (photo_file.Length > 0)
                {
                    string photo_fn = System.IO.Path.Combine(photo_path, photo_file);
                    if (System.IO.File.Exists(photo_fn) == true)
                    {
                        y_count++;
                    }
                }
            }
            if (stud_dt.Rows.Count == y_count)
            {
                msg_box_information("上报数据生成无误，请将" + DB_PH_dir + "文件上传到考试管理中心。",1);
            }
            else
            {
                string msg = "共有考生 " + stud_dt.Rows.Count + " 人，其中有相片 " + y_count + " 人，未有相片" + (stud_dt.Rows.Count - y_count) + "人";
                msg += "\r\n必须准备好所有考生相片，才能生成上报的考生数据。";
                msg_box_information(msg, 3);
                return;
            }
        }



        private void 生成上报的考生数据库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 生成考生相片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// make_photo_file starts this on a new thread. The first branch sends the call back to the
        /// UI thread with Invoke, so the database read, file copies and progress bar all run on the
        /// UI thread while the worker waits. Each existing file
        /// StudPhoto/&lt;unit_id&gt;/&lt;photo_file&gt; is copied into save_path under its own file
        /// name. Afterwards a summary is shown and check_up_studphoto verifies the destination
        /// folder.
        /// </summary>
        public void make_studphoto(object save_path)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    object[] param = { save_path };
                    Invoke_make_studphoto from = new Invoke_make_studphoto(make_studphoto);
                    this.Invoke(from, param);
                }
                else
                {
                    set_txt_label(msglab, "正在读取考生信息....请稍候....");
                    // The panel is shown before the slow read and hidden in the inner finally
                    // block, whatever the copy loop does.
                    msgpanel.Visible = true;
                    msgpanel.Refresh();
                    Thread.Sleep(10);
                    Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
                    System.Data.DataTable stud_dt = stud_tbl.get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                    if (stud_dt == null)
                    {
                        msg_box_information("无法读取考生信息。", 3);
                        return;
                    }
                    int y_count = 0;
                    int x_count = 0;
                    try
                    {
                        counterbar.Minimum = 0;
                        // The bar's maximum is the number of student rows, so one step per row
                        // fills it exactly. With zero rows the loop body never runs and the
                        // summary reports 0.
                        counterbar.Maximum = stud_dt.Rows.Count;
                        counterbar.Value = 0;
                        foreach (System.Data.DataRow dr in stud_dt.Rows)
                        {
                            string photo_file = Convert_Cls.get_fieldvalue_str(dr["photo_file"]);
                            string stud_id = Convert_Cls.get_fieldvalue_str(dr["stud_id"]);
                            string stud_name = Convert_Cls.get_fieldvalue_str(dr["stud_name"]);
                            string cert_id = Convert_Cls.get_fieldvalue_str(dr["cert_id"]);
                            // This guard keeps Value from going past Maximum, which the
                            // ProgressBar would reject with an exception.
                            if (counterbar.Value < counterbar.Maximum)
                            {
                                string msginfo = "正在拷贝考生相片...\r\n";
                                msginfo += "姓名：" + stud_name + "\r\n";
                                msginfo += "学号：" + stud_id + "\r\n";
                                msginfo += "身份证号：" + cert_id + "\r\n";
                                set_txt_label(msglab, msginfo);
                                counterbar.Value += 1;
                                counterbar.Refresh();
                                Thread.Sleep(50);
                                // DoEvents lets the label and bar repaint during the loop, because
                                // the loop itself is running on the UI thread.
                                Application.DoEvents();
                            }
                            if (photo_file.Length > 0)
                            {
                                string photo_path = System.IO.Path.Combine(Application.StartupPath, "StudPhoto");
                                photo_path = System.IO.Path.Combine(photo_path, mainFrm.unit_tbl.unit_id);
                                string photo_fn = System.IO.Path.Combine(photo_path, photo_file);
                                // y_count counts source photos that exist; x_count counts the
                                // copies that FIO.copy_file reports as successful. Only y_count
                                // appears in the summary.
                                if (System.IO.File.Exists(photo_fn) == true)
                                {
                                    y_count++;
                                    FileInfo fn = new FileInfo(photo_fn);
                                    // save_path arrives as an object because of the
                                    // ParameterizedThreadStart signature, so it is turned back
                                    // into a string before being combined.
                                    string save_file = System.IO.Path.Combine(Convert_Cls.get_fieldvalue_str(save_path), fn.Name);
                                    bool ss = FIO.copy_file(photo_fn, save_file, true);
                                    if (ss == true)
                                    {
                                        x_count++;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        msgpanel.Visible = false;
                    }
                    string msg = "共有考生 " + stud_dt.Rows.Count + " 人，其中有相片 " + y_count + " 人，未有相片" + (stud_dt.Rows.Count - y_count) + "人";
                    msg_box_information(msg, 1);
                    // The destination is checked by file name from the database rows, not by the
                    // copy results. A failed copy therefore shows up here as a missing photo.
                    check_up_studphoto(Convert_Cls.get_fieldvalue_str(save_path));
                }
            }
            catch
            {
            }
        }

        private void 检测生成上报相片完整性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the tail end of make_database against a fixed file name in UpZXData: it adds
        /// reserves for pass exams, sets the exam's data-made flag and fills the grid. It does not
        /// generate or validate data first.
        /// </summary>
        public void test()
        {
            string db_file = System.IO.Path.Combine(Application.StartupPath, "UpZXData\\142780153计算机通过性考试.mdb");
            this.updb = new DBConnection();
            this.updb.OpenAccess(db_file);
            if (mainFrm.IFtgx == true)
            {
                ADD_Reserve(this.updb.dbconn);
            }
            Test_Time_Tbl ttime_tbl = new Test_Time_Tbl();
            ttime_tbl.update_test_time_tbl_mk_data(mainFrm.DB.dbconn, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, mainFrm.unit_tbl.unit_id, 1);
            show_upview(this.updb.dbconn);
        }
        /// <summary>
        /// Generates the report database once per exam. It refuses if had_make_data says this was
        /// already done, then copies the template only when the target file is absent, so an
        /// existing file is reused and refilled. After opening the file it calls make_updata and
        /// then check_unit_data. Only when validation passes does it add reserve rows, set the
        /// data-made flag in the main database and show the grid. So a failed validation leaves the
        /// exam open for another attempt.
        /// </summary>
        private bool make_database()
        {
            if (bm_state_frm.had_make_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type) == true)
            {
                System.Windows.Forms.MessageBox.Show("已生成上报考生数据库，不能再次生成。", "系统警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            string db_file = System.IO.Path.Combine(Application.StartupPath, "UpZXData/" + DB_FILENAME);
            // The existence check is repeated after copy_db_file instead of using its return
            // value. Both paths, file already present or just copied, then share one test.
            if (!System.IO.File.Exists(db_file))
            {
                copy_db_file(db_file);
            }
            if (!System.IO.File.Exists(db_file))
            {
                System.Windows.Forms.MessageBox.Show("无法生成上报的数据库。", "系统警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            this.updb = new DBConnection();
            this.updb.OpenAccess(db_file);
            // B_OK is checked right after OpenAccess, before dbconn is handed to make_updata.
            if (this.updb.B_OK == false)
            {
                System.Windows.Forms.MessageBox.Show("无法链接到上报的数据库。", "系统警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            try
            {
                make_updata(this.updb.dbconn, mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                string str_error = "";
                bool bresult = check_unit_data(this.updb.dbconn, ref str_error);
                if (bresult == true)
                {
                    // Pass-type exams get proportional reserves from ADD_Reserve. Otherwise, a
                    // type whose name contains "口语" gets whole reserve sessions from
                    // ADD_Reserve_oral. Any other type gets none.
                    if (mainFrm.IFtgx == true)
                    {
                        ADD_Reserve(this.updb.dbconn);
                    }
                    else if (mainFrm.test_tbl.test_type.Contains("口语"))
                    {
                        ADD_Reserve_oral(this.updb.dbconn);
                    }
                    Test_Time_Tbl ttime_tbl = new Test_Time_Tbl();
                    // The flag value 1 written here is what had_make_data checks above, so a later
                    // call to this method is refused.
                    ttime_tbl.update_test_time_tbl_mk_data(mainFrm.DB.dbconn, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, mainFrm.unit_tbl.unit_id, 1);
                    show_upview(this.updb.dbconn);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("数据生成不成功，但存在以下问题：\r\n" + str_error, "系统警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            catch
            {
            }
            finally
            {
                // Closes the report connection on every exit path, including the early return
                // after a failed validation.
                this.updb.dbclose();
            }
            return true;
        }


        /// <summary>
        /// Adds reserve rows to the report database in three passes. Pass one: for each session and
        /// course row from get_testNO_num(con, true), it inserts ceil(count × 0.2) reserve rows,
        /// copied from a template row of that session and course. Pass two rewrites each session's
        /// total in Test_Mess. Pass three rewrites per-lab totals in Test_Lab. Passes two and three
        /// stop at the first update that returns -1. Any exception is shown in a message box.
        /// </summary>
        public void ADD_Reserve(OleDbConnection con)
        {
            try
            {
                Updata_Tbl updata = new Updata_Tbl();
                System.Data.DataTable sdtt = updata.get_testNO_num(con, true);
                int base_num = 1;
                for (int i = 0; i < sdtt.Rows.Count; i++)
                {
                    string test_no = Convert_Cls.get_fieldvalue_str(sdtt.Rows[i]["Test_No"]);
                    string sql_where = "Test_No='" + test_no + "' and " + "Course_ID=" + Convert_Cls.get_fieldvalue_int(sdtt.Rows[i]["Course_ID"]);
                    // For example, 23 students gives 23 × 0.2 = 4.6, rounded up to 5 reserves. Any
                    // non-zero count gets at least one reserve.
                    double t = Convert_Cls.get_fieldvalue_float(sdtt.Rows[i]["考生人数"]) * 0.2;
                    int reserve_shu = (int)Math.Ceiling(t);
                    System.Data.DataRow dr = updata.get_same_row(con, sql_where);
                    // Reserve numbers run from base_num up to base_num + reserve_shu - 1. They are
                    // passed to insert_Reserve together with the session number.
                    for (int j = base_num; j < (base_num + reserve_shu); j++)
                    {
                        updata.insert_Reserve(con, dr, j, test_no);
                    }
                    // Numbering continues across consecutive rows with the same Test_No and
                    // restarts at 1 when Test_No changes. This relies on the rows arriving grouped
                    // by session. For example, session 001 with course A at 23 (reserves 1–5) and
                    // course B at 10 (reserves 6–7), then session 002 starting again at 1.
                    if (i == sdtt.Rows.Count - 1)
                    {
                        break;
                    }
                    else
                    {
                        if (Convert_Cls.get_fieldvalue_str(sdtt.Rows[i + 1]["Test_No"]).Equals(test_no))
                        {
                            base_num = base_num + reserve_shu;
                        }
                        else
                        {
                            base_num = 1;
                        }
                    }
                }
                // The second query (flag false) runs after all reserves are inserted, so the
                // totals written back to Test_Mess include the new rows.
                System.Data.DataTable sdtt2 = updata.get_testNO_num(con, false);
                foreach (System.Data.DataRow row in sdtt2.Rows)
                {
                    string test_no = Convert_Cls.get_fieldvalue_str(row["Test_No"]);
                    int test_num = Convert_Cls.get_fieldvalue_int(row["考生人数"]);
                    int sum = updata.update_test_mess(con, test_no, test_num);
                    if (sum == -1)
                    {
                        System.Windows.Forms.MessageBox.Show("更新Test_Mess考场人数出错！");
                        break;
                    }
                }
                System.Data.DataTable sdtt3 = updata.get_testLab_num(con);
                foreach (System.Data.DataRow row in sdtt3.Rows)
                {
                    string test_no = Convert_Cls.get_fieldvalue_str(row["Test_No"]);
                    string lab_name = Convert_Cls.get_fieldvalue_str(row["Lab_Name"]);
                    string course = Convert_Cls.get_fieldvalue_str(row["Course"]);
                    int num = Convert_Cls.get_fieldvalue_int(row["考生人数"]);
                    int sum = updata.update_Test_Lab(con, test_no, lab_name, course, num);
                    if (sum == -1)
                    {
                        System.Windows.Forms.MessageBox.Show("更新Test_Lab考场人数出错！");
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds a whole reserve session for oral exams. It takes the last row of
        /// get_testNO_num(con, true) as the latest session, finds that session's date and time slot
        /// in mainFrm.course_tbl.test_time_list, and uses the next slot for the reserves. Every lab
        /// that can be arranged gets a new session number and max_shu reserve seats. Table-level
        /// Test_Mess and Test_Lab rows are then inserted and updated. An empty first query makes
        /// the row_count - 1 index throw, and that exception is shown as a message box.
        /// </summary>
        public void ADD_Reserve_oral(OleDbConnection con)
        {
            try
            {
                Updata_Tbl updata = new Updata_Tbl();
                System.Data.DataTable sdtt = updata.get_testNO_num(con, true);
                int row_count = sdtt.Rows.Count;
                string date = Convert_Cls.get_fieldvalue_str(sdtt.Rows[row_count - 1]["Test_Date"]);
                string time = Convert_Cls.get_fieldvalue_str(sdtt.Rows[row_count - 1]["Test_Time"]);
                // The last row's Test_No is parsed as an integer and used as the starting point
                // for the new session numbers.
                int base_num = Convert_Cls.get_fieldvalue_int(sdtt.Rows[row_count - 1]["Test_No"]);

                Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
                int count = 0;
                ksdtime_cls ksd;
                for (int j = 0; j < mainFrm.course_tbl.test_time_list.Count; j++)
                {
                    ksd = mainFrm.course_tbl.test_time_list[j];
                    // Dates are compared with format code 1 and times with format code 7, the same
                    // formats used for the grid's date and time column.
                    if (ksd.TEST_DATE == Format_Cls.format_datetime(date, 1) && ksd.TEST_TIME == Format_Cls.format_datetime(time, 7))
                    {
                        break;
                    }
                    else
                    {
                        count++;
                    }
                }
                // After the loop, count is the index of the matching slot; the increment moves it
                // to the following slot. For example, with four slots and a match at index 1, the
                // reserves go in slot 2. If the match is the last slot, or nothing matches (count
                // ends equal to the list size), the test below fails and the "no reserve batch"
                // message is shown.
                count++;
                if (mainFrm.course_tbl.test_time_list.Count > count)
                {
                    ksdtime_cls ksd_reserve = mainFrm.course_tbl.test_time_list[count];
                    LabMsg_Tbl lab_tbl = new LabMsg_Tbl();
                    System.Data.DataTable lab_da = new DataTable();
                    lab_da = lab_tbl.get_LabMsg_Tbl_dt_canap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                    if (lab_da == null)
                    {
                        return;
                    }

                    Test_Mess_Tbl Test_ML = new Test_Mess_Tbl();
                    Test_Lab_Tbl Tlab_tbl = new Test_Lab_Tbl();
                    for (int i = 0; i < lab_da.Rows.Count; i++)
                    {
                        // nolist holds several entries separated by '◎'. Each entry is decoded
                        // again before the "英语口语" test.
                        string str_course = Convert_Cls.get_fieldvalue_str_dbfield_decode((lab_da.Rows[i]["nolist"]).ToString());
                        foreach (string str_each_course in str_course.Split('◎'))
                        {
                            string strcour = Convert_Cls.get_fieldvalue_str_dbfield_decode(str_each_course);
                            // Only entries without "英语口语" get a reserve session. Each one takes
                            // the next number after base_num, formatted by makestr_by_int with
                            // width 3.
                            if (!strcour.Contains("英语口语"))
                            {
                                base_num++;
                                string test_no = mainFuns.makestr_by_int(base_num, 3);
                                // Seats are numbered 1 to max_shu of the lab row. A max_shu of 0
                                // adds a session number but no seats.
                                for (int num = 0; num < Convert_Cls.get_fieldvalue_int(lab_da.Rows[i]["max_shu"]); num++)
                                {
                                    updata.insert_Reserve_oral(con, num + 1, test_no, ksd_reserve, lab_da.Rows[i]);
                                }
                            }
                        }
                    }
                    // These four table-level calls run after every reserve row is inserted, so
                    // they see all of them.
                    updata.insert_test_mess(con);
                    updata.insert_Test_Lab(con);
                    updata.update_test_mess_data(con);
                    updata.update_Test_Lab_data(con);

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("没有可以安排的后备批次，请先添加批次时间");
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Hidden toolbar item (Visible is false in the designer). It runs database generation
        /// alone, without the folder choice, photo checks or copies.
        /// </summary>
        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
            make_database();
        }

        private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports photos for the current exam. It checks the source photos under
        /// StudPhoto/&lt;unit_id&gt;, then the registration gates, then picks the destination base:
        /// a folder dialog when copy_ph is true, DB_PH_dir otherwise. Under that base it creates
        /// the PHOTO_DIRNAME subfolder. The copy runs through make_studphoto on a new thread, and
        /// the photo-made flag is written right after the thread starts, without waiting for the
        /// copy to finish.
        /// </summary>
        private void make_photo_file(bool copy_ph)
        {
            string photo_path = System.IO.Path.Combine(Application.StartupPath, "StudPhoto");
            photo_path = System.IO.Path.Combine(photo_path, mainFrm.unit_tbl.unit_id);
            // In the final_mkda_Click flow, check_studphoto already passed once. This second call
            // succeeds again unless files changed in between.
            if (check_studphoto(photo_path) == false)
            {
                return;
            }
            if (check_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type) == false)
            {
                return;
            }
            string save_path = "";
            if (copy_ph == true)
            {
                DialogResult dlg = folderdlg.ShowDialog();
                if (dlg != DialogResult.OK)
                {
                    return;
                }
                save_path = folderdlg.SelectedPath;
                if (!System.IO.Directory.Exists(save_path))
                {
                    return;
                }
            }
            else
            {
                save_path = DB_PH_dir;
            }

            save_path = System.IO.Path.Combine(save_path, PHOTO_DIRNAME);
            FIO.create_dir(save_path);

            // FIO.create_dir's result is not checked directly; the folder's existence decides
            // whether the copy starts.
            if (!System.IO.Directory.Exists(save_path))
            {
                return;
            }
            Thread proThread = new Thread(new ParameterizedThreadStart(make_studphoto));
            proThread.Start(save_path);
            Test_Time_Tbl ttime_tbl = new Test_Time_Tbl();
            ttime_tbl.update_test_time_tbl_mk_photo(mainFrm.DB.dbconn, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, mainFrm.unit_tbl.unit_id, 1);
        }
        /// <summary>
        /// Hidden toolbar item that exports photos to a folder the user picks, independent of
        /// DB_PH_dir.
        /// </summary>
        private void toolStripLabel5_Click(object sender, EventArgs e)
        {
            make_photo_file(true);
        }

        /// <summary>
        /// Checks an already exported photo folder. The user must pick the PHOTO_DIRNAME folder
        /// itself, because check_up_studphoto looks for each file directly inside the selected
        /// path.
        /// </summary>
        private void toolStripLabel6_Click(object sender, EventArgs e)
        {
            try
            {
                folderdlg.Description = "检测的文件夹为生成上报数据后考生相片文件夹！";
                DialogResult dlg;
                dlg = folderdlg.ShowDialog();
                if (dlg != DialogResult.OK)
                {
                    return;
                }
                string save_path = folderdlg.SelectedPath;
                if (!System.IO.Directory.Exists(save_path))
                {
                    return;
                }
                check_up_studphoto(save_path);
            }
            catch
            {
            }
        }

        private void 显示统计信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the first Unit_Mess row. It is valid when Unit_ID has exactly 6 characters and
        /// get_fieldvalue_long gives at least 1: "000123" passes, "000000" and "12345" fail. With
        /// an empty table, unit_id stays "" and the method returns true, and check_unit_data's
        /// length test then rejects it. unit_name is left unchanged when there is no row.
        /// </summary>
        public bool check_unit(OleDbConnection con, ref string unit_id, ref string unit_name)
        {
            try
            {
                bool sb = true;
                unit_id = "";
                OleDbCommand com = new OleDbCommand("select * from " + "Unit_Mess", con);
                OleDbDataReader dr = com.ExecuteReader();
                if (dr.Read())
                {
                    unit_id = Convert_Cls.get_fieldvalue_str(dr["Unit_ID"]);
                    unit_name = Convert_Cls.get_fieldvalue_str(dr["unit_name"]);
                    if (unit_id.Length != 6 || Convert_Cls.get_fieldvalue_long(unit_id) < 1)
                    {
                        sb = false;
                    }
                }
                dr.Close();
                com.Dispose();
                return sb;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Scans every row and column of the named table and returns true if any value is DBNull or
        /// an empty string. Invi_Lists, Client_IP and Photo_File are skipped, so empty photo names
        /// are allowed here. The scan does not stop at the first hit. This method has no catch, so
        /// errors surface in check_unit_data's catch as a false result. The table name is joined
        /// into the SQL, and callers pass fixed names.
        /// </summary>
        public bool hasNullField_Table(OleDbConnection con, string tablename)
        {
            OleDbCommand com = new OleDbCommand("select * from " + tablename, con);
            OleDbDataReader dr = com.ExecuteReader();
            bool sb = false;
            while (dr.Read())
            {
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    if (!dr.GetName(i).ToString().Equals("Invi_Lists") && !dr.GetName(i).ToString().Equals("Client_IP") && !dr.GetName(i).ToString().Equals("Photo_File"))
                    {
                        if (dr[i] == System.DBNull.Value || dr[i].ToString().Length < 1)
                        {
                            sb = true;
                        }
                    }
                }
            }
            dr.Close();
            com.Dispose();
            return sb;
        }

        /// <summary>
        /// Compares the Test_Type of the first Test_Mess row read against the current exam type. A
        /// mismatch clears course_type and returns false; an empty table returns true. year_id and
        /// year_no are filled from that row for the caller but are not compared.
        /// </summary>
        public bool check_testtype(OleDbConnection con, ref string year_id, ref string year_no, ref string course_type)
        {
            try
            {
                OleDbCommand com = new OleDbCommand("select * from Test_Mess", con);
                OleDbDataReader dr = com.ExecuteReader();
                int count = 0;
                if (dr.Read())
                {
                    count++;
                    if (count == 1)
                    {
                        year_id = Convert_Cls.get_fieldvalue_str(dr["year_id"]);
                        year_no = Convert_Cls.get_fieldvalue_str(dr["year_no"]);
                    }
                    course_type = Convert_Cls.get_fieldvalue_str(dr["Test_Type"]);
                    if (!course_type.Equals(mainFrm.test_tbl.test_type))
                    {
                        course_type = "";
                        return false;
                    }
                }
                dr.Close();
                com.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when a time conflict is found. It picks a query by exam type that returns
        /// rows whose Cert_ID, or stud_id for the computer pass exam, occurs more than once within
        /// the same Test_No, Test_Date and Test_Time, limited to the courses in the embedded
        /// course_id list. For example, two rows with one Cert_ID, both in session "001" at the
        /// same date and time, give a count of 2 and are returned. Types not listed, and any
        /// exception, also return true, which check_unit_data reports as a conflict.
        /// </summary>
        public bool check_sametime(OleDbConnection con)
        {
            try
            {
                System.Data.DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter();
                string sql = "";
                switch (mainFrm.test_tbl.test_type)
                {
                    case "期末考试":
                    case "英语应用能力口语考试":
                    case "英语应用能力考试":
                    case "英语通过性考试":
                        sql = @"SELECT Cert_ID, Test_No,Test_Date,Test_Time,Stud_Name,Course FROM Student_Mess WHERE (((Student_Mess.Cert_ID) In (SELECT [Cert_ID] FROM [Student_Mess] As Tmp GROUP BY [Cert_ID],[Test_No],[Test_Date],[Test_Time] HAVING Count(*)>1  And [Test_No] = [Student_Mess].[Test_No] And [Test_Date] = [Student_Mess].[Test_Date] And [Test_Time] = [Student_Mess].[Test_Time] and (([Student_Mess].course_id=10 or [Student_Mess].course_id=11))))) ORDER BY Student_Mess.Test_ID, Student_Mess.Test_No, Student_Mess.Test_Date, Student_Mess.Test_Time";
                        break;
                    case "计算机通过性考试":
                        sql = @"SELECT stud_id, Test_No,Test_Date,Test_Time,Stud_Name,Course FROM Student_Mess WHERE (((Student_Mess.stud_id) In (SELECT [stud_id] FROM [Student_Mess] As Tmp GROUP BY [stud_id],[Test_No],[Test_Date],[Test_Time] HAVING Count(*)>1  And [Test_No] = [Student_Mess].[Test_No] And [Test_Date] = [Student_Mess].[Test_Date] And [Test_Time] = [Student_Mess].[Test_Time] and (([Student_Mess].course_id=1 or [Student_Mess].course_id=2 or [Student_Mess].course_id=3 or [Student_Mess].course_id=4 or [Student_Mess].course_id=15 or [Student_Mess].course_id=16 or [Student_Mess].course_id=17 or [Student_Mess].course_id=18))))) ORDER BY Student_Mess.stud_id, Student_Mess.Test_No, Student_Mess.Test_Date, Student_Mess.Test_Time";
                        break;
                    case "计算机水平考试":
                        sql = @"SELECT Cert_ID, Test_No,Test_Date,Test_Time,Stud_Name,Course FROM Student_Mess WHERE (((Student_Mess.Cert_ID) In (SELECT [Cert_ID] FROM [Student_Mess] As Tmp GROUP BY [Cert_ID],[Test_No],[Test_Date],[Test_Time] HAVING Count(*)>1  And [Test_No] = [Student_Mess].[Test_No] And [Test_Date] = [Student_Mess].[Test_Date] And [Test_Time] = [Student_Mess].[Test_Time] and (([Student_Mess].course_id=1 or [Student_Mess].course_id=2 or [Student_Mess].course_id=3 or [Student_Mess].course_id=4 or [Student_Mess].course_id=15 or [Student_Mess].course_id=16 or [Student_Mess].course_id=17 or [Student_Mess].course_id=18))))) ORDER BY Student_Mess.Test_ID, Student_Mess.Test_No, Student_Mess.Test_Date, Student_Mess.Test_Time";
                        break;
                    case "高级职业英语考试":
                        sql = @"SELECT Cert_ID, Test_No,Test_Date,Test_Time,Stud_Name,Course FROM Student_Mess WHERE (((Student_Mess.Cert_ID) In (SELECT [Cert_ID] FROM [Student_Mess] As Tmp GROUP BY [Cert_ID],[Test_No],[Test_Date],[Test_Time] HAVING Count(*)>1  And [Test_No] = [Student_Mess].[Test_No] And [Test_Date] = [Student_Mess].[Test_Date] And [Test_Time] = [Student_Mess].[Test_Time] and [Student_Mess].course_id=13 ))) ORDER BY Student_Mess.Test_ID, Student_Mess.Test_No, Student_Mess.Test_Date, Student_Mess.Test_Time";
                        break;
                    default:
                        return true;
                }
                OleDbCommand com = new OleDbCommand(sql, con);
                da = new OleDbDataAdapter();
                da.SelectCommand = com;
                da.Fill(dt);
                com.Dispose();
                if (dt == null)
                {
                    return false;
                }
                // Any returned row means a conflict; the loop below only visits the rows and adds
                // nothing to the result.
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        System.Data.DataRow sdt = dt.Rows[i];
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true when any test_id occurs more than once anywhere in Student_Mess, whatever
        /// the session or course. For example, two students both given test_id "X1" are both
        /// returned. If the query throws, the error is shown and false is returned, so
        /// check_unit_data goes on to the next check.
        /// </summary>
        public bool check_sametestid(OleDbConnection con)
        {
            bool sb = false;
            tb_class tbc = new tb_class();
            //根据准考证号是否有重复来判断
            tbc.sql = @"SELECT stud_tbl.Test_ID, stud_tbl.Cert_ID, stud_tbl.Stud_Name, stud_tbl.Test_No, stud_tbl.Test_Date, stud_tbl.Test_Time, stud_tbl.Course ";
            tbc.sql = tbc.sql + " FROM Student_Mess as stud_tbl ";
            tbc.sql = tbc.sql + " WHERE ";
            tbc.sql = tbc.sql + " stud_tbl.test_id In ";
            tbc.sql = tbc.sql + " (SELECT othertbl.[test_id] ";
            tbc.sql = tbc.sql + " FROM [Student_Mess] As othertbl";
            tbc.sql = tbc.sql + " GROUP BY othertbl.[test_id] HAVING Count(*)>1 ) ";
            tbc.sql = tbc.sql + "  ";
            tbc.sql = tbc.sql + " ORDER BY stud_tbl.test_id";
            tbc.com = new OleDbCommand(tbc.sql, con);
            tbc.da = new OleDbDataAdapter();
            tbc.da.SelectCommand = tbc.com;
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                tbc.da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    sb = true;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow sdt = dt.Rows[i];
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return sb;
        }

        /// <summary>
        /// Maps the current exam type to one of the course filter strings above. The grouped cases
        /// share a filter, and an unlisted type gives an empty string. Callers put the result
        /// directly after "and" in a WHERE clause.
        /// </summary>
        public string getcoursewhere()
        {
            switch (mainFrm.test_tbl.test_type)
            {
                case "计算机通过性考试":
                case "计算机水平考试":
                    return coursewhere_com;
                case "英语应用能力口语考试":
                    return coursewhere_kouyu;
                case "英语通过性考试":
                case "英语应用能力考试":
                    return coursewhere_eng;
                case "高级职业英语考试":
                    return coursewhere_gzeng;
                case "期末考试":
                    return coursewhere_qimo;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Checks one session's head counts. For each lab, the students summed in Test_Lab must
        /// equal the Student_Mess rows for that session and lab, and the sum over all labs must
        /// equal Test_NoRenshu. The first mismatch adds one to ErrorCount and returns false. For
        /// example, labs A = 30 and B = 25 against a session total of 55 passes, unless
        /// Student_Mess holds, say, only 29 rows for A. Convert.ToInt16 throws OverflowException
        /// for any value above 32767.
        /// </summary>
        public bool getTest_NoRenshu(OleDbConnection cn, string Test_No, int Test_NoRenshu, ref string labstr, ref int ErrorCount)
        {
            string sql = "select Lab_Name,sum(students) as labRenshu from Test_Lab where Test_No=? and " + getcoursewhere() + " group by Lab_Name";
            OleDbDataAdapter ad = new OleDbDataAdapter();
            ad.SelectCommand = new OleDbCommand(sql, cn);
            // The session number is bound as an OleDb parameter, and a null becomes an empty
            // string. The course filter is spliced in as text.
            ad.SelectCommand.Parameters.Add("@Test_No", System.Data.OleDb.OleDbType.WChar).Value = Test_No ?? "";
            DataSet ds = new DataSet();
            ad.Fill(ds, "lab");
            int labRenshu = 0;
            for (int i = 0; i < ds.Tables["lab"].Rows.Count; i++)
            {
                int lab_renshu = 0;
                DataRow dr = ds.Tables["lab"].Rows[i];
                labRenshu += System.Convert.ToInt16(dr["labRenshu"]);
                sql = "select count(*) as renshu from Student_Mess where Test_No=? and Lab_Name=? and " + getcoursewhere();
                OleDbCommand com = new OleDbCommand(sql, cn);
                com.Parameters.Add("@Test_No", System.Data.OleDb.OleDbType.WChar, 3);
                com.Parameters.Add("@Lab_Name", System.Data.OleDb.OleDbType.WChar, 128);
                com.Parameters["@Test_No"].Value = Test_No;
                com.Parameters["@Lab_Name"].Value = dr["Lab_Name"].ToString();
                // Each lab name is removed and then appended, so a name appears once, at the end.
                // For example, "A1B2" with lab "A1" becomes "B2A1".
                labstr = labstr.Replace(dr["Lab_Name"].ToString(), "");
                labstr = labstr + dr["Lab_Name"].ToString();
                OleDbDataReader dataReader = com.ExecuteReader();
                if (dataReader.Read())
                {
                    lab_renshu = System.Convert.ToInt16(dataReader["renshu"]);
                }
                dataReader.Close();
                com.Dispose();
                if (lab_renshu != System.Convert.ToInt16(dr["labRenshu"]))
                {
                    ErrorCount = ErrorCount + 1;
                    return false;
                }
            }
            if (labRenshu != Test_NoRenshu)
            {
                ErrorCount = ErrorCount + 1;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads the Test_Mess sessions of the current exam type and runs getTest_NoRenshu for each
        /// one with its Students value, sharing one ErrorCount. Any exception, such as a count
        /// above the Int16 range, returns false.
        /// </summary>
        public bool check_testtime(OleDbConnection con)
        {
            try
            {
                bool bok = true;
                int ErrorCount = 0;
                string tablename = "Test_Mess";
                string sql = "select " + "Test_No" + " as 场次,"
                + "Test_Date" + " as 考试日期,"
                + "Test_Time" + " as 考试时间,"
                + "Students" + " as 人数,"
                + "Year_ID" + " as 年度,"
                + "Year_No" + " as 序号,"
                + "Test_Type" + " as 考试类型"
                + " from " + tablename + " where Test_Type=?";

                OleDbDataAdapter ad = new OleDbDataAdapter();
                ad.SelectCommand = new OleDbCommand(sql, con);
                ad.SelectCommand.Parameters.Add("@Test_Type", System.Data.OleDb.OleDbType.WChar).Value = mainFrm.test_tbl.test_type ?? "";
                DataTable dt = new DataTable();
                ad.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string labstr = "";
                    getTest_NoRenshu(con, System.Convert.ToString(dr["场次"]), System.Convert.ToInt16(dr["人数"]), ref labstr, ref ErrorCount);
                }
                return bok;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Validates a freshly filled report database in a fixed order: unit row and 6-character
        /// id, empty fields in all four tables, exam type, time conflicts, duplicate admission
        /// numbers, then per-session head counts. The empty-field stage checks all four tables, so
        /// every affected table is listed before returning. After that, the first failing check
        /// appends its line to error and stops the rest. Each line ends in "\r\n" so callers can
        /// show error as it is.
        /// </summary>
        public bool check_unit_data(OleDbConnection con, ref string error)
        {
            try
            {
                error = "";
                string unit_id = "";
                string unit_name = "";
                string year_id = "";
                string year_no = "";
                string course_type = "";
                if (check_unit(con, ref unit_id, ref unit_name) == false)
                {
                    return false;
                }
                if (unit_id.Length != 6)
                {
                    return false;
                }
                bool bhasnull = false;
                if (hasNullField_Table(con, "Unit_Mess"))
                {
                    error = error + "学校信息表中有字段为空值→请到“校区设置”修改学校信息；\r\n";
                    bhasnull = true;
                }
                if (hasNullField_Table(con, "Test_Mess"))
                {
                    error = error + "场次信息表中有字段为空值；\r\n";
                    bhasnull = true;
                }
                if (hasNullField_Table(con, "Test_lab"))
                {
                    error = error + "实验室信息表中有字段为空值→请检测是否已设置了监考老师；\r\n";
                    bhasnull = true;
                }
                if (hasNullField_Table(con, "Student_Mess"))
                {
                    error = error + "考生信息表中有字段为空值→请到“考生信息管理中”查看是否有考生信息为空；\r\n";
                    bhasnull = true;
                }
                if (bhasnull == true)
                {
                    return false;
                }
                if (check_testtype(con, ref year_id, ref year_no, ref course_type) == false)
                {
                    error = error + "不是本考试年次的报名数据；\r\n";
                    return false;
                    
                }
                if (check_sametime(con) == true)
                {
                    error = error + "有考生考试时间冲突；\r\n";
                    return false;
                    
                }
                if (check_sametestid(con) == true)
                {
                    error = error + "有考生考试准考证号相同；\r\n";
                    return false;
                    
                }
                if (check_testtime(con) == false)
                {
                    error = error + "考试时间不在规定的时间范围内；\r\n";
                    return false;
                   
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Hidden toolbar item that runs copy_database in save-as mode.
        /// </summary>
        private void toolStripLabel2_Click(object sender, EventArgs e)
        {
            copy_database(true);
        }


        /// <summary>
        /// Fills the grid from the report database: one row per date, time and session. Rows whose
        /// Stud_Name is '后备', the reserve rows added by ADD_Reserve and ADD_Reserve_oral, are
        /// counted separately from the real examinees. For example, a session with 23 students and
        /// 5 reserves shows 23, with 5 in the reserve column, and only 23 goes into the label
        /// total. The grid is cleared first so repeated refreshes do not duplicate rows.
        /// </summary>
        public void show_upview(OleDbConnection con)
        {
            upview.Rows.Clear();
            tb_class tb_cls = new tb_class();
            tb_cls.sql = @"SELECT sum(iif(Stud_Name='后备',0,1)) AS 考试人数, sum(iif(Stud_Name='后备',1,0)) AS 后备考生人数, Test_Date, Test_Time, Test_No FROM Student_Mess GROUP BY Test_Date, Test_Time, Test_No ORDER BY Test_No;";
            tb_cls.com = new OleDbCommand(tb_cls.sql, con);
            try
            {
                tb_cls.da = new OleDbDataAdapter();
                tb_cls.da.SelectCommand = tb_cls.com;
                System.Data.DataTable up_dt = new DataTable();
                tb_cls.da.Fill(up_dt);
                if (up_dt == null)
                {
                    return;
                }
                int all_shu = 0;
                foreach (System.Data.DataRow dr in up_dt.Rows)
                {
                    int int_num = upview.Rows.Add();
                    upview.Rows[int_num].Cells["考试类型"].Value = mainFrm.test_tbl.test_type;
                    upview.Rows[int_num].Cells["场次"].Value = Convert_Cls.get_fieldvalue_str(dr["Test_No"]);
                    System.DateTime dtime1 = Convert_Cls.get_fieldvalue_dtime(dr["Test_Date"]);
                    System.DateTime dtime2 = Convert_Cls.get_fieldvalue_dtime(dr["Test_Time"]);
                    upview.Rows[int_num].Cells["考试日期与时间"].Value = Format_Cls.format_datetime(dtime1, 1) + " " + Format_Cls.format_datetime(dtime2, 7);
                    int num_stud = Convert_Cls.get_fieldvalue_int_0(dr["考试人数"]);
                    upview.Rows[int_num].Cells["考生人数"].Value = num_stud;
                    upview.Rows[int_num].Cells["后备考生人数"].Value = Convert_Cls.get_fieldvalue_int(dr["后备考生人数"]);
                    all_shu += num_stud;
                }
                uptjlab.Text = "上报的考生数据库统计表(共有 " + all_shu + " 位考生)";
                // The reserve column is shown only for the exam types that make_database gives
                // reserves to.
                if (mainFrm.IFtgx == true || mainFrm.test_tbl.test_type.Contains("口语"))
                {
                    upview.Columns["后备考生人数"].Visible = true;
                }
                else
                {
                    upview.Columns["后备考生人数"].Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets the heading, then shows the arrangement-export toolbar item only when the report
        /// file for the current exam exists. In that case it opens the file, fills the grid and
        /// closes it again. Without the file the grid keeps its earlier rows. Exceptions are
        /// swallowed, so a failed refresh leaves the form as it was.
        /// </summary>
        public void refresh_updb()
        {
            try
            {
                uptjlab.Text = "上报的考生数据库统计表";
                uptjlab.Refresh();
                string db_file = System.IO.Path.Combine(Application.StartupPath, "UpZXData/" + DB_FILENAME);
                if (!System.IO.File.Exists(db_file))
                {
                    toolStripLabel7.Visible = false;
                    toolStripSeparator5.Visible = false;
                    return;
                }
                else
                {
                    toolStripLabel7.Visible = true;
                    toolStripSeparator5.Visible = true;
                }
                this.updb = new DBConnection();
                this.updb.OpenAccess(db_file);
                show_upview(this.updb.dbconn);
                this.updb.dbclose();
            }
            catch
            {
            }
        }

        private void toolStripLabel3_Click(object sender, EventArgs e)
        {
            refresh_updb();
        }

        /// <summary>
        /// Draws a 1-based row number near the left edge of each row, at offset 15,4 from the row's
        /// top-left corner, using the row's font or the default control font.
        /// </summary>
        private void upview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Validates the report file and copies it out. With copy_mdb true the user picks the
        /// target in a save dialog; otherwise it goes to DB_PH_dir with no prompt. If the file is
        /// missing, the blank template is copied first. An empty template fails check_unit's
        /// 6-character id test, so nothing is saved. The connection is closed in the inner finally
        /// block before any copy, including after the validation-failure return.
        /// </summary>
        private void copy_database(bool copy_mdb)
        {
            try
            {
                string db_file = System.IO.Path.Combine(Application.StartupPath, "UpZXData/" + DB_FILENAME);
                if (!System.IO.File.Exists(db_file))
                {
                    copy_db_file(db_file);
                }
                if (!System.IO.File.Exists(db_file))
                {
                    System.Windows.Forms.MessageBox.Show("你未生成上报的数据库，无法进行本操作。", "系统警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                this.updb = new DBConnection();
                this.updb.OpenAccess(db_file);
                try
                {
                    string str_error = "";
                    bool bresult = check_unit_data(this.updb.dbconn, ref str_error);
                    if (bresult == false)
                    {
                        System.Windows.Forms.MessageBox.Show("数据生成不成功，但存在以下问题：\r\n" + str_error, "系统警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                catch
                {
                }
                finally
                {
                    this.updb.dbclose();
                }
                if (copy_mdb == true)
                {
                    savefiledlg.Title = "请选择保存路径...";
                    savefiledlg.FileName = DB_FILENAME;
                    DialogResult result = savefiledlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        FIO.copy_file(db_file, savefiledlg.FileName, true);
                        if (System.IO.File.Exists(savefiledlg.FileName))
                        {
                            msg_box_information("上报数据库已保存到：\r\n" + savefiledlg.FileName, 1);
                        }
                        else
                        {
                            msg_box_information("保存时发生异常，请确认是否已存在该文件，并处于打开状态。", 3);
                        }
                    }
                    else
                    {
                        msg_box_information("你已取消本操作。", 3);
                    }
                }
                else
                {
                    // The target is DB_PH_dir plus DB_FILENAME, so final_mkda_Click must set
                    // DB_PH_dir before this runs. A successful copy shows no message; only a
                    // missing result file is reported.
                    string save_db = DB_PH_dir + "/" + DB_FILENAME;
                    FIO.copy_file(db_file, save_db, true);
                    if (!System.IO.File.Exists(save_db))
                    {
                        msg_box_information("保存数据库时发生异常，请确认是否已存在" + db_file + "，或者改文件是否处于打开状态。", 3);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the whole report generation. The output folder is chosen first, because
        /// copy_database(false) and make_photo_file(false) both read DB_PH_dir. Then come the
        /// registration gates, the photo check, database generation, the copy of the database into
        /// the folder, and finally the photo export or a "no photos" notice. Any stage that fails
        /// returns at once, so later stages never see partial results.
        /// </summary>
        private void final_mkda_Click(object sender, EventArgs e)
        {
            DialogResult dlg;
            folderdlg.Description = "请选择生成上报数据的保存位置！";
            dlg = folderdlg.ShowDialog();
            if (dlg != DialogResult.OK)
            {
                return;
            }
            DB_PH_dir = folderdlg.SelectedPath;
            if (!System.IO.Directory.Exists(DB_PH_dir))
            {
                return;
            }
            if (check_data(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type) == false)
            {
                return;
            }
            string photo_path = System.IO.Path.Combine(Application.StartupPath, "StudPhoto");
            photo_path = System.IO.Path.Combine(photo_path, mainFrm.unit_tbl.unit_id);
            // Stops only when photos are missing and the user has not chosen to skip them. With
            // all photos present, check_studphoto returns true. After a Yes in the pass-exam
            // prompt it returns false with if_photo false, and the flow continues without photos.
            if (check_studphoto(photo_path) == false && if_photo == true)
            {
                return;
            }
            bool bok = make_database();
            if (bok == false)
            {
                return;
            }
            copy_database(false);
            if (if_photo == true)
            {
                make_photo_file(false);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("上报数据库生成无误，但没有相片文件，请将文件上传到考试管理中心。\r\n路径为：" + DB_PH_dir);
            }
        }
        //导出考试安排
        private void toolStripLabel7_Click(object sender, EventArgs e)
        {
            folderdlg.Description = "请选择考生考试安排excel表的保存位置！";
            DialogResult dlg;
            dlg = folderdlg.ShowDialog();
            if (dlg != DialogResult.OK)
            {
                return;
            }
            string save_dir = folderdlg.SelectedPath;
            if (!System.IO.Directory.Exists(save_dir))
            {
                return;
            }
            // Output name is year, round, "次", exam type and a fixed suffix. For example, year
            // "2020", round "1" and type "T" give "20201次T考试安排表.xls". An existing file of that
            // name is overwritten by the template copy below.
            string filename = mainFrm.test_tbl.year_id + mainFrm.test_tbl.year_no + "次" + mainFrm.test_tbl.test_type + "考试安排表.xls";
            string xls_file = System.IO.Path.Combine(save_dir, filename);            
            string strFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DB/考试安排表.xls");
            if (!System.IO.File.Exists(strFile))
            {
                return;
            }
            // The blank sheet template is copied first and rows are then inserted into it. If the
            // template is missing, the method returns with no message.
            System.IO.File.Copy(strFile, xls_file, true);
            Application.DoEvents();
            System.Data.DataTable dt=get_student_mess();
            DBConnection excelconn = new DBConnection();
            excelconn.OpenExcel(xls_file, true);
            try
            {
                foreach(DataRow dr in dt.Rows)
                {
                    insert_into_excel(excelconn.dbconn, dr);
                }
                System.Windows.Forms.MessageBox.Show("已生成excel文件，路径为：" + save_dir);
            }
            catch(System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                excelconn.dbclose();
            }
            
        }
       //减少时间，先生成表，再插入数据
        public int insert_into_excel(OleDbConnection con, System.Data.DataRow stud)
        {
            try
            {

                string sql = "insert into [考试安排表$] (年度,序号,学院,系别,专业,年级,班级,学号,证件类型,证件号码,准考证号,姓名,性别,考场号,考试日期,考试时间,座位号,实验室,科目代码,科目名称,相片编号)  values ";
                sql += "(@Year_ID,@Year_No,@Acad_Name,@Depa_Name,@Spec_Name,@Grade_Name,@Class_Name,@Stud_ID,@Cert_Type,@Cert_ID,@Test_ID,@Stud_Name,@Stud_Sex,@Test_No,@Test_Date,@Test_Time,@Seat_No,@Lab_Name,@Course_ID,@Course,@Photo_File)";
                OleDbCommand com = new OleDbCommand(sql, con);
                com.Parameters.Add("@Year_ID", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Year_No", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Acad_Name", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Depa_Name", System.Data.OleDb.OleDbType.WChar);
                com.Parameters["@Year_ID"].Value = Convert_Cls.get_fieldvalue_str(stud["Year_ID"]);
                com.Parameters["@Year_No"].Value = Convert_Cls.get_fieldvalue_str(stud["Year_No"]);
                com.Parameters["@Acad_Name"].Value = Convert_Cls.get_fieldvalue_str(stud["Acad_Name"]);
                com.Parameters["@Depa_Name"].Value = Convert_Cls.get_fieldvalue_str(stud["Depa_Name"]);
                com.Parameters.Add("@Spec_Name", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Grade_Name", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Class_Name", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Stud_ID", System.Data.OleDb.OleDbType.WChar);
                com.Parameters["@Spec_Name"].Value = Convert_Cls.get_fieldvalue_str(stud["Spec_Name"]);
                com.Parameters["@Grade_Name"].Value = Convert_Cls.get_fieldvalue_str(stud["Grade_Name"]);
                com.Parameters["@Class_Name"].Value = Convert_Cls.get_fieldvalue_str(stud["Class_Name"]);
                com.Parameters["@Stud_ID"].Value = Convert_Cls.get_fieldvalue_str(stud["Stud_ID"]);
                com.Parameters.Add("@Cert_Type", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Cert_ID", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Test_ID", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Stud_Name", System.Data.OleDb.OleDbType.WChar);
                com.Parameters["@Cert_Type"].Value = Convert_Cls.get_fieldvalue_str(stud["Cert_Type"]);
                com.Parameters["@Cert_ID"].Value = Convert_Cls.get_fieldvalue_str(stud["Cert_ID"]);
                com.Parameters["@Test_ID"].Value = Convert_Cls.get_fieldvalue_str(stud["Test_ID"]);
                com.Parameters["@Stud_Name"].Value = Convert_Cls.get_fieldvalue_str(stud["Stud_Name"]);
                com.Parameters.Add("@Stud_Sex", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Test_No", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Test_Date", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Test_Time", System.Data.OleDb.OleDbType.WChar);
                com.Parameters["@Stud_Sex"].Value = Convert_Cls.get_fieldvalue_str(stud["Stud_Sex"]);
                com.Parameters["@Test_No"].Value = Convert_Cls.get_fieldvalue_str(stud["Test_No"]);
                com.Parameters["@Test_Date"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(stud["Test_Date"]), 1);
                com.Parameters["@Test_Time"].Value =Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(stud["Test_Time"]),7);
                com.Parameters.Add("@Seat_No", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Lab_Name", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Course_ID", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Course", System.Data.OleDb.OleDbType.WChar);
                com.Parameters.Add("@Photo_File", System.Data.OleDb.OleDbType.WChar);
                com.Parameters["@Seat_No"].Value = Convert_Cls.get_fieldvalue_str(stud["Seat_No"]);
                com.Parameters["@Lab_Name"].Value = Convert_Cls.get_fieldvalue_str(stud["Lab_Name"]);
                com.Parameters["@Course_ID"].Value = Convert_Cls.get_fieldvalue_str(stud["Course_ID"]);
                com.Parameters["@Course"].Value = Convert_Cls.get_fieldvalue_str(stud["Course"]);
                com.Parameters["@Photo_File"].Value = Convert_Cls.get_fieldvalue_str(stud["Photo_File"]);
                int intResult = com.ExecuteNonQuery();
                com.Dispose();
                return intResult;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Opens the report file for the current exam, reads its Student_Mess rows through
        /// Updata_Tbl and closes the connection in finally before the caller uses the table. A
        /// missing file or an exception shows a message and returns null.
        /// </summary>
        public System.Data.DataTable get_student_mess()
        {

            string db_file = System.IO.Path.Combine(Application.StartupPath, "UpZXData/" + DB_FILENAME);
            if (!System.IO.File.Exists(db_file) )
            {
                System.Windows.Forms.MessageBox.Show("你未生成上报的数据库，无法进行本操作。", "系统警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            this.updb = new DBConnection();
            this.updb.OpenAccess(db_file);
            try
            {
                Updata_Tbl updata = new Updata_Tbl();
                System.Data.DataTable dt = updata.get_Student_Mess(this.updb.dbconn);
                return dt;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            finally
            {
                this.updb.dbclose();
            }
        }
    }
}

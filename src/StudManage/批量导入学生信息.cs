/*
 * Backs the batch student-import window. It reads the worksheet 考生信息 through OleDb into the
 * in-memory table stud_dt and classifies every row with checkrow, which combines format checks
 * with a lookup in the student table. SelectBtn_Click loads the sheet and fills the summary grid
 * xmview and the per-subject grid courseview through get_tj, then shows a dialog listing repeated
 * rows. Clicking a grid's list button refills studview through show_stud_view_xm or
 * show_course_view_xm, and both rerun checkrow on each row. InputStudBtn_Click deletes old records
 * as the radio buttons choose, writes rows according to their checkrow result, then reopens the
 * workbook from the hidden path box to rebuild the statistics.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text.RegularExpressions;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.StudManage
{
    public partial class 批量导入学生信息 : 新版校级报名管理系统.Interface.normal_frm
    {
        //数据库连接初始化
        public string file_full_name = "";
        /// <summary>
        /// Wraps the OleDb connection to the selected workbook; each button handler opens it with
        /// OpenExcel and closes it with dbclose in a finally block, so it is never left open
        /// between clicks.
        /// </summary>
        public 新版校级报名管理系统.Interface.DBConnection excel_db = new 新版校级报名管理系统.Interface.DBConnection();
        /// <summary>
        /// Rows read by getStudMsg with each column trimmed; null until a workbook is read
        /// successfully. Statistics, lists and the import all work on this copy, not on the file.
        /// </summary>
        public System.Data.DataTable stud_dt;
        /// <summary>
        /// Whole rows whose key occurs more than once in the sheet, filled by getDoubleStud with DK
        /// false.
        /// </summary>
        public System.Data.DataTable studre;
        /// <summary>
        /// Whole rows whose key occurs more than twice in the sheet, filled by getDoubleStud with
        /// DK true.
        /// </summary>
        public System.Data.DataTable studDK;
        
        //初始化窗体
        public 批量导入学生信息()
        {
            // Builds the controls declared in the designer part; the grids stay empty until a
            // workbook is selected.
            InitializeComponent(); 
        }

        //下载
        private void SaveMBBtn_Click(object sender, EventArgs e)
        {
            //模板路径
            saveDlg.FileName = mainFrm.test_tbl.year_id + "年度第" + mainFrm.test_tbl.year_no + "次考生信息数据库模版.xls";
            // The template is looked up as <startup folder>\DB\考生信息数据库模版.xls.
            string srcFile = "";
            srcFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DB");
            srcFile = System.IO.Path.Combine(srcFile, "考生信息数据库模版.xls");
            //判断导出文件是否存在
           if (System.IO.File.Exists(srcFile) == false)
            {
                // Only a warning: the handler still opens the save dialog and tries the copy,
                // which then fails inside the try below.
                System.Windows.Forms.MessageBox.Show("找不到考生信息库模版，请向考试管理中心联系领取。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }                  
           // The suggested file name set above combines the current year id and sitting number
           // from mainFrm.test_tbl.
           saveDlg.ShowDialog();
           string disFile = saveDlg.FileName;

           try
           {
               //先删除当前路径文件
               if (System.IO.File.Exists(disFile))
               {
                    // The existing target is removed before the copy. Any error from the delete or
                    // the copy reaches the empty catch, so the user sees no message.
                    System.IO.File.Delete(disFile);          
               }
               //复制模板文件考当前路径
               System.IO.File.Copy(srcFile, disFile, true);           
           }
           catch
           {   
           }  
        }

        //查询excel表中的考生记录
        public DataTable getStudMsg(OleDbConnection con)
        {
            //数据表
            DataTable dt = new System.Data.DataTable();
            try
            {   //查询语句
                // Every column is trimmed and aliased back to its own header, so later code can
                // index rows as row["学号"] and so on. Rows whose 学号 is blank after trimming are
                // left out, which is why SelectBtn_Click warns that such rows are not imported.
                // [考生信息$] is the OleDb form for the whole worksheet named 考生信息.
                string sql = "select trim(学院名称) as 学院名称 ,trim(系别) as 系别,trim(专业) as 专业,trim(年级) as 年级,trim(班别) as 班别,trim(学号) as 学号,trim(证件类型) as 证件类型,trim(证件号码) as 证件号码, trim(姓名) as 姓名,trim(性别) as 性别,trim(科目) as 科目,trim(相片编号) as 相片编号 from [考生信息$] where len(trim(学号))>0";
                //初始化sql命令符和dataAdpater  
                OleDbCommand sqlcmd = new OleDbCommand(sql, con);
                OleDbDataAdapter sqlda = new OleDbDataAdapter();
                //将搜索命令给予dataadpater
                sqlda.SelectCommand = sqlcmd;
                //将搜索命令的结果运用此方法给予变量dt               
                sqlda.Fill(dt);
                return dt;
            }
            catch (Exception ex )
            {
                // A missing sheet or column is reported and null is returned; every caller treats
                // a null stud_dt as nothing loaded.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

  
  
        //查询展示excel表中的考生报名科目
        public DataTable getStudCourse(OleDbConnection con)
        {
            //数据表
            DataTable dt = new System.Data.DataTable();
            try
            {   //查询语句
                // Distinct trimmed subjects over rows with a non-blank subject and name. This
                // filter differs from getStudMsg's, which needs a non-blank 学号, so a subject
                // listed here can show zero counts in courseview when none of its rows has a 学号.
                string sql = "select distinct trim(科目) as 科目 from [考生信息$] where len(trim(科目))>0 and len(trim(姓名))>0";
                //初始化sql命令符和dataAdpater  
                OleDbCommand sqlcmd = new OleDbCommand(sql, con);
                OleDbDataAdapter sqlda = new OleDbDataAdapter();
                //将搜索命令给予dataadpater
                sqlda.SelectCommand = sqlcmd;
                //将搜索命令的结果运用此方法给予变量dt
                sqlda.Fill(dt);
                return dt;
            }
            catch
            {               
                // Errors return null with no message.
                return null;
            }
        }

        //查找excel表中报名所考课程相同的考生记录
        public DataTable getDoubleStud(OleDbConnection con, bool DK)
        {
            //新建数据表 
            DataTable dt = new System.Data.DataTable();
            // Returns whole rows whose key occurs more than a threshold number of times: more than
            // once when DK is false, more than twice when DK is true. Example: a 学号 on three rows
            // appears in both results, while a 学号 on two rows appears only in the DK-false result.
            try
            {
                //查询语句
                string sql = "SELECT 证件号码, 学院名称, 系别, 专业, 年级, 班别, 学号, 证件类型, 姓名, 性别, 科目, 相片编号";
                // The columns here are not trimmed, so two cells that differ only by surrounding
                // spaces group as different keys.
                sql += " FROM [考生信息$] ";
                // With mainFrm.IFtgx set, the key is 学号 alone. Otherwise a row qualifies when
                // either its 证件号码 or its 学号 repeats. The result is sorted by that key so repeated
                // rows sit together.
                if (mainFrm.IFtgx == true)
                { 
                     if (DK == true)
                        {
                            sql += " WHERE (([考生信息$].学号) In (SELECT [学号] FROM [考生信息$] As Tmp GROUP BY [学号] HAVING Count(*)>2 ))";                                    
                            
                        }
                     else
                        {
                            sql += " WHERE (([考生信息$].学号) In (SELECT [学号] FROM [考生信息$] As Tmp GROUP BY [学号] HAVING Count(*)>1 ))";
                            
                        }  
                     sql += " ORDER BY [考生信息$].学号;";
                }
                else
                {
                     if (DK == true)
                    {
                        sql += " WHERE (((证件号码) In (SELECT [证件号码] FROM [考生信息$] As Tmp GROUP BY [证件号码] HAVING Count(*)>2 ))or(([考生信息$].学号) In (SELECT [学号] FROM [考生信息$] As Tmp GROUP BY [学号] HAVING Count(*)>2 )))";
                    }
                    else
                    {
                        sql += " WHERE (((证件号码) In (SELECT [证件号码] FROM [考生信息$] As Tmp GROUP BY [证件号码] HAVING Count(*)>1 )) or (([考生信息$].学号) In (SELECT [学号] FROM [考生信息$] As Tmp GROUP BY [学号] HAVING Count(*)>1 )))";
                    }
                    sql += " ORDER BY [考生信息$].证件号码;";
              
                }
                
                //初始化sql命令符和dataAdpater  
                OleDbCommand sqlcmd = new OleDbCommand(sql, con);
                OleDbDataAdapter sqlda = new OleDbDataAdapter();
                //将搜索命令给予dataadpater
                sqlda.SelectCommand = sqlcmd;
                //将搜索命令的结果运用此方法给予变量dt
                sqlda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // The error is shown and null is returned; SelectBtn_Click then reports that the
                // duplicate query failed.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        //获取同一照片
        public DataTable get_photo(OleDbConnection con)
        {
            //新建数据表 
            DataTable dt = new System.Data.DataTable();
            try
            {
                //查询语句
                string sql = "SELECT 证件号码, 学院名称, 系别, 专业, 年级, 班别, 学号, 证件类型, 姓名, 性别, 科目,相片编号";
                sql += " FROM [考生信息$] ";
                // Keeps rows whose 相片编号 is shared by more than one row of the sheet. It then
                // groups them by 学号 and keeps only the 学号 values that occur once within that set.
                sql += " where 相片编号 in (select a.相片编号 from [考生信息$] as a group by a.相片编号 having count(a.相片编号)>1) group by 学号 having count(学号)=1";

                //初始化sql命令符和dataAdpater  
                OleDbCommand sqlcmd = new OleDbCommand(sql, con);
                OleDbDataAdapter sqlda = new OleDbDataAdapter();
                //将搜索命令给予dataadpater
                sqlda.SelectCommand = sqlcmd;
                //将搜索命令的结果运用此方法给予变量dt
                sqlda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Same error handling as the other sheet queries: message, then null.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        //确认文件位置后，开启数据库连接
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            // When mainFrm.WIN_Bit is true the dialog offers .xlsx as well as .xls; otherwise it
            // offers .xls only.
            if (mainFrm.WIN_Bit == true)
            openDlg.Filter = "Excel文件(*.xls,*.xlsx)|*.xls;*.xlsx;";
            else
            openDlg.Filter = "Excel文件(*.xls)|*.xls;";
            openDlg.FilterIndex = 1;
            openDlg.RestoreDirectory = true;
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                // The path is kept both here and in the hidden filepathBox. InputStudBtn_Click
                // reopens the workbook from filepathBox.Text, so a file must be selected here
                // before importing.
                file_full_name = openDlg.FileName;
                if (System.IO.File.Exists(file_full_name) == true)
                {
                    filepathBox.Text = file_full_name;
                      // Repaints the form before the slow work below, which runs on the UI thread;
                      // the title set just after tells the user to wait.
                      this.Refresh();
                    try
                    {
                        try
                        {
                            //打开数据库连接
                            excel_db.OpenExcel(file_full_name);
                            //获取考生信息
                            stud_dt = new System.Data.DataTable();
                            // Replaces any table from an earlier selection. On a read error it
                            // becomes null, and the lists and the import then show nothing or
                            // refuse to run.
                            stud_dt = this.getStudMsg(excel_db.dbconn);
                            this.Text = "正在审核导入的数据，请稍候……";      
                            //统一考试信息
                            Course_Tbl course_tbl = new Course_Tbl();
                            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
                            // Loads the subject data for the current year, sitting and test type
                            // from files under the startup folder; checkrow uses it to validate
                            // each row's subject.
                            course_tbl.read_test_param(System.Windows.Forms.Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                            if (course_tbl.check_ksdata()==false)
                            {
                                // Returning here still runs the finally that closes the workbook.
                                // It skips the duplicate dialog, the title reset and the list and
                                // message at the end of the handler.
                                return;
                            }
                            //统计初始化
                            xm_tj_struct xm_tj = new xm_tj_struct();
                            // Both structs go to the two grid builders by ref, and each get_tj
                            // call resets them. xmview_get_gj must run first: courseview_get_gj
                            // resets xm_tj again for every subject after the summary grid has
                            // already copied its values.
                            course_tj_struct course_tj = new course_tj_struct();
                            //统计项目获取
                            this.xmview_get_gj(excel_db.dbconn, course_tbl, stud_tbl, ref xm_tj, ref course_tj);                           
                            //树状科目获取
                            this.courseview_get_gj(excel_db.dbconn, course_tbl, stud_tbl, ref xm_tj, ref course_tj);                          
                            //同名同学号同科目显示
                            
                            studre = getDoubleStud(excel_db.dbconn, false);
                            // studre holds keys that appear at least twice and studDK keys that
                            // appear at least three times; both go to the excel_re dialog together
                            // with 1.
                            studDK = getDoubleStud(excel_db.dbconn, true);
                            if (studre == null)
                            {
                                MessageBox.Show("查找重复记录语句出错");    
                            }                            
                            // The dialog opens only when at least one repeated row exists.
                            if (studre != null && studre.Rows.Count > 0)
                            {
                                try
                                {
                                   excel_re EXRE = new excel_re(studre, studDK, 1);
                                    EXRE.StartPosition = FormStartPosition.CenterScreen;
                                    EXRE.ShowDialog();
                                    
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }

                            }                                 
                            
                            // Restores the window title once the checks are done.
                            this.Text = "批量导入考生信息";
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    finally
                    {
                        // Closes the workbook even after an error; by then the statistics have
                        // been copied into the grids.
                        excel_db.dbclose();
                    }
                }
                else { 
                    // The path box is cleared, but stud_dt keeps whatever an earlier selection
                    // loaded, so the list built below shows that earlier data, or nothing if none
                    // was loaded.
                    filepathBox.Text = "";
                    MessageBox.Show("文件不存在", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
                // Tag 5 lists only rows that checkrow rejects as badly formatted (-1). This runs
                // after the workbook is closed because it needs only stud_dt and the student
                // table.
                show_stud_view_xm(stud_dt, 5);
                if (studview.Rows.Count > 0)
                {
                    // The count is the number of rows in the list just built, that is, the rows
                    // with a format problem.
                    MessageBox.Show("请注意excel表中【学号】字段为空的考生记录将不被导入！\r\r 另有" + studview.Rows.Count.ToString() + " 位考生数据格式不规范。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("请注意excel表中【学号】字段为空的考生记录将不被导入！\r若格式问题人数过多，请核对导入表中的数据是否规范！");
                }
            }
        }

        //统计初始化
        public void xmview_get_gj(OleDbConnection excel_db,Course_Tbl course_tbl,  Student_Mess_Tbl stud_tbl,ref xm_tj_struct xm_tj,ref course_tj_struct course_tj)
        {
        
            //清空
            xmview.Rows.Clear();
             
            //总统计
            get_tj(stud_dt, course_tbl, stud_tbl, ref xm_tj, ref course_tj,null);
            // Passing null as the subject makes get_tj count every row of stud_dt, not one
            // subject's rows.
            int RowNO = 0;

            
            //总人数
            RowNO = xmview.Rows.Add();
            xmview.Rows[RowNO].Cells["项目名称"].Value = "总人数";
            xmview.Rows[RowNO].Cells["人数"].Value = xm_tj.stud_shu;
            xmview.Rows[RowNO].Cells["详细列表"].Value = "查看列表";            
            // Each row's Tag, 1 to 6, is the selector that xmview_CellClick passes to
            // show_stud_view_xm. Changing the order or the numbers here must be matched in that
            // method's switch.
            xmview.Rows[RowNO].Tag = 1;

            //正常导入人数
            RowNO = xmview.Rows.Add();
            xmview.Rows[RowNO].Cells["项目名称"].Value = "正常导入人数";
            xmview.Rows[RowNO].Cells["人数"].Value = xm_tj.normal_shu;
            xmview.Rows[RowNO].Cells["详细列表"].Value = "查看列表";            
            xmview.Rows[RowNO].Tag = 2;
                       
            //已存在记录人数
            RowNO = xmview.Rows.Add();
            xmview.Rows[RowNO].Cells["项目名称"].Value = "已存在记录人数";
            xmview.Rows[RowNO].Cells["人数"].Value = xm_tj.had_shu;
            xmview.Rows[RowNO].Cells["详细列表"].Value = "查看列表";           
            xmview.Rows[RowNO].Tag = 3;

            //已安排人数
            RowNO = xmview.Rows.Add();
            xmview.Rows[RowNO].Cells["项目名称"].Value = "已安排人数";
            xmview.Rows[RowNO].Cells["人数"].Value = xm_tj.assign_shu;
            xmview.Rows[RowNO].Cells["详细列表"].Value = "查看列表";           
            // Assigned rows are a subset of the existing-record row above, so the total equals
            // normal + existing + format + other. Example: 10 rows with 6 normal, 2 existing (1 of
            // them assigned), 1 format and 1 other give 6+2+1+1 = 10, and the assigned row shows
            // 1.
            xmview.Rows[RowNO].Tag = 4;
            
            //格式问题人数
            RowNO = xmview.Rows.Add();
            xmview.Rows[RowNO].Cells["项目名称"].Value = "格式问题人数";
            xmview.Rows[RowNO].Cells["人数"].Value = xm_tj.style_shu;
            xmview.Rows[RowNO].Cells["详细列表"].Value = "查看列表";
            xmview.Rows[RowNO].Tag = 5;
            
            //已报考其它课程人数
            RowNO = xmview.Rows.Add();
            xmview.Rows[RowNO].Cells["项目名称"].Value = "已报考其它课程人数";
            xmview.Rows[RowNO].Cells["人数"].Value = xm_tj.other_shu;
            xmview.Rows[RowNO].Cells["详细列表"].Value = "查看列表";            
            // Tag 6 has no case of its own in show_stud_view_xm and falls to the default branch,
            // which lists rows whose result is 5 or 0.
            xmview.Rows[RowNO].Tag = 6;
        
        }

        //科目列表      
        public void courseview_get_gj(OleDbConnection excel_db, Course_Tbl course_tbl, Student_Mess_Tbl stud_tbl, ref xm_tj_struct xm_tj, ref course_tj_struct course_tj)
        {
            //清除
            courseview.Rows.Clear();
            //课程获取
            DataTable course_dt = this.getStudCourse(excel_db);
            //科目统计
            int courseview_RowNO = 0;
            string course;
            //列出报名课程
            foreach (DataRow row in course_dt.Rows)
            {
                // The subject value from the sheet's distinct list; the same string is used as the
                // filter and as the row Tag.
                course = Convert_Cls.get_fieldvalue_str(row["科目"]);

                DataRow[] drs = stud_dt.Select("科目='" + (course ?? "").Replace("'", "''") + "'");
                // get_tj resets both structs and counts only the stud_dt rows whose 科目 equals this
                // subject, so the values copied below are this subject's own counts.
                get_tj(stud_dt, course_tbl, stud_tbl, ref xm_tj, ref course_tj,course);
                courseview_RowNO = courseview.Rows.Add();
                courseview.Rows[courseview_RowNO].Cells["科目名称"].Value = course;
                courseview.Rows[courseview_RowNO].Cells["总人数"].Value = course_tj.stud_shu;
                courseview.Rows[courseview_RowNO].Cells["正常导入人数"].Value = course_tj.normal_shu;
                courseview.Rows[courseview_RowNO].Cells["已存在记录人数"].Value = course_tj.had_shu;
                courseview.Rows[courseview_RowNO].Cells["格式问题人数"].Value = course_tj.style_shu;             
                courseview.Rows[courseview_RowNO].Cells["查看列表"].Value = "查看列表";                
                // The subject name is kept in Tag so that courseview_CellClick can filter the list
                // by it.
                courseview.Rows[courseview_RowNO].Tag = course;
            }
          
        }

        //统计
        public void get_tj(DataTable stud_dt, Course_Tbl course_tbl, Student_Mess_Tbl stud_tbl, ref xm_tj_struct xm_tj, ref course_tj_struct course_tj, string course)
        {
             // Both structs are reset before the null check, so a null table leaves every count at
             // zero.
             course_tj.init();
            //统计初始化  
                     
             xm_tj.init();
                               
                //总表判定
                if (stud_dt == null)
                {
                    return;
                }
                DataRow[] drs;
                if (course != null)
                {
                    // Single quotes inside the subject are doubled for the DataTable filter
                    // syntax; for example, a subject A'B becomes the filter 科目='A''B'.
                    drs = stud_dt.Select("科目='" + course.Replace("'", "''") + "'");
                }
                else
                {
                    // The filter "1=1" matches every row.
                    drs = stud_dt.Select("1=1");
                }
                progressBar1.Visible = true;
                // Maximum is the number of rows to check, so the bar fills exactly when the loop
                // ends. The check before each step keeps Value from going past Maximum, which the
                // ProgressBar would reject.
                progressBar1.Maximum = drs.Length;
                progressBar1.Minimum = 0;
                progressBar1.Value = 0;
                progressBar1.Refresh();
                int detailNO;
                // Each row is classified once and added to both structs in the same way, so within
                // one call xm_tj and course_tj hold matching counts, and every branch adds 1 to
                // stud_shu. Example: results 1, 2, 4, -1 and 5 give stud 5, normal 1, had 2,
                // assign 1, style 1 and other 1.
                foreach (DataRow row in drs)
                {
                    //逐个考生识别      
                    detailNO = 0;
                    switch (checkrow(row, course_tbl, stud_tbl, out detailNO))
                    {
                        //正常导入
                        case 1:
                            xm_tj.normal_shu = xm_tj.normal_shu + 1;
                            xm_tj.stud_shu = xm_tj.stud_shu + 1;
                            course_tj.normal_shu = course_tj.normal_shu + 1;
                            course_tj.stud_shu = course_tj.stud_shu + 1;
                            break;
                        //已存在记录
                        case 2:
                            xm_tj.had_shu = xm_tj.had_shu + 1;
                            xm_tj.stud_shu = xm_tj.stud_shu + 1;
                            course_tj.had_shu = course_tj.had_shu + 1;
                            course_tj.stud_shu = course_tj.stud_shu + 1;
                            break;                           
                        //格式有问题
                        case -1:
                            xm_tj.stud_shu = xm_tj.stud_shu + 1;
                            xm_tj.style_shu = xm_tj.style_shu + 1;
                            course_tj.stud_shu = course_tj.stud_shu + 1;
                            course_tj.style_shu = course_tj.style_shu + 1;
                            break;
                        //已被安排考试的考生记录
                        case 4:
                            xm_tj.had_shu = xm_tj.had_shu + 1;
                            xm_tj.assign_shu = xm_tj.assign_shu + 1;
                            xm_tj.stud_shu = xm_tj.stud_shu + 1;
                            course_tj.had_shu = course_tj.had_shu + 1;
                            course_tj.assign_shu = course_tj.assign_shu + 1;
                            course_tj.stud_shu = course_tj.stud_shu + 1;                            
                            break;
                        // Reached for 5 (the student holds a record for another subject) and for 0
                        // (the student lookup returned null).
                        default:
                            xm_tj.stud_shu = xm_tj.stud_shu + 1;
                            xm_tj.other_shu = xm_tj.other_shu + 1;
                            course_tj.stud_shu = course_tj.stud_shu + 1;
                            course_tj.other_shu = course_tj.other_shu + 1;
                            break;
                    }
                    if (progressBar1.Value < progressBar1.Maximum)
                    {
                        // Refreshing on each step redraws the bar while the synchronous loop keeps
                        // the UI thread busy.
                        progressBar1.Value+=1;
                        progressBar1.Refresh();
                    }                                             
                }
                 progressBar1.Visible = false;                
         }

        //考生判定
        public int  checkrow(DataRow row, Course_Tbl course_tbl, Student_Mess_Tbl stud_tbl,out int detail_NO)
        {
            //记录判定，正常1
            int stud_OK = 1;
            // Return values: 1 normal, -1 format problem, 2 a stored record for the same subject,
            // 4 such a record already assigned, 5 records for another subject, 0 when the student
            // lookup returns null. detail_NO names the failed check or the reason, and
            // add_stud_view uses it to choose the cell to colour.
            detail_NO = 0;
             //证件号码去空格化
            string cert_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件号码"]), @"\s+", "");
            try
            {
               //非统一学生库
               if (mainFrm.IFtgx == false)
               {
                   // These field checks run only when mainFrm.IFtgx is false. Each test also
                   // requires stud_OK == 1, so only the first failure sets detail_NO. For example,
                   // a row with both 系别 and 班别 empty gets detail 2, not 6.
                   if (Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学院名称"]), @"\s+", "").Length < 1 & stud_OK == 1)
                   {
                       stud_OK = -1;
                       detail_NO = 1;
                   }
                   if (Regex.Replace(Convert_Cls.get_fieldvalue_str(row["系别"]), @"\s+", "").Length < 1 & stud_OK == 1)
                   {
                       stud_OK = -1;
                       detail_NO =2 ;
                   }
                   string spec_sn=Regex.Replace(Convert_Cls.get_fieldvalue_str(row["专业"]), @"\s+", "");
                   if (spec_sn.Length < 1 &stud_OK == 1)
                   {
                       stud_OK = -1;
                       detail_NO = 3;                   
                   }

                   // IncludeKH returns false when the specialty contains a bracket or a digit, and
                   // that counts as format problem 4.
                   if (IncludeKH(spec_sn) == false & stud_OK == 1)
                   { 
                       stud_OK = -1; 
                       detail_NO = 4; 
                   }                   
                   //年级判定
                   string regexxb1 = @"^[0-9]{4}";
                   string grade_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["年级"]), @"\s+", "");
                   // The pattern is anchored only at the start, so the grade must begin with four
                   // digits: "2021" and "2021级" pass, "21级" fails with detail 5.
                   if (Regex.IsMatch(grade_name, regexxb1) == false & stud_OK == 1)
                   {
                       stud_OK = -1;
                       detail_NO = 5;
                   }
                   //班级判定 
                   if (Regex.Replace(Convert_Cls.get_fieldvalue_str(row["班别"]), @"\s+", "").Length < 1 & stud_OK == 1)
                   {
                       stud_OK = -1;
                       detail_NO = 6;
                   }
                   
                   //证件类型判定
                   string cert_type = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件类型"]), @"\s+", "");
                   // An empty certificate type fails with detail 8, and the number is then not
                   // checked.
                   if (cert_type.Length < 1 & stud_OK == 1)
                   {
                       stud_OK = -1;
                       detail_NO = 8;
                   }
                   else
                   {
                       // For 港澳证号 the number needs at least five characters (detail 9); a longer
                       // one passes through the else branch.
                       if (cert_type.Equals("港澳证号") & cert_id.Length < 5 & stud_OK == 1)
                       {
                           stud_OK = -1;
                           detail_NO = 9;
                       }
                       else
                       {
                           string regexxb = @"^[A-Za-z0-9]+$";
                           //身份证问题
                           if (cert_type.Equals("身份证号") && stud_OK == 1)
                           {
                               // For 身份证号 the number must be 15 or 18 characters long and contain
                               // only letters and digits; a 17-character number gives detail 10.
                               // Any other type only needs a non-empty number (detail 11).
                               if (((cert_id.Length != 15) && (cert_id.Length != 18)) || (Regex.IsMatch(cert_id, regexxb) == false))
                               {
                                   stud_OK = -1;
                                   detail_NO = 10;
                               }
                           }
                           else if (cert_id.Length < 1 && stud_OK == 1)
                           {
                               stud_OK = -1;
                               detail_NO  = 11;
                           }
                       }
                   }
                  
                   // An empty 性别 fails with detail 13, the last of the checks used only when IFtgx
                   // is false.
                   if (Regex.Replace(Convert_Cls.get_fieldvalue_str(row["性别"]), @"\s+", "").Length < 1 & stud_OK == 1)
                   {
                       stud_OK = -1;
                       detail_NO = 13;
                   }
               }
               //学号判定
               string regex2 = @"^[A-Za-z0-9]+$";
               string stud_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学号"]), @"\s+", "");
               // The student number is checked in both modes: at least five characters, letters
               // and digits only. "1234" and "2021.5" both fail with detail 7.
               if ((stud_id.Length < 5 || Regex.IsMatch(stud_id, regex2) == false))
               {
                   if (stud_OK == 1)
                   {
                       stud_OK = -1;
                       //0为正常，学号的代码为7，
                       detail_NO = 7;
                   }               
               }
               
               //姓名判定
               string stud_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["姓名"]), @"\s+", "");
               // The pattern is not anchored, so a name passes if it contains at least two
               // consecutive characters in the 一 to 龥 range anywhere. It fails with detail 12 if
               // it has no such pair or if it contains an ASCII full stop; "张" fails, "张三" passes.
               string namepattern = "[一-龥]{2,9}(?:·[一-龥]{2,9})*";               
               if (!Regex.IsMatch(stud_name, namepattern) || stud_name.Contains(".") == true)
               {
                   if (stud_OK == 1)
                   {
                       stud_OK = -1;
                       detail_NO = 12;
                   }
               }
                           
                //判断科目是否正确
                string course = Convert_Cls.get_fieldvalue_str(row["科目"]);
                // The subject is compared as read (trimmed by the query, inner spaces kept) with
                // the course table loaded for this test; an unknown subject gives detail 14.
                if (course_tbl.check_course_by_course_name(course) == false)
                {
                    if (stud_OK == 1)
                    {
                        stud_OK = -1;
                        detail_NO = 14;
                    }
                }
                //是否已存在考生记录     
                DataTable stud_dt;
                // Stored records are looked up by the cleaned 证件号码 when IFtgx is false and by the
                // cleaned 学号 otherwise, with true or false as the last argument respectively.
                if (mainFrm.IFtgx == false)
                {
                    stud_dt = stud_tbl.get_Student_Mess_Tbl_rows(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, cert_id, true);                                       
                }
                else
                {
                    stud_dt = stud_tbl.get_Student_Mess_Tbl_rows(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, stud_id, false);                    
                }
                if (stud_dt == null)
                {
                    // A null lookup returns 0 even for a row that failed a format check, and
                    // get_tj then counts the row as other.
                    return 0;
                }
                // Counts the stored records for this student, split by whether their course equals
                // this row's subject.
                int had_course_record_NO = 0;
                int other_course_record_NO = 0;
                bool assign_pf =false;
                string exsit_course;
                //逐条查看是否存在重复记录
                foreach (DataRow r in stud_dt.Rows)
                {                    
                     exsit_course = Convert_Cls.get_fieldvalue_str(r["course"]);
                     assign_pf = Convert_Cls.get_fieldvalue_bool(r["assign_flag"]);
                     if (exsit_course.Equals(course))
                     {
                         had_course_record_NO++;
                         // A matching record that is already assigned ends the check at once with
                         // 4, but only for a row that passed every format check; detail_NO stays 0
                         // in that case.
                         if (assign_pf == true & stud_OK == 1)
                         {                             
                             return 4;//已被安排考试的考生记录
                         }
                     }
                     else
                     {
                         other_course_record_NO++;
                     }
                }               
                // Any stored record for the same subject makes the row an update (result 2, detail
                // 20).
                if (had_course_record_NO > 0 & stud_OK == 1)
                {
                    detail_NO = 20;              
                    return 2;
                }
                // Under the two computer tests a student may already hold one record for another
                // subject, and a second one makes the row 5; under every other test one such
                // record is enough. Example: a student with one stored 英语A record who imports 英语B
                // gets 5 under an English test but 1 under 计算机水平考试.
                if (mainFrm.test_tbl.test_type.Equals("计算机水平考试") || mainFrm.test_tbl.test_type.Equals("计算机通过性考试"))
                {
                    if (other_course_record_NO > 1 & stud_OK == 1)
                    {
                        detail_NO = 30;
                        return 5;
                    }
                }
                else
                {
                    if (other_course_record_NO > 0 & stud_OK == 1)
                    {
                        detail_NO = 30;
                        return 5;
                    }
                }
                //完工
                return stud_OK;
            }
            catch
            {
                // Any exception turns the row into a format problem; detail_NO keeps the value it
                // had, which is 0 if no check had failed yet.
                return -1;
            }
        }

        //批量考生数据中是否已报该科
        public bool had_bm_course(string cert_id, string course_name, ref int same_shu, ref int diff_shu)
        {
            // Counts the stud_dt rows with the given key (学号 when IFtgx is true, 证件号码 otherwise),
            // split into same subject and other subject. Keys are compared as stored in stud_dt,
            // without the whitespace removal that checkrow applies.
            same_shu = 0;
            diff_shu = 0;
            string cert_id_stud;
            for (int i = 0; i < stud_dt.Rows.Count; i++)
            {
                if (mainFrm.IFtgx == true)
                {
                    cert_id_stud = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["学号"]);
                }
                else
                {
                    cert_id_stud = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["证件号码"]);
                }       
                string course_stud = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[i]["科目"]);
                if (cert_id_stud.Equals(cert_id))
                {
                    if (course_stud.Equals(course_name))
                    {
                            same_shu = same_shu + 1;
                    }
                    else
                    {
                            diff_shu = diff_shu + 1;
                    }
                }
            }
            // The calling row is itself in stud_dt and was counted as a same-subject match, so one
            // is subtracted. Example: a key on three rows, two for 英语A and one for 英语B, called for
            // an 英语A row gives same 1 and diff 1 and returns true; a key on a single row gives 0
            // and 0 and returns false.
            same_shu = same_shu - 1;
            if (same_shu > 0 || diff_shu > 0)
            {
                return true;
            }

            return false;
        }
        
        //增加考生表格记录
        public void add_stud_view(DataRow row,int detail_NO)
        {
           
           // Any error is caught at the end with no message, so a row added before the failure
           // stays in the grid with the cells filled so far.
           try
           {
               string cert_id;
               // The key follows the same IFtgx choice as had_bm_course, so both sides of the
               // comparison use the same field.
               if (mainFrm.IFtgx == true)
               {
                   cert_id = Convert_Cls.get_fieldvalue_str(row["学号"]);
               }
               else
               {
                   cert_id = Convert_Cls.get_fieldvalue_str(row["证件号码"]);
               }
                     
                 string course = Convert_Cls.get_fieldvalue_str(row["科目"]);
                
                 // Rows.Add returns the new row's index, and every cell assignment below uses it.
                 int RowNO =studview.Rows.Add();
                // 填写考生信息
                studview.Rows[RowNO].Cells["学院名称"].Value = Convert_Cls.get_fieldvalue_str(row["学院名称"]);
                studview.Rows[RowNO].Cells["系别"].Value = Convert_Cls.get_fieldvalue_str(row["系别"]);
                studview.Rows[RowNO].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(row["专业"]);
                studview.Rows[RowNO].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(row["年级"]);
                studview.Rows[RowNO].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(row["班别"]);
                studview.Rows[RowNO].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(row["学号"]);
                studview.Rows[RowNO].Cells["证件类型"].Value = Convert_Cls.get_fieldvalue_str(row["证件类型"]);
                studview.Rows[RowNO].Cells["证件号码"].Value = Convert_Cls.get_fieldvalue_str(row["证件号码"]);
                studview.Rows[RowNO].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(row["姓名"]);
                studview.Rows[RowNO].Cells["性别"].Value=Convert_Cls.get_fieldvalue_str(row["性别"]);
                studview.Rows[RowNO].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(row["科目"]);
                studview.Rows[RowNO].Cells["相片编号"].Value = Convert_Cls.get_fieldvalue_str(row["相片编号"]);

                int same_course_shu=0;
                int diff_course_shu=0;
                // The duplicate columns are filled from stud_dt only for rows shown with detail 0.
                // A row with any detail number, including 40 and 50, shows 0 repeats and 1
                // subject.
                if (had_bm_course(cert_id, course, ref same_course_shu, ref diff_course_shu) == true && detail_NO==0)
                {
                    studview.Rows[RowNO].Cells["相同课程"].Value =same_course_shu;
                    if (same_course_shu > 0)
                    {
                        studview.Rows[RowNO].Cells["相同课程"].Style.BackColor = Color.Red;
                        studview.Rows[RowNO].Cells["相同课程"].ErrorText = "该考生报名记录重复，导入时将进行更新覆盖";
                    }
                    // Adds one for the row's own subject, so the example in had_bm_course shows 2
                    // subjects and 1 repeat, marked red.
                    studview.Rows[RowNO].Cells["不同课程"].Value =diff_course_shu+1;
                }                        
                else
                {
                    studview.Rows[RowNO].Cells["相同课程"].Value = 0;
                    studview.Rows[RowNO].Cells["不同课程"].Value = 1;
                } 


                 //格式错误值
                if (detail_NO != 0)
                {                    
                                        
                    // Numbers 1 to 14 come from checkrow's field checks and colour the failing
                    // cell. 20 and 30 (same subject already stored, other subject already stored)
                    // colour the subject cell. 40 and 50 are set by show_stud_view_xm and colour
                    // the whole row.
                    switch (detail_NO)
                    {
                        case 1:
                            studview.Rows[RowNO].Cells["学院名称"].Style.BackColor = Color.Red;
                            break;
                        case 2:
                            studview.Rows[RowNO].Cells["系别"].Style.BackColor = Color.Red;
                            break;
                        case 3:
                            studview.Rows[RowNO].Cells["专业"].Style.BackColor = Color.Red;
                            break;
                        case 4:
                            studview.Rows[RowNO].Cells["专业"].Style.BackColor = Color.Red;
                            studview.Rows[RowNO].Cells["专业"].ErrorText = "【专业】字段不能含有数字或者括号";
                            break;
                        case 5:
                            studview.Rows[RowNO].Cells["年级"].Style.BackColor = Color.Red;
                            studview.Rows[RowNO].Cells["年级"].ErrorText = "【年级】字段需为4位数字";
                            break;
                        case 6:
                            studview.Rows[RowNO].Cells["班别"].Style.BackColor = Color.Red;
                            break;
                        case 7:
                            studview.Rows[RowNO].Cells["学号"].Style.BackColor = Color.Red;
                            studview.Rows[RowNO].Cells["学号"].ErrorText = "【学号】字段至少应为5位数字或不应包含小数点";                            
                            break;
                        case 8:
                            studview.Rows[RowNO].Cells["证件类型"].Style.BackColor = Color.Red;
                            break;
                        case 9:
                            studview.Rows[RowNO].Cells["证件号码"].Style.BackColor = Color.Red;
                            break;
                        case 10:
                        case 11:
                            studview.Rows[RowNO].Cells["证件号码"].Style.BackColor = Color.Red;                            
                            studview.Rows[RowNO].Cells["证件号码"].ErrorText = "请核对证件号码，位数不符";                            
                            break;
                        case 12:
                            studview.Rows[RowNO].Cells["姓名"].Style.BackColor = Color.Red;
                            break;
                        case 13:
                            studview.Rows[RowNO].Cells["性别"].Style.BackColor = Color.Red;
                            break;
                        case 14:
                            studview.Rows[RowNO].Cells["科目"].Style.BackColor = Color.Red;
                            studview.Rows[RowNO].Cells["科目"].ErrorText = "该类考试不存在该科目";
                            break;
                        case 15:
                            studview.Rows[RowNO].Cells["相片编号"].Style.BackColor = Color.Red;
                            studview.Rows[RowNO].Cells["相片编号"].ErrorText = "相片编号不可为空";
                            break;
                        //已存在重复纪录
                        case 20:                            
                            studview.Rows[RowNO].Cells["科目"].Style.BackColor = Color.Red;                            
                            break;
                        //已报其他科目
                        case 30:                            
                            studview.Rows[RowNO].Cells["科目"].Style.BackColor = Color.Red;                            
                            break;
                        case 40:                            
                            studview.Rows[RowNO].DefaultCellStyle.BackColor = Color.LightBlue;
                            studview.Rows[RowNO].ErrorText = "已存在该考生记录";                            
                            break;
                        case 50:
                            studview.Rows[RowNO].DefaultCellStyle.BackColor = Color.LightPink;
                            studview.Rows[RowNO].ErrorText = "该考生已被安排考试";                            
                            break;

                    }
                  } 
            }            
           catch
           {
               
           }             
                         
        }


        //根据类型展示
        public void show_stud_view_xm(DataTable stud_dt, int tag)
        {
            // The list is cleared first, so a null table leaves it empty.
            studview.Rows.Clear();
            if (stud_dt == null)
            {
                return;
            }
            //统一考试信息
            Course_Tbl course_tbl = new Course_Tbl();
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            // The course table is reloaded on every call, and checkrow queries the student table
            // once per row, so the list shows the database as it is at the time of the click.
            course_tbl.read_test_param(System.Windows.Forms.Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (course_tbl.check_ksdata() == false)
            {
                return;
            }
           
            int detailNO, check_rslt;
            foreach (DataRow row in stud_dt.Rows)
            {
                detailNO = 0;
                check_rslt = checkrow(row, course_tbl, stud_tbl,out detailNO);
                // tag is the Tag of the clicked xmview row: 1 all rows, 2 normal only, 3 existing
                // or assigned, 4 assigned only, 5 format problems, and any other value rows whose
                // result is 5 or 0.
                switch (tag)
                {
                    case 1:
                        if (check_rslt == 2)
                        {
                            // For existing and assigned rows the whole-row colour (40 light blue,
                            // 50 light pink) replaces the field detail.
                            add_stud_view(row, 40);
                        }
                        else if (check_rslt == 4)
                        {
                            add_stud_view(row, 50);
                        }
                        else
                        {
                            add_stud_view(row, detailNO);
                        }
                        break;
                    case 2:
                        if (check_rslt == 1)
                        {
                            add_stud_view(row, detailNO);
                        }
                        break;
                    case 3:
                        if (check_rslt == 2 || check_rslt == 4)
                        {
                            // Here assigned rows get the same light-blue existing-record colour as
                            // other existing rows.
                            add_stud_view(row, 40);
                        }
                        break;
                    case 4:
                        if (check_rslt == 4)
                        {
                            add_stud_view(row, 50);
                        }
                        break;
                    case 5:
                        if (check_rslt == -1)
                        {
                            add_stud_view(row, detailNO);                            
                        }
                        break;
                    default:
                        // Excluding the four handled results leaves 5 and 0, the rows counted as
                        // other by get_tj.
                        if (check_rslt != -1 && check_rslt != 1 && check_rslt != 4 && check_rslt != 2)
                        {
                            add_stud_view(row, detailNO);
                        }
                        break;
                }               
            }          
        
        }

        //根据科目展示
        public void show_course_view_xm(DataTable stud_dt, string  course )
        {
            studview.Rows.Clear();
            if (stud_dt == null)
            {
                return;
            }
            //统一考试信息
            Course_Tbl course_tbl = new Course_Tbl();
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            course_tbl.read_test_param(System.Windows.Forms.Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (course_tbl.check_ksdata()== false)
            {
                return;
            }
            //检索表达式
            DataRow[] foundRows;
            // Uses the same quote doubling as get_tj; a null subject filters on an empty string.
            foundRows = stud_dt.Select("科目='" + (course ?? "").Replace("'", "''") + "'");
            int detailNO;
            
            foreach (DataRow row in foundRows)
            {
                detailNO = 0;
                // Every row of the subject is listed whatever its result, and only detail_NO is
                // passed on. An assigned row (result 4, detail 0) therefore appears uncoloured,
                // while details 20 and 30 mark the subject cell.
                checkrow(row, course_tbl, stud_tbl,out detailNO);
                add_stud_view(row, detailNO);
            }
        }

        
        //判断专业是否包含括号或数字
        public bool IncludeKH(string str)
        {

            // Returns false as soon as the text contains a half-width or full-width bracket or
            // digit, and true otherwise. "软件工程" gives true; "软件(2)班" and "软件２" give false. An
            // empty string gives true, but checkrow has already flagged it as detail 3.
            if (str.Contains("(") == true)
                return false;
            if (str.Contains(")") == true)
                return false;
            if (str.Contains("（") == true)
                return false;
            if (str.Contains("）") == true)
                return false;
            if (str.Contains("０") == true)
                return false;
            if (str.Contains("１") == true)
                return false;
            if (str.Contains("２") == true)
                return false;
            if (str.Contains("３") == true)
                return false;
            if (str.Contains("４") == true)
                return false;
            if (str.Contains("５") == true)
                return false;
            if (str.Contains("６") == true)
                return false;
            if (str.Contains("７") == true)
                return false;
            if (str.Contains("８") == true)
                return false;
            if (str.Contains("９") == true)
                return false;
            if (str.Contains("0") == true)
                return false;
            if (str.Contains("1") == true)
                return false;
            if (str.Contains("2") == true)
                return false;
            if (str.Contains("3") == true)
                return false;
            if (str.Contains("4") == true)
                return false;
            if (str.Contains("5") == true)
                return false;
            if (str.Contains("6") == true)
                return false;
            if (str.Contains("7") == true)
                return false;
            if (str.Contains("8") == true)
                return false;
            if (str.Contains("9") == true)
                return false;
            
            return true;
        }


        //加载窗体
        private void 批量导入学生信息_Load(object sender, EventArgs e)
        {
            init_icon(); 
        }

        //统计点击显示动作
        private void xmview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //查看列表动作
            try
            {
                // Only the list-button column reacts. A header click has RowIndex -1, indexing
                // Rows with it throws, and the empty catch absorbs that.
                string Col_name = xmview.Columns[e.ColumnIndex].Name;
                switch (Col_name)
                {
                    case "详细列表":
                        // Tag holds the 1 to 6 set by xmview_get_gj; get_fieldvalue_int_0 turns it
                        // into the int selector.
                        int tag = Convert_Cls.get_fieldvalue_int_0(xmview.Rows[e.RowIndex].Tag);
                        show_stud_view_xm(stud_dt, tag);                     
                        break;

                }
            }
            catch
            {
            }
        }

        //科目点击显示动作
        private void courseview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //查看列表动作
            try
            {
                string Col_name = courseview.Columns[e.ColumnIndex].Name;
                switch (Col_name)
                {
                    case "查看列表":
                             // Tag holds the subject name set in courseview_get_gj.
                             string course = Convert_Cls.get_fieldvalue_str(courseview.Rows[e.RowIndex].Tag);
                             show_course_view_xm(stud_dt, course);
                        break;
                }
            }
            catch
            {
            }
        }

        //绘制行号
        private void studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush solidBrush = new SolidBrush(Color.Black))
            {
                // Draws the 1-based row number in the row header after each row is painted, using
                // the row's inherited font or the control default if it has none.
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, solidBrush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }
        private void xmview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush solidBrush = new SolidBrush(Color.Black))
            {
                // Same numbering for the summary grid, drawn 20 pixels in.
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, solidBrush, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }
        private void courseview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush solidBrush = new SolidBrush(Color.Black))
            {
                // Same numbering for the per-subject grid.
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, solidBrush, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }
        //导入学生
        private void InputStudBtn_Click(object sender, EventArgs e)
        {
            //删除原先导入记录（非分配）
            int del_type= get_del_type();
            //导入新记录
            input_stud(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, del_type);
            // After the import, the workbook is reopened from filepathBox and both statistics
            // grids are rebuilt. stud_dt is not read again, but checkrow queries the student table
            // again, so rows just inserted now count as existing records. The connection is needed
            // because courseview_get_gj reads the subject list from the file.
            try
            {
                try
                {
                    //打开数据库连接
                    excel_db.OpenExcel(filepathBox.Text);
                    //统一考试信息
                    Course_Tbl course_tbl = new Course_Tbl();
                    Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
                    course_tbl.read_test_param(System.Windows.Forms.Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                    if (course_tbl.check_ksdata() == false)
                    {
                        // If the test data fails its check, the grids keep their old values; the
                        // finally still closes the workbook.
                        return;
                    }
                    //统计初始化
                    xm_tj_struct xm_tj = new xm_tj_struct();
                    course_tj_struct course_tj = new course_tj_struct();                    
                    //统计项目获取
                    this.xmview_get_gj(excel_db.dbconn, course_tbl, stud_tbl, ref xm_tj, ref course_tj);                   
                    //树状科目获取
                    this.courseview_get_gj(excel_db.dbconn, course_tbl, stud_tbl, ref xm_tj, ref course_tj);                   
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            finally { excel_db.dbclose(); }
           
        }
        
        //获取删除方式
        public int get_del_type()
        {
            try
            {
                // Maps the radio buttons: delete all imported records gives 1, delete imported
                // unassigned records gives 2, and the default no-delete-and-update choice gives 3.
                // delete_stud treats 3 and -1 as no deletion.
                if (delall_rbtn.Checked == true)
                {
                    return 1;
                }
                else if (delnopf_rbtn.Checked == true)
                {
                    return 2;
                }
                else 
                {
                    return 3;
                }               
            }
            catch
            {
                return -1;
            }
        }

        //导入考生数据库数据
        public void input_stud(String unit_id, String year_id, String year_no, String test_type, int del_type)
        {
            //空指针
            if (stud_dt == null)
            {
                // stud_dt stays null until SelectBtn_Click has read a workbook successfully.
                System.Windows.Forms.MessageBox.Show("请先浏览要导入的EXCEL表数据。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            //导入人数统计
            if (stud_dt.Rows.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("EXCEL表未有可导入的考生数据。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            //统一考试信息
            Course_Tbl course_tbl = new Course_Tbl();
            Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
            course_tbl.read_test_param(System.Windows.Forms.Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (course_tbl.check_ksdata() == false & stud_dt.Rows.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("无法读取考试信息数据。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Deletion happens before any row is checked, so checkrow below sees the reduced
            // table. With del_type 1, a row that used to be existing now gets 1 and is inserted
            // rather than updated.
            delete_stud(unit_id, year_id, year_no, test_type, del_type);

            //确认导入准备
            stud_tbl.unit_id = unit_id;
            // These four fields are set once; every field assigned in the loops below is
            // overwritten for each row before the insert or update.
            stud_tbl.year_id = year_id;
            stud_tbl.year_no = year_no;
            stud_tbl.test_type = test_type;
            
            //初始化
            int new_shu = 0;
            int update_shu = 0;
            int detail_NO=0;
            //逐项导入
            switch (test_type)
            {
                // Only seven test types import anything. For any other type no row is written and
                // the summary reports 0 added and 0 changed.
                case "计算机通过性考试":
                case "期末考试":
                case "计算机水平考试":
                    //遍历
                    for (int i = 0; i < stud_dt.Rows.Count; i++)
                    {
                        DataRow row = stud_dt.Rows[i];
                        // Each row is checked against the database as it stands at that moment, so
                        // earlier rows of the same run affect later ones. If the sheet holds the
                        // same key and subject twice, the first row is inserted (1) and the second
                        // finds it and is updated (2). Under an English test, a student's second
                        // subject gets 5 once the first is inserted, and it is skipped.
                        int check_rslt =checkrow(row, course_tbl, stud_tbl, out detail_NO);
                        //赋值
                        stud_tbl.acad_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学院名称"]), @"\s+", "");
                        stud_tbl.depa_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["系别"]), @"\s+", "");
                        stud_tbl.spec_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["专业"]), @"\s+", "");
                        stud_tbl.grade_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["年级"]), @"\s+", "");
                        stud_tbl.class_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["班别"]), @"\s+", "");
                        stud_tbl.stud_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学号"]), @"\s+", "");
                        //姓名去空格化
                        stud_tbl.stud_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["姓名"]), @"\s+", "");


                        stud_tbl.stud_sex = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["性别"]), @"\s+", "");
                        stud_tbl.cert_type = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件类型"]), @"\s+", "");
                        stud_tbl.cert_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件号码"]), @"\s+", "");
                        stud_tbl.course = Convert_Cls.get_fieldvalue_str(row["科目"]);
                        stud_tbl.photo_sn = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["相片编号"]), @"\s+", "");
                        // The course id comes from the shared mainFrm.course_tbl, not from the
                        // local table used for checking.
                        stud_tbl.course_id = Convert_Cls.get_fieldvalue_str(mainFrm.course_tbl.get_course_id_by_course_name(stud_tbl.course));
                        stud_tbl.photo_file = "";
                        stud_tbl.toll_flag = true;
                        stud_tbl.assign_flag = false;
                        stud_tbl.ks_pc = 0;
                        stud_tbl.test_date = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                        stud_tbl.test_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                        stud_tbl.test_id = "";
                        stud_tbl.seat_no = 0;
                        // Only results 1 and 2 write: 1 inserts and 2 updates. Result 4 (already
                        // assigned) is skipped, and results with no case here (-1, 0, 5) are not
                        // written.
                        switch (check_rslt)
                        {
                            case 1:
                                stud_tbl.insert_Student_Mess_Tbl_row();                                                              
                                new_shu++;
                                break;
                            case 2:
                                stud_tbl.update_Student_Mess_Tbl_row();                                
                                update_shu++;
                                break;
                            case 3:
                                stud_tbl.insert_Student_Mess_Tbl_row();                                
                                new_shu++;
                                break;
                            case 4:
                                break;
                        }
                    }
                    break;
                // The English tests use the same field mapping and the same insert-or-update
                // choice, without a branch for result 3.
                case "英语通过性考试":
                case "英语应用能力口语考试":
                case "英语应用能力考试":
                    for (int i = 0; i < stud_dt.Rows.Count; i++)
                    {
                        DataRow row = stud_dt.Rows[i];
                        int check_rslt = checkrow(row, course_tbl, stud_tbl,out detail_NO);
                        //赋值
                        stud_tbl.acad_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学院名称"]), @"\s+", "");
                        stud_tbl.depa_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["系别"]), @"\s+", "");
                        stud_tbl.spec_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["专业"]), @"\s+", "");
                        stud_tbl.grade_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["年级"]), @"\s+", "");
                        stud_tbl.class_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["班别"]), @"\s+", "");
                        stud_tbl.stud_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学号"]), @"\s+", "");
                         //姓名去空格化
                       stud_tbl.stud_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["姓名"]), @"\s+", "");

                        stud_tbl.stud_sex = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["性别"]), @"\s+", "");
                        stud_tbl.cert_type = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件类型"]), @"\s+", "");
                        stud_tbl.cert_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件号码"]), @"\s+", "");
                        stud_tbl.course = Convert_Cls.get_fieldvalue_str(row["科目"]);
                        stud_tbl.photo_sn = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["相片编号"]), @"\s+", "");
                        stud_tbl.course_id = Convert_Cls.get_fieldvalue_str(mainFrm.course_tbl.get_course_id_by_course_name(stud_tbl.course));
                        stud_tbl.photo_file = "";
                        stud_tbl.toll_flag = true;
                        stud_tbl.assign_flag = false;
                        stud_tbl.ks_pc = 0;
                        stud_tbl.test_date = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                        stud_tbl.test_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                        stud_tbl.test_id = "";
                        stud_tbl.seat_no = 0;
                        switch (check_rslt)
                        {
                            case 1:
                                stud_tbl.insert_Student_Mess_Tbl_row();                               
                                new_shu++;
                                break;
                            case 2:
                                stud_tbl.update_Student_Mess_Tbl_row();
                                update_shu++;
                                break;                          
                            case 4:
                                break;
                        }
                    }
                    break;
                // Same mapping and write choice again for 高级职业英语考试.
                case "高级职业英语考试":
                    //遍历
                    for (int i = 0; i < stud_dt.Rows.Count; i++)
                    {
                        DataRow row = stud_dt.Rows[i];
                        int check_rslt = checkrow(row, course_tbl, stud_tbl, out detail_NO);
                        //赋值
                        stud_tbl.acad_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学院名称"]), @"\s+", "");
                        stud_tbl.depa_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["系别"]), @"\s+", "");
                        stud_tbl.spec_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["专业"]), @"\s+", "");
                        stud_tbl.grade_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["年级"]), @"\s+", "");
                        stud_tbl.class_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["班别"]), @"\s+", "");
                        stud_tbl.stud_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学号"]), @"\s+", "");
                         //姓名去空格化
                       stud_tbl.stud_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["姓名"]), @"\s+", "");

                        stud_tbl.stud_sex = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["性别"]), @"\s+", "");
                        stud_tbl.cert_type = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件类型"]), @"\s+", "");
                        stud_tbl.cert_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件号码"]), @"\s+", "");
                        stud_tbl.course = Convert_Cls.get_fieldvalue_str(row["科目"]);
                        stud_tbl.photo_sn = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["相片编号"]), @"\s+", "");
                        stud_tbl.course_id = Convert_Cls.get_fieldvalue_str(mainFrm.course_tbl.get_course_id_by_course_name(stud_tbl.course));
                        stud_tbl.photo_file = "";
                        stud_tbl.toll_flag = true;
                        stud_tbl.assign_flag = false;
                        stud_tbl.ks_pc = 0;
                        stud_tbl.test_date = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                        stud_tbl.test_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                        stud_tbl.test_id = "";
                        stud_tbl.seat_no = 0;
                        switch (check_rslt)
                        {
                            case 1:
                                stud_tbl.insert_Student_Mess_Tbl_row();                               
                                new_shu++;
                                break;
                            case 2:
                                stud_tbl.update_Student_Mess_Tbl_row();                                
                                update_shu++;
                                break;                            
                            case 4:
                                break;
                        }
                    }
                    break;
               
            }
            // update_shu also counts rows updated because an earlier row of the same sheet had
            // just been inserted; the extra sentence points to these through the list's 重复记录
            // column.
            string result = "增加了：" + new_shu + "个考生信息；修改：" + update_shu + " 个考生信息。\r\n";            
            if (update_shu > 0)
            {
                result += "被修改的考生为已存在的考生记录或者正常导入考生列表中【重复记录】大于0的考生记录。";
            }
            System.Windows.Forms.MessageBox.Show(result, "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        //删除考生记录
        public int delete_stud(String unit_id, String year_id, String year_no, String test_type, int del_type)
        {
          
            int result;
            try
            {
                
                // 1 calls the table's delete for this unit, year, sitting and test type. 2 calls
                // the overload with an extra false argument, the choice behind the 删除已导入未分配记录
                // button. Any other value deletes nothing and returns 0, and an exception returns
                // -1.
                switch (del_type)
                {
                    case 1:
                        Student_Mess_Tbl stud_tbl = new Student_Mess_Tbl();
                        result = stud_tbl.delete_Student_Mess_Tbl_dt(unit_id, year_id, year_no, test_type);
                        break;
                    case 2:
                        Student_Mess_Tbl stud_tbl2 = new Student_Mess_Tbl();
                        result = stud_tbl2.delete_Student_Mess_Tbl_dt(unit_id, year_id, year_no, test_type,false);
                        break;
                    default:
                        result = 0;
                        break;
                }
            }
            catch
            {
                result = -1;
            }
            return result;
        }
    }
   
}

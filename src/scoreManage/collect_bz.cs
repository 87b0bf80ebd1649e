/*
 * Loads a certificate-application sheet from an Excel workbook, checks each applying row against
 * format rules and the per-batch score table in the database, and writes accepted rows back as
 * certificate records. SelectBtn_Click drives the load: it opens the workbook, reads every row
 * with a student number into stud_score, and stops if getDoubleStud finds colliding applications.
 * It then keeps the rows marked '是' in stud_BZ and lets get_stud_score_tj sort each one, through
 * checkrow_sc, into BZ_view (importable) or style_error_view (rejected, with the failing cell
 * highlighted). Each grid row keeps its source DataRow in Tag, so cell edits and refresh_Click
 * re-check and move those same rows. InputStudBtn_Click then writes BZ_view to the database, so it
 * only has data after a load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using proDB = 新版校级报名管理系统.Tbl;
namespace 新版校级报名管理系统.scoreManage
{
    public partial class collect_bz : Form
    {
        /// <summary>
        /// Every sheet row whose 学号 is non-blank, as returned by getStudMsg; init_txt reports its
        /// row count as the total imported, so it must be set before init_txt runs.
        /// </summary>
        public DataTable stud_score;
        /// <summary>
        /// The rows of stud_score whose 是否申请领证 is '是'; these DataRow objects are the ones later
        /// placed in grid row Tags, so editing a grid cell changes them in place.
        /// </summary>
        public DataRow[] stud_BZ;
        /// <summary>
        /// Path of the workbook last chosen in SelectBtn_Click, also shown in filepathBox.
        /// </summary>
        public string file_full_name = "";
        /// <summary>
        /// Result of getDoubleStud for the last load; any row in it blocks validation and import.
        /// </summary>
        public DataTable studre;
        public collect_bz()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the 领证登记表 sheet with a fixed column list whose order matters:
        /// style_error_view_CellEndEdit writes edits back by index (0 批次, 1 学院, 2 学号, 3 姓名, 4 班别, 5
        /// 准考证号, 6 科目, 7 成绩, 8 是否申请领证, 9 是否已领证, 10 证件类型, 11 证件号码, 12 专业, 13 相片编号). Any failure,
        /// such as a missing sheet or column, is swallowed and null is returned.
        /// </summary>
        public DataTable getStudMsg(OleDbConnection con)
        {
           
                DataTable dt = new DataTable();
                try
                {
                    // 考试科目 is trimmed and renamed 科目, the name the rest of the form uses; rows
                    // whose 学号 is blank after trimming are dropped here, which is the rule the
                    // final warning in SelectBtn_Click tells the user about.
                    String selectstore = "select 批次,学院,学号,姓名,班别,准考证号,trim(考试科目) as 科目,成绩,是否申请领证,是否已领证,证件类型,证件号码,专业,相片编号 " +
                     "from [领证登记表$] " +
                     "where len(trim(学号))>0";
                    OleDbCommand oleComm = new OleDbCommand(selectstore, con);
                    OleDbDataAdapter adp = new OleDbDataAdapter();
                    adp.SelectCommand = oleComm;
                    adp.Fill(dt);
                    return dt;
      
                }
                catch
                {
                  
                    return null;
                }
        }

        /// <summary>
        /// Returns the applying rows ('是') that collide with another applying row. The WHERE reads
        /// as (batch repeated AND student number repeated) OR 准考证号 repeated OR 证件号码 repeated, each
        /// count taken over all applying rows, and batch and student number are counted separately
        /// rather than as a pair. Results are ordered so colliding rows sit next to each other; on
        /// error the message is shown and null is returned, which makes the caller stop.
        /// </summary>
        public DataTable getDoubleStud(OleDbConnection con)
        {
           
                DataTable dt = new DataTable();
                try
                {
                    String selectstore = "SELECT 批次,学院,学号,姓名,班别,准考证号,trim(考试科目) as 科目,成绩,是否申请领证,是否已领证,证件类型,证件号码,专业,相片编号";
                    selectstore += " FROM [领证登记表$] ";
                    selectstore += " WHERE (是否申请领证='是' and  ((([领证登记表$].批次) In (SELECT [批次] FROM [领证登记表$] As Tmp where 是否申请领证='是' GROUP BY [批次] HAVING Count(*)>1)) ";
                    selectstore += " and (([领证登记表$].学号) In (SELECT [学号] FROM [领证登记表$] As Tmp where 是否申请领证='是' GROUP BY [学号] HAVING Count(*)>1)) ";
                    selectstore += " or (([领证登记表$].准考证号) In (SELECT [准考证号] FROM [领证登记表$] As Tmp  where 是否申请领证='是' GROUP BY [准考证号] HAVING Count(*)>1))";
                    selectstore += "  or (([领证登记表$].证件号码) In (SELECT [证件号码] FROM [领证登记表$] As Tmp  where 是否申请领证='是' GROUP BY [证件号码] HAVING Count(*)>1))))";
                    selectstore += " ORDER BY 批次, 学号, 准考证号,证件号码";

                    OleDbCommand oleComm = new OleDbCommand(selectstore, con);
                    OleDbDataAdapter adp = new OleDbDataAdapter();
                    adp.SelectCommand = oleComm;
                    adp.Fill(dt);
                    return dt;
 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return null;
                }
        }

        /// <summary>
        /// Copies the template 领证登记表模版.xls from the DB folder under the program's startup directory
        /// to a location the user picks, offering 领证登记表.xls as the default name.
        /// </summary>
        private void SaveMBBtn_Click(object sender, EventArgs e)
        {
            saveDlg.FileName = "领证登记表.xls";
            string path = "";
            path = System.IO.Path.Combine(Application.StartupPath, "DB");
            path = System.IO.Path.Combine(path, "领证登记表模版.xls");
            // Without the template there is nothing to copy, so the user is told to obtain it and
            // nothing else happens.
            if (!System.IO.File.Exists(path))
            {
                MessageBox.Show("系统中找不到校方下发的领证登记表，请向考试管理中心联系领取。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (saveDlg.ShowDialog() != DialogResult.OK)
                return;
            string save_path = saveDlg.FileName;
            try
            {
                // An existing target is deleted first, and the copy also overwrites; any IO error
                // in these two steps is ignored without a message.
                if (System.IO.File.Exists(save_path))
                    System.IO.File.Delete(save_path);
                System.IO.File.Copy(path, save_path, true);
            }
            catch
            { }
        }

        

        /// <summary>
        /// Main load path: pick a workbook, read and check it, then fill both grids and the
        /// counters. dbConn.dbclose in the finally block runs on every exit from the inner try,
        /// including the early returns, so the workbook connection is always closed. Those early
        /// returns also skip both the title reset and the closing summary message.
        /// </summary>
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            openDlg.Filter = "Excel文件(*.xls)|*.xls;";
            openDlg.FilterIndex = 1;
            openDlg.RestoreDirectory = true;
            新版校级报名管理系统.Interface.DBConnection dbConn = new 新版校级报名管理系统.Interface.DBConnection();
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                file_full_name = openDlg.FileName;
                if (System.IO.File.Exists(file_full_name))
                {

                    filepathBox.Text = file_full_name;
                    // Repaints the form so the chosen path is visible before the slower read
                    // starts.
                    this.Refresh();
                    try
                    {
                        dbConn.OpenExcel(file_full_name);
                        stud_score = new DataTable();
                        // The empty table made on the line before is replaced; getStudMsg may
                        // return null, in which case the Select call below throws and the outer
                        // catch shows the message.
                        stud_score = getStudMsg(dbConn.dbconn);
                        this.Text = "正在审核导入的数据，请稍候……";
                        proDB.Course_Tbl course_tbl = new proDB.Course_Tbl();
                        // Loads the course parameters for the current year and test type held by
                        // mainFrm.test_tbl; checkrow_sc uses them to decide whether a 科目 name
                        // exists, and check_ksdata failing ends the load here.
                        course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                        if (!course_tbl.check_ksdata())
                        {
                            return;
                        }
                        studre = null;
                        studre = getDoubleStud(dbConn.dbconn);
                        if (studre == null)
                        {
                            return;
                        }
                        // Colliding applications are shown in the excel_re dialog (mode 2) and the
                        // load stops so they can be fixed in the sheet first; if the dialog itself
                        // throws, the message is shown and validation carries on.
                        if (studre.Rows.Count > 0)
                        {
                            try
                            {
                                StudManage.excel_re ire = new StudManage.excel_re(studre, null, 2);
                                ire.StartPosition = FormStartPosition.CenterScreen;
                                ire.ShowDialog();
                                MessageBox.Show("请修改重复的记录后，再次导入！");
                                return;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        stud_BZ = null;
                        
                        // DataTable.Select returns an empty array rather than null when nothing
                        // matches; in that case the warning is shown but the code continues, so
                        // the grids are cleared and the counters drop to zero.
                        stud_BZ = stud_score.Select("是否申请领证='是'");
                        if(stud_BZ==null || stud_BZ.Length==0){
                            MessageBox.Show(this,"找不到申请领证的考生记录，请检查【领证登记表】中是否有考生申请领证！");
                        }
        
                        // Both grids are emptied first so that loading a second workbook does not
                        // append to the first one's rows.
                        BZ_view.Rows.Clear(); style_error_view.Rows.Clear();  
                        get_stud_score_tj(course_tbl);
                        init_txt();
                        this.Text = "汇入办证登记表";
    
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        dbConn.dbclose();
                    }
                }
                else
                {
                    filepathBox.Text = "";
                    MessageBox.Show("文件不存在", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            // Runs even when the file dialog was cancelled, so the counts then describe whatever
            // the grids still hold from an earlier load.
            if (BZ_view.Rows.Count > 0 || style_error_view.Rows.Count>0)
            {
                MessageBox.Show("请注意excel表中【学号】字段为空的考生记录将被忽略！\r\r 另有"+style_error_view.Rows.Count.ToString()+" 位考生数据格式不规范。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show("找不到可正常导入的考生成绩记录，请确认导入的excel表是否存在数据或该excel表没有被打开占用", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Sorts every applying row into one of the two grids. For each row the batch has all
        /// whitespace removed and "tgx" appended to form the per-batch table name (a 批次 of " 1 31"
        /// gives "131tgx"); whether that table exists is passed into checkrow_sc. A result of -1
        /// adds the row to style_error_view with its failure code, and 1 adds it to BZ_view. An
        /// exception stops the loop, leaving the grids holding only the rows handled so far.
        /// </summary>
        public void get_stud_score_tj(proDB.Course_Tbl course_tbl)
        { 
            
           try{
               proDB.Stud_Score_Tbl stud_tbl = new proDB.Stud_Score_Tbl();
               bool exist;
               string tbl_name="";
               string ex_bat="";
                int detail_NO;

               foreach(DataRow dr in stud_BZ)
               {
                   ex_bat = Regex.Replace(Convert_Cls.get_fieldvalue_str(dr["批次"]), @"\s+", "");
                   tbl_name = ex_bat + "tgx";
                   exist = stud_tbl.exist_tbl(tbl_name);
                   detail_NO = 0;
                   switch (checkrow_sc(dr, course_tbl, stud_tbl, out detail_NO, exist))
                   {
                       case -1:
                           add_style_view(dr, detail_NO,true,0);
                           break;
                       case 1:
                           add_BZ_view(dr,detail_NO);
                           break;
                   }
               }

           }
           catch(Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
        }
        /// <summary>
        /// Returns 1 when a row may be imported and -1 when it may not, with detail_NO set to the
        /// reason code that add_style_view and add_BZ_view display. Every check is guarded by re ==
        /// 1, so only the first failing check sets the code and later ones are skipped. Format
        /// checks come first (codes 1–6 and 11–16), then, when the batch table exists, the database
        /// lookup (7, 9, 10, 17). Code 8 is special: it keeps the result at 1 and only marks the
        /// row as an update. An exception returns -1 with whatever code had been set.
        /// </summary>
        public int checkrow_sc(DataRow row, proDB.Course_Tbl course_tbl, proDB.Stud_Score_Tbl stud_tbl, out int detail_NO, bool exist_tbl)
        {
            int re = 1;
            detail_NO = 0;

            try
            {

                // Length is measured after removing all whitespace: " 1 31 " becomes "131" and
                // passes, while "1310" fails with code 1.
                string ex_bat = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["批次"]).Trim(), @"\s+", "");
                if (ex_bat.Length != 3 && re == 1)
                {
                    re = -1;
                    detail_NO = 1;
                }
                // exist_tbl comes from the caller, who checked the per-batch table; a missing
                // table gives code 2 unless the batch format already failed.
                if (!exist_tbl && re == 1)
                {
                    re = -1;
                    detail_NO = 2;
                 }
                string ex_stud_no = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["学号"]).Trim(), @"\s+", "");
                if (ex_stud_no.Length < 5 && re == 1)
                {
                    re = -1;
                    detail_NO = 3;
                }
                // A DBNull or whitespace-only name becomes an empty string here and fails with
                // code 4.
                if (row["姓名"].ToString().Trim().Length < 1 && re == 1)
                {
                    re = -1;
                    detail_NO = 4;
                }
                string ex_test_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["准考证号"]), @"\s+", "");
               
                if (ex_test_id.Length < 5 && re == 1)
                {
                    re = -1;
                    detail_NO = 5;
                }
                // The course name is passed as read (the query already trimmed it) and looked up
                // among the courses loaded into course_tbl.
                string ex_coursename = Convert_Cls.get_fieldvalue_str(row["科目"]);
                if (!course_tbl.check_course_by_course_name(ex_coursename) && re == 1)
                {
                    re = -1;
                    detail_NO = 6;
                }

                string cert_type = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件类型"]), @"\s+", "");
                string cert_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["证件号码"]), @"\s+", "");
               
                // Certificate checks, in order: an empty type gives 11; 港澳证号 with an id shorter
                // than 5 gives 12; 身份证号 with an id that is not 15 or 18 long gives 13 (17 digits
                // fails, 18 passes); any other case, including 港澳证号 with 5 or more characters,
                // only rejects an empty id with code 14.
                if (cert_type.Length < 1 && re == 1)
                {
                    re = -1;
                    detail_NO = 11;
                }
                if (cert_type.Equals("港澳证号") && cert_id.Length < 5 && re == 1)
                {
                    re = -1;
                    detail_NO = 12;
                }
                else if (cert_type.Equals("身份证号") && re == 1)
                {
                    if (cert_id.Length != 15 && cert_id.Length != 18 && re == 1)
                    {
                        re = -1;
                        detail_NO = 13;
                    }
                }
                else if (cert_id.Length < 1 && re == 1)
                {
                    re = -1;
                    detail_NO = 14;
                }
                string ks_zy = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["专业"]), @"\s+", "");
                if (ks_zy.Length < 1 && re == 1)
                {
                    re = -1;
                    detail_NO = 15;
                }
                string photo_no = Regex.Replace(Convert_Cls.get_fieldvalue_str(row["相片编号"]), @"\s+", "");
                if (photo_no.Length < 1 && re == 1)
                {
                    re = -1;
                    detail_NO = 16;
                }
                // Single quotes in the student number, admission number and course name are
                // doubled so they stay inside the SQL string literals; the fragment begins with "
                // and " and is handed to search_by_where with the per-batch table name.
                string searchwhere = " and stud_id='" + ex_stud_no.Replace("'", "''") + "' and  test_id='" + ex_test_id.Replace("'", "''") + "' and course='" + (ex_coursename ?? "").Replace("'", "''") + "'";
                // The database is only queried when the table exists and every format check has
                // passed.
                if (exist_tbl && re == 1)
                {
                    DataTable dt = stud_tbl.search_by_where(ex_bat + "tgx", searchwhere);
                    if (dt == null)
                    { MessageBox.Show("查找数据库中该记录语句有错哦。"); }
                    if (dt.Rows.Count == 1)
                    {
                        // An Apply_cert_time other than 2001-1-1 means an application is already
                        // recorded, so the row is rejected with code 7.
                        if (Convert_Cls.get_fieldvalue_dtime("2001-1-1") != Convert_Cls.get_fieldvalue_dtime(dt.Rows[0]["Apply_cert_time"]) && re==1)
                        {
                            re = -1;
                            detail_NO = 7;
                        }
                        // IF_cert true sets code 8 but leaves the result at 1, so the row is still
                        // imported as an update; it can still be overridden by the score check
                        // below.
                        if (Convert_Cls.get_fieldvalue_bool(dt.Rows[0]["IF_cert"]) && re == 1)
                        {
                            detail_NO = 8;
                        }
                        // A stored total below 60 rejects the row with code 9: 59.5 fails and 60
                        // passes.
                        if (Convert_Cls.get_fieldvalue_float(dt.Rows[0]["total"]) < 60 && re == 1)
                        {
                            re = -1;
                            detail_NO = 9;
                        }
                    }
                    else if (dt.Rows.Count == 0)
                    {
                        re = -1;
                        detail_NO = 10;
                    }
                    else
                    {
                        re = -1;
                        detail_NO = 17;
                    }
                }
                return re; 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
         }

        /// <summary>
        /// Puts the standing usage hint into the tip label when the form opens.
        /// </summary>
        private void collect_bz_Load(object sender, EventArgs e)
        {
            label1.Text="导入的成绩表是指由本系统导出的领证登记表excel文件中名称为：[领证登记表]的工作表。\r\n若发现导入数据失败请先下载模板查看，excel表是否字段有误。";
        }

        /// <summary>
        /// Refreshes the four counters: all sheet rows with a student number, the applying rows,
        /// BZ_view rows and style_error_view rows. It reads stud_score and stud_BZ, so it only
        /// works after a load has set both.
        /// </summary>
        public void init_txt()
        {
            totalN_txt.Text = stud_score.Rows.Count.ToString();
            totalY_txt.Text =  stud_BZ.Length.ToString();
            normal_totalN.Text = BZ_view.Rows.Count.ToString();
            error_totalN.Text = style_error_view.Rows.Count.ToString();
        }

        /// <summary>
        /// Shows a rejected row in style_error_view. With if_add true a new row is appended; with
        /// false the existing row ridx_now is rewritten in place, which is how refresh_Click keeps
        /// a still-failing row at its position. The source DataRow goes into Tag so edits and
        /// re-checks act on it. The switch highlights the failing cell, or the whole row for
        /// database results, and most cases attach a tooltip through ErrorText; codes 4, 11, 14 and
        /// 15 only colour the cell. Code 0 and code 8 have no case here and get no highlight.
        /// </summary>
        public void add_style_view(DataRow row, int detail_NO,bool if_add,int ridx_now)
        {

            int ridx=-1;
            if (if_add)
            {
              ridx=  style_error_view.Rows.Add();
            }
            else
            {
               ridx=ridx_now;
            }
            style_error_view.Rows[ridx].Cells["考试批次S"].Value = Convert_Cls.get_fieldvalue_str(row["批次"]);
            style_error_view.Rows[ridx].Cells["学院S"].Value = Convert_Cls.get_fieldvalue_str(row["学院"]);
            style_error_view.Rows[ridx].Cells["学号S"].Value = Convert_Cls.get_fieldvalue_str(row["学号"]);
            style_error_view.Rows[ridx].Cells["姓名S"].Value = Convert_Cls.get_fieldvalue_str(row["姓名"]);
            style_error_view.Rows[ridx].Cells["成绩S"].Value = Convert_Cls.get_fieldvalue_str(row["成绩"]);
            style_error_view.Rows[ridx].Cells["准考证号S"].Value = Convert_Cls.get_fieldvalue_str(row["准考证号"]);
            style_error_view.Rows[ridx].Cells["科目S"].Value = Convert_Cls.get_fieldvalue_str(row["科目"]);
            style_error_view.Rows[ridx].Cells["专业S"].Value = Convert_Cls.get_fieldvalue_str(row["专业"]);
            style_error_view.Rows[ridx].Cells["证件类型S"].Value = Convert_Cls.get_fieldvalue_str(row["证件类型"]);
            style_error_view.Rows[ridx].Cells["证件号码S"].Value = Convert_Cls.get_fieldvalue_str(row["证件号码"]);
            style_error_view.Rows[ridx].Cells["相片编号S"].Value = Convert_Cls.get_fieldvalue_str(row["相片编号"]);
            style_error_view.Rows[ridx].Tag = row;
            switch (detail_NO)
            {
                case 1:
                    style_error_view.Rows[ridx].Cells["考试批次S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[ridx].Cells["考试批次S"].ErrorText = "考试批次应有3位数字组成如：131";
                    break;
                case 2:
                    style_error_view.Rows[ridx].Cells["考试批次S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[ridx].Cells["考试批次S"].ErrorText = "数据库中不存在该批次的成绩记录";
                    break;
                case 3:
                    style_error_view.Rows[ridx].Cells["学号S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[ridx].Cells["学号S"].ErrorText = "学号不能为空或至少应有5位";
                    break;
                case 4:
                    style_error_view.Rows[ridx].Cells["姓名S"].Style.BackColor = Color.Red;
                    break;
                case 5:
                    style_error_view.Rows[ridx].Cells["准考证号S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[ridx].Cells["准考证号S"].ErrorText = "准考证号不能为空或至少应有5位";
                    break;
                case 6:
                    style_error_view.Rows[ridx].Cells["科目S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[ridx].Cells["科目S"].ErrorText = "不存在该科目";
                    break;
                case 7:
                    style_error_view.Rows[ridx].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                    style_error_view.Rows[ridx].ErrorText = "已上报该生领证信息。或已发证，请另外写申请，补打证书。";
                    break;
               
                case 9:
                    style_error_view.Rows[ridx].DefaultCellStyle.BackColor =Color.Red;
                    style_error_view.Rows[ridx].ErrorText ="成绩不及格不能申请证书。";
                    break;
                case 10:
                    style_error_view.Rows[ridx].DefaultCellStyle.BackColor =Color.Red;
                    style_error_view.Rows[ridx].ErrorText ="数据有误，数据库该批次中不存在该考生成绩信息";
                    break;
                case 11:
                    style_error_view.Rows[ridx].Cells["证件类型S"].Style.BackColor = Color.Red;
                    break;
                case 12:
                    style_error_view.Rows[ridx].Cells["证件号码S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[ridx].Cells["证件号码S"].ErrorText = "港澳证号长度应不少于5位";
                    break;
                case 13:
                    style_error_view.Rows[ridx].Cells["证件号码S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[ridx].Cells["证件号码S"].ErrorText = "身份证号长度必须为15或18位";
                    break;
                case 14:
                    style_error_view.Rows[ridx].Cells["证件号码S"].Style.BackColor = Color.Red;
                    break;
                case 15:
                    style_error_view.Rows[ridx].Cells["专业S"].Style.BackColor = Color.Red;
                    break;
                case 16:
                    style_error_view.Rows[ridx].Cells["相片编号S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[ridx].Cells["相片编号S"].ErrorText = "相片编号不能为空";
                    break;
                case 17:
                    style_error_view.Rows[ridx].DefaultCellStyle.BackColor = Color.Red;
                    style_error_view.Rows[ridx].ErrorText = "数据有误，数据库该批次中存在该考生多个成绩信息";
                    break;
            }
        }
         
        /// <summary>
        /// Appends an importable row to BZ_view, keeping the source DataRow in Tag for
        /// InputStudBtn_Click. Code 8 (already certified in the database) colours the row, explains
        /// that it will be updated, and sets the hidden 已存在领证信息 cell so the import can count it as
        /// an update rather than a new record.
        /// </summary>
        public void add_BZ_view(DataRow row, int detail_NO)
        { 
            int ridx=BZ_view.Rows.Add();
            BZ_view.Rows[ridx].Cells["考试批次"].Value = Convert_Cls.get_fieldvalue_str(row["批次"]);
            BZ_view.Rows[ridx].Cells["学院"].Value = Convert_Cls.get_fieldvalue_str(row["学院"]);
            BZ_view.Rows[ridx].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(row["学号"]);
            BZ_view.Rows[ridx].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(row["姓名"]);
            BZ_view.Rows[ridx].Cells["成绩"].Value = Convert_Cls.get_fieldvalue_str(row["成绩"]);
            BZ_view.Rows[ridx].Cells["准考证号"].Value = Convert_Cls.get_fieldvalue_str(row["准考证号"]);
            BZ_view.Rows[ridx].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(row["科目"]);
            BZ_view.Rows[ridx].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(row["专业"]);
            BZ_view.Rows[ridx].Cells["证件类型"].Value = Convert_Cls.get_fieldvalue_str(row["证件类型"]);
            BZ_view.Rows[ridx].Cells["证件号码"].Value = Convert_Cls.get_fieldvalue_str(row["证件号码"]);
            BZ_view.Rows[ridx].Cells["相片编号"].Value = Convert_Cls.get_fieldvalue_str(row["相片编号"]);
            BZ_view.Rows[ridx].Tag = row;
            if (detail_NO == 8)
            {
                BZ_view.Rows[ridx].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                BZ_view.Rows[ridx].ErrorText = "已存在申请信息，将更新该考生信息";
                BZ_view.Rows[ridx].Cells["已存在领证信息"].Value = true;
            }
        }

        /// <summary>
        /// Writes every BZ_view row to its per-batch table through update_stud_cert with IF_cert
        /// set to true, showing progress as it goes. The progress bar maximum equals the row count,
        /// so an empty grid writes nothing and reports 0 and 0. Rows are written one at a time, so
        /// an exception part way through leaves the earlier rows written, shows the message and
        /// leaves the bar visible.
        /// </summary>
        private void InputStudBtn_Click(object sender, EventArgs e)
        {
            progressBar1.Maximum = BZ_view.Rows.Count;
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Refresh();
            progressBar1.Visible = true;
 
            try
            {
                int normal=0;int xjt = 0;
                for (int ridx = 0; ridx < BZ_view.Rows.Count; ridx++)
                {
                    // Every BZ_view row is created by add_BZ_view, which always stores the source
                    // DataRow in Tag.
                    DataRow rwlook = (DataRow)BZ_view.Rows[ridx].Tag;
                    proDB.Stud_Score_Tbl stud_tbl = new proDB.Stud_Score_Tbl();
                    // Index 0 is 批次 in getStudMsg's column order, so a batch of 131 targets table
                    // "131tgx", the same name checkrow_sc looked up.
                    string tblname = Regex.Replace(rwlook[0].ToString(), @"\s+", "") + "tgx";
                    stud_tbl.stud_name_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["姓名"]), @"\s+", "");
                    stud_tbl.cert_type_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["证件类型"]), @"\s+", "");
                    stud_tbl.cert_id_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["证件号码"]), @"\s+", "");
                    stud_tbl.KS_XY = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["学院"]), @"\s+", "");
                    // 班别 is written from the sheet even though neither grid shows or edits it.
                    stud_tbl.KS_class = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["班别"]), @"\s+", "");
                    stud_tbl.KS_ZY_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["专业"]), @"\s+", "");
                    stud_tbl.photofile_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["相片编号"]), @"\s+", "");
                    stud_tbl.stud_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["学号"]), @"\s+", "");
                    stud_tbl.test_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(rwlook["准考证号"]), @"\s+", "");
                    stud_tbl.IF_cert = true;
                    stud_tbl.update_stud_cert(tblname);
                    // Rows flagged by add_BZ_view (code 8) count as updates in xjt; the rest count
                    // as new records in normal.
                    if (Convert_Cls.get_fieldvalue_bool(BZ_view.Rows[ridx].Cells["已存在领证信息"].Value))
                    {
                        xjt++;
                    }
                    else
                    {
                        normal++; 
                    }
                    // The guard keeps Value from passing Maximum, which ProgressBar does not
                    // allow.
                    if (progressBar1.Value < progressBar1.Maximum)
                    {
                        progressBar1.Value = progressBar1.Value + 1;
                        progressBar1.Refresh();
                    }
                }
                progressBar1.Visible = false;
                MessageBox.Show("共新增" + normal.ToString() + "位考生领证信息，同时更新了"+xjt.ToString()+"位考生领证信息！");
                // The button is disabled only when at least one new record was written; a run made
                // up entirely of updates leaves it enabled.
                if (normal > 0)
                {
                    InputStudBtn.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Both grids share the same position and size inside OkGroupBox, so switching their
        /// Visible flags chooses which list is shown; this handler shows the importable list.
        /// </summary>
        private void hide_style_Click(object sender, EventArgs e)
        {
            BZ_view.Visible = true;
            style_error_view.Visible = false;
        
        }

        /// <summary>
        /// Shows the rejected list together with a hint that its cells can be edited and then
        /// rechecked with the refresh button.
        /// </summary>
        private void show_style_Click(object sender, EventArgs e)
        {
            label1.Text = "格式有问题的数据可以直接双击单元格进行修改，修改后点击【刷新界面即可】\r\n字段的不合格原因可以把鼠标移至该单元格的(！)号查看";
            style_error_view.Visible = true;
            BZ_view.Visible = false;
        }

        private void style_error_view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // 利用索引属性值在行表题栏进行绘制行号 
            // e.RowIndex 是索引值
            // 行号先转换为字符串数据 
            // 因为索引是从0开始，绘制时从1开始，所以 要加上1 
            using (SolidBrush b = new SolidBrush(System.Drawing.Color.Black))
            {
                // 绘制行号 
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Same 1-based row numbering as style_error_view_RowPostPaint: row index 0 is drawn as
        /// "1", 15 pixels in and 4 down from the row's top-left corner.
        /// </summary>
        private void BZ_view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(System.Drawing.Color.Black))
            {
                // 绘制行号 
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
     
            }
        }

        /// <summary>
        /// Checks a cell edited in style_error_view and, when it passes, copies the new text into
        /// the Tag DataRow so that refresh_Click re-checks the corrected value. Grid column indexes
        /// are 0 批次, 1 学院, 2 学号, 3 姓名, 4 成绩, 5 准考证号, 6 科目, 7 专业, 8 证件类型, 9 证件号码, 10 相片编号; from
        /// column 7 on they differ from the DataRow indexes, hence the writes to 12, 10, 11 and 13.
        /// A failing value only colours the cell and leaves the DataRow unchanged, and column 4 has
        /// no case, so an edited score never reaches the DataRow.
        /// </summary>
        private void style_error_view_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        {
                            // The batch is measured without removing whitespace here, whereas
                            // checkrow_sc strips it before its own three-character test on
                            // refresh.
                            if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length != 3)
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "考试批次应有3位数字组成如：131";
                            }
                            else
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                rwlook[0] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);

                                // DataRow is a reference type, so the row was already changed in
                                // place; this assignment stores the same object again.
                                style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            }
                            break;
                        }
                    case 1:
                        {
                            DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            rwlook[1] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            break;
                        }
                    case 2:
                        {
                            if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length <5)
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "学号不能为空或至少应有5位";
                            }
                            else
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                rwlook[2] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                                style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 1)
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "姓名不能为空";
                            }
                            else
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                rwlook[3] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                                style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            }
                            break;
                        }
                    
                    // This case only rejects an empty value; the five-character minimum is applied
                    // again by checkrow_sc when the row is refreshed.
                    case 5:
                        {
                            if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length <1)
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "准考证号不能为空或至少应有5位";
                            }
                            else
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                rwlook[5] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                                style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            }
                            break;
                        } 
                    case 6:
                        {
                            // Course names are looked up with a fresh Course_Tbl loaded from the
                            // same test parameters SelectBtn_Click uses.
                            proDB.Course_Tbl course_tbl = new proDB.Course_Tbl();
                            course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                            if (!course_tbl.check_course_by_course_name(Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value))){
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "科目名称有误，请修改";
                            }
                            else
                            {
                               
                                    style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                    DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                    rwlook[6] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                                    style_error_view.Rows[e.RowIndex].Tag = rwlook;
                                }
                            break;
                        }
                  
                    case 7:
                        {
                            if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 1)
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "专业不能为空";
                            }
                            else
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                rwlook[12] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                                style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            }
                            break;
                        }
                  
                    case 8:
                        {
                            if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 1)
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "证件类型不能为空";
                            }
                            else
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                rwlook[10] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                                style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            }
                            break;
                        }
                    case 9:
                        {
                            if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 1)
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "证件号码不能为空";
                            }
                            else
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                rwlook[11] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                                style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            }
                            break;
                        }
                    case 10:
                        {
                            if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 1)
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "相片编号不能为空";
                            }
                            else
                            {
                                style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                                DataRow rwlook = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                                rwlook[13] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                                style_error_view.Rows[e.RowIndex].Tag = rwlook;
                            }
                            break;
                        }
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Re-runs checkrow_sc on every rejected row using its possibly edited DataRow. Rows that
        /// now pass are appended to BZ_view and removed from the error grid; rows that still fail
        /// are redrawn in place with their new code. Rows already in BZ_view are not checked again.
        /// </summary>
        private void refresh_Click(object sender, EventArgs e)
        {
            try
            {
                proDB.Course_Tbl course_tbl = new proDB.Course_Tbl();
                course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                proDB.Stud_Score_Tbl stud_tbl = new proDB.Stud_Score_Tbl();
                // The loop runs backwards because passing rows are removed with RemoveAt: with
                // rows 0–2, removing row 2 leaves rows 0 and 1 at the same indexes for the next
                // passes.
                for (int ridx = style_error_view.Rows.Count-1; ridx >= 0; ridx--)
                {
                    DataRow rwlook=(DataRow)style_error_view.Rows[ridx].Tag;
                   
                    bool exist_tbl;
                    string ex_bat = Convert_Cls.get_fieldvalue_str(rwlook["批次"]);
                    string tbl_name = ex_bat.Trim() + "tgx";
                    exist_tbl = stud_tbl.exist_tbl(tbl_name);
                    int detail_NO = 0;
                    switch (checkrow_sc(rwlook, course_tbl, stud_tbl, out detail_NO, exist_tbl))
                    {
                        case -1:
                            add_style_view(rwlook, detail_NO, false,ridx);
                            break;
                        case 1:
                            add_BZ_view(rwlook, detail_NO);
                            style_error_view.Rows.RemoveAt(ridx);
                        break;
                    }
                }
                // The counters are recomputed once, after all rows have moved.
                init_txt();
            }
            catch(Exception ex)
            { MessageBox.Show(ex.Message); }
        }

  }
            
}

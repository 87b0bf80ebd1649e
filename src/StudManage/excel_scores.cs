/*
 * Loads exam score rows from the 考试成绩 sheet of a chosen .xls workbook through OleDb, checks each
 * row, and imports the accepted ones into per-batch score tables named from year and batch.
 * SelectBtn_Click fills stud_score through getStudMsg and reports the batches. get_stud_score_tj
 * then runs checkrow_sc on every row and sends it either to studview (codes 1, 2, 3) or to
 * style_error_view (code -1, with the failing cell marked). Rows in the error grid can be edited:
 * CellEndEdit writes valid values back into the DataRow kept in the grid row's Tag, and
 * refresh_Click checks them again and moves those that pass. InputStudBtn_Click reads each
 * studview row's Tag DataRow by column position, so that DataRow is the state shared by loading,
 * editing and import.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Data;
using System.Data.OleDb;


using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.StudManage
{
    /// <summary>
    /// excel_scores 的摘要说明。
    /// </summary>
    public partial class excel_scores : 新版校级报名管理系统.Interface.normal_frm
    {
        /// <summary>
        /// Every sheet row whose 学号 is not blank, with the columns in getStudMsg's select order.
        /// get_stud_score_tj walks it, and show_txt reports its row count as the import total.
        /// </summary>
        public DataTable stud_score;
        /// <summary>
        /// Rows that share a duplicated key inside the workbook, as returned by getDoubleStud and
        /// shown in the excel_re dialog.
        /// </summary>
        public DataTable studre;
        /// <summary>
        /// Distinct 年度/序号/考试类型 groups from get_score_pc; SelectBtn_Click uses them to build the
        /// batch label.
        /// </summary>
        public DataTable studPC;
        /// <summary>
        /// Folder next to the workbook named "photo". It is set only when that folder holds more
        /// than one file, and InputStudBtn_Click combines it with each row's 相片文件 name.
        /// </summary>
        public string photo_path = "";
        public string file_full_name = "";
        /// <summary>
        /// Gates photo copying during import. SelectBtn_Click only ever sets it to true, never back
        /// to false.
        /// </summary>
        public bool exit_photo = false;
        /// <summary>
        /// Holds the per-date records that inBZ_record reads and updates.
        /// </summary>
        BZ_record record = new BZ_record();
        public excel_scores()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Reads the sheet with every field trimmed and returns the columns in a fixed order.
        /// InputStudBtn_Click indexes row[0]..row[16] and CellEndEdit writes tett[0]..tett[8], so
        /// changing the column order here changes what both of them read and write. On any
        /// exception the message is shown and null is returned, and get_stud_score_tj then stops
        /// early.
        /// </summary>
        public DataTable getStudMsg(OleDbConnection con)
        {
            DataTable dtt = new DataTable();
            try
            {
                // The positions are 年度 0, 序号 1, 学校代码 2, 考试类型 3, 学号 4, 姓名 5, 成绩 6, 准考证号 7, 科目 8,
                // 证件类型 9, 证件号码 10, 学院 11, 专业 12, 年级 13, 班级 14, 相片文件 15, 证书编号 16.
                string strcom = "select trim(年度) as 年度,trim(序号) as 序号,trim(学校代码) as 学校代码,";
                strcom += "trim(考试类型) as 考试类型,trim(学号) as 学号,trim(姓名) as 姓名,trim(成绩) as 成绩 ,trim(准考证号) as 准考证号,";
                strcom += " trim(科目) as 科目,trim(证件类型) as 证件类型,trim(证件号码) as 证件号码,trim(学院) as 学院,";
                strcom += "trim(专业) as 专业,trim(年级) as 年级,trim(班级) as  班级,trim(相片文件) as 相片文件,trim(证书编号) as 证书编号 from [考试成绩$]";
                // Rows with a blank or all-space 学号 are left out here. This is why the later
                // warning tells the user that such records are ignored.
                strcom += " where len(trim(学号))>0";
                OleDbCommand myCommand = new OleDbCommand(strcom, con);
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = myCommand;
                da.Fill(dtt);
                return dtt;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
                return null;
            }
        }
        /// <summary>
        /// Finds rows whose key is repeated in the sheet. The subquery groups by 年度, 序号, 学校代码,
        /// 准考证号, 学号 and 科目 and keeps groups with more than one row. The outer row is then matched
        /// against those groups on 年度 through IN, and on 序号, 学校代码, 准考证号 and 学号 through the
        /// correlated conditions. Any failure returns null, which SelectBtn_Click reports as a
        /// query error.
        /// </summary>
        public DataTable getDoubleStud(OleDbConnection con)
        {
            DataTable dt = new DataTable();
            try
            {
                string strsql = "SELECT 年度, 序号, 学校代码, 准考证号, 学号, trim(科目) as 科目,成绩, 考试类型,姓名, 证件类型, 证件号码, 学院, 专业,年级, 班级, 相片文件, 证书编号";
                strsql += " FROM [考试成绩$] ";
                strsql += " WHERE ((([考试成绩$].年度) In (SELECT [年度] FROM [考试成绩$] As Tmp GROUP BY [年度],[序号],[学校代码],[准考证号],[学号],[科目] HAVING Count(*)>1  And [序号] = [考试成绩$].[序号] And [学校代码] = [考试成绩$].[学校代码] And [准考证号] = [考试成绩$].[准考证号] And [学号] = [考试成绩$].[学号] )))";
                // The ordering puts matching rows next to each other in the dialog.
                strsql += " ORDER BY 年度, 序号, 学校代码, 准考证号, 学号, 科目";
                OleDbCommand myCommand = new OleDbCommand(strsql, con);
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = myCommand;
                da.Fill(dt);
                return dt;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns one row per distinct 年度, 序号 and 考试类型, counting only rows in which all four of
        /// 学号, 年度, 序号 and 考试类型 are non-blank. For example, two rows of year 23 batch 1 and one row
        /// of year 23 batch 2, all of the same type, give two rows. Returns null on error.
        /// </summary>
        public DataTable get_score_pc(OleDbConnection con)
        {
            DataTable dt = new DataTable();
            try
            {
                string strsql = " SELECT sc.年度, sc.序号, sc.考试类型 FROM [考试成绩$] AS sc where (len(trim(sc.学号))>0 and len(trim(sc.年度))>0 and len(trim(sc.序号))>0 and len(trim(sc.考试类型))>0) GROUP BY sc.年度, sc.序号, sc.考试类型;";


                OleDbCommand myCommand = new OleDbCommand(strsql, con);
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = myCommand;
                da.Fill(dt);


                return dt;
            }
            catch
            {
                return null;
            }
        }



        /// <summary>
        /// Picks a workbook, finds an optional photo folder beside it, loads and classifies its
        /// rows, reports batches and counts, and then shows any duplicates. The closing warning
        /// sits outside the dialog check, so it also appears when the user cancels, based on
        /// whatever the grids already hold.
        /// </summary>
        private void SelectBtn_Click(object sender, System.EventArgs e)
        {
            // Only .xls files are offered; the sheet is opened through dbconn.OpenExcel.
            openDlg.Filter = "Excel文件(*.xls)|*.xls;";
            openDlg.FilterIndex = 1;
            openDlg.RestoreDirectory = true;
            // The connection object is created before the dialog but is opened only on the
            // existing-file path. The finally block closes it there.
            新版校级报名管理系统.Interface.DBConnection dbconn = new 新版校级报名管理系统.Interface.DBConnection();
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                file_full_name = openDlg.FileName;

                if (File.Exists(file_full_name))
                {
                    // DirectoryInfo is built over the file path itself, so Parent is the folder
                    // that holds the workbook.
                    DirectoryInfo dir = new DirectoryInfo(file_full_name);  //载入文件夹;
                    string file = dir.Parent.FullName;
                    if (file == null)
                    {
                        file = @"C:\";
                    }
                    // The photo folder is expected as a sibling named "photo" in the workbook's
                    // folder.
                    file = Path.Combine(file, "photo"); //获取相片文件夹
                    if (Directory.Exists(file))
                    {
                        DirectoryInfo curdir = new DirectoryInfo(file);
                        FileInfo[] pic = curdir.GetFiles();
                        // At least two files are needed. A folder with one file or none leaves
                        // photo_path and exit_photo as they were.
                        if(pic.Length>1)
                        {
                            exit_photo = true;
                            photo_path = file;
                        }
                    }

                    filepathBox.Text = file_full_name;
                    // Repaints so the chosen path shows before the long check below blocks the UI
                    // thread.
                    this.Refresh();
                    try
                    {
                        dbconn.OpenExcel(file_full_name);


                        stud_score = new DataTable();
                        // Replaces any earlier load. If the query fails this becomes null, and
                        // get_stud_score_tj returns without adding rows.
                        stud_score = getStudMsg(dbconn.dbconn);
                        this.Text = "正在审核导入的数据，请稍候……";
                        新版校级报名管理系统.Tbl.Course_Tbl course_tbl = new 新版校级报名管理系统.Tbl.Course_Tbl();
                        新版校级报名管理系统.Tbl.Student_Mess_Tbl stud_tbl = new 新版校级报名管理系统.Tbl.Student_Mess_Tbl();


                        // Loads the course list of the current test from mainFrm.test_tbl;
                        // checkrow_sc uses it for the 科目 check. Returning when check_ksdata fails
                        // still runs the finally that closes the workbook, but it skips the count
                        // warning at the end.
                        course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                        if (!course_tbl.check_ksdata())
                        {
                            return;
                        }

                        string pc;

                        // A single batch becomes a label such as "23年1次" followed by the 考试类型.
                        // Several batches become "共有N个批次成绩", for example "共有2个批次成绩".
                        studPC = null;//查找考试批次
                        studPC = get_score_pc(dbconn.dbconn);
                        if (studPC == null || studPC.Rows.Count == 0)
                        {
                            MessageBox.Show("查找成绩批次出错了");
                        }
                        else
                        {
                            pc = "";
                            PC_txt.Text = "";
                            if (studPC.Rows.Count == 1)
                            {
                                pc = Convert_Cls.get_fieldvalue_str(studPC.Rows[0]["年度"]) + "年" + Convert_Cls.get_fieldvalue_str(studPC.Rows[0]["序号"]) + "次" + Convert_Cls.get_fieldvalue_str(studPC.Rows[0]["考试类型"]);
                                PC_txt.Text += pc;
                            }
                            else
                            {
                                pc = "共有" + studPC.Rows.Count.ToString() + "个批次成绩";
                                PC_txt.Text += pc;
                            }
                        }

                        // Both grids are cleared first, so choosing another workbook replaces the
                        // earlier results instead of adding to them.
                        studview.Rows.Clear();
                        style_error_view.Rows.Clear();
                        get_stud_score_tj(course_tbl);
                        // Updates the counters only after classification, so they match the grids.
                        show_txt();

                        // The duplicate report runs after classification, and its dialog is modal,
                        // so the grids are already filled behind it. The dialog is given the
                        // duplicate rows, null and 3.
                        studre = getDoubleStud(dbconn.dbconn);
                        if (studre == null)
                        {
                            MessageBox.Show("查找重复记录语句出错");
                        }
                        else if (studre.Rows.Count > 0)
                        {
                            try
                            {
                                excel_re excelre = new excel_re(studre, null, 3);
                                excelre.StartPosition = FormStartPosition.CenterScreen;
                                excelre.ShowDialog();
                            }
                            catch (Exception eddd)
                            {
                                MessageBox.Show(eddd.Message);
                            }
                        }
                        // Restores the title that was replaced while the rows were being checked.
                        this.Text = "批量导入考生成绩";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        // Runs on every exit from the try, including the early return after
                        // check_ksdata.
                        dbconn.dbclose();
                    }
                }
                else
                {
                    filepathBox.Text = "";
                    MessageBox.Show("文件不存在", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Uses the counts of both grids. If neither has rows, the user is told that nothing
            // can be imported, or that the file may be locked by another program.
            if (studview.Rows.Count > 0 || style_error_view.Rows.Count > 0)
            {
                MessageBox.Show("请注意excel表中【学号】字段为空的成绩记录将被忽略！\r\r 另有" + style_error_view.Rows.Count.ToString() + " 位考生数据格式不规范。", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("找不到可正常导入的考生成绩记录，请确认导入的excel表是否存在数据或该excel表没有被打开占用", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Shows three counts: sheet rows with a non-blank 学号, accepted rows and format-error rows.
        /// After a full check the last two add up to the first, because each row is added to
        /// exactly one grid.
        /// </summary>
        public void show_txt()
        {

            total_txtN.Text = stud_score.Rows.Count.ToString();
            normal_totalN.Text = studview.Rows.Count.ToString();
            error_totalN.Text = style_error_view.Rows.Count.ToString();
        }
        private void excel_scores_Load(object sender, System.EventArgs e)
        {
            // This hint is replaced by show_style_Click, and nothing here sets it back.
            label1.Text = "导入的成绩表是指由考试管理中心发布的成绩excel文件中名称为：考试成绩的工作表。\r\n若发现导入数据失败请先下载模板查看，导入表是否字段有缺失。";
        }

        /// <summary>
        /// Copies the template from the DB folder under the start-up path to a place the user
        /// picks. If the template is missing, a warning is shown and nothing else happens.
        /// </summary>
        private void SaveMBBtn_Click(object sender, System.EventArgs e)
        {
            //输出文件名
            saveDlg.FileName = "考生成绩导入模版表.xls";
            //设置复制过去的路径
            string filePath = "";
            filePath = System.IO.Path.Combine(Application.StartupPath, "DB");
            filePath = System.IO.Path.Combine(filePath, "考生成绩导入模版表.xls");
            if (!File.Exists(filePath))
            {
                MessageBox.Show("系统找不到考生成绩导入模版表，请向考试管理中心联系领取。","系统警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
            //打开保存文件对话框
            if (saveDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string newfile = saveDlg.FileName;  //获取目标文件
            //若文件存在，则先删除
            try
            {
                // The existing target is deleted and then copied over with overwrite on. Any error
                // in either step is swallowed, so the user gets no message when the copy fails.
                if (File.Exists(newfile))
                {
                    File.Delete(newfile);
                }
                System.IO.File.Copy(filePath, newfile, true);
            }
            catch
            { }
        }

        /// <summary>
        /// 检测科目数据
        /// </summary>
        public void get_stud_score_tj(新版校级报名管理系统.Tbl.Course_Tbl course_tbl)
        {
            // Classifies every loaded row. For each row the target table name is built from year,
            // batch and "tgx", so year "23" and batch "1" give "231tgx". exist_tbl is asked for it
            // per row, the row is passed to checkrow_sc, and the row goes to the grid that matches
            // the returned code. An exception stops the loop, and rows not yet reached are not
            // shown.
            try
            {
                if (stud_score == null)//若未查出学生数据
                {
                    return;
                }
                新版校级报名管理系统.Tbl.Stud_Score_Tbl stud_tbl = new 新版校级报名管理系统.Tbl.Stud_Score_Tbl();
                //初始化进度条
                progressBar1.Maximum = stud_score.Rows.Count;
                // The bar counts one step per sheet row, with Maximum set to stud_score's row
                // count.
                progressBar1.Minimum = 0;
                progressBar1.Value = 0;
                progressBar1.Refresh();
                progressBar1.Visible = true;
                bool exist_tbl;
                string year, pc;
                string score_tbl;
                int detail_NO;
                //对每一条记录进行捡点
                foreach (DataRow row in stud_score.Rows)
                {
                    year = Convert_Cls.get_fieldvalue_str(row["年度"]);
                    pc = Convert_Cls.get_fieldvalue_str(row["序号"]);
                    score_tbl = year + pc + "tgx";//获取所在成绩表
                    // Asked once per row rather than once per batch, so rows of the same batch
                    // repeat the lookup.
                    exist_tbl = stud_tbl.exist_tbl(score_tbl);
                    detail_NO = 0;
                    // -1 goes to the error grid with the failing field's number. 1, 2 and 3 go to
                    // studview, where 2 and 3 are marked as already stored.
                    switch (checkrow_sc(row, course_tbl, stud_tbl, out detail_NO, exist_tbl))
                    {
                        case -1://格式问题
                            add_style_view(row, detail_NO);
                            break;
                        case 1://正常记录
                            add_studview(row, 1);
                            break;
                        case 2://已存在
                            add_studview(row, 2);
                            break;
                        case 3://已领证
                            add_studview(row, 3);
                            break;
                        default:
                            MessageBox.Show("what the hell");
                            break;
                    }
                    // The guard keeps Value from going past Maximum, which the ProgressBar would
                    // reject with an exception.
                    if (progressBar1.Value < progressBar1.Maximum)
                    {
                        progressBar1.Value += 1;
                        progressBar1.Refresh();
                    }
                }
                progressBar1.Visible = false;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// 检测记录行是否符合要求：-1：不符合【平台将会剔除掉该记录，这些记录不允许导入】1：符合非重复|2：符合重复|3：该记录考生已领证
        /// </summary>
        /// <param name="row"></param>
        /// <param name="course_tbl"></param>
        /// <param name="stud_tbl"></param>
        /// <param name="detail_NO"></param>
        /// <param name="exist_tbl"></param>
        /// <returns></returns>
        public int checkrow_sc(DataRow row, 新版校级报名管理系统.Tbl.Course_Tbl course_tbl, 新版校级报名管理系统.Tbl.Stud_Score_Tbl stud_tbl, out int detail_NO, bool exist_tbl)
        {
            // The checks run in a fixed order, and each one only fires while suc is still 1.
            // detail_NO therefore names the first failing field only: a row with year "2023" and
            // school code "12345" gets 1, not 3. The database lookup at the end runs only for rows
            // that passed every format check and whose batch table exists.
            int suc = 1;//代表正常记录
            detail_NO = 0;
            try
            {
                #region 第一关：考试基本信息捡点
                //年度取两位数【必检】
                string strPat = @"^\d{2}$";
                // Exactly two digits: "23" passes, while "2023" and "3" fail with detail_NO 1.
                string KS_year = Convert_Cls.get_fieldvalue_str(row["年度"]);
                if (!Regex.IsMatch(KS_year, strPat) && suc == 1)
                {
                    suc = -1;//格式问题
                    detail_NO = 1;//年度出错
                }
                //考试次依1位检捡【必检】

                strPat = @"^\d{1}$";
                // Exactly one digit, so batch "10" fails with detail_NO 2.
                string KS_pc = Convert_Cls.get_fieldvalue_str(row["序号"]);
                if (!Regex.IsMatch(KS_pc, strPat) && suc == 1)
                {
                    suc = -1;
                    detail_NO = 2;//考次出错
                }
                //学校代码检捡6位【必检】
                strPat = @"^\d{6}$";
                // Exactly six digits: "12345" or "12345A" fail with detail_NO 3.
                string KS_uid = Convert_Cls.get_fieldvalue_str(row["学校代码"]);
                if (!Regex.IsMatch(KS_uid, strPat) && suc == 1)
                {
                    suc = -1;
                    detail_NO = 3;//学校代码出错
                }
                string KS_type = Convert_Cls.get_fieldvalue_str(row["考试类型"]);
                // Any 考试类型 shorter than three characters, including an empty one, fails with
                // detail_NO 4.
                if (KS_type.Length < 3 && suc == 1)
                {
                    suc = -1;
                    detail_NO = 4;//考试类型出错
                }
                #endregion
                #region 第二关：考试局基本信息检测
                //学号检捡【至少必须四位】
                strPat = @"^\w{4,}$";
                // \w allows letters, digits and underscore. "AB12" passes, while "123" or "12-34"
                // fail with detail_NO 5.
                string stud_id = Convert_Cls.get_fieldvalue_str(row["学号"]);
                if (!Regex.IsMatch(stud_id, strPat) && suc == 1)
                {
                    suc = -1;
                    detail_NO = 5;//学号出错
                }

                // 姓名检捡
                if (row["姓名"].ToString().Length < 1 && suc == 1)
                {
                    suc = -1;
                    detail_NO = 6;//姓名出错
                }
                //成绩检捡
                string stud_total = Convert_Cls.get_fieldvalue_str(row["成绩"]);
                // The two text marks 缺考 and 作弊 skip the numeric range check entirely.
                bool total_zb = stud_total.Equals("缺考") || stud_total.Equals("作弊");
                // Other values must fall between -2 and 100 inclusive as read by
                // get_fieldvalue_float_N3. So 100 passes, while 100.5 and -3 fail with detail_NO
                // 7.
                if (!total_zb && (Convert_Cls.get_fieldvalue_float_N3(row["成绩"]) > 100 || Convert_Cls.get_fieldvalue_float_N3(row["成绩"]) < -2) && suc == 1)
                {
                    suc = -1;
                    detail_NO = 7;//成绩出错
                }
                //准考证号检测
                if (row["准考证号"].ToString().Length < 5 && suc == 1)
                {
                    suc = -1;
                    detail_NO = 8;//准考证号出错
                }

                string course = Convert_Cls.get_fieldvalue_str(row["科目"]);
                // The subject name must be one known to the course list loaded for the current
                // test, otherwise detail_NO is 9.
                if (!course_tbl.check_course_by_course_name(course) && suc == 1)
                {
                    suc = -1;
                    detail_NO = 9;//科目不存在
                }
                #endregion
                #region 第三关：本成绩表中数据是否已经存在
                if (exist_tbl && suc == 1)
                {
                    DataTable dtt;
                    // Looks up the stored record by year, batch, school code, type, student number
                    // and subject. If this returns null, reading Rows throws, the catch returns
                    // -1, and the row ends up in the error grid.
                    dtt = stud_tbl.find_stud(KS_year, KS_pc, KS_uid, KS_type, stud_id, course);
                    /*若已存在*/
                    if (dtt.Rows.Count > 0)
                    {
                        /*如果已领证，则跳过*/
                        if (Convert_Cls.get_fieldvalue_bool(dtt.Rows[0]["IF_fz"]))
                        {
                            suc = 3;
                        }
                        else//未领证，则正常导入
                        {
                            suc = 2;
                        }
                    }
                }
                #endregion
                // Only -1, 1, 2 or 3 are returned.
                return suc;
            }
            catch (Exception ee)
            {
                // On an exception detail_NO keeps whatever value it already had, so add_style_view
                // may mark no cell.
                MessageBox.Show(ee.Message);
                return -1;//格式问题
            }
        }

        /// <summary>
        /// 增加格式有问题的记录
        /// </summary>
        /// <param name="row"></param>
        public void add_style_view(DataRow row, int detail_NO)
        {
            // Copies twelve display fields into a new error-grid row; the cell 相片编号S takes the
            // sheet's 相片文件.
            int num = style_error_view.Rows.Add();
            style_error_view.Rows[num].Cells["年度S"].Value = Convert_Cls.get_fieldvalue_str(row["年度"]);
            style_error_view.Rows[num].Cells["序号S"].Value = Convert_Cls.get_fieldvalue_str(row["序号"]);
            style_error_view.Rows[num].Cells["学校代码S"].Value = Convert_Cls.get_fieldvalue_str(row["学校代码"]);
            style_error_view.Rows[num].Cells["考试类型S"].Value = Convert_Cls.get_fieldvalue_str(row["考试类型"]);
            style_error_view.Rows[num].Cells["学号S"].Value = Convert_Cls.get_fieldvalue_str(row["学号"]);
            style_error_view.Rows[num].Cells["姓名S"].Value = Convert_Cls.get_fieldvalue_str(row["姓名"]);
            style_error_view.Rows[num].Cells["成绩S"].Value = Convert_Cls.get_fieldvalue_str(row["成绩"]);
            style_error_view.Rows[num].Cells["准考证号S"].Value = Convert_Cls.get_fieldvalue_str(row["准考证号"]);
            style_error_view.Rows[num].Cells["科目S"].Value = Convert_Cls.get_fieldvalue_str(row["科目"]);
            style_error_view.Rows[num].Cells["班级S"].Value = Convert_Cls.get_fieldvalue_str(row["班级"]);
            style_error_view.Rows[num].Cells["证件号码S"].Value = Convert_Cls.get_fieldvalue_str(row["证件号码"]);
            style_error_view.Rows[num].Cells["相片编号S"].Value = Convert_Cls.get_fieldvalue_str(row["相片文件"]);

            // The source DataRow is kept in Tag. CellEndEdit edits it and refresh_Click checks it
            // again, so the grid cells themselves are only a view.
            style_error_view.Rows[num].Tag = row;
            // Colours the cell named by detail_NO red and sets an ErrorText on some of them. Code
            // 0 or any other unlisted value marks nothing.
            switch (detail_NO)
            {
                case 1:
                    style_error_view.Rows[num].Cells["年度S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[num].Cells["年度S"].ErrorText = "年度为两位数字组成";
                    break;
                case 2:
                    style_error_view.Rows[num].Cells["序号S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[num].Cells["序号S"].ErrorText = "年度为1位数字组成";
                    break;
                case 3:
                    style_error_view.Rows[num].Cells["学校代码S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[num].Cells["学校代码S"].ErrorText = "学校代码为6位数字组成";
                    break;
                case 4:
                    style_error_view.Rows[num].Cells["考试类型S"].Style.BackColor = Color.Red;
                    break;
                case 5:
                    style_error_view.Rows[num].Cells["学号S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[num].Cells["学号S"].ErrorText = "学号应至少为4位数字组成";
                    break;
                case 6:
                    style_error_view.Rows[num].Cells["姓名S"].Style.BackColor = Color.Red;
                    break;
                case 7:
                    style_error_view.Rows[num].Cells["成绩S"].Style.BackColor = Color.Red;
                    style_error_view.Rows[num].Cells["成绩S"].ErrorText = "成绩不能为空或只能为（-1~100）的数值";
                    break;
                case 8:
                    style_error_view.Rows[num].Cells["准考证号S"].Style.BackColor = Color.Red;
                    break;
                case 9:
                    style_error_view.Rows[num].Cells["科目S"].Style.BackColor = Color.Red;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 增加正常记录
        /// </summary>
        /// <param name="row"></param>
        public void add_studview(DataRow row, int exsit)
        {
            // Adds an accepted row. exsit 1 adds it plain. exsit 2 ticks the hidden 已存在 column,
            // colours the row blue and sets a row error text. exsit 3 does the same and also ticks
            // 已领证.
            try
            {
                int num = studview.Rows.Add();
                studview.Rows[num].Cells["年度"].Value = Convert_Cls.get_fieldvalue_str(row["年度"]);
                studview.Rows[num].Cells["序号"].Value = Convert_Cls.get_fieldvalue_str(row["序号"]);
                studview.Rows[num].Cells["学校代码"].Value = Convert_Cls.get_fieldvalue_str(row["学校代码"]);
                studview.Rows[num].Cells["考试类型"].Value = Convert_Cls.get_fieldvalue_str(row["考试类型"]);
                studview.Rows[num].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(row["学号"]);
                studview.Rows[num].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(row["姓名"]);
                studview.Rows[num].Cells["成绩"].Value = Convert_Cls.get_fieldvalue_str(row["成绩"]);
                studview.Rows[num].Cells["准考证号"].Value = Convert_Cls.get_fieldvalue_str(row["准考证号"]);
                studview.Rows[num].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(row["科目"]);
                studview.Rows[num].Cells["班级"].Value = Convert_Cls.get_fieldvalue_str(row["班级"]);
                studview.Rows[num].Cells["证件号码"].Value = Convert_Cls.get_fieldvalue_str(row["证件号码"]);
                studview.Rows[num].Cells["相片编号"].Value = Convert_Cls.get_fieldvalue_str(row["相片文件"]);
                // InputStudBtn_Click reads only this Tag DataRow, never the display cells.
                studview.Rows[num].Tag = row;

                if (exsit == 2)
                {
                    studview.Rows[num].Cells["已存在"].Value = true;
                    studview.Rows[num].DefaultCellStyle.BackColor = Color.DeepSkyBlue;
                    studview.Rows[num].ErrorText = "数据库中已存在该考生的同批次成绩记录，导入后将会更新该考生成绩记录";
                }
                if (exsit == 3)
                {
                    studview.Rows[num].Cells["已存在"].Value = true;
                    studview.Rows[num].Cells["已领证"].Value = true;
                    studview.Rows[num].DefaultCellStyle.BackColor = Color.DeepSkyBlue;
                    studview.Rows[num].ErrorText = "数据库中已存在该考生的同批次成绩记录，导入后将会更新该考生成绩记录";
                    
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// The two grids sit at the same place in the same group box, so showing one means hiding
        /// the other.
        /// </summary>
        private void show_style_Click(object sender, System.EventArgs e)
        {
            label1.Text = "格式有问题的数据可以直接双击单元格进行修改，修改后点击【刷新界面即可】\r\n字段的不合格原因可以把鼠标移至该单元格的(！)号查看";
            style_error_view.Visible = true;
            studview.Visible = false;
        }
        /// <summary>
        /// Wired to the button placed beside the normal-count label; it brings back the accepted
        /// list.
        /// </summary>
        private void hide_style_Click(object sender, System.EventArgs e)
        {
            studview.Visible = true;
            style_error_view.Visible = false;
        }

        /// <summary>
        /// Checks an edited error-grid cell by column index 0 to 8. An invalid value turns red with
        /// an ErrorText and leaves the DataRow unchanged. A valid value turns white and is written
        /// into the Tag DataRow at the same index, which works because grid columns 0–8 and DataRow
        /// columns 0–8 share the order 年度…科目. Grid column 9 is 班级 while DataRow column 9 is 证件类型,
        /// so edits to columns 9–11 never reach the DataRow.
        /// </summary>
        private void style_error_view_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                switch (e.ColumnIndex)
                {
                    case 0://年度

                        // Only the length is checked here: "ab" is written into the DataRow, and
                        // refresh_Click then applies checkrow_sc's digit pattern again.
                        if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length != 2)
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "年度值应为2位数值";
                        }
                        else
                        {

                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[0] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }



                        break;
                    case 1://序号
                        if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length != 1)
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "序号值范围为（1~9）";
                        }
                        else
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[1] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }

                        break;
                    case 2://学校代码
                        if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length != 6)
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "学校代码应为6位";
                        }
                        else
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[2] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }

                        break;
                    case 3://考试类型
                        if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 3)
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "请填上正确的考试类型";
                        }
                        else
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[3] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }

                        break;
                    case 4://学号
                        // Lengths below five turn red here, so "AB12" is rejected in this editor
                        // even though checkrow_sc accepts four characters.
                        if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 5)
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "学号字长不对";
                        }
                        else
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[4] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }

                        break;
                    case 5://姓名
                        if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 1)
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "姓名不应为空";
                        }
                        else
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[5] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }

                        break;
                    case 6://成绩
                        // The cell turns red only when the value is below 0 and its integer value
                        // is not -1. So -1 is accepted and -3 is rejected, and values over 100 are
                        // left for refresh_Click to catch.
                        if (Convert_Cls.get_fieldvalue_float(style_error_view[e.ColumnIndex, e.RowIndex].Value) < 0 && Convert_Cls.get_fieldvalue_int(style_error_view[e.ColumnIndex, e.RowIndex].Value) != -1)
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "成绩有误,不允许小于0分";
                        }
                        else
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[6] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }

                        break;
                    case 7://准考证号
                        if (Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value).Length < 5)
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "准考证号有误，请修改";
                        }
                        else
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[7] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }

                        break;
                    case 8://科目
                        // The course list is loaded again on every edit of the 科目 column.
                        Course_Tbl course_tbl = new Course_Tbl();
                        course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                        if (!course_tbl.check_course_by_course_name(Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value)))
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                            style_error_view[e.ColumnIndex, e.RowIndex].ErrorText = "科目名称有误，请修改";
                        }
                        else
                        {
                            style_error_view[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                            DataRow tett = (DataRow)style_error_view.Rows[e.RowIndex].Tag;
                            tett[8] = Convert_Cls.get_fieldvalue_str(style_error_view[e.ColumnIndex, e.RowIndex].Value);
                            style_error_view.Rows[e.RowIndex].Tag = tett;
                        }

                        break;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Checks every error-grid row again, using its possibly edited Tag DataRow. Rows that now
        /// pass as new or existing move to studview, and the counters are then refreshed.
        /// </summary>
        private void refresh_Click(object sender, System.EventArgs e)
        {
            // Commits any cell still in edit mode, so CellEndEdit has updated the DataRow before
            // the check reads it.
            style_error_view.EndEdit();
            新版校级报名管理系统.Tbl.Stud_Score_Tbl stud_tbl = new 新版校级报名管理系统.Tbl.Stud_Score_Tbl();
            新版校级报名管理系统.Tbl.Course_Tbl course_tbl = new 新版校级报名管理系统.Tbl.Course_Tbl();
            course_tbl.read_test_param(Application.StartupPath, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);

            // The loop runs backwards because RemoveAt shifts later rows down. A forward loop
            // would skip the row after each removed one.
            for (int i = style_error_view.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = (DataRow)style_error_view.Rows[i].Tag;
                bool exist_tbl;
                string year = Convert_Cls.get_fieldvalue_str(row["年度"]);
                string pc = Convert_Cls.get_fieldvalue_str(row["序号"]);
                string score_tbl = year + pc + "tgx";//获取所在成绩表
                exist_tbl = stud_tbl.exist_tbl(score_tbl);
                int detail_NO_N = 0;
                switch (checkrow_sc(row, course_tbl, stud_tbl, out detail_NO_N, exist_tbl))
                {

                    // Rows that still fail stay in place with their earlier red marks; the new
                    // detail_NO_N is not used to mark them.
                    case -1:
                        break;
                    case 1://正常记录
                        add_studview(row, 1);
                        style_error_view.Rows.RemoveAt(i);
                        break;
                    case 2://已存在
                        add_studview(row, 2);
                        style_error_view.Rows.RemoveAt(i);
                        break;
                    default:
                        MessageBox.Show("what the hell");
                        break;
                }
            }
            // After moves the accepted and error counts change, but their sum still equals the
            // total.
            show_txt();
        }

        /// <summary>
        /// 导入记录到数据库
        /// </summary>
        private void InputStudBtn_Click(object sender, System.EventArgs e)
        {

            // Imports every studview row from its Tag DataRow. A missing batch table is created
            // first. A stored record without a certificate is updated, a certificate holder is
            // skipped, and an absent record is inserted. An early return, on a failed lookup or a
            // photo folder that cannot be created, leaves the bar visible and shows no summary,
            // and rows already written stay written.
            progressBar1.Maximum = studview.Rows.Count;
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Refresh();
            progressBar1.Visible = true;

            int insert_num = 0, update_num = 0, jump_num = 0;
            for (int i = 0; i < studview.Rows.Count; i++)
            {
                DataRow row = (DataRow)studview.Rows[i].Tag;
                新版校级报名管理系统.Tbl.Stud_Score_Tbl stud_score_tbl = new 新版校级报名管理系统.Tbl.Stud_Score_Tbl();

                // All whitespace is removed, not only the ends, so "2 3" becomes "23". The subject
                // name at index 8 is copied without this step.
                stud_score_tbl.KS_year = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[0]), @"\s+", "");
                stud_score_tbl.KS_xh = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[1]), @"\s+", "");
                stud_score_tbl.Unit_ID = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[2]), @"\s+", "");
                stud_score_tbl.KS_type = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[3]), @"\s+", "");
                stud_score_tbl.stud_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[4]), @"\s+", "");
                stud_score_tbl.stud_name = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[5]), @"\s+", "");
                stud_score_tbl.stud_name_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[5]), @"\s+", "");
                string total = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[6]), @"\s+", "");
                // The text marks become codes: 缺考 is stored as -1 and 作弊 as -2.
                if (total.Equals("缺考"))
                {
                    stud_score_tbl.total = -1;
                }
                else if (total.Equals("作弊"))
                {
                    stud_score_tbl.total = -2;
                }
                else
                {
                    float total_del;
                    total_del = Convert_Cls.get_fieldvalue_float0(total);
                    // Positive scores are rounded half up to whole numbers: 78.5 becomes 79 and
                    // 78.4 becomes 78. Zero and negative values are stored unchanged.
                    if (total_del > 0)
                    {
                        stud_score_tbl.total = (int)(total_del + 0.5);
                    }
                    else
                    {
                        stud_score_tbl.total = total_del;//这个很关键【不应* 10】
                    }
                }
                stud_score_tbl.test_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[7]), @"\s+", "");
                stud_score_tbl.course = Convert_Cls.get_fieldvalue_str(row[8]);
                stud_score_tbl.cert_type = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[9]), @"\s+", "");
                stud_score_tbl.cert_type_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[9]), @"\s+", "");
                stud_score_tbl.cert_id = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[10]), @"\s+", "");
                stud_score_tbl.cert_id_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[10]), @"\s+", "");
                stud_score_tbl.KS_XY = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[11]), @"\s+", "");
                stud_score_tbl.KS_ZY = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[12]), @"\s+", "");
                stud_score_tbl.KS_ZY_new = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[12]), @"\s+", "");
                stud_score_tbl.KS_NJ = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[13]), @"\s+", "");
                stud_score_tbl.KS_class = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[14]), @"\s+", "");
                stud_score_tbl.photofile = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[15]), @"\s+", "");
                // Built the same way as during checking, for example "231tgx" for year 23 and
                // batch 1.
                string score_tbl = stud_score_tbl.KS_year + stud_score_tbl.KS_xh + "tgx";//被导入的表
                stud_score_tbl.CERT_NO = Regex.Replace(Convert_Cls.get_fieldvalue_str(row[16]), @"\s+", "");

                // Creates the batch table the first time a row of an unseen batch is imported.
                if (!stud_score_tbl.exist_tbl(score_tbl))
                {
                    stud_score_tbl.creat_tbl(score_tbl);
                }
                DataTable dt;
                dt = stud_score_tbl.find_stud(stud_score_tbl.KS_year, stud_score_tbl.KS_xh, stud_score_tbl.Unit_ID, stud_score_tbl.KS_type, stud_score_tbl.stud_id, stud_score_tbl.course);
                // A null result aborts the rest of the import.
                if (dt == null)
                {
                    MessageBox.Show("查找成绩表相同记录出错~");
                    return;
                }
                if (dt.Rows.Count > 0)//如果系统中存在该记录
                {
                    //导入相片记录文件
                    #region 导入该记录的相片
                    //如果导入的excel表中带有相片问文件
                    if (stud_score_tbl.photofile.Length > 1 && exit_photo)
                    {
                        string file = Path.Combine(photo_path, stud_score_tbl.photofile);//获取相片文件全称
                        if (File.Exists(file))
                        {
                            string basepath = System.IO.Path.Combine(Application.StartupPath, "StudPhoto");
                            // The base folder and the per-batch folder are each created if needed.
                            // Failure at either step aborts the whole import.
                            if (!FIO.create_dir(basepath))
                            {
                                MessageBox.Show("无法创建相片保存路径：\r\n" + basepath);
                                return;
                            }
                            basepath = System.IO.Path.Combine(basepath, score_tbl);//创建该批次的相片路径
                            if (!FIO.create_dir(basepath))
                            {
                                MessageBox.Show("无法创建相片保存路径：\r\n" + basepath);
                                return;
                            }
                            File.Copy(file, Path.Combine(basepath, stud_score_tbl.photofile), true);
                            stud_score_tbl.photofile_name = stud_score_tbl.photofile;
                        }
                    }
                    #endregion
                    // A stored record already marked IF_fz is left untouched and counted in
                    // jump_num.
                    if (!Convert_Cls.get_fieldvalue_bool(dt.Rows[0]["IF_fz"]))
                    {

                        //更新该记录
                        if (stud_score_tbl.CERT_NO.Length > 3)
                        {
                            // A certificate number longer than three characters marks the row as
                            // certified and issued. The dates come from the two-digit year: "23"
                            // gives an apply date of 2023-1-1 and a batch date of 2023-12-1, and
                            // the batch key passed on is "231".
                            stud_score_tbl.IF_cert = true;//已办证
                            stud_score_tbl.IF_fz = true;//已发证
                            stud_score_tbl.Apply_cert_time = Convert_Cls.get_fieldvalue_dtime("20" + stud_score_tbl.KS_year + "-1-1");
                            DateTime date_test = Convert_Cls.get_fieldvalue_dtime("20" + stud_score_tbl.KS_year + "-12-1");//求批次时间
                            inBZ_record(stud_score_tbl.Apply_cert_time, stud_score_tbl.KS_year + stud_score_tbl.KS_xh, date_test);
                        }
                        else
                        {
                            // Without a certificate, the higher of the stored and incoming scores
                            // is kept. A stored 85 against a new 70 writes 85, while a new 90
                            // writes 90.
                            float score = Convert_Cls.get_fieldvalue_float(dt.Rows[0]["total"]);
                            if (score > stud_score_tbl.total)
                            {
                                stud_score_tbl.total = score;
                            }
                        }
                        stud_score_tbl.update_stud_row(score_tbl);
                        update_num += 1;
                    }
                    else
                    {
                        jump_num += 1;
                    }
                }
                else//如果系统不存在该记录，则新建
                {
                    #region 导入该记录的相片
                    // Same photo copy as the update path, done before the insert, so
                    // photofile_name is included in the new record.
                    if (stud_score_tbl.photofile.Length > 1 && exit_photo)
                    {
                        string file = Path.Combine(photo_path, stud_score_tbl.photofile);//获取相片文件全称
                        if (File.Exists(file))
                        {
                            string basepath = System.IO.Path.Combine(Application.StartupPath, "StudPhoto");
                            if (!FIO.create_dir(basepath))
                            {
                                MessageBox.Show("无法创建相片保存路径：\r\n" + basepath);
                                return;
                            }
                            basepath = System.IO.Path.Combine(basepath, score_tbl);//创建该批次的相片路径
                            if (!FIO.create_dir(basepath))
                            {
                                MessageBox.Show("无法创建相片保存路径：\r\n" + basepath);
                                return;
                            }
                            File.Copy(file, Path.Combine(basepath, stud_score_tbl.photofile), true);
                            stud_score_tbl.photofile_name = stud_score_tbl.photofile;
                        }
                    }
                    #endregion

                    // Same certificate handling as the update path. New records have no stored
                    // score to compare with.
                    if (stud_score_tbl.CERT_NO.Length > 3)
                    {
                        stud_score_tbl.IF_cert = true;//已办证
                        stud_score_tbl.IF_fz = true;//已发证
                        stud_score_tbl.Apply_cert_time = Convert_Cls.get_fieldvalue_dtime("20" + stud_score_tbl.KS_year + "-1-1");//办证时间
                        DateTime date_test = Convert_Cls.get_fieldvalue_dtime("20" + stud_score_tbl.KS_year + "-12-1");//求批次时间
                        inBZ_record(stud_score_tbl.Apply_cert_time, stud_score_tbl.KS_year + stud_score_tbl.KS_xh, date_test);
                    }
                    stud_score_tbl.insert_stud_record(score_tbl);

                    insert_num += 1;
                }
                // Same guard as during checking, keeping Value within Maximum.
                if (progressBar1.Value < progressBar1.Maximum)
                {
                    progressBar1.Value += 1;
                    progressBar1.Refresh();
                }
            }
            progressBar1.Visible = false;
            string ss;
            // Reports inserted and updated counts, plus skipped certificate holders when there are
            // any.
            ss = "共插入新纪录" + insert_num.ToString() + "个，  更新记录" + update_num.ToString() + "个\r\n";
            if (jump_num > 0)
            {
                ss = ss + "跳过系统中已领证的记录" + jump_num.ToString() + "个";
            }
            MessageBox.Show(ss);
            // Disabled only after at least one insert. A run that only updated or skipped leaves
            // the button usable.
            if (insert_num > 0)
            {
                InputStudBtn.Enabled = false;
            }
        }
        /// <summary>
        ///　导入新记录到办证记录表中
        /// </summary>
        /// <param name="BZ_time"></param>
        /// <param name="BZ_tbl"></param>
        /// <param name="FZ_time"></param>
        /// <returns></returns>
        public int inBZ_record(DateTime BZ_time, string BZ_tbl, DateTime FZ_time)
        {
            // Adds one batch to the record for a given apply date. With no record for BZ_time, a
            // new one is inserted with amount 1. Otherwise apply_amount is raised by one, and
            // BZ_tbl is put in front of the stored KS_PC list, joined by "◎", when that list does
            // not already contain it. For example, amount 4 with KS_PC "221" and BZ_tbl "231" is
            // updated to 5 with "231◎221". It returns 1 on both paths.
            DataRow rec;
            rec = record.get_KS_PC(BZ_time);
            if (rec == null)
            {
                record.insert_BZrecord(1, BZ_time, FZ_time, BZ_tbl);
                return 1;
            }
            else
            {
                int kslsh = Convert_Cls.get_fieldvalue_int(rec["apply_amount"]);
                kslsh += 1;
                if (!Convert_Cls.get_fieldvalue_str(rec["KS_PC"]).Contains(BZ_tbl))
                {
                    BZ_tbl = BZ_tbl + "◎" + Convert_Cls.get_fieldvalue_str(rec["KS_PC"]);
                }
                record.update_record(kslsh, BZ_time, BZ_tbl);
                return 1;
            }
        }

        /// <summary>
        /// 自动添加序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void style_error_view_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number 15 and 4 pixels inside each row's bounds.
            // Control.DefaultFont is used when the row style has no font.
            using (SolidBrush b = new SolidBrush(System.Drawing.Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Same numbering for the accepted-rows grid.
        /// </summary>
        private void studview_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(System.Drawing.Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }
    }
}

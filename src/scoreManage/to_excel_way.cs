/*
 * Exports the exam records of the batches ticked in the grid to Excel workbooks. With fs_way 1 it
 * writes score tables and with fs_way 2 it writes certificate registers, either as one file or
 * split by college, major, grade or class. Load fills the grid with per-batch counts from stud,
 * and the CellBeginEdit and CellValidating handlers keep select_pc, the list shown in output_txt,
 * in step with the ticks. The save button checks that a batch is ticked, asks for a folder and
 * calls way_first_score or way_second_DJ by fs_way. Each of those copies a template with
 * copy_db_file, opens it through DBConnection and writes one row at a time with insert_excel_first
 * or insert_excel_second.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.scoreManage
{
	/// <summary>
	/// to_excel_way 的摘要说明。
	/// </summary>
	public partial class to_excel_way : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// fs_way selects the export kind: 1 gives score tables and 2 gives certificate registers.
		/// Any other value leaves the form without a title change, and save_btn_Click does nothing
		/// after the folder is chosen.
		/// </summary>
		public to_excel_way(int fs_way)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Stored after InitializeComponent but before the form is shown, so it is already set
            // when to_excel_way_Load and copy_db_file read it.
            this.fs_way = fs_way;
		}

        /// <summary>
        /// Starts as the folder picked in the dialog, and way_first_score or way_second_DJ then
        /// extends it with the dated subfolder. It is not reset between clicks, because
        /// save_btn_Click overwrites it from the dialog each time.
        /// </summary>
        public string save_path = "";
        public string KS_year = "";
        public string KS_xh = "";
        /// <summary>
        /// Shared data-access object: the export methods read batch rows through it, and
        /// init_select_view reads the per-batch statistics through it.
        /// </summary>
        public Tbl.Stud_Score_Tbl stud = new Tbl.Stud_Score_Tbl();


        /// <summary>
        /// Matches a name of 1 to 255 characters that contains none of / : * ? " &lt; &gt; |. Group
        /// names that fail the match, including empty ones, are replaced by an empty string before
        /// they go into a file name.
        /// </summary>
        public string regex = @"(^[^/////:/*/?/""/</>/|]{1,255}$)";   //适用于windows的文件名{1,255}

        public int fs_way;          //生成excel的类型
        /// <summary>
        /// Holds the tick state of the 选择 cell as it was when editing began, so CellValidating can
        /// tell whether the user actually changed it.
        /// </summary>
        public bool if_select;      //选择列表中是否选中


        // 关闭
        private void cancel_btn_Click(object sender, System.EventArgs e)
        {
            // Disposing the form closes it without any result being returned to the caller.
            this.Dispose();
        }

        // 生成EXCEL表格
        private void save_btn_Click(object sender, System.EventArgs e)
        {
            try
            {
                //查看是否选择考试批次
                bool if_select = false;
                // The local if_select declared above hides the field of the same name, so this
                // scan leaves the edit-tracking state used by the grid handlers untouched.
                for (int i = 0; i < output_kspc_view.Rows.Count; i++)
                {
                    if (Convert_Cls.get_fieldvalue_bool(output_kspc_view.Rows[i].Cells["选择"].Value))
                    {
                        if_select = true;
                        break;
                    }
                }
                // Stops before the folder dialog when nothing is ticked, so no folder is created
                // or deleted.
                if (!if_select)
                {
                    MessageBox.Show("请选择你需要导出的考试批次");
                    return;
                }

                //生成excel
                DialogResult dialog = folderdlg.ShowDialog();
                // Cancelling the dialog or choosing a folder that no longer exists returns
                // silently, with no message.
                if (dialog != DialogResult.OK)
                {
                    return;
                }
                this.save_path = folderdlg.SelectedPath;
                if (!Directory.Exists(this.save_path))
                {
                    return;
                }
                
                // Only the values 1 and 2 lead to an export; with any other fs_way the chosen
                // folder is ignored.
                if(fs_way==1)       //生成考试成绩表
                {
                    way_first_score();
                }
                else if(fs_way==2)  //生成领证登记表
                {
                    way_second_DJ();
                }

            }
            catch (Exception err)
            {
                // Catches what the export methods let through, such as a failed folder delete.
                // Row-level failures are already reported inside those methods and do not reach
                // this point.
                MessageBox.Show("生成excel过程出现问题，生成数据不成功，存在以下问题：" + err.Message);
            }
        }

        /// <summary>
        /// [考生成绩表]的excel生成方式
        /// </summary>
        public void way_first_score()
        {
            // The subfolder name is the current date in the long date format of the current
            // culture, followed by the test type and a fixed suffix, for example "<long date>" +
            // test_type + "考试成绩表".
            this.save_path = Path.Combine(this.save_path, DateTime.Now.ToString("D") + mainFrm.test_tbl.test_type + "考试成绩表");

            if (Directory.Exists(this.save_path))
            {
                // An earlier export with the same date and test type is deleted together with its
                // contents, so each run starts from an empty folder.
                Directory.Delete(this.save_path, true);
            }
            FIO.create_dir(this.save_path);




            // Each ticked batch is handled in turn. All batches write into the same subfolder, so
            // two batches that produce the same file name share one workbook, as the 全部 branch
            // shows.
            for (int i = 0; i < output_kspc_view.Rows.Count; i++)
            {
                // The title is set at the start of each grid row and restored at the end of the
                // loop body. It can repaint because copy_db_file calls Application.DoEvents.
                this.Text = "系统正在导出数据，请稍候……";
                if (Convert_Cls.get_fieldvalue_bool(output_kspc_view.Rows[i].Cells["选择"].Value))
                {
                    string select_pc = Convert_Cls.get_fieldvalue_str(output_kspc_view.Rows[i].Cells["考试批次"].Value);

                    string new_file = "";
                    // The score table always requests every student of the batch (false), because
                    // IF_pass_btn is hidden when fs_way is 1.
                    DataTable kspc_dt = stud.get_Stud_Score_Tbl_dt(select_pc,false);
                    

                    // Exactly one of the five branches below matches the combo text. A text
                    // outside the list writes no files but still ends with the success message.
                    if (select_way.SelectedItem.ToString() == "全部")
                    {
                        new_file = Path.Combine(this.save_path, "全校考试成绩表.xls");
                        // With several batches ticked, the second copy fails because the file
                        // already exists, so copy_db_file returns false. OpenExcel then opens the
                        // existing workbook and the later batch's rows are appended to it.
                        copy_db_file(new_file);

                        DBConnection new_dbcon = new DBConnection();
                        try
                        {
                            // Any failure while opening or writing is shown in a message box, and
                            // the next ticked batch is still processed.
                            new_dbcon.OpenExcel(new_file, true);
                            foreach (DataRow row in kspc_dt.Rows)
                            {
                                insert_excel_first(new_dbcon.dbconn, row);
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message);
                        }
                        finally
                        {
                            // The connection is closed in finally, so the workbook is released
                            // even when a row insert throws.
                            new_dbcon.dbclose();
                        }
                    }

                    // Splits the batch into one workbook per run of equal KS_XY values. This
                    // relies on rows of the same college being adjacent in kspc_dt.
                    if (select_way.SelectedItem.ToString() == "按学院")
                    {
                        // q is advanced only by the inner loop, which leaves it on the first row
                        // of the next group. The outer loop therefore has no increment of its own.
                        for (int q = 0; q < kspc_dt.Rows.Count; )
                        {
                            string this_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_XY"]);
                            // A college name that fails the file-name pattern becomes empty, which
                            // makes the file just "考试成绩表.xls".
                            if (!Regex.IsMatch(this_xy, this.regex))
                            {
                                this_xy = "";
                            }
                            string next_xy = "";
                            // If a college appears again later in a separate run, its file already
                            // exists. The copy then fails quietly and those rows are appended to
                            // the earlier workbook.
                            new_file = Path.Combine(this.save_path, this_xy + "考试成绩表.xls");

                            copy_db_file(new_file);

                            DBConnection new_dbcon = new DBConnection();
                            try
                            {
                                new_dbcon.OpenExcel(new_file, true);

                                // Writes the current row, then looks one row ahead. The group ends
                                // when the next row's cleaned college name differs from this_xy.
                                for (; q < kspc_dt.Rows.Count; q++)
                                {
                                    insert_excel_first(new_dbcon.dbconn, kspc_dt.Rows[q]);

                                    // The last row has no successor to compare, so the inner loop
                                    // simply runs out, and q becomes Count, which ends the outer
                                    // loop.
                                    if (q != kspc_dt.Rows.Count - 1)
                                    {
                                        next_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q + 1]["KS_XY"]);
                                        if (!Regex.IsMatch(next_xy, this.regex))
                                        {
                                            next_xy = "";
                                        }

                                        if (!next_xy.Equals(this_xy))
                                        {
                                            // Moves q past the row already written, because break
                                            // skips the loop's own q++. Example with KS_XY values
                                            // A, A, B: rows 0 and 1 go to A's file, q becomes 2,
                                            // and the next pass opens B's file for row 2.
                                            q++;
                                            break; //从当前一个学院中出来，开始下一个学院的处理
                                        }
                                    }
                                }

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                                // Forces the outer loop to end, so one failure skips all remaining
                                // groups of this batch rather than retrying them.
                                q = kspc_dt.Rows.Count;
                            }
                            finally
                            {
                                new_dbcon.dbclose();
                            }
                        }
                    }

                    // The file name combines college and major, but a new file starts only when
                    // the major changes. Adjacent rows of one major from two colleges therefore
                    // land in the first row's college file.
                    if (select_way.SelectedItem.ToString() == "按专业")
                    {
                        for (int q = 0; q < kspc_dt.Rows.Count; )
                        {
                            string this_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_XY"]);
                            if (!Regex.IsMatch(this_xy, this.regex))
                            {
                                this_xy = "";
                            }

                            string this_zy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_ZY_new"]);
                            if (!Regex.IsMatch(this_zy, this.regex))
                            {
                                this_zy = "";
                            }

                            string next_zy = "";

                            // Example: college "X" and major "Y" give "XY考试成绩表.xls" inside the
                            // dated subfolder.
                            new_file = Path.Combine(this.save_path, this_xy + this_zy + "考试成绩表.xls");
                            
                            copy_db_file(new_file);

                            DBConnection new_dbcon = new DBConnection();
                            try
                            {
                                new_dbcon.OpenExcel(new_file, true);

                                for (; q < kspc_dt.Rows.Count; q++)
                                {
                                    insert_excel_first(new_dbcon.dbconn, kspc_dt.Rows[q]);

                                    if (q != kspc_dt.Rows.Count - 1)
                                    {
                                        next_zy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q + 1]["KS_ZY_new"]);
                                        if (!Regex.IsMatch(next_zy, this.regex))
                                        {
                                            next_zy = "";
                                        }

                                        if (!next_zy.Equals(this_zy))
                                        {
                                            q++;
                                            break; //从当前一个专业中出来，开始下一个专业的处理
                                        }
                                    }
                                }

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                                q = kspc_dt.Rows.Count;
                            }
                            finally
                            {
                                new_dbcon.dbclose();
                            }
                        }
                    }

                    // Unlike the other split branches, the college and grade values here go into
                    // the file name without the pattern check, and a new file starts only when
                    // KS_NJ changes.
                    if (select_way.SelectedItem.ToString() == "按年级")
                    {
                        for (int q = 0; q < kspc_dt.Rows.Count; )
                        {
                            string this_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_XY"]);

                            string this_nj = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_NJ"]);
                            
                            string next_nj = "";

                            // Example: rows (X, 2020), (Z, 2020), (X, 2021) produce
                            // "X2020考试成绩表.xls" holding the first two rows, then "X2021考试成绩表.xls"
                            // for the third.
                            new_file = Path.Combine(this.save_path, this_xy + this_nj + "考试成绩表.xls");
                            copy_db_file(new_file);

                            DBConnection new_dbcon = new DBConnection();
                            try
                            {
                                new_dbcon.OpenExcel(new_file, true);

                                for (; q < kspc_dt.Rows.Count; q++)
                                {
                                    insert_excel_first(new_dbcon.dbconn, kspc_dt.Rows[q]);

                                    if (q != kspc_dt.Rows.Count - 1)
                                    {
                                        next_nj = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q + 1]["KS_NJ"]);
                                       
                                        // The grade values are compared exactly as read, with no
                                        // cleaning step.
                                        if (!next_nj.Equals(this_nj))
                                        {
                                            q++;
                                            break; //从当前一个年级中出来，开始下一个年级的处理
                                        }
                                    }
                                }

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                                q = kspc_dt.Rows.Count;
                            }
                            finally
                            {
                                new_dbcon.dbclose();
                            }
                        }
                    }


                    // Splits by class. The file name carries the cleaned college as well, but only
                    // a change of the cleaned class value starts a new file.
                    if (select_way.SelectedItem.ToString() == "按班别")
                    {
                        for (int q = 0; q < kspc_dt.Rows.Count; )
                        {
                            string this_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_XY"]);
                            if (!Regex.IsMatch(this_xy, this.regex))
                            {
                                this_xy = "";
                            }

                            string this_class = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_class"]);
                            if (!Regex.IsMatch(this_class, this.regex))
                            {
                                this_class = "";
                            }

                            string next_class = "";

                            // Example: college "X" and class "3" give "X3考试成绩表.xls". A class value
                            // that fails the pattern is dropped, leaving "X考试成绩表.xls".
                            new_file = Path.Combine(this.save_path, this_xy + this_class + "考试成绩表.xls");
                            copy_db_file(new_file);

                            DBConnection new_dbcon = new DBConnection();
                            try
                            {
                                new_dbcon.OpenExcel(new_file, true);

                                for (; q < kspc_dt.Rows.Count; q++)
                                {
                                    insert_excel_first(new_dbcon.dbconn, kspc_dt.Rows[q]);

                                    if (q != kspc_dt.Rows.Count - 1)
                                    {
                                        next_class = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q + 1]["KS_class"]);
                                        if (!Regex.IsMatch(next_class, this.regex))
                                        {
                                            next_class = "";
                                        }

                                        if (!next_class.Equals(this_class))
                                        {
                                            q++;
                                            break; //从当前一个班级中出来，开始下一个班级的处理
                                        }
                                    }
                                }

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                                q = kspc_dt.Rows.Count;
                            }
                            finally
                            {
                                new_dbcon.dbclose();
                            }
                        }
                    }

                }//for选择生成excel的考试批次

                // Restores the score-export title once this grid row has been handled, whether or
                // not it was ticked.
                this.Text = "考试成绩导出方式";
            }//for 生成excel的考试批次

            // Shown whenever the loop completes, even if some rows or groups failed and were
            // reported only by the inner message boxes.
            MessageBox.Show("在目录【" + this.save_path + "】生成考试成绩表成功!");
        }

        /// <summary>
        /// [领证登记表]的excel生成方式
        /// </summary>
        public void way_second_DJ()
        {
            // Same recreate-the-folder step as the score export, but the name ends with "领证登记表",
            // so both kinds can exist side by side for the same day.
            this.save_path = Path.Combine(this.save_path, DateTime.Now.ToString("D") + mainFrm.test_tbl.test_type + "领证登记表");

            if (Directory.Exists(this.save_path))
            {
                Directory.Delete(this.save_path, true);
            }
            FIO.create_dir(this.save_path);

            for (int i = 0; i < output_kspc_view.Rows.Count; i++)
            {
                this.Text = "系统正在导出数据，请稍候……";
                if (Convert_Cls.get_fieldvalue_bool(output_kspc_view.Rows[i].Cells["选择"].Value))
                {
                    string select_pc = Convert_Cls.get_fieldvalue_str(output_kspc_view.Rows[i].Cells["考试批次"].Value);

                    string new_file = "";
                    // Passes the checkbox state, which Load sets to ticked for fs_way 2. The
                    // fetched rows can therefore be limited to students who have not yet applied,
                    // depending on get_Stud_Score_Tbl_dt.
                    DataTable kspc_dt = stud.get_Stud_Score_Tbl_dt(select_pc,IF_pass_btn.Checked);


                    // As in the score export, every ticked batch writes to this one file name.
                    // Later batches are appended after the template copy fails on the existing
                    // file.
                    if (select_way.SelectedItem.ToString() == "全部")
                    {
                        new_file = Path.Combine(this.save_path, "全校考生领证登记表.xls");
                        copy_db_file(new_file);

                        DBConnection new_dbcon = new DBConnection();
                        try
                        {
                            new_dbcon.OpenExcel(new_file, true);
                            foreach (DataRow row in kspc_dt.Rows)
                            {
                                insert_excel_second(new_dbcon.dbconn, row);
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message);
                        }
                        finally
                        {
                            new_dbcon.dbclose();
                        }
                    }

                    // Same run-by-run college split as in way_first_score, writing register rows
                    // through insert_excel_second instead.
                    if (select_way.SelectedItem.ToString() == "按学院")
                    {
                        for (int q = 0; q < kspc_dt.Rows.Count; )
                        {
                            string this_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_XY"]);
                            if (!Regex.IsMatch(this_xy, this.regex))
                            {
                                this_xy = "";
                            }
                            string next_xy = "";
                            // Example: college "X" gives "X领证登记表.xls". An empty or rejected name
                            // gives just "领证登记表.xls".
                            new_file = Path.Combine(this.save_path, this_xy + "领证登记表.xls");

                            copy_db_file(new_file);

                            DBConnection new_dbcon = new DBConnection();
                            try
                            {
                                new_dbcon.OpenExcel(new_file, true);

                                for (; q < kspc_dt.Rows.Count; q++)
                                {
                                    insert_excel_second(new_dbcon.dbconn, kspc_dt.Rows[q]);

                                    if (q != kspc_dt.Rows.Count - 1)
                                    {
                                        next_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q + 1]["KS_XY"]);
                                        if (!Regex.IsMatch(next_xy, this.regex))
                                        {
                                            next_xy = "";
                                        }

                                        if (!next_xy.Equals(this_xy))
                                        {
                                            q++;
                                            break; //从当前一个学院中出来，开始下一个学院的处理
                                        }
                                    }
                                }

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                                q = kspc_dt.Rows.Count;
                            }
                            finally
                            {
                                new_dbcon.dbclose();
                            }
                        }
                    }

                    // The file name uses college plus major, and the group boundary is a change of
                    // the cleaned major only.
                    if (select_way.SelectedItem.ToString() == "按专业")
                    {
                        for (int q = 0; q < kspc_dt.Rows.Count; )
                        {
                            string this_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_XY"]);
                            if (!Regex.IsMatch(this_xy, this.regex))
                            {
                                this_xy = "";
                            }

                            string this_zy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_ZY_new"]);
                            if (!Regex.IsMatch(this_zy, this.regex))
                            {
                                this_zy = "";
                            }

                            string next_zy = "";

                            // Example: college "X" and major "Y" give "XY领证登记表.xls".
                            new_file = Path.Combine(this.save_path, this_xy + this_zy + "领证登记表.xls");

                            copy_db_file(new_file);

                            DBConnection new_dbcon = new DBConnection();
                            try
                            {
                                new_dbcon.OpenExcel(new_file, true);

                                for (; q < kspc_dt.Rows.Count; q++)
                                {
                                    insert_excel_second(new_dbcon.dbconn, kspc_dt.Rows[q]);

                                    if (q != kspc_dt.Rows.Count - 1)
                                    {
                                        next_zy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q + 1]["KS_ZY_new"]);
                                        if (!Regex.IsMatch(next_zy, this.regex))
                                        {
                                            next_zy = "";
                                        }

                                        if (!next_zy.Equals(this_zy))
                                        {
                                            q++;
                                            break; //从当前一个专业中出来，开始下一个专业的处理
                                        }
                                    }
                                }

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                                q = kspc_dt.Rows.Count;
                            }
                            finally
                            {
                                new_dbcon.dbclose();
                            }
                        }
                    }

                    // Grade split with raw, unchecked college and grade values in the file name. A
                    // new file starts only when KS_NJ changes.
                    if (select_way.SelectedItem.ToString() == "按年级")
                    {
                        for (int q = 0; q < kspc_dt.Rows.Count; )
                        {
                            string this_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_XY"]);

                            string this_nj = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_NJ"]);

                            string next_nj = "";

                            // Example: "X" and "2020" give "X2020领证登记表.xls".
                            new_file = Path.Combine(this.save_path, this_xy + this_nj + "领证登记表.xls");
                            copy_db_file(new_file);

                            DBConnection new_dbcon = new DBConnection();
                            try
                            {
                                new_dbcon.OpenExcel(new_file, true);

                                for (; q < kspc_dt.Rows.Count; q++)
                                {
                                    insert_excel_second(new_dbcon.dbconn, kspc_dt.Rows[q]);

                                    if (q != kspc_dt.Rows.Count - 1)
                                    {
                                        next_nj = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q + 1]["KS_NJ"]);

                                        if (!next_nj.Equals(this_nj))
                                        {
                                            q++;
                                            break; //从当前一个年级中出来，开始下一个年级的处理
                                        }
                                    }
                                }

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                                q = kspc_dt.Rows.Count;
                            }
                            finally
                            {
                                new_dbcon.dbclose();
                            }
                        }
                    }


                    // Class split. The cleaned college and class form the name, and the cleaned
                    // class alone decides where a group ends.
                    if (select_way.SelectedItem.ToString() == "按班别")
                    {
                        for (int q = 0; q < kspc_dt.Rows.Count; )
                        {
                            string this_xy = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_XY"]);
                            if (!Regex.IsMatch(this_xy, this.regex))
                            {
                                this_xy = "";
                            }

                            string this_class = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q]["KS_class"]);
                            if (!Regex.IsMatch(this_class, this.regex))
                            {
                                this_class = "";
                            }

                            string next_class = "";

                            // Example: "X" and "3" give "X3领证登记表.xls".
                            new_file = Path.Combine(this.save_path, this_xy + this_class + "领证登记表.xls");
                            copy_db_file(new_file);

                            DBConnection new_dbcon = new DBConnection();
                            try
                            {
                                new_dbcon.OpenExcel(new_file, true);

                                for (; q < kspc_dt.Rows.Count; q++)
                                {
                                    insert_excel_second(new_dbcon.dbconn, kspc_dt.Rows[q]);

                                    if (q != kspc_dt.Rows.Count - 1)
                                    {
                                        next_class = Convert_Cls.get_fieldvalue_str(kspc_dt.Rows[q + 1]["KS_class"]);
                                        if (!Regex.IsMatch(next_class, this.regex))
                                        {
                                            next_class = "";
                                        }

                                        if (!next_class.Equals(this_class))
                                        {
                                            q++;
                                            break; //从当前一个班级中出来，开始下一个班级的处理
                                        }
                                    }
                                }

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                                q = kspc_dt.Rows.Count;
                            }
                            finally
                            {
                                new_dbcon.dbclose();
                            }
                        }
                    }

                }//for选择生成excel的考试批次
                // Resets the register title after each grid row, whether or not it was ticked.
                this.Text = "领证登记表导出方式";
            }//for 生成excel的考试批次

            // Reports the dated subfolder as a whole. Failures of individual rows were only shown
            // in their own message boxes.
            MessageBox.Show("在目录【" + this.save_path + "】生成领证登记表成功!");
        }

        /// <summary>
        /// 向[考试成绩]表写入一条考生记录
        /// </summary>
        /// <returns>写入的行数，出错时返回 -1</returns>
        public int insert_excel_first(OleDbConnection con, DataRow stud)
        {
            try
            {
                // The sheet is addressed as [考试成绩$], so the template copied by copy_db_file must
                // contain a sheet named 考试成绩 whose header row carries these column names.
                string sql = @"insert into [考试成绩$] (年度,序号,学校代码,考试类型,学号,姓名,成绩,准考证号,科目,证件类型,证件号码,学院,专业,年级,班级,相片文件,证书编号) " +
                    " values ";
                sql += "(@KS_year,@KS_xh,@Unit_ID,@KS_type,@stud_id,@stud_name_new,@total,@test_id,@course,@cert_type_new,@cert_id_new,@KS_XY,@KS_ZY_new,@KS_NJ,@KS_class,photofile,CERT_NO)";


                OleDbCommand cmd = new OleDbCommand(sql, con);
                //init excel 
                cmd.Parameters.Add("@KS_year", OleDbType.WChar);
                cmd.Parameters.Add("@KS_xh", OleDbType.WChar);
                cmd.Parameters["@KS_year"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_year"]);
                cmd.Parameters["@KS_xh"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_xh"]);


                cmd.Parameters.Add("@Unit_ID", OleDbType.WChar);
                cmd.Parameters.Add("@KS_type", OleDbType.WChar);
                cmd.Parameters.Add("@stud_id", OleDbType.WChar);
                cmd.Parameters.Add("@stud_name_new", OleDbType.WChar);
                cmd.Parameters.Add("@total", OleDbType.WChar);
                cmd.Parameters.Add("@test_id", OleDbType.WChar);
                cmd.Parameters.Add("@course", OleDbType.WChar);

                cmd.Parameters["@Unit_ID"].Value = Convert_Cls.get_fieldvalue_str(stud["Unit_ID"]);
                cmd.Parameters["@KS_type"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_type"]);
                cmd.Parameters["@stud_id"].Value = Convert_Cls.get_fieldvalue_str(stud["stud_id"]);
                cmd.Parameters["@stud_name_new"].Value = Convert_Cls.get_fieldvalue_str(stud["stud_name_new"]);
                string total = Convert_Cls.get_fieldvalue_str(stud["total"]);
                // A stored total of -1 is written as 缺考 instead of the number.
                if (total.Equals("-1"))
                {
                    total = "缺考";
                }
                // A stored total of -2 is written as 作弊. Any other value, including an empty
                // string, is written as read.
                if (total.Equals("-2"))
                {
                    total = "作弊";
                }
                cmd.Parameters["@total"].Value = total;
                cmd.Parameters["@test_id"].Value = Convert_Cls.get_fieldvalue_str(stud["test_id"]);
                cmd.Parameters["@course"].Value = Convert_Cls.get_fieldvalue_str(stud["course"]);

                cmd.Parameters.Add("@cert_type_new", OleDbType.WChar);
                cmd.Parameters.Add("@cert_id_new", OleDbType.WChar);
                cmd.Parameters.Add("@KS_XY", OleDbType.WChar);
                cmd.Parameters.Add("@KS_ZY_new", OleDbType.WChar);
                cmd.Parameters.Add("@KS_NJ", OleDbType.WChar);
                cmd.Parameters.Add("@KS_class", OleDbType.WChar);
                cmd.Parameters.Add("@photofile", OleDbType.WChar);
                cmd.Parameters.Add("@CERT_NO", OleDbType.WChar);

                cmd.Parameters["@cert_type_new"].Value = Convert_Cls.get_fieldvalue_str(stud["cert_type_new"]);
                cmd.Parameters["@cert_id_new"].Value = Convert_Cls.get_fieldvalue_str(stud["cert_id_new"]);
                cmd.Parameters["@KS_XY"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_XY"]);
                cmd.Parameters["@KS_ZY_new"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_ZY_new"]);
                cmd.Parameters["@KS_NJ"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_NJ"]);
                cmd.Parameters["@KS_class"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_class"]);
                cmd.Parameters["@photofile"].Value = Convert_Cls.get_fieldvalue_str(stud["photofile"]);
                cmd.Parameters["@CERT_NO"].Value = Convert_Cls.get_fieldvalue_str(stud["CERT_NO"]);

                // Each call builds, runs and disposes one command, so a batch of n rows runs n
                // separate inserts on the open connection.
                int rows = cmd.ExecuteNonQuery();

                cmd.Dispose();
                return rows;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                // The callers ignore the return value, so a failed row shows its message and the
                // export goes on with the next row.
                return -1;
            }
        }

        /// <summary>
        /// 向[领证登记表]写入一条考生记录
        /// </summary>
        /// <returns>写入的行数，出错时返回 -1</returns>
        public int insert_excel_second(OleDbConnection con, DataRow stud)
        {
            try
            {
                // Writes to the sheet [领证登记表$] of the register template. 是否已领证 is bracketed, and
                // its value is the text 是 or 否.
                string sql = @"insert into [领证登记表$] (批次,学院,学号,姓名,班别,准考证号,考试科目,成绩,[是否已领证],证件类型,证件号码,专业,相片编号) " +
                    " values ";
                sql += "(@pc,@KS_XY,@stud_id,@stud_name,@KS_class,@test_id,@course,@total,@IF_cert,@cert_type,@cert_id,@KS_ZY,@photofile)";


                OleDbCommand cmd = new OleDbCommand(sql, con);
                //init excel 
                cmd.Parameters.Add("@pc", OleDbType.WChar);
                cmd.Parameters.Add("@KS_XY", OleDbType.WChar);
                cmd.Parameters.Add("@stud_id", OleDbType.WChar);
                cmd.Parameters.Add("@stud_name", OleDbType.WChar);
                cmd.Parameters.Add("@KS_class", OleDbType.WChar);
                cmd.Parameters.Add("@test_id", OleDbType.WChar);
                cmd.Parameters.Add("@course", OleDbType.WChar);
                cmd.Parameters.Add("@total", OleDbType.WChar);
                cmd.Parameters.Add("@IF_cert", OleDbType.WChar);
                cmd.Parameters.Add("@cert_type", OleDbType.WChar);
                cmd.Parameters.Add("@cert_id", OleDbType.WChar);
                cmd.Parameters.Add("@KS_ZY", OleDbType.WChar);
                cmd.Parameters.Add("@photofile", OleDbType.WChar);

                // The batch column joins KS_year and KS_xh with no separator. Example: year "2020"
                // and number "1" give "20201".
                cmd.Parameters["@pc"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_year"]) + Convert_Cls.get_fieldvalue_str(stud["KS_xh"]);
                cmd.Parameters["@KS_XY"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_XY"]);
                cmd.Parameters["@stud_id"].Value = Convert_Cls.get_fieldvalue_str(stud["stud_id"]);
                cmd.Parameters["@stud_name"].Value = Convert_Cls.get_fieldvalue_str(stud["stud_name_new"]);
                cmd.Parameters["@KS_class"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_class"]);
                cmd.Parameters["@test_id"].Value = Convert_Cls.get_fieldvalue_str(stud["test_id"]);
                cmd.Parameters["@course"].Value = Convert_Cls.get_fieldvalue_str(stud["course"]);
                cmd.Parameters["@total"].Value = Convert_Cls.get_fieldvalue_str(stud["total"]);
                // Defaults to 否 and becomes 是 only when get_fieldvalue_bool reads IF_cert as true.
                string IF_cert = "否";
                if (Convert_Cls.get_fieldvalue_bool(stud["IF_cert"]))
                {
                    IF_cert = "是";
                }
                cmd.Parameters["@IF_cert"].Value = IF_cert;
                cmd.Parameters["@cert_type"].Value = Convert_Cls.get_fieldvalue_str(stud["cert_type_new"]);
                cmd.Parameters["@cert_id"].Value = Convert_Cls.get_fieldvalue_str(stud["cert_id_new"]);
                cmd.Parameters["@KS_ZY"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_ZY_new"]);
                // The register reads the photo from photofile_new, while insert_excel_first reads
                // the column photofile.
                cmd.Parameters["@photofile"].Value = Convert_Cls.get_fieldvalue_str(stud["photofile_new"]);


                // OleDb binds parameters by position, and they were added in the same order as the
                // placeholders in the values list. Reordering either list would shift values into
                // the wrong columns.
                int rows = cmd.ExecuteNonQuery();

                cmd.Dispose();
                return rows;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return -1;
            }
        }

        /// <summary>
        /// 复制程序目录下的excel模板文件到设定目录
        /// fs_way 为 1 时从程序目录的[考生成绩导入模版表]复制，为 2 时从程序目录的[领证登记表模版]复制
        /// </summary>
        public bool copy_db_file(string new_file)
        {
            try
            {
                string old_file = "";
                // The template follows fs_way. Any other value leaves old_file empty, so the
                // existence check below fails and false is returned.
                if (fs_way == 1)
                {
                    old_file = Path.Combine(Application.StartupPath, "DB/考生成绩导入模版表.xls");
                }
                else if (fs_way == 2)
                {
                    old_file = Path.Combine(Application.StartupPath, "DB/领证登记表模版.xls");
                }

                // Without the template no file is created, and the caller still goes on to open
                // new_file.
                if (!File.Exists(old_file))
                {
                    return false;
                }
                // File.Copy without the overwrite flag throws when new_file already exists. The
                // catch below turns that into false, and the existing file is kept.
                File.Copy(old_file, new_file);
                // Lets the window process pending messages, such as the title change, between the
                // slow copy and the following writes.
                Application.DoEvents();
                if (File.Exists(new_file))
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
                // Any failure, including an existing target file, is reported only through the
                // return value, which the export methods do not check.
                return false;
            }
        }


        //====================================================================================================//
        // 窗体内的事件处理
        //====================================================================================================//
        // 表单加载
        public string select_pc = "";
        /// <summary>
        /// Sets the title and the checkbox by fs_way, fills the batch grid, and builds the help
        /// text shown under the grid.
        /// </summary>
        private void to_excel_way_Load(object sender, System.EventArgs e)
        {
            // The score export always takes every student, so the filter checkbox is hidden.
            if (fs_way == 1)
            {
                this.Text = "考试成绩导出方式";
                IF_pass_btn.Visible = false;
            }
            // For the register the filter starts ticked, which makes only-unapplied the default
            // scope.
            if (fs_way == 2)
            {
                this.Text = "领证登记表导出方式";
                IF_pass_btn.Visible = true;
                IF_pass_btn.Checked = true;
            }


            // Runs before output_txt is filled, and the grid starts with no ticks, so select_pc is
            // normally still empty at this point.
            init_select_view();

            // Shows whatever select_pc already holds. It is a public field, so a caller could have
            // set it before showing the form.
            output_txt.Text = this.select_pc;
            string helpstr = "(1)请在左边的表格勾选所要导出的成绩批次；\r\n\r\n";
            helpstr += "(2)导出方式选择列表选择你要导出的方式如：按班级\r\n   则系统将所有考生按班级导出不同的excel表；\r\n\r\n";
            // Step (3) about the filter checkbox is added only for fs_way 2, the only mode in
            // which the checkbox is visible.
            if (fs_way == 2)
            {
                helpstr += "(3)若勾选【只导出未领证考生】选项，则只会导出及格且未申请领证考生，\r\n   若不勾选该选项，则会导出所有考生的领证登记信息；";
            }
            this.help_txt.Text = helpstr;


        }
        
        //初始化左边表格状态
        public void init_select_view()
        {
            try
            {
                // Clearing first means calling this again rebuilds the grid instead of appending
                // duplicate batch rows.
                this.output_kspc_view.Rows.Clear();
                Stud_Score_Tbl temp_stud = new Stud_Score_Tbl();
                // Each returned row names one batch table in its TABLE_NAME column, and each
                // becomes one grid row.
                DataRow[] kspc_tbl_name = temp_stud.get_tgx_tbl_name();
                 

                foreach (DataRow row in kspc_tbl_name)
                {
                    string kspc_name = Convert_Cls.get_fieldvalue_str(row["TABLE_NAME"]);
                    //获取每个考试批次的统计数据
                    DataRow stud_state = stud.get_tj_by_tbl_name(kspc_name);

                    //在output_kspc_view内初始化行
                    int view_row = output_kspc_view.Rows.Add();
                    // The batch name written here is the same text that the export methods pass to
                    // get_Stud_Score_Tbl_dt and that CellValidating adds to select_pc.
                    output_kspc_view.Rows[view_row].Cells["考试批次"].Value = kspc_name;//考试批次
                    output_kspc_view.Rows[view_row].Cells["考试人数"].Value = Convert_Cls.get_fieldvalue_str(stud_state["考试人数"]);//考试人数
                    output_kspc_view.Rows[view_row].Cells["可领证"].Value = Convert_Cls.get_fieldvalue_str(stud_state["及格人数"]);//及格人数
                    output_kspc_view.Rows[view_row].Cells["已领证"].Value = Convert_Cls.get_fieldvalue_str(stud_state["已领证"]);//已领证
                    // Unapplied equals passed minus applied. Example: 及格人数 40 and 已申请 25 give 15.
                    int temp_i = Convert_Cls.get_fieldvalue_int_0(stud_state["及格人数"]) - Convert_Cls.get_fieldvalue_int_0(stud_state["已申请"]);//未申请数等于及格数减去已申请
                    output_kspc_view.Rows[view_row].Cells["未申请"].Value = temp_i.ToString();//未申请

                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            
        }
       
        //加序号
        private void output_kspc_view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The brush is disposed by using after each row paint.
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                // Draws the 1-based row index, so row 0 shows "1", offset 15 px right and 4 px
                // down from the row's top-left corner. Control.DefaultFont is used when the row
                // style has no font.
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }

        }
       

        //在选中一项之前获取其原来的选中状态
        private void output_kspc_view_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Records the tick before the edit so CellValidating can compare old and new. This
                // runs for whichever cell starts editing, and it always reads the 选择 column of
                // that row.
                if_select = Convert.ToBoolean(output_kspc_view.Rows[e.RowIndex].Cells["选择"].Value);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        
        //处理选择列表
        private void output_kspc_view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Acts only when the current cell holds an uncommitted change, so merely moving focus
            // across the grid leaves select_pc unchanged.
            if (output_kspc_view.IsCurrentCellDirty)
            {

                // For the checkbox column the formatted value is the text "True" or "False", which
                // Convert.ToBoolean parses.
                bool new_select = Convert.ToBoolean(e.FormattedValue.ToString());
                // Updates select_pc only when the tick actually changed, so one tick and one
                // untick add and remove each name once.
                if (new_select != if_select)
                {
                    string pcstr = Convert_Cls.get_fieldvalue_str(output_kspc_view.Rows[e.RowIndex].Cells["考试批次"].Value);
                    if (new_select)
                    {
                        //未申请考生数为 0 时提示
                        if (Convert_Cls.get_fieldvalue_int(output_kspc_view.Rows[e.RowIndex].Cells["未申请"].Value) == 0)
                        {
                            // This warning appears on every new tick of a batch with zero
                            // unapplied students, in both modes and whether or not the filter is
                            // ticked.
                            MessageBox.Show(pcstr + " 的[未申请]考生人数为 0 ,若只导出未申请考生，将会导出空表！");
                        }
                       
                        // Each name is followed by two spaces. Example: ticking A then B gives "A
                        // B  ".
                        this.select_pc = select_pc + pcstr + "  ";
                    }
                    else
                    {
                        // Removes the name together with its two trailing spaces. Example:
                        // unticking A in "A  B  " leaves "B  ".
                        this.select_pc = select_pc.Replace(pcstr + "  ", "");
                    }
                }
                // Refreshes the display after every dirty validation, even when the tick ended up
                // unchanged.
                output_txt.Text = this.select_pc;
            }
        }
	}
}

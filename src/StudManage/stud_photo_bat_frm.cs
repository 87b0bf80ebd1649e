/*
 * Matches student photos from a folder the user picks to the current unit's student records, and
 * lists the students who still have no usable photo. The match button starts a thread that runs
 * match_studphoto, which immediately marshals itself back onto the UI thread, asks for a folder,
 * loads the students and hands them to match_photo. For each student, match_photo tries up to
 * three keys through the recursive find_photo_path, which loads a hit into photo_pbox; save_photo
 * then writes that picture box's rendering to the destination and records the file name. The
 * fields exist_match, b_same_due and b_replace carry the stop request and the remembered overwrite
 * choice across rows, and show_nophoto_stud rebuilds the grid at the end.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using System.Threading;

using tbl=新版校级报名管理系统.Tbl;




namespace 新版校级报名管理系统.StudManage
{
    public partial class stud_photo_bat_frm : Interface.normal_frm
    {
        /// <summary>
        /// Stop flag that closebtn_Click sets; match_photo checks it before each row and returns
        /// once it is true. match_studphoto clears it at the start of each run.
        /// </summary>
        public bool exist_match = false;
        /// <summary>
        /// Once the overwrite dialog reports b_samedue, later conflicts in the same run skip the
        /// dialog and reuse b_replace.
        /// </summary>
        public bool b_same_due = false;
        /// <summary>
        /// Holds the last overwrite answer: true only when the dialog returned Yes.
        /// </summary>
        public bool b_replace = false;

        /// <summary>
        /// Shared by find_photo_path and save_photo to compute destination paths and update student
        /// records.
        /// </summary>
        public tbl.Student_Due_Tbl stud_due = new tbl.Student_Due_Tbl();

        public stud_photo_bat_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the worker thread re-enter match_studphoto on the UI thread through Invoke.
        /// </summary>
        private delegate void Invoke_match_studphoto();

        private void 查看未有相片的考生记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }
        //选择照片文件夹路径
        public string get_photo_source_path()
        {
            // Returns an empty string on cancel or on any exception, and callers treat an empty
            // string as "abort".
            try
            {
                DialogResult rt = floderdlg.ShowDialog();
                
                if (rt == DialogResult.OK)
                {
                    return floderdlg.SelectedPath;
                }
                else
                {
                    return "";
                }

            }
            catch
            {
                return "";
            }
        }

        //匹配考生照片
        public void match_studphoto()
        {
            try
            {
                // Called from the worker thread this is true, so the whole match runs
                // synchronously on the UI thread while the worker only waits. The window then
                // reacts to input only during the Application.DoEvents calls further down.
                if (this.InvokeRequired)
                {
                    Invoke_match_studphoto inv = new Invoke_match_studphoto(match_studphoto);

                    this.Invoke(inv, null);
                }
                else
                {
                    try
                    {
                        // Each run starts with no stop request and no remembered overwrite choice.
                        exist_match = false;
                        b_same_due = false;
                        b_replace = false;
                        //选择照片文件夹路径
                        string photo_path = get_photo_source_path();
                        
                        // An empty path (cancelled dialog) or a vanished folder leaves early, but
                        // the finally block below still runs, so a completion message and a
                        // refreshed list appear anyway.
                        if ((photo_path.Length < 1)||(!(Directory.Exists(photo_path))))
                        {
                            return;
                        }
                       msg_box_information(photo_path,1);
                      
                        this.msglab.Text = "所选匹配路径为：" + photo_path;
                        

                        DirectoryInfo photodir_info = new DirectoryInfo(photo_path);
                        //取得当前年级的考生信息名单   
                        tbl.Student_Mess_Tbl stu_mess_tbl = new tbl.Student_Mess_Tbl();
                        // Loads every student for the unit, year and test type currently held by
                        // mainFrm.
                        DataTable stud_photo = stu_mess_tbl.get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
                        match_photo(stud_photo, photodir_info);

                    }
                    catch
                    { }
                    finally
                    {
                        // Runs on every exit path, including cancel, a stop request and exceptions
                        // swallowed above.
                        msgpanel.Visible = false;
                        msg_box_information( "已完成本次相片匹配。", 1);
                        show_nophoto_stud();
                    }
                }
            }
            catch
            { }
        }
        public void match_photo(DataTable stud_photo, DirectoryInfo dinfo)
        {
            // The bar spans one step per student. For example, 250 rows give Maximum 250, and the
            // guard at the end of the loop keeps Value from going past it.
            scanbar.Maximum = stud_photo.Rows.Count;
            scanbar.Minimum = 0;
            scanbar.Value = 0;
            scanbar.Refresh();
            msgpanel.Visible = true;

            try
            {
                foreach(DataRow dr in stud_photo.Rows)
                {
                    // Checked per row, so a stop request takes effect at the next student rather
                    // than mid-search.
                    if (exist_match== false)
                    {
                        stud_namebox.Text = Convert_Cls.get_fieldvalue_str(dr["stud_name"]);
                        spec_namebox.Text = Convert_Cls.get_fieldvalue_str(dr["spec_name"]);
                        grade_namebox.Text = Convert_Cls.get_fieldvalue_str(dr["grade_name"]);
                        class_namebox.Text = Convert_Cls.get_fieldvalue_str(dr["class_name"]);
                        cert_idbox.Text = Convert_Cls.get_fieldvalue_str(dr["cert_id"]);
                        stud_idbox.Text = Convert_Cls.get_fieldvalue_str(dr["stud_id"]);

                        // Keys are tried in order photo_sn, stud_id, cert_id, each only if it is
                        // longer than two characters and no earlier key matched. For example, a
                        // photo_sn of "7" is skipped and the student number is tried instead.
                        string photo_no = Convert_Cls.get_fieldvalue_str(dr["photo_sn"]);
                        bool b= false;
                        if (photo_no.Length > 2)
                        {
                            b =find_photo_path(photo_no, dinfo, dr);
                        }
                        string stud_id = Convert_Cls.get_fieldvalue_str(dr["stud_id"]);
                        if ((stud_id.Length > 2) && (!b))
                        {
                            b = find_photo_path(stud_id, dinfo, dr);
                        }
                        string cert_id = Convert_Cls.get_fieldvalue_str(dr["cert_id"]);
                        if ((cert_id.Length > 2)&&(!b))
                        {
                            // The cert_id result is not kept because nothing follows it that
                            // depends on it.
                            find_photo_path(cert_id, dinfo, dr);
                        }

                        if (scanbar.Value < scanbar.Maximum)
                        {
                            scanbar.Value += 1;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Depth-first: subfolders are searched before the folder's own files, so a match deeper in
        /// the tree wins over one at the top. The whole tree is re-walked for every key of every
        /// student.
        /// </summary>
        public bool find_photo_path(string photo_NO, DirectoryInfo dinfo,DataRow stud)
        {
            DirectoryInfo[] subdinfo;
            subdinfo = dinfo.GetDirectories();
            foreach (DirectoryInfo dsub in subdinfo)
            {
                if (find_photo_path(photo_NO, dsub, stud))
                {
                    return true;
                }
            }
            string img_filename = "";
            // Extensions are tried in the order .jpg, .jpeg, .gif, .png; the first existing file
            // is loaded into photo_pbox and the rest are not checked.
            img_filename = Path.Combine(dinfo.FullName, photo_NO + ".jpg");

            if (File.Exists(img_filename))
            {
                this.show_img(ref photo_pbox, img_filename);
            }
            else
            {
                img_filename = Path.Combine(dinfo.FullName, photo_NO + ".jpeg");
                if (File.Exists(img_filename))
                {
                    this.show_img(ref photo_pbox, img_filename);
                }
                else
                {
                    img_filename = Path.Combine(dinfo.FullName, photo_NO + ".gif");
                    if (File.Exists(img_filename))
                    {
                        this.show_img(ref photo_pbox, img_filename);
                    }
                    else
                    {
                        img_filename = Path.Combine(dinfo.FullName, photo_NO + ".png");
                        if (File.Exists(img_filename))
                        {
                            this.show_img(ref photo_pbox, img_filename);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

                // Reached only after a file was found and loaded into the picture box.
                FileInfo sourceinfo = new FileInfo(img_filename);
                //计算要复制的目的地文件名及路径
                string destfilename;
                destfilename = stud_due.get_photo_path(Application.StartupPath, stud,"", true);
                FileInfo destinfo = new FileInfo(destfilename);
                
                try
                {
                    // If the destination already exists, the user is asked, unless an earlier
                    // answer was marked for reuse. The method returns true in both branches even
                    // when the answer was not to replace.
                    if (System.IO.File.Exists(destfilename))
                    {
                        if (!b_same_due)
                        {
                            Msgbox msgb = new Msgbox(destinfo, sourceinfo);
                            msgb.StartPosition = FormStartPosition.CenterScreen;
                            DialogResult rt = msgb.ShowDialog();

                            b_same_due = msgb.b_samedue;
                            if (rt == DialogResult.Yes)
                            {
                                b_replace = true;
                            }
                            else
                            {
                                b_replace = false;
                            }
                        }
                        // DoEvents lets queued UI messages run, including a click on closebtn,
                        // because the matching loop occupies the UI thread. The short sleeps give
                        // the picture box time to repaint between saves.
                        Application.DoEvents();
                        Thread.Sleep(20);
                        this.save_photo(stud_due, stud, destfilename, b_replace);
                        Application.DoEvents();
                        Thread.Sleep(20);
                        return true;
                    }
                    else
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                        // A destination that does not exist yet is always written.
                        this.save_photo(stud_due, stud, destfilename, true);
                        Application.DoEvents();
                        Thread.Sleep(20);
                        return true ;
                    }
                    
                }
                catch(Exception er)
                {
                    MessageBox.Show(er.Message);
                    return false;
                }
            }
        //保存考生照片
        public void save_photo(tbl.Student_Due_Tbl s_tbl, DataRow stud_row, string photo_file, bool replace)
        {
            // Writes a snapshot of photo_pbox, not a copy of the source file: the control is drawn
            // at its own size as a JPEG, so the saved photo has the picture box's stretched
            // dimensions.
            try
            {
                FileInfo info = new FileInfo(photo_file);
                long stud_id = Convert_Cls.get_fieldvalue_long_0(stud_row["id"]);
                // A failed load leaves Image null, and then nothing is written or recorded for
                // this student.
                if (photo_pbox.Image == null)
                {
                    return;
                }
                Bitmap bmap = new Bitmap(photo_pbox.Width, photo_pbox.Height);
                photo_pbox.DrawToBitmap(bmap, new System.Drawing.Rectangle(0, 0, photo_pbox.Width, photo_pbox.Height));
                // When replace is false no file is written, but if the destination exists the
                // record is still pointed at it below.
                if (replace)
                {
                    // The old file is deleted before the new bitmap is saved under the same name.
                    Interface.FIO.delete_file(photo_file);

                    bmap.Save(info.FullName, System.Drawing.Imaging.ImageFormat.Jpeg); 
                }
                if (System.IO.File.Exists(photo_file))
                {
                    // Only the file name, not the full path, is stored in the student record.
                    s_tbl.update_Student_Mess_Tbl_row_photo_file(mainFrm.DB.dbconn,stud_id, info.Name);
                }

            }
            catch
            { }

        }
    
        //显示身份证照片
        public void show_img(ref PictureBox photo_pbox, string img_filename)
        {
            try
            {
                string fpath = img_filename;
                load_pboxfile(ref photo_pbox, fpath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The ref parameter is passed through Invoke as an element of an object array.
        /// </summary>
        private delegate void Invoke_load_pboxfile(ref PictureBox pbox, string file_name);

        public void load_pboxfile(ref PictureBox pbox, string file_name)
        {
            try
            {
                // Marshals onto the UI thread when called from another thread.
                if (pbox.InvokeRequired)
                {
                    object[] argg = { pbox, file_name };
                    Invoke_load_pboxfile fl = new Invoke_load_pboxfile(load_pboxfile);

                    this.Invoke(fl, argg);
                }
                else
                {
                    string fpath = file_name;
                    if (System.IO.File.Exists(fpath))
                    {
                        // The image is copied into a new Bitmap before the stream is closed, so
                        // the picture box does not depend on the stream and the file is released.
                        FileStream fs = new FileStream(fpath, FileMode.Open, FileAccess.Read);
                        Image img = Image.FromStream(fs);
                        pbox.Image = new Bitmap(img);
                        img.Dispose();
                        fs.Close();
                        fs.Dispose();
                    }
                    else
                    {
                        // A missing file shows a dark red placeholder with the "未有相片" caption
                        // drawn on it.
                        Bitmap boxlabel = new Bitmap(pbox.Width, pbox.Height);
                        pbox.Refresh();
                        Graphics g = Graphics.FromImage(boxlabel);
                        string prestr = "";
                        g.Clear(Color.FromArgb(195, 0, 0));
                        prestr = "未有相片";
                        g.DrawImage(DrawLableBar(prestr, pbox.Width, pbox.Height), 5, 3);
                        pbox.Image = boxlabel;
                    }

                    pbox.Refresh();
                    Thread.Sleep(30);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch
            {
                // Any failure clears the picture, which makes save_photo skip this student.
                pbox.Image = null;
            }
        }

        /// <summary>
        /// Draws white 12-point bold text, centered horizontally in a 30-pixel band placed at the
        /// vertical middle. For a height of 160 the band starts at y = (160 - 30) / 2 = 65.
        /// </summary>
        private System.Drawing.Image DrawLableBar(string prestr, int wid, int hei)
        {
            Bitmap boxlabel = new Bitmap(wid, hei);
            Graphics g = Graphics.FromImage(boxlabel);
            SolidBrush sobbrush = new SolidBrush(Color.White);
            Font font_ = new Font("Times New Roman", (float)12, FontStyle.Bold);
            int lx = 0;
            int ly = (hei - 30) / 2;
            int lw = wid;
            int lh = 30;
            System.Drawing.Rectangle layrect = new System.Drawing.Rectangle(lx, ly, lw, lh);
            StringFormat layformat = new StringFormat();
            layformat.Alignment = StringAlignment.Center;
            g.DrawString(prestr, font_, sobbrush, layrect, layformat);
            sobbrush.Dispose();
            return boxlabel;
        }


        private void closebtn_Click(object sender, EventArgs e)
        {
            // The match loop sees this flag only at its next row, and the loop runs only when
            // DoEvents pumps messages.
            exist_match = true;
            Thread.Sleep(1000);
            System.Windows.Forms.Application.DoEvents();
            msgpanel.Visible = false;
        }

        private void 显示没有相片的考生列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }
        //显示没有相片的考生列表
        public void show_nophoto_stud()
        {
            studview.Rows.Clear();
            tbl.Student_Mess_Tbl stu_mess_tbl = new 新版校级报名管理系统.Tbl.Student_Mess_Tbl();
            DataTable student_tbl = stu_mess_tbl.get_Student_Mess_Tbl_dt(mainFrm.unit_tbl.unit_id
                , mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            // If the table could not be read, an error is shown and the grid stays empty.
            if (student_tbl == null)
            {
                msg_box_information("无法读取考生信息。",3);
                return;
            }
            int hasphoto_count = 0;
            foreach(DataRow stud_row in student_tbl.Rows)
            {
                string photo_path = Convert_Cls.get_fieldvalue_str(stud_row["photo_file"]);
                string studid = Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]);
                if (photo_path.Length >0)
                {

                    string dirpath = Path.Combine(Application.StartupPath, "StudPhoto");
                    dirpath = Path.Combine(dirpath, mainFrm.unit_tbl.unit_id);
                    string fpath = Path.Combine(dirpath, photo_path);
                    if (System.IO.File.Exists(fpath))
                    {
                        hasphoto_count += 1;
                    }
                    else
                    {
                       add_studview_row(stud_row);
                    }
                }
                else
                {
                    add_studview_row(stud_row);
                }
            }
            // For example, 120 students of whom 100 have files give "共有考生 120 人，其中有相片 100
            // 人，未有相片20人".
            string str = "共有考生 " + student_tbl.Rows.Count + " 人，其中有相片 " + hasphoto_count + " 人，未有相片" + (student_tbl.Rows.Count - hasphoto_count)+"人";
            msg_box_information(str, 1);
        }

        public void add_studview_row(DataRow stud_row)
        {
            //往表格添加新行
            int row_num = studview.Rows.Add();
            this.studview.Rows[row_num].Cells["专业"].Value= Convert_Cls.get_fieldvalue_str(stud_row["spec_name"]);
            this.studview.Rows[row_num].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(stud_row["grade_name"]);
            this.studview.Rows[row_num].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(stud_row["class_name"]);
            this.studview.Rows[row_num].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(stud_row["stud_name"]);
            this.studview.Rows[row_num].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]);
            this.studview.Rows[row_num].Cells["身份证号"].Value = Convert_Cls.get_fieldvalue_str(stud_row["cert_id"]);
            this.studview.Rows[row_num].Cells["相片文件"].Value = Convert_Cls.get_fieldvalue_str(stud_row["photo_file"]);
            this.studview.Rows[row_num].Cells["设置相片"].Value = "修改相片";
            // The source DataRow rides in Tag so that a cell click can open the edit form on it.
            this.studview.Rows[row_num].Tag = stud_row;
         }

        private void stud_photo_bat_frm_Load(object sender, EventArgs e)
        {
            this.init_icon();
        }

        private void studview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click has RowIndex -1; the row lookup then throws and the catch
                // silently ignores it.
                string colname = this.studview.Columns[e.ColumnIndex].Name;
                if (colname.Equals("设置相片"))
                {
                    DataRow studrow = (DataRow)studview.Rows[e.RowIndex].Tag;
                    stud_photo_frm form1 = new stud_photo_frm(studrow);
                    form1.StartPosition = FormStartPosition.CenterScreen;
                    form1.ShowDialog();
                    // After the edit dialog closes, the row takes back the form's row and shows
                    // its new photo_file. The student stays listed until the next refresh.
                    studview.Rows[e.RowIndex].Tag = form1.stud_row;
                    studview.Rows[e.RowIndex].Cells["相片文件"].Value = Convert_Cls.get_fieldvalue_str(form1.stud_row["photo_file"]);

                }
            }
            catch
            { }
        }

        private void matchphoto_tbtn_Click(object sender, EventArgs e)
        {
            
            // The thread only reaches the UI thread through Invoke in match_studphoto; all real
            // work happens there.
            Thread matte = new Thread(new ThreadStart(match_studphoto));
            matte.Start();
        }

        private void shownophoto_tbtn_Click(object sender, EventArgs e)
        {
            show_nophoto_stud();
        }

        private void studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                // Draws each 1-based row number in the row header at 15 and 4 pixels from the
                // row's top-left corner.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture),
                e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 15,
                e.RowBounds.Location.Y + 4);
            }
        }

       
    }
}

/*
 * Lists students who still lack a photo and bulk-matches photo files from a chosen folder onto
 * student records. BZ_KS_PC holds batch keys separated by '◎'. show_stud loads the certified rows
 * of each key+"tgx" table into stud_photo, counts the rows whose photo already exists under
 * StudPhoto, and lists the rest in the grid. The match button starts a thread that at once
 * re-enters match_studphoto on the UI thread. That method asks for a folder and runs match_photo
 * over stud_photo. For each row, find_photo_path looks for a matching image, shows it in
 * photo_pbox, and save_photo saves what the box shows as a JPEG and updates the row's photo file
 * name. stud_photo must be filled by show_stud, which Load does, before a match run can do
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;

using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace  新版校级报名管理系统.scoreManage
{
    /// <summary>
    /// The form owns both the missing-photo list and the batch match workflow, and all of its state
    /// lives in the public fields below.
    /// </summary>
    public class photo_match : Form 
    {
        //---------------------------------
        private delegate void Invoke_load_pboxfile(ref PictureBox pbox, string file_name);
        /// <summary>
        /// Both delegates exist so that a method can call itself again through Control.Invoke when
        /// it is reached from a non-UI thread.
        /// </summary>
        private delegate void Invoke_match_studphoto();
        //---------------------------------
        public DataTable stud_photo;
        /// <summary>
        /// Shared across matches: find_photo_path writes the current row's stud_id into it before
        /// save_photo calls its update method.
        /// </summary>
        public Tbl.Stud_Score_Tbl stud = new Tbl.Stud_Score_Tbl();
        //------------------
        public bool exist_match = false;
        /// <summary>
        /// Once set from the overwrite dialog, later rows in the same run skip the dialog and reuse
        /// the last b_replace choice; match_studphoto resets it at the start of each run.
        /// </summary>
        public bool b_same_due = false;
        public bool b_replace = false;
        /// <summary>
        /// Batch keys separated by '◎'. For example "X◎Y" leads to the tables "Xtgx" and "Ytgx"
        /// being queried.
        /// </summary>
        public string BZ_KS_PC = "";
        public photo_match(string ks_pc)
        {
            InitializeComponent();
            BZ_KS_PC = ks_pc;
        }
        private void shownophoto_tbtn_Click(object sender, EventArgs e)
        {
            show_stud();
        }
        public void show_stud()
        {
            try
            {
                // Clearing first keeps repeated calls, from Load and from the toolbar, from
                // stacking duplicate rows.
                studview.Rows.Clear();
                int stud_num = 0;
                int photo_num = 0;
                //--------------------
                Tbl.Stud_Score_Tbl tbl_phs = new Tbl.Stud_Score_Tbl();
                DateTime time1 = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                //------------------------
                string ks_pcs = BZ_KS_PC;
                string[] ks_pcary = ks_pcs.Split('◎');
                int tmp = 0;
                foreach (string k in ks_pcary)
                {
                    string tbl_name = k + "tgx";
                    // The extra condition limits the query to rows whose IF_cert flag is true.
                    string wheresql = " and IF_cert=true ";
                    DataTable tmpdt = tbl_phs.search_by_where_time( tbl_name, wheresql, time1);
                    // After the message, reading Rows on a null result throws. The outer catch
                    // then shows the error, and the remaining batches and the summary are skipped.
                    if (tmpdt == null)
                    {
                        MessageBox.Show(tbl_name + " 查询考生信息出错");
                    }
                    if (tmpdt.Rows.Count > 0)
                    {
                        // The first non-empty table becomes stud_photo itself and later tables are
                        // appended with ImportRow. If every table is empty, stud_photo keeps
                        // whatever it held before.
                        if (tmp == 0) stud_photo = tmpdt;
                        else
                        {
                            foreach (DataRow r1 in tmpdt.Rows)
                            {
                                stud_photo.ImportRow(r1);
                            }
                        }
                        tmp++;
                        // stud_num counts every row and photo_num only rows whose file exists, so
                        // their difference equals the rows added to the grid. For example, 10 rows
                        // with 7 files found reports 7 with photos and 3 without.
                        stud_num += tmpdt.Rows.Count;
                        //-----------------
                        foreach (DataRow tmprow in tmpdt.Rows)
                        {
                            string photofile = Convert_Cls.get_fieldvalue_str(tmprow["photofile_name"]);
                            string stud_id = Convert_Cls.get_fieldvalue_str(tmprow["stud_id"]);
                            // An empty file name and a name whose file is missing both put the row
                            // on the list.
                            if (photofile.Length > 0)
                            {
                                //------------------
                                string directory_path = Path.Combine(Application.StartupPath, "StudPhoto");
                                directory_path = Path.Combine(directory_path, tbl_name);
                                string full_file_name = Path.Combine(directory_path, 
                                    photofile);
                                //------------------------
                                if (File.Exists(full_file_name))
                                {
                                    photo_num++;
                                }
                                else
                                {
                                    add_studview_row(tmprow);
                                }
                            }
                            else
                            {
                                add_studview_row(tmprow);
                            }
                        }
                    }
                }
                {
                    string msg = "共有考生 " + stud_num.ToString() + " 人，其中有相片 " + photo_num + " 人，未有相片" + 
                        (stud_num-photo_num).ToString() + "人";
                    MessageBox.Show(msg);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// Adds one grid row per student and stores the DataRow in Tag, which the button column
        /// later hands to the photo editor.
        /// </summary>
        public void add_studview_row(DataRow stud_row)
        {
            int r = studview.Rows.Add();
            studview.Rows[r].Cells["年度"].Value = Convert_Cls.get_fieldvalue_str(stud_row["KS_year"]);
            studview.Rows[r].Cells["序号"].Value = Convert_Cls.get_fieldvalue_str(stud_row["KS_xh"]);
            studview.Rows[r].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(stud_row["KS_ZY_new"]);
            studview.Rows[r].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(stud_row["KS_NJ"]);
            studview.Rows[r].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(stud_row["KS_class"]);
            studview.Rows[r].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(stud_row["stud_name_new"]);
            studview.Rows[r].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]);
            studview.Rows[r].Cells["证件号码"].Value = Convert_Cls.get_fieldvalue_str(stud_row["cert_id_new"]);
            studview.Rows[r].Cells["相片文件"].Value = Convert_Cls.get_fieldvalue_str(stud_row["photofile_name"]);
            studview.Rows[r].Cells["设置相片"].Value = "修改相片";
            studview.Rows[r].Tag = stud_row;
        }

        private void photo_match_Load(object sender, EventArgs e)
        {
            show_stud();
        }

        /// <summary>
        /// Paints a 1-based row number into the row header area, 15 pixels in and 4 pixels down
        /// from the row's top-left corner.
        /// </summary>
        private void studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        private void studview_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string colname = studview.Columns[e.ColumnIndex].Name;
            // Only the button column opens the editor. The grid is not reloaded afterwards, so the
            // toolbar refresh is needed to see the changes.
            if (colname.Equals("设置相片"))
            {
                stud_photo_change setphoto = new stud_photo_change((DataRow)studview.Rows[e.RowIndex].Tag);
                //-----------------
                setphoto.StartPosition = FormStartPosition.CenterScreen;
                setphoto.ShowDialog();
            }
        }
        /// <summary>
        /// Returns an empty string on cancel or on any exception, and match_studphoto treats that
        /// as "do nothing".
        /// </summary>
        public string get_photo_source_path()
        {
            try
            {
                DialogResult dlgret = floderdlg.ShowDialog();
                if (dlgret == DialogResult.OK)
                {
                    return floderdlg.SelectedPath;
                }
                else return "";
            }
            catch
            {
                return "";
            }
        }

        private void matchphoto_tbtn_Click(object sender, EventArgs e)
        {
            // The thread does little by itself, because match_studphoto immediately marshals its
            // whole body back to the UI thread.
            Thread mtchPhoto = new Thread(match_studphoto);
            mtchPhoto.Start();
        }
        public void match_studphoto()
        {
            try
            {
                // On the worker thread InvokeRequired is true, so the body runs on the UI thread
                // while the worker blocks inside Invoke. The dialogs and progress updates below
                // therefore run on the UI thread, and the DoEvents calls are what keep the form
                // repainting.
                if (this.InvokeRequired)
                {
                    Invoke_match_studphoto invo = new Invoke_match_studphoto(match_studphoto);
                    this.Invoke(invo);
                }
                else
                {
                    try
                    {
                        // The flags are reset so that an overwrite choice made in an earlier run
                        // does not carry over.
                        exist_match = false;
                        b_same_due = false;
                        b_replace = false;
                        string path = this.get_photo_source_path();
                        // Returning here still runs the finally block, so even a cancelled run
                        // hides the panel, reports completion and reloads the list.
                        if (path.Length < 1 || !Directory.Exists(path)) return;
                        //-------------------
                        System.Windows.Forms.MessageBox.Show(path);
                        msglab.Text = "所选匹配路径为：" + path;
                        //------------
                        DirectoryInfo dinfo = new DirectoryInfo(path);
                        // If stud_photo is null, match_photo throws before its own try. The empty
                        // catch below swallows the exception and the finally block still runs.
                        match_photo(stud_photo, dinfo);
                        //--------------
                    }
                    catch { }
                    finally
                    {
                        msgpanel.Visible = false;
                        MessageBox.Show("已完成本次相片匹配。");
                        show_stud();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// The progress bar is sized to the row count and advanced one step per row, whether or not
        /// a photo is found.
        /// </summary>
        public void match_photo(DataTable stud_photo, DirectoryInfo dinfo)
        {
            //--------------------
            scanbar.Maximum = stud_photo.Rows.Count;
            scanbar.Minimum = 0;
            scanbar.Value = 0;
            scanbar.Refresh();
            msgpanel.Visible = true;
            //--------------------
            try
            {
                //-------------
                foreach (DataRow r in stud_photo.Rows)
                {
                    //--------------------1
                    stud_namebox.Text = Convert_Cls.get_fieldvalue_str(r["stud_name_new"]);
                    spec_namebox.Text = Convert_Cls.get_fieldvalue_str(r["KS_ZY_new"]);
                    grade_namebox.Text = Convert_Cls.get_fieldvalue_str(r["KS_NJ"]);
                    class_namebox.Text = Convert_Cls.get_fieldvalue_str(r["KS_class"]);
                    cert_idbox.Text = Convert_Cls.get_fieldvalue_str(r["cert_id_new"]);
                    stud_idbox.Text = Convert_Cls.get_fieldvalue_str(r["stud_id"]);
                    //---------------
                    string photo_keyword1 = Convert_Cls.get_fieldvalue_str(r["photofile_new"]);
                    bool flag = false;
                    // A key is tried only if it is longer than 2 characters and no earlier key
                    // matched. The order is photofile_new, then stud_id, then cert_id_new. For
                    // example, a photofile_new of "ab" is skipped and a stud_id of "1001" is
                    // tried.
                    if (photo_keyword1.Length > 2)
                    {
                        flag = find_photo_path(photo_keyword1, dinfo, r);
                    }
                    string photo_keyword2 = Convert_Cls.get_fieldvalue_str(r["stud_id"]);
                    if (photo_keyword2.Length > 2 && !flag)
                    {
                        flag = find_photo_path(photo_keyword2, dinfo, r);
                    }
                    string photo_keyword3 = Convert_Cls.get_fieldvalue_str(r["cert_id_new"]);
                    if (photo_keyword3.Length > 2 && !flag)
                    {
                        flag = find_photo_path(photo_keyword3, dinfo, r);
                    }
                    //----------------------
                    if (scanbar.Value < scanbar.Maximum) scanbar.Value += 1;
                }
            }
            catch (Exception err)
            {
                // Any exception stops the loop, so the rows after the failing one are not
                // processed in this run.
                MessageBox.Show(err.Message);            
            }
        }
        /// <summary>
        /// Searches depth-first, checking every subdirectory before the current folder's own files
        /// and stopping at the first success. In each folder it tries .jpg, .jpeg, .gif and .png in
        /// that order. It returns true once the save step has run, and false when nothing is found
        /// or a save precondition fails.
        /// </summary>
        public bool find_photo_path(string photo_NO, DirectoryInfo dinfo, DataRow stud)
        {
            // A folder that cannot be listed throws out of the recursion into match_photo's catch.
            DirectoryInfo[] subdirs = dinfo.GetDirectories();
            foreach (DirectoryInfo sdf in subdirs)
            {
                if (find_photo_path(photo_NO, sdf, stud)) return true;
            }
            //------
            {
                string full_file_name = "";
                //-----------------
                full_file_name = Path.Combine(dinfo.FullName, photo_NO + ".jpg");
                if (File.Exists(full_file_name))
                {
                    show_img(ref photo_pbox, full_file_name);
                }
                else
                {
                    full_file_name = Path.Combine(dinfo.FullName, photo_NO + ".jpeg");
                    if (File.Exists(full_file_name))
                    {
                        show_img(ref photo_pbox, full_file_name);
                    }
                    else
                    {
                        full_file_name = Path.Combine(dinfo.FullName, photo_NO + ".gif");
                        if (File.Exists(full_file_name))
                        {
                            show_img(ref photo_pbox, full_file_name);
                        }
                        else
                        {
                            full_file_name = Path.Combine(dinfo.FullName, photo_NO + ".png");
                            if (File.Exists(full_file_name))
                            {
                                show_img(ref photo_pbox, full_file_name);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                // load_pboxfile clears Image before decoding and swallows errors, so a file that
                // exists but fails to decode leaves Image null and the candidate is rejected.
                if (photo_pbox.Image == null) return false;
                FileInfo finfo = new FileInfo(full_file_name);
                //------------------------
                string tbl_name = Convert_Cls.get_fieldvalue_str(stud["KS_year"]) + Convert_Cls.get_fieldvalue_str(stud["KS_xh"]) + "tgx";
                //-------------------------
                {
                    //-----------
                    string directory_path = Path.Combine(Application.StartupPath, "StudPhoto");
                    //-------------判断文件夹
                    if (!FIO.create_dir(directory_path))
                    {
                        MessageBox.Show("无法创建相片保存路径：\r\n" + directory_path);
                        return false;
                    }
                    directory_path = Path.Combine(directory_path, tbl_name);
                    if (!FIO.create_dir(directory_path))
                    {
                        MessageBox.Show("无法创建相片保存路径：\r\n" + full_file_name);
                        return false;
                    }
                    string save_filename = "";
                    this.stud.stud_id = Convert_Cls.get_fieldvalue_str(stud["stud_id"]);
                    // The saved name is Unit_ID + "_" + stud_id + ".jpg". For example, Unit_ID
                    // "U1" and stud_id "1001" give "U1_1001.jpg".
                    save_filename = Convert_Cls.get_fieldvalue_str(stud["Unit_ID"]) + "_" + this.stud.stud_id + ".jpg";
                    save_filename = Path.Combine(directory_path, save_filename);
                    FileInfo finfo2 = new FileInfo(save_filename);
                    //-------------
                    try
                    {
                        if (File.Exists(save_filename))
                        {
                            if (!b_same_due)
                            {
                                // The dialog receives both the existing target and the found
                                // source. Answering Yes sets b_replace, and its b_samedue decides
                                // whether later conflicts ask again.
                                StudManage.Msgbox msgbox = new StudManage.Msgbox(finfo2, finfo);
                                //-----------------
                                msgbox.StartPosition = FormStartPosition.CenterScreen;
                                DialogResult msgboxrt = msgbox.ShowDialog();
                                b_same_due = msgbox.b_samedue;
                                if (msgboxrt == DialogResult.Yes) b_replace = true;
                                else b_replace = false;
                            }
                            //------------------
                            Application.DoEvents();
                            Thread.Sleep(20);
                            // When b_replace is false the file is left as it is, but save_photo
                            // still updates the record because the target file exists.
                            save_photo(tbl_name, finfo2, Convert_Cls.get_fieldvalue_str(stud["id"]), b_replace);
                            Application.DoEvents();
                            Thread.Sleep(20);
                            return true;
                        }
                        else
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                            // With no existing target, the file is always written.
                            save_photo(tbl_name, finfo2, Convert_Cls.get_fieldvalue_str(stud["id"]), true);
                            Application.DoEvents();
                            Thread.Sleep(20);
                            return true;
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Saves the rendered picture box, not the source file. The result is a JPEG at the box's
        /// size (115x160 in the designer) whatever the source format, including .png or .gif.
        /// </summary>
        public void save_photo(string tbl_name, FileInfo finfo, string long_id, bool replace)
        {
            try
            {
                Bitmap bitmap = new Bitmap(photo_pbox.Width, photo_pbox.Height);
                photo_pbox.DrawToBitmap(bitmap, new Rectangle(0,0,photo_pbox.Width,photo_pbox.Height));
                //-------------
                if (replace)
                {
                    // The old file is deleted before saving so that Bitmap.Save writes a new file.
                    FIO.delete_file(finfo.FullName);
                    bitmap.Save(finfo.FullName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                //--------------
                if (File.Exists(finfo.FullName))
                {
                    stud.update_photoFile_long_id(tbl_name, long_id, finfo.Name);
                }
                else
                {
                    MessageBox.Show("考生相片保存时发生异常");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// A thin wrapper over load_pboxfile that swallows any exception.
        /// </summary>
        public void show_img(ref PictureBox photo_pbox, string img_filename)
        {
            try
            {
                String full_file_name = img_filename;
                //-------------
                load_pboxfile(ref photo_pbox, full_file_name);
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// When called off the UI thread, it re-invokes itself through Invoke with the same
        /// arguments.
        /// </summary>
        public void load_pboxfile(ref PictureBox pbox, string file_name)
        {
            try
            {
                if(pbox.InvokeRequired)
                {
                    object[] ary = new object[]{pbox,file_name};
                    Invoke_load_pboxfile invo = new Invoke_load_pboxfile(load_pboxfile);
                    this.Invoke(invo,ary);
                }
                else
                {
                    string str_path = file_name;
                    if (File.Exists(str_path))
                    {
                        pbox.Image = null;
                        // The decoded image is copied into a new Bitmap so the stream can be
                        // closed. An image from Image.FromStream needs its stream to stay open,
                        // and the copy does not.
                        FileStream file = new FileStream(str_path, FileMode.Open, FileAccess.Read);
                        Image img = Image.FromStream(file);
                        pbox.Image = new Bitmap(img);
                        img.Dispose();
                        file.Close();
                        file.Dispose();
                    }
                    else
                    {
                        //------------
                        Bitmap bmp = new Bitmap(pbox.Width, pbox.Height);
                        pbox.Refresh();
                        Graphics bmpgraph = Graphics.FromImage(bmp);
                        string photo_pprestr = "";
                        bmpgraph.Clear(Color.FromArgb(195, 0, 0));

                        photo_pprestr = "未有相片";
                        bmpgraph.DrawImage(DrawLableBar(photo_pprestr, pbox.Width, pbox.Height), 5, 3);
                        pbox.Image = bmp;
                    }
                    pbox.Refresh();
                    // The brief sleep and DoEvents let the new image paint before the caller moves
                    // on.
                    Thread.Sleep(30);
                    Application.DoEvents();
                }
            }catch{}
        }
        /// <summary>
        /// Returns a transparent bitmap of the given size with the text in white bold, centred
        /// horizontally inside a 30-pixel band that is centred vertically. For a height of 160 the
        /// band starts at y = (160-30)/2 = 65.
        /// </summary>
        private Image DrawLableBar(string prestr, int wid, int hei)
        {
            //1.创建一个图片
            Bitmap unitImage = new Bitmap(wid, hei);
            Graphics g = Graphics.FromImage(unitImage);
            SolidBrush brush = new SolidBrush(Color.White);
            Font font = new Font("Times New Roman", 12, FontStyle.Bold);
            //-----------------
            int x = 0;
            int y = (hei-30)/2;
            int width = wid;
            int height = 30;
            Rectangle rec = new Rectangle(x, y, width, height);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            g.DrawString(prestr, font, brush,rec,stringFormat);
            brush.Dispose();
            return unitImage;
        }

        /// <summary>
        /// Designer container that Dispose releases when it is not null. InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FolderBrowserDialog floderdlg;
        private ToolStrip toolStrip1;
        private ToolStripLabel shownophoto_tbtn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel matchphoto_tbtn;
        private ToolStripSeparator toolStripSeparator2;
        private DataGridView studview;
        private DataGridViewTextBoxColumn 年度;
        private DataGridViewTextBoxColumn 序号;
        private DataGridViewTextBoxColumn 专业;
        private DataGridViewTextBoxColumn 年级;
        private DataGridViewTextBoxColumn 班别;
        private DataGridViewTextBoxColumn 姓名;
        private DataGridViewTextBoxColumn 学号;
        private DataGridViewTextBoxColumn 证件号码;
        private DataGridViewTextBoxColumn 相片文件;
        /// <summary>
        /// The button column's Name is the string studview_CellContentClick compares against, so
        /// renaming it would stop the editor from opening.
        /// </summary>
        private DataGridViewButtonColumn 设置相片;
        /// <summary>
        /// Hidden at design time. match_photo shows it for the run and match_studphoto's finally
        /// block hides it again.
        /// </summary>
        private Panel msgpanel;
        private ProgressBar scanbar;
        private Label msglab;
        private Button closebtn;
        private TextBox stud_idbox;
        private TextBox cert_idbox;
        private TextBox class_namebox;
        private TextBox grade_namebox;
        private TextBox spec_namebox;
        private Label label7;
        private TextBox stud_namebox;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label6;
        private Label label1;
        /// <summary>
        /// Its size and StretchImage mode set the dimensions of every photo that save_photo writes.
        /// </summary>
        private PictureBox photo_pbox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column Names set here must match the cell keys used in
        /// add_studview_row, and the event wiring connects Load, both toolbar labels and the grid
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.floderdlg = new FolderBrowserDialog();
            this.toolStrip1 = new ToolStrip();
            this.shownophoto_tbtn = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.matchphoto_tbtn = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.studview = new DataGridView();
            this.年度 = new DataGridViewTextBoxColumn();
            this.序号 = new DataGridViewTextBoxColumn();
            this.专业 = new DataGridViewTextBoxColumn();
            this.年级 = new DataGridViewTextBoxColumn();
            this.班别 = new DataGridViewTextBoxColumn();
            this.姓名 = new DataGridViewTextBoxColumn();
            this.学号 = new DataGridViewTextBoxColumn();
            this.证件号码 = new DataGridViewTextBoxColumn();
            this.相片文件 = new DataGridViewTextBoxColumn();
            this.设置相片 = new DataGridViewButtonColumn();
            this.msgpanel = new Panel();
            this.scanbar = new ProgressBar();
            this.msglab = new Label();
            this.closebtn = new Button();
            this.stud_idbox = new TextBox();
            this.cert_idbox = new TextBox();
            this.class_namebox = new TextBox();
            this.grade_namebox = new TextBox();
            this.spec_namebox = new TextBox();
            this.label7 = new Label();
            this.stud_namebox = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label1 = new Label();
            this.photo_pbox = new PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).BeginInit();
            this.msgpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photo_pbox)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.shownophoto_tbtn,
            this.toolStripSeparator1,
            this.matchphoto_tbtn,
            this.toolStripSeparator2});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(944, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // shownophoto_tbtn
            // 
            this.shownophoto_tbtn.Name = "shownophoto_tbtn";
            this.shownophoto_tbtn.Size = new Size(137, 22);
            this.shownophoto_tbtn.Text = "显示没有相片的考生列表";
            this.shownophoto_tbtn.Click += new EventHandler(this.shownophoto_tbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // matchphoto_tbtn
            // 
            this.matchphoto_tbtn.Name = "matchphoto_tbtn";
            this.matchphoto_tbtn.Size = new Size(71, 22);
            this.matchphoto_tbtn.Text = "匹配相片...";
            this.matchphoto_tbtn.Click += new EventHandler(this.matchphoto_tbtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // studview
            // 
            this.studview.AllowUserToAddRows = false;
            this.studview.AllowUserToDeleteRows = false;
            this.studview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.studview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.studview.Columns.AddRange(new DataGridViewColumn[] {
            this.年度,
            this.序号,
            this.专业,
            this.年级,
            this.班别,
            this.姓名,
            this.学号,
            this.证件号码,
            this.相片文件,
            this.设置相片});
            this.studview.Location = new Point(1, 28);
            this.studview.Name = "studview";
            this.studview.ReadOnly = true;
            this.studview.RowTemplate.Height = 23;
            this.studview.Size = new Size(943, 481);
            this.studview.TabIndex = 7;
            this.studview.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.studview_RowPostPaint);
            this.studview.CellContentClick += new DataGridViewCellEventHandler(this.studview_CellContentClick);
            // 
            // 年度
            // 
            this.年度.HeaderText = "年度";
            this.年度.Name = "年度";
            this.年度.ReadOnly = true;
            this.年度.Width = 60;
            // 
            // 序号
            // 
            this.序号.HeaderText = "序号";
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            this.序号.Width = 60;
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            // 
            // 年级
            // 
            this.年级.HeaderText = "年级";
            this.年级.Name = "年级";
            this.年级.ReadOnly = true;
            this.年级.Width = 60;
            // 
            // 班别
            // 
            this.班别.HeaderText = "班别";
            this.班别.Name = "班别";
            this.班别.ReadOnly = true;
            this.班别.Width = 80;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 80;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            this.学号.ReadOnly = true;
            // 
            // 证件号码
            // 
            this.证件号码.HeaderText = "证件号码";
            this.证件号码.Name = "证件号码";
            this.证件号码.ReadOnly = true;
            this.证件号码.Width = 140;
            // 
            // 相片文件
            // 
            this.相片文件.HeaderText = "相片文件";
            this.相片文件.Name = "相片文件";
            this.相片文件.ReadOnly = true;
            this.相片文件.Width = 140;
            // 
            // 设置相片
            // 
            this.设置相片.HeaderText = "设置相片";
            this.设置相片.Name = "设置相片";
            this.设置相片.ReadOnly = true;
            this.设置相片.Width = 80;
            // 
            // msgpanel
            // 
            this.msgpanel.Controls.Add(this.scanbar);
            this.msgpanel.Controls.Add(this.msglab);
            this.msgpanel.Controls.Add(this.closebtn);
            this.msgpanel.Controls.Add(this.stud_idbox);
            this.msgpanel.Controls.Add(this.cert_idbox);
            this.msgpanel.Controls.Add(this.class_namebox);
            this.msgpanel.Controls.Add(this.grade_namebox);
            this.msgpanel.Controls.Add(this.spec_namebox);
            this.msgpanel.Controls.Add(this.label7);
            this.msgpanel.Controls.Add(this.stud_namebox);
            this.msgpanel.Controls.Add(this.label5);
            this.msgpanel.Controls.Add(this.label4);
            this.msgpanel.Controls.Add(this.label3);
            this.msgpanel.Controls.Add(this.label2);
            this.msgpanel.Controls.Add(this.label6);
            this.msgpanel.Controls.Add(this.label1);
            this.msgpanel.Controls.Add(this.photo_pbox);
            this.msgpanel.Location = new Point(279, 97);
            this.msgpanel.Name = "msgpanel";
            this.msgpanel.Size = new Size(386, 326);
            this.msgpanel.TabIndex = 8;
            this.msgpanel.Visible = false;
            // 
            // scanbar
            // 
            this.scanbar.Location = new Point(4, 257);
            this.scanbar.Name = "scanbar";
            this.scanbar.Size = new Size(379, 23);
            this.scanbar.TabIndex = 15;
            // 
            // msglab
            // 
            this.msglab.Location = new Point(8, 215);
            this.msglab.Name = "msglab";
            this.msglab.Size = new Size(367, 34);
            this.msglab.TabIndex = 14;
            this.msglab.Text = "路径";
            this.msglab.TextAlign = ContentAlignment.BottomLeft;
            // 
            // closebtn
            // 
            this.closebtn.Location = new Point(167, 287);
            this.closebtn.Name = "closebtn";
            this.closebtn.Size = new Size(62, 28);
            this.closebtn.TabIndex = 13;
            this.closebtn.Text = "关闭";
            this.closebtn.UseVisualStyleBackColor = true;
            // 
            // stud_idbox
            // 
            this.stud_idbox.Location = new Point(76, 185);
            this.stud_idbox.Name = "stud_idbox";
            this.stud_idbox.ReadOnly = true;
            this.stud_idbox.Size = new Size(140, 21);
            this.stud_idbox.TabIndex = 8;
            // 
            // cert_idbox
            // 
            this.cert_idbox.Location = new Point(76, 158);
            this.cert_idbox.Name = "cert_idbox";
            this.cert_idbox.ReadOnly = true;
            this.cert_idbox.Size = new Size(140, 21);
            this.cert_idbox.TabIndex = 8;
            // 
            // class_namebox
            // 
            this.class_namebox.Location = new Point(76, 132);
            this.class_namebox.Name = "class_namebox";
            this.class_namebox.ReadOnly = true;
            this.class_namebox.Size = new Size(140, 21);
            this.class_namebox.TabIndex = 10;
            // 
            // grade_namebox
            // 
            this.grade_namebox.Location = new Point(76, 106);
            this.grade_namebox.Name = "grade_namebox";
            this.grade_namebox.ReadOnly = true;
            this.grade_namebox.Size = new Size(140, 21);
            this.grade_namebox.TabIndex = 9;
            // 
            // spec_namebox
            // 
            this.spec_namebox.Location = new Point(76, 79);
            this.spec_namebox.Name = "spec_namebox";
            this.spec_namebox.ReadOnly = true;
            this.spec_namebox.Size = new Size(140, 21);
            this.spec_namebox.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(45, 190);
            this.label7.Name = "label7";
            this.label7.Size = new Size(29, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "学号";
            // 
            // stud_namebox
            // 
            this.stud_namebox.Location = new Point(76, 53);
            this.stud_namebox.Name = "stud_namebox";
            this.stud_namebox.ReadOnly = true;
            this.stud_namebox.Size = new Size(140, 21);
            this.stud_namebox.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(21, 163);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "证件号码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(44, 137);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "班别";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(45, 111);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "年级";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(43, 84);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "专业";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(44, 58);
            this.label6.Name = "label6";
            this.label6.Size = new Size(29, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "姓名";
            // 
            // label1
            // 
            this.label1.BackColor = SystemColors.GradientInactiveCaption;
            this.label1.Location = new Point(2, 2);
            this.label1.Name = "label1";
            this.label1.Size = new Size(383, 28);
            this.label1.TabIndex = 2;
            this.label1.Text = "相片处理提示框";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // photo_pbox
            // 
            this.photo_pbox.Location = new Point(240, 46);
            this.photo_pbox.Name = "photo_pbox";
            this.photo_pbox.Size = new Size(115, 160);
            this.photo_pbox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.photo_pbox.TabIndex = 1;
            this.photo_pbox.TabStop = false;
            // 
            // photo_match
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(944, 521);
            this.Controls.Add(this.msgpanel);
            this.Controls.Add(this.studview);
            this.Controls.Add(this.toolStrip1);
            this.Name = "photo_match";
            this.Text = "考生相片批处理";
            this.Load += new EventHandler(this.photo_match_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).EndInit();
            this.msgpanel.ResumeLayout(false);
            this.msgpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photo_pbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

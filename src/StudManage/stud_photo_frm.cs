/*
 * Dialog that shows one student's details read-only beside an exam photo and lets the user replace
 * that photo. The DataRow passed to the constructor is the shared state: on Load, init_row fills
 * the text boxes from it and loads the image from the StudPhoto folder under the startup folder
 * and the current unit_id. Browsing only changes what the picture box shows. Save renders the
 * picture box to a JPEG at the path from get_photo_path, writes the file name into the row and,
 * once the file exists, into the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.StudManage
{
    public partial class stud_photo_frm : normal_frm
    {
        /// <summary>
        /// Set by the second constructor and read on Load and on save; when it is null, every text
        /// box is left empty.
        /// </summary>
        public DataRow stud_row = null;
        public long lid = 0;

        public stud_photo_frm()
        {
            InitializeComponent();
        }
        public stud_photo_frm(DataRow stud_row)
        {
            InitializeComponent();
            this.stud_row = stud_row;
            // With no row the constructor stops here, leaving lid at 0.
            if (this.stud_row == null)
            {
                return;
            }
            lid = Convert_Cls.get_fieldvalue_long_0(stud_row["id"]);
        }
        #region 申明委托

        /// <summary>
        /// Matches load_pboxfile's signature, so a call made off the UI thread can be marshalled
        /// back through Control.Invoke.
        /// </summary>
        private delegate void Invoke_load_pboxfile(ref PictureBox pbox, string file_name);
        #endregion
        public void init_null()
        {
            try
            {
                set_txt_textbox(stud_namebox, "");
                set_txt_textbox(spec_namebox, "");
                set_txt_textbox(grade_namebox, "");
                set_txt_textbox(class_namebox, "");
                set_txt_textbox(cert_idbox, "");
                set_txt_textbox(coursebox, "");
            }
            catch
            {
            }

        }
        public void init_row(DataRow stud_row)
        {
            try
            {
                if (stud_row == null)
                {
                    init_null();
                    return;
                }
                set_txt_textbox(stud_namebox, Convert_Cls.get_fieldvalue_str(stud_row["stud_name"]));
                set_txt_textbox(spec_namebox, Convert_Cls.get_fieldvalue_str(stud_row["spec_name"]));
                set_txt_textbox(grade_namebox, Convert_Cls.get_fieldvalue_str(stud_row["grade_name"]));
                set_txt_textbox(class_namebox, Convert_Cls.get_fieldvalue_str(stud_row["class_name"]));
                set_txt_textbox(cert_idbox, Convert_Cls.get_fieldvalue_str(stud_row["cert_id"]));
                set_txt_textbox(coursebox, Convert_Cls.get_fieldvalue_str(stud_row["course"]));

                // The row stores only the file name. The full path is
                // StartupPath\StudPhoto\<unit_id>\<name>, and save_photo writes the same bare name
                // back.
                string file_path = Convert_Cls.get_fieldvalue_str(stud_row["photo_file"]);
                string path = Path.Combine(Application.StartupPath, "StudPhoto");
                path = Path.Combine(path, mainFrm.unit_tbl.unit_id);
                file_path = Path.Combine(path, file_path);
                show_img(file_path);
            }
            catch
            {
            }
        }
        public void show_img(string img_filename)
        {
            try
            {
                string file_name = img_filename;
                load_pboxfile(ref photo_pbox, file_name);
            }
            catch
            {
            }
        }
        ///   <summary>   
        ///   加载文件到图片框   
        ///   </summary>   
        ///   <param   name="pbox">图片框名字(以引用方式传递)</param> 
        ///   <param   name="file_name">文件全名</param>   
        public   void load_pboxfile(ref   PictureBox pbox,string file_name)
        {
            try
            {
                if (pbox.InvokeRequired)
                {
                    object[] par = { pbox, file_name };
                    this.Invoke(new Invoke_load_pboxfile(load_pboxfile), par);
                }
                else
                {
                    string file = file_name;
                    if (File.Exists(file))
                    {
                        // The decoded image is copied into a new Bitmap before the stream is
                        // closed, because GDI+ images read from a stream need that stream to stay
                        // open. The copy also releases the file, so save_photo can later delete
                        // and rewrite it.
                        FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                        using (Image img = Image.FromStream(fs))
                        {
                            pbox.Image = new Bitmap(img);
                        }
                        fs.Close();
                        fs.Dispose();
                    }
                    else //文件不存在
                    {
                        // For a missing file, a placeholder the size of the picture box is drawn:
                        // a dark red fill with the white label from DrawLableBar drawn 5 pixels
                        // right and 3 down.
                        Bitmap bmp = new Bitmap(pbox.Width, pbox.Height);
                        pbox.Refresh();
                        Graphics g = Graphics.FromImage(bmp);
                        string prestr = "";
                        g.Clear(Color.FromArgb(195, 0, 0));

                        prestr = "未有相片";
                        g.DrawImage(DrawLableBar(prestr, pbox.Width, pbox.Height), 5, 3);
                        pbox.Image = bmp;
                    }

                }
            }
            catch
            {

            }


        }
        private Image DrawLableBar(string prestr,int wid ,int hei)
        {
            Bitmap bmp = new Bitmap(wid, hei);
            Graphics g = Graphics.FromImage(bmp);
            SolidBrush brush = new SolidBrush(Color.White);
            Font fnt = new Font("Times New Roman", 12, FontStyle.Bold);
            int x = 0;
            // Centres a 30-pixel text band vertically: for the 160-pixel-high box, y is (160 - 30)
            // / 2 = 65. The new bitmap starts transparent, so only the text covers the red fill it
            // is drawn onto.
            int y = (hei - 30 )/ 2;
            int width = wid;
            int height = 30;
            Rectangle rect = new Rectangle(x, y, width, height);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            g.DrawString(prestr, fnt, brush, rect, sf);
            brush.Dispose();
            return bmp;
        }
        public void show_stud_photodata()
        {
            try
            {
                init_row(stud_row);
            }
            catch
            {
                init_null();
            }
        }





        private void stud_photo_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            show_stud_photodata();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            open_file_dlg();
        }
        /// <summary>
        /// Only previews the chosen file; nothing is written until the save button is used.
        /// </summary>
        public void open_file_dlg()
        {
            fdlg.Title = "请选择考生相片...";
            fdlg.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.png)|*.jpg;*.jpeg;*.gif;*.png";
            DialogResult result = fdlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                show_img(fdlg.FileName);
            }
        }
        private   void savebtn_Click(object sender, EventArgs e)
        {
            Student_Due_Tbl s_tbl = new Student_Due_Tbl();
            string photo_file = s_tbl.get_photo_path(Application.StartupPath,stud_row, "", true);
            // An empty path from get_photo_path ends the save with no message.
            if (photo_file.Length < 1)
            {
                return;
            }
            save_photo(s_tbl, photo_file);
        }
        public void save_photo(Student_Due_Tbl s_tbl ,string photo_file)
        {
            try
            {
                // The old file is deleted first, so the new JPEG replaces it under the same name.
                FIO.delete_file(photo_file);
                FileInfo fi = new FileInfo(photo_file);
                //保存表中；
                stud_row["photo_file"] = fi.Name;
                long temp_id = Convert_Cls.get_fieldvalue_long_0(stud_row["id"]);

                // What gets saved is the picture box's own rendering, so the JPEG has the box's
                // size (115 by 160 as laid out) with the image stretched to fit, not the source
                // file's resolution.
                Bitmap image_new = new Bitmap(photo_pbox.Width, photo_pbox.Height);
                photo_pbox.DrawToBitmap(image_new, new Rectangle(0, 0, photo_pbox.Width, photo_pbox.Height));
                image_new.Save(fi.FullName, ImageFormat.Jpeg);
                // The database is updated only when the file is found on disk after saving; the
                // message tells the user which way it went.
                if (File.Exists(photo_file))
                {
                    s_tbl.update_Student_Mess_Tbl_row_photo_file(mainFrm.DB.dbconn ,temp_id, fi.Name);

                    msg_box_information("考生相片保存成功。", 1);
                }
                else
                {
                    msg_box_information("考生相片保存时发生异常。", 1);
                }
            }
            catch
            {
            }
        }
    }
}

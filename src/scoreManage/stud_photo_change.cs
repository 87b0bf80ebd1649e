/*
 * Replaces the photo of one examinee in a score record. On load the form shows the examinee's
 * details from the given row and their current photo. The open button picks a new image and
 * previews it. The save button draws the preview at the picture box's size, writes it as a JPEG
 * under StudPhoto/<tbl_name> below the application folder, and stores the file name on the record.
 * Saving uses the tbl_name worked out in the Load handler, so it relies on that handler having
 * run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.scoreManage
{
    /// <summary>
    /// 修改成绩记录中考生的相片
    /// </summary>
    public partial class stud_photo_change : Form
    {
        public DataRow stud_row = null;
        /// <summary>
        /// Set in the Load handler, for example KS_year 13 and KS_xh 1 give 131tgx; it stays empty
        /// if loading threw before that line.
        /// </summary>
        public string tbl_name = "";
        //选择的新相片
        public string photo_file = "";

        public stud_photo_change(DataRow stud_row)
        {
            InitializeComponent();
            this.stud_row = stud_row;
        }

        private void stud_photo_change_Load(object sender, EventArgs e)
        {
            try
            {
                tbl_name = Convert_Cls.get_fieldvalue_str(stud_row["KS_year"]) + Convert_Cls.get_fieldvalue_str(stud_row["KS_xh"]) + "tgx";
                stud_lab.Text = "姓名：" + Convert_Cls.get_fieldvalue_str(stud_row["stud_name_new"]) + "\r\n\r\n"
                    + "学号：" + Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]) + "\r\n\r\n"
                    + "证件号码：" + Convert_Cls.get_fieldvalue_str(stud_row["cert_id_new"]) + "\r\n\r\n"
                    + "专业：" + Convert_Cls.get_fieldvalue_str(stud_row["KS_ZY_new"]) + "\r\n\r\n"
                    + "年级：" + Convert_Cls.get_fieldvalue_str(stud_row["KS_NJ"]) + "    班别：" + Convert_Cls.get_fieldvalue_str(stud_row["KS_class"]);
                string path = Path.Combine(Application.StartupPath, "StudPhoto");
                path = Path.Combine(path, tbl_name);
                // An empty photofile_name makes this the directory path itself, which File.Exists
                // rejects, so the picture box is cleared.
                show_img(Path.Combine(path, Convert_Cls.get_fieldvalue_str(stud_row["photofile_name"])));
            }
            catch
            {
            }
        }
        public void show_img(string file_name)
        {
            try
            {
                if (File.Exists(file_name))
                {
                    // The decoded image is copied into a new Bitmap before the stream is closed,
                    // because a GDI+ Image loaded from a stream needs that stream kept open, while
                    // the copy does not.
                    FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read);
                    Image img = Image.FromStream(fs);
                    photo_pbox.Image = new Bitmap(img);
                    img.Dispose();
                    fs.Close();
                }
                else
                {
                    photo_pbox.Image = null;
                }
            }
            catch
            {
            }
        }

        private void openbtn_Click(object sender, EventArgs e)
        {
            fdlg.Title = "请选择考生相片...";
            fdlg.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.png)|*.jpg;*.jpeg;*.gif;*.png";
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                photo_file = fdlg.FileName;
                show_img(photo_file);
            }
        }

        private void savebtn_Click(object sender, EventArgs e)
        {
            // photo_file is set only after a pick in openbtn_Click. The image check catches a
            // picked file that show_img could not find.
            if (photo_file.Length < 1 || photo_pbox.Image == null)
            {
                MessageBox.Show("请先选择考生相片。");
                return;
            }
            string directory_path = Path.Combine(Application.StartupPath, "StudPhoto");
            directory_path = Path.Combine(directory_path, tbl_name);
            if (!FIO.create_dir(directory_path))
            {
                MessageBox.Show("无法创建相片保存路径：\r\n" + directory_path);
                return;
            }
            try
            {
                Stud_Score_Tbl stud = new Stud_Score_Tbl();
                stud.stud_id = Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]);
                // The saved name is Unit_ID, an underscore, then stud_id with .jpg, for example
                // 142780_2013001.jpg, whatever the picked file was called or its format.
                FileInfo finfo = new FileInfo(Path.Combine(directory_path, Convert_Cls.get_fieldvalue_str(stud_row["Unit_ID"]) + "_" + stud.stud_id + ".jpg"));
                //按相片框大小保存
                Bitmap bitmap = new Bitmap(photo_pbox.Width, photo_pbox.Height);
                Graphics g = Graphics.FromImage(bitmap);
                // Stretching to the box's width and height ignores the source image's aspect
                // ratio.
                g.DrawImage(photo_pbox.Image, 0, 0, photo_pbox.Width, photo_pbox.Height);
                g.Dispose();
                FIO.delete_file(finfo.FullName);
                bitmap.Save(finfo.FullName, ImageFormat.Jpeg);
                bitmap.Dispose();
                // Success needs the file on disk and at least one updated row for this record's
                // id; only the bare file name, without directory, is stored.
                if (File.Exists(finfo.FullName) && stud.update_photoFile_long_id(tbl_name, Convert_Cls.get_fieldvalue_str(stud_row["id"]), finfo.Name) > 0)
                {
                    MessageBox.Show("考生相片保存成功。");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("考生相片保存时发生异常");
                }
            }
            catch (Exception err)
            {
                // Errors from drawing, writing or the update are shown and the form stays open.
                MessageBox.Show(err.Message);
            }
        }
    }
}

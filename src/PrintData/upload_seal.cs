/*
 * Lets the user pick an image, previews it, and stores it as PNG at icon/seal.png under the
 * startup folder. Load previews the existing seal if there is one. Browsing sets seal_file and
 * replaces the preview. Saving writes the previewed bitmap rather than copying the chosen file, so
 * a JPG, GIF or BMP source is still saved as PNG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.PrintData
{
    /// <summary>
    /// 添加准考证上打印的印章图片（icon/seal.png）
    /// </summary>
    public partial class upload_seal : Form
    {
        //选择的印章图片
        public string seal_file = "";

        public upload_seal()
        {
            InitializeComponent();
        }
        //规定印章名称
        public static string get_seal_file()
        {
            string path = Path.Combine(Application.StartupPath, "icon");
            return Path.Combine(path, "seal.png");
        }

        private void upload_seal_Load(object sender, EventArgs e)
        {
            show_img(get_seal_file());
        }
        /// <summary>
        /// Copies the decoded image into a new Bitmap, then disposes the source image and closes
        /// the stream, so the preview does not keep the file open; this lets savebtn overwrite
        /// seal.png even when the preview came from it. A missing or unreadable file leaves the
        /// current preview unchanged.
        /// </summary>
        public void show_img(string file_name)
        {
            try
            {
                if (File.Exists(file_name))
                {
                    FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read);
                    Image img = Image.FromStream(fs);
                    seal_pbox.Image = new Bitmap(img);
                    img.Dispose();
                    fs.Close();
                }
            }
            catch
            {
            }
        }

        private void openbtn_Click(object sender, EventArgs e)
        {
            fdlg.Title = "请选择印章图片...";
            fdlg.Filter = "图片文件(*.png,*.jpg,*.jpeg,*.gif,*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                seal_file = fdlg.FileName;
                show_img(seal_file);
            }
        }

        private void savebtn_Click(object sender, EventArgs e)
        {
            // Both checks are needed, because the seal shown on load fills the preview without
            // setting seal_file, so saving without browsing first is refused.
            if (seal_file.Length < 1 || seal_pbox.Image == null)
            {
                MessageBox.Show("请先选择印章图片。");
                return;
            }
            string file_name = get_seal_file();
            if (!FIO.create_dir(Path.GetDirectoryName(file_name)))
            {
                MessageBox.Show("无法创建印章图片保存路径：\r\n" + Path.GetDirectoryName(file_name));
                return;
            }
            try
            {
                FIO.delete_file(file_name);
                seal_pbox.Image.Save(file_name, ImageFormat.Png);
                MessageBox.Show("印章图片已保存。");
                this.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show("印章图片保存时发生异常：" + err.Message);
            }
        }
    }
}

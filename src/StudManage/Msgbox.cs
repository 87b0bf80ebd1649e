/*
 * Shows an existing photo beside a new one, each with its name, size and modification time, and
 * asks whether to replace it. Replace returns DialogResult.Yes and Skip returns DialogResult.No.
 * Each button copies the checkbox into b_samedue before setting DialogResult, which closes the
 * form when it was opened with ShowDialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.StudManage
{
    /// <summary>
    /// 相片已存在时询问是否替换
    /// </summary>
    public partial class Msgbox : normal_frm
    {
        public FileInfo dest_file = null;
        public FileInfo source_file = null;
        /// <summary>
        /// 以后相同情况都这样处理
        /// </summary>
        public bool b_samedue = false;

        public Msgbox(FileInfo dest_file, FileInfo source_file)
        {
            InitializeComponent();
            this.dest_file = dest_file;
            this.source_file = source_file;
        }

        private void Msgbox_Load(object sender, EventArgs e)
        {
            init_icon();
            show_file(dest_pbox, dest_lab, dest_file);
            show_file(source_pbox, source_lab, source_file);
        }
        //显示相片及文件信息
        public void show_file(PictureBox pbox, Label lab, FileInfo finfo)
        {
            // A file that cannot be opened or decoded leaves that side's picture and label blank.
            try
            {
                FileStream fs = new FileStream(finfo.FullName, FileMode.Open, FileAccess.Read);
                Image img = Image.FromStream(fs);
                pbox.Image = new Bitmap(img);
                img.Dispose();
                fs.Close();
                // Size is shown as whole KB by integer division plus one, so 0 bytes shows 1 KB
                // and 2048 bytes shows 3 KB.
                set_txt_label(lab, finfo.Name + "\r\n大小：" + (finfo.Length / 1024 + 1) + " KB\r\n修改日期：" + finfo.LastWriteTime.ToString());
            }
            catch
            {
            }
        }

        private void replacebtn_Click(object sender, EventArgs e)
        {
            b_samedue = samedue_cbox.Checked;
            this.DialogResult = DialogResult.Yes;
        }

        private void skipbtn_Click(object sender, EventArgs e)
        {
            b_samedue = samedue_cbox.Checked;
            this.DialogResult = DialogResult.No;
        }
    }
}

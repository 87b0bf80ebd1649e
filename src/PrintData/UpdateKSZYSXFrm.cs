/*
 * Edits the exam notes printed on admission tickets, kept as a UTF-8 text file in the sysdat
 * folder under the startup directory. The static get_msg_file and selectKSMsg let other code read
 * the text without opening the form. Load fills the text box through selectKSMsg, and Save writes
 * the trimmed text back over the file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.PrintData
{
    /// <summary>
    /// 更新准考证上打印的考试注意事项（保存在sysdat/kszysx.txt）
    /// </summary>
    public partial class UpdateKSZYSXFrm : Form
    {
        public UpdateKSZYSXFrm()
        {
            InitializeComponent();
        }
        //考试注意事项文件
        public static string get_msg_file()
        {
            string path = Path.Combine(Application.StartupPath, "sysdat");
            return Path.Combine(path, "kszysx.txt");
        }
        //读取考试注意事项，未设置时返回空
        public static string selectKSMsg()
        {
            // Any read failure returns the empty string, the same as when no file exists, so
            // callers cannot tell the two apart.
            try
            {
                string file_name = get_msg_file();
                if (!File.Exists(file_name))
                {
                    return "";
                }
                return FIO.readfile(file_name, Encoding.UTF8);
            }
            catch
            {
                return "";
            }
        }

        private void UpdateKSZYSXFrm_Load(object sender, EventArgs e)
        {
            msg_box.Text = selectKSMsg();
        }

        private void savebtn_Click(object sender, EventArgs e)
        {
            try
            {
                string file_name = get_msg_file();
                // The sysdat folder must exist before File.WriteAllText can create the file in it.
                FIO.create_dir(Path.GetDirectoryName(file_name));
                File.WriteAllText(file_name, msg_box.Text.Trim(), Encoding.UTF8);
                MessageBox.Show("考试注意事项已保存。");
                // The form closes only after a successful write; on an exception it stays open
                // with the typed text intact.
                this.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show("考试注意事项保存时发生异常：" + err.Message);
            }
        }
    }
}

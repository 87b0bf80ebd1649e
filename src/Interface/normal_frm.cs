/*
 * Base form for the program's windows, giving derived forms shared helpers for the window icon,
 * message boxes, label and text box text, the title and ending the application.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace 新版校级报名管理系统.Interface
{
    /// <summary>
    /// 窗口的基类：图标、提示信息、标题与退出程序
    /// </summary>
    public class normal_frm : Form
    {
        /// <summary>
        /// 初始化窗口图标
        /// </summary>
        public void init_icon()
        {
            try
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(normal_frm));
                // Reads the icon stored under $this.Icon in this type's resources; if that fails
                // the exception is swallowed and the form keeps its current icon.
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            }
            catch { }
        }

        /// <summary>
        /// 显示提示信息：1 信息，2 警告，3 错误
        /// </summary>
        public void msg_box_information(string msg, int kind)
        {
            // Any kind other than 1, 2 or 3 shows the box with no icon.
            MessageBoxIcon icon = MessageBoxIcon.None;
            if (kind == 1) icon = MessageBoxIcon.Information;
            if (kind == 2) icon = MessageBoxIcon.Warning;
            if (kind == 3) icon = MessageBoxIcon.Error;
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, icon);
        }

        public void set_txt_label(Label lab, string text)
        {
            lab.Text = text;
            // Refresh repaints the label at once, so the new text shows even while the UI thread
            // is still busy with a long task.
            lab.Refresh();
        }

        public void set_txt_textbox(TextBox box, string text)
        {
            box.Text = text;
        }

        public void set_title_frm(string title)
        {
            this.Text = title;
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        public void exist_application()
        {
            Application.Exit();
        }
    }
}

/*
 * Shows one or two caller-supplied tables of duplicate rows, with captions chosen by the table
 * kind. The constructor stores both tables and the kind. The Load handler sets the title and
 * labels, binds the first table, and then either binds the second table or hides it and stretches
 * the first grid down the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.StudManage
{
    /// <summary>
    /// 显示导入的excel表中的重复记录
    /// </summary>
    public partial class excel_re : normal_frm
    {
        public DataTable re_dt = null;
        public DataTable re_dt2 = null;
        /// <summary>
        /// 1：考生信息表，2：领证登记表，3：考试成绩表
        /// </summary>
        public int re_type = 1;

        public excel_re(DataTable re_dt, DataTable re_dt2, int re_type)
        {
            InitializeComponent();
            this.re_dt = re_dt;
            this.re_dt2 = re_dt2;
            this.re_type = re_type;
        }

        private void excel_re_Load(object sender, EventArgs e)
        {
            init_icon();
            // A kind outside 1 to 3 keeps the designer captions. Kinds 2 and 3 leave re_lab2 with
            // its designer caption, which shows only if re_dt2 has rows.
            switch (re_type)
            {
                case 1:
                    set_title_frm("考生信息表中的重复记录");
                    set_txt_label(re_lab, "以下考生的学号或证件号码在表中出现多次（报考多个科目）：");
                    set_txt_label(re_lab2, "以下考生在表中出现超过两次：");
                    break;
                case 2:
                    set_title_frm("领证登记表中的重复记录");
                    set_txt_label(re_lab, "以下记录的批次与学号、准考证号或证件号码重复：");
                    break;
                case 3:
                    set_title_frm("考试成绩表中的重复记录");
                    set_txt_label(re_lab, "以下成绩记录的年度、序号、学校代码、准考证号、学号和科目重复：");
                    break;
            }
            re_view.DataSource = re_dt;
            // When the second table is null or empty, the first grid grows to end 10 pixels above
            // the client bottom. With the designer's height of 456 and top of 28, it becomes 418
            // high.
            if (re_dt2 == null || re_dt2.Rows.Count < 1)
            {
                re_lab2.Visible = false;
                re_view2.Visible = false;
                re_view.Height = this.ClientSize.Height - re_view.Top - 10;
            }
            else
            {
                re_view2.DataSource = re_dt2;
            }
        }
    }
}

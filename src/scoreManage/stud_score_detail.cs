/*
 * Edits the personal details of the examinee in one score record. The Load handler shows year,
 * sequence, student number, exam id, course and total as fixed text and copies the editable fields
 * into text boxes. The save button writes the trimmed box values to the record with the same id in
 * the table named from KS_year, KS_xh and tgx. The form closes only when that update reports at
 * least one row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.scoreManage
{
    /// <summary>
    /// 修改成绩记录中的考生信息
    /// </summary>
    public partial class stud_score_detail : Form
    {
        public DataRow score_row = null;

        public stud_score_detail(DataRow score_row)
        {
            InitializeComponent();
            this.score_row = score_row;
        }

        private void stud_score_detail_Load(object sender, EventArgs e)
        {
            try
            {
                score_lab.Text = "年度：" + Convert_Cls.get_fieldvalue_str(score_row["KS_year"]) + "    序号：" + Convert_Cls.get_fieldvalue_str(score_row["KS_xh"])
                    + "    学号：" + Convert_Cls.get_fieldvalue_str(score_row["stud_id"]) + "\r\n\r\n"
                    + "准考证号：" + Convert_Cls.get_fieldvalue_str(score_row["test_id"]) + "    科目：" + Convert_Cls.get_fieldvalue_str(score_row["course"])
                    + "    成绩：" + Convert_Cls.get_fieldvalue_str(score_row["total"]);
                stud_name_box.Text = Convert_Cls.get_fieldvalue_str(score_row["stud_name_new"]);
                // cert_type_box uses the default editable drop-down style, so a value outside its
                // two listed items is shown and saved as typed.
                cert_type_box.Text = Convert_Cls.get_fieldvalue_str(score_row["cert_type_new"]);
                cert_id_box.Text = Convert_Cls.get_fieldvalue_str(score_row["cert_id_new"]);
                xy_box.Text = Convert_Cls.get_fieldvalue_str(score_row["KS_XY"]);
                zy_box.Text = Convert_Cls.get_fieldvalue_str(score_row["KS_ZY_new"]);
                nj_box.Text = Convert_Cls.get_fieldvalue_str(score_row["KS_NJ"]);
                class_box.Text = Convert_Cls.get_fieldvalue_str(score_row["KS_class"]);
            }
            catch
            {
            }
        }

        private void savebtn_Click(object sender, EventArgs e)
        {
            // The table name is rebuilt from the row at save time, for example KS_year 13 and
            // KS_xh 1 give 131tgx.
            string tbl_name = Convert_Cls.get_fieldvalue_str(score_row["KS_year"]) + Convert_Cls.get_fieldvalue_str(score_row["KS_xh"]) + "tgx";
            Stud_Score_Tbl stud = new Stud_Score_Tbl();
            stud.stud_name_new = stud_name_box.Text.Trim();
            stud.cert_type_new = cert_type_box.Text.Trim();
            stud.cert_id_new = cert_id_box.Text.Trim();
            stud.KS_XY = xy_box.Text.Trim();
            stud.KS_ZY_new = zy_box.Text.Trim();
            stud.KS_NJ = nj_box.Text.Trim();
            stud.KS_class = class_box.Text.Trim();
            // A result of zero or less keeps the form open, so the user can retry or cancel.
            if (stud.update_by_long_id(tbl_name, Convert_Cls.get_fieldvalue_str(score_row["id"])) > 0)
            {
                MessageBox.Show("考生信息已保存。");
                this.Close();
            }
            else
            {
                MessageBox.Show("考生信息保存不成功。");
            }
        }

        private void cancelbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

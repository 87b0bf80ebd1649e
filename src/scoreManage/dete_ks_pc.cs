/*
 * Lets the user delete all score records of one exam batch and then rebuilds the registration
 * summary. On load it fetches the list of score tables into tgx_tbl. init_view then adds one grid
 * row for each stud.get_tj_dete row whose num is above 0 and keeps that source DataRow in the grid
 * row's Tag. Clicking the 删除 cell reads the Tag, asks for confirmation and deletes through stud.
 * It then reloads tgx_tbl and the grid and calls refresh_BZrecord to recompute the BZ_record
 * totals from the remaining tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace 新版校级报名管理系统.scoreManage
{
    /// <summary>
    /// 功能:按考试批次删除成绩记录
    /// </summary>
    public partial class dete_ks_pc : Form
    {
        #region 变量

        public Tbl.Stud_Score_Tbl stud = new Tbl.Stud_Score_Tbl();
        public Tbl.BZ_record record = new Tbl.BZ_record(); //报名成绩记录

        /// <summary>
        /// Rows of table names from stud.get_tgx_tbl_name, read by TABLE_NAME; reloaded after each
        /// deletion so init_view and refresh_BZrecord see the current set of tables.
        /// </summary>
        public DataRow[] tgx_tbl;

         #endregion
        public dete_ks_pc()
        {
            InitializeComponent();
        }

       
        #region 事件

        private void dete_ks_pc_Load(object sender, EventArgs e)
        {
            //获取通过率表列表
            tgx_tbl = stud.get_tgx_tbl_name();
            //填充成绩统计表格
            init_view();
        }
        /// <summary>
        /// 默认视图
        /// </summary>
        public void init_view()
        {
            try
            {
                // Clears the grid first so that a refill after a deletion does not duplicate rows.
                tjview.Rows.Clear();
                foreach (DataRow drTabel in tgx_tbl)
                {
                    string tb_name = Convert_Cls.get_fieldvalue_str(drTabel["TABLE_NAME"]);

                    DataTable dtTable = stud.get_Stud_Score_Tbl_dt(tb_name,false);
                    // A null result stops the whole fill with return, leaving only the rows added
                    // so far. An empty table is passed to stud.dete_tbl and produces no grid row.
                    if (dtTable == null)
                        return;
                    else if (dtTable.Rows.Count==0)
                        stud.dete_tbl(tb_name);
                    else
                    {
                        DataTable dt = stud.get_tj_dete(tb_name);
                        if (dt == null)
                            return;

                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                int num = Convert_Cls.get_fieldvalue_int(dr["num"]);
                                // Entries whose num is 0 or less are not shown, so every listed
                                // batch has records to delete.
                                if (num > 0)
                                {
                                    int newrowindex = tjview.Rows.Add();
                                    tjview.Rows[newrowindex].Cells["年度"].Value = Convert_Cls.get_fieldvalue_str(dr["KS_year"]);
                                    tjview.Rows[newrowindex].Cells["考次"].Value = Convert_Cls.get_fieldvalue_str(dr["KS_xh"]);
                                    tjview.Rows[newrowindex].Cells["考试类型"].Value = Convert_Cls.get_fieldvalue_str(dr["KS_type"]);
                                    tjview.Rows[newrowindex].Cells["考生人数"].Value = Convert_Cls.get_fieldvalue_str(dr["num"]);

                                    tjview.Rows[newrowindex].Cells["操作"].Value = "删除";
                                    // The source row is kept in Tag so the click handler can
                                    // rebuild the table name and filter values without querying
                                    // again.
                                    tjview.Rows[newrowindex].Tag = dr;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
      
        private void tjview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string colname = tjview.Columns[e.ColumnIndex].Name;
                switch (colname)
                {
                    case "操作":
                        {
                            int row_index = e.RowIndex;
                            // Clicks on the column header report RowIndex -1 and are ignored.
                            if (row_index < 0)
                                return;

                            DataRow dr = (DataRow)tjview.Rows[row_index].Tag;
                            if (dr == null)
                                return;

                            string ks_year = Convert_Cls.get_fieldvalue_str(dr["KS_year"]);
                            string ks_xh = Convert_Cls.get_fieldvalue_str(dr["KS_xh"]);
                            // The table name is rebuilt as year + sequence + "tgx"; for example,
                            // KS_year "23" and KS_xh "2" give "232tgx". It has to match the names
                            // returned by get_tgx_tbl_name for the delete to reach the right
                            // table.
                            string tb_name = ks_year + ks_xh + "tgx";

                            string ks_type = Convert_Cls.get_fieldvalue_str(dr["KS_type"]);
                            string sh = "确认要删除" + ks_year + "年第" + ks_xh + "次" + ks_type + "成绩记录吗？\r\n\r\n";
                            sh += "1、单击“确认”，执行删除操作，删除后不可复原；\r\n";
                            sh += "2、单击“取消”，取消本次操作；\r\n";
                            DialogResult dlgr = MessageBox.Show(sh, "系统警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (dlgr == DialogResult.OK)
                            {
                                // After the delete, the table list is fetched again before
                                // init_view, which passes any table left empty to stud.dete_tbl;
                                // refresh_BZrecord then recomputes the summary.
                                int num = stud.dete_by_tbl(tb_name, ks_year, ks_xh, ks_type);
                                MessageBox.Show("共删除了" + num + "位考生成绩信息。");

                                tgx_tbl = stud.get_tgx_tbl_name();
                                init_view();
                                //调用报名统计表的方法
                                refresh_BZrecord();
                            }
                        } break;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 刷新报名成绩统计表
        /// </summary>
        public void refresh_BZrecord()
        {
            try
            {
                tgx_tbl = stud.get_tgx_tbl_name();
                // The summary is rebuilt from scratch: it is reset first, then one pass over every
                // score table accumulates counts for each Apply_cert_time.
                record.reset_record(); //重置成绩记录表
                foreach (DataRow drTabel in tgx_tbl)
                {
                    string tb_name = Convert_Cls.get_fieldvalue_str(drTabel["TABLE_NAME"]);

                    //获取报名记录
                    DataTable dt = stud.get_BZ_num(tb_name);
                    if (dt == null)
                        return;

                    foreach (DataRow dr in dt.Rows)
                    {
                        // pc_short is the first three characters of the table name, so "232tgx"
                        // gives "232"; a shorter name throws, and the catch reports it.
                        string pc_short= tb_name.Substring(0, 3);
                        DateTime Apply_cert_time = Convert_Cls.get_fieldvalue_dtime(dr["Apply_cert_time"]);
                        int num = Convert_Cls.get_fieldvalue_int(dr["num"]);
                        // Rows whose Apply_cert_time equals 2001-1-1 are skipped, and the same
                        // date is written as fz_time on newly inserted records.
                        if (!Apply_cert_time.Equals(Convert_Cls.get_fieldvalue_dtime("2001-1-1")))
                        {
                            //获取成绩统计表报名记录
                            DataRow record_row = record.get_KS_PC(Apply_cert_time);
                            if (record_row == null)
                            {
                                DateTime fz_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                                record.insert_BZrecord(num, Apply_cert_time, fz_time, pc_short);
                            }
                            else
                            {
                                //将计次 时间段相同的考次加起来 考生人数=修改记录原人数+新的考号
                                int apply_amount = Convert_Cls.get_fieldvalue_int(record_row["apply_amount"]);
                                apply_amount += num;

                                string KS_PC_new = Convert_Cls.get_fieldvalue_str(record_row["KS_PC"]);
                                // Batch labels are merged as follows: with an existing KS_PC of
                                // "231" and a pc_short of "232", the label becomes "232◎231". If
                                // the existing label has two characters or fewer, or already
                                // contains pc_short, pc_short alone is written.
                                if (KS_PC_new.Length > 2 && !KS_PC_new.Contains(pc_short))
                                    pc_short = pc_short + "◎" + KS_PC_new;

                                record.update_record(apply_amount, Apply_cert_time, pc_short);
                            }
                        }
                    }
                }

                record.dete_record0(); //删除报名为0的记录
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        #endregion

        /// <summary>
        /// 功能:行号标记
        /// </summary>
        private void tjview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                // Draws the 1-based row number at a fixed offset inside the row's bounds, so row
                // index 0 shows 1.
                e.Graphics.DrawString
                    (
                    Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture),
                    e.InheritedRowStyle.Font ?? Control.DefaultFont,
                    b,
                    e.RowBounds.Location.X + 15,
                    e.RowBounds.Location.Y + 4
                    );
            }
        }
    }
}

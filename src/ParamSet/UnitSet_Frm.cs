/*
 * Lists the school's campus records in a grid where they can be added, edited, saved row by row
 * and deleted, and switches the input method out of full-width mode whenever the form is
 * activated. On load it first makes sure the unit table has its lab-contact columns, then fills
 * the grid, and each grid row keeps the DataRow it came from in its Tag. Saving a row compares the
 * edited cells against that stored DataRow to decide between update and insert, and can move the
 * current-campus flag. It also makes sure the test_time table holds a record for the campus under
 * the main form's year and test type. After most successful database changes the grid is reloaded,
 * so rows always reflect the stored state, and the shared connection comes from mainFrm.DB.dbconn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.ParamSet
{
    public partial class UnitSet_Frm : Interface.normal_frm
    {
        public UnitSet_Frm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Win32 input-method calls; OnActivated uses them to detect full-width (full-shape) mode
        /// and toggle it off so typed codes and phone numbers arrive as half-width characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern bool ImmGetOpenStatus(IntPtr himc);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);
        /// <summary>
        /// Conversion-mode bit that marks full-shape input; tested against the mode word returned
        /// by ImmGetConversionStatus.
        /// </summary>
        const int IME_CMODE_FULLSHAPE = 0x0008;
        /// <summary>
        /// Hotkey id passed to ImmSimulateHotKey to flip between full-shape and half-shape input.
        /// </summary>
        const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;
        /// <summary>
        /// The order matters: the column check must run before show_unitview, because filling the
        /// grid reads the lab_Contact and lab_Phone fields, and a missing column would throw inside
        /// show_unitview's silent catch, leaving the grid empty or partly filled.
        /// </summary>
        private void UnitSet_Frm_Load(object sender, EventArgs e)
        {
            init_icon();
            check_add_labcontact(mainFrm.DB.dbconn);
            show_unitview(mainFrm.DB.dbconn);

            // Usage hints shown in label2 below the grid, next to the "操作提示" caption.
            string strText = "1）必须填写正确的学校代码以及正确的学校名称，学校名称字段将用于证书打印字段；\r\n";
            strText += "2）校区名称若无，可不填，若有可写简称，如：天河校区等，用于本地系统区分所在校区信息；";
            label2.Text = strText;
        }
        /// <summary>
        /// 窗体激活时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Each activation re-reads the input context, so the correction applies again after
            // the user switches back from another window.
            IntPtr imc = ImmGetContext(this.Handle);
            if (ImmGetOpenStatus(imc))
            {
                int iMode = 0; int iSentence = 0;
                bool bSuccess = ImmGetConversionStatus(imc, ref iMode, ref iSentence);
                if (bSuccess)
                {
                    // Example: a mode word of 0x0009 ANDed with 0x0008 gives 8, so the toggle
                    // hotkey is sent; 0x0001 gives 0 and nothing changes. The toggle only fires
                    // when the IME is open and the status read succeeded.
                    if ((iMode & IME_CMODE_FULLSHAPE) > 0)
                        ImmSimulateHotKey(this.Handle, IME_CHOTKEY_SHAPE_TOGGLE);
                }
            }
        }

        /// <summary>
        /// Upgrades the unit table in place by adding the lab contact columns when the table has
        /// fewer than 9 columns; any failure is reported in a message box and loading continues.
        /// </summary>
        public void check_add_labcontact(OleDbConnection con)
        {
            try
            {
                新版校级报名管理系统.Tbl.Unit_Mess_Tbl tbl = new 新版校级报名管理系统.Tbl.Unit_Mess_Tbl();
                DataTable dt = tbl.get_unit_mess_tbl_dt(con);
                // A column count of 9 or more is taken to mean the lab contact columns already
                // exist, so the add step runs at most once per table.
                if (dt.Columns.Count < 9)
                {
                    tbl.add_labcontact(con);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("增加实验室联系人列失败！ " + ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the grid from the unit table: one grid row per DataRow, text fields passed
        /// through Convert_Cls helpers, the b_default flag turned into the checkbox, and the
        /// DataRow kept in the row's Tag for later comparison and deletion. Exceptions are
        /// swallowed, so a failure leaves whatever rows were added so far.
        /// </summary>
        public void show_unitview(OleDbConnection con)
        {
            try
            {
                新版校级报名管理系统.Tbl.Unit_Mess_Tbl tbl = new 新版校级报名管理系统.Tbl.Unit_Mess_Tbl();
                DataTable dt = tbl.get_unit_mess_tbl_dt(con);
                // Clearing first lets every save or delete call this again to refresh, without
                // duplicate rows.
                unitview.Rows.Clear();
                int rowid;
                int b_default;
                foreach (DataRow dr in dt.Rows)
                {
                    rowid = unitview.Rows.Add();
                    unitview.Rows[rowid].Cells["校区代码"].Value = Convert_Cls.get_fieldvalue_str(dr["unit_id"]);
                    unitview.Rows[rowid].Cells["学校名称"].Value = Convert_Cls.get_fieldvalue_str(dr["unit_name"]);
                    unitview.Rows[rowid].Cells["校区名称"].Value = Convert_Cls.get_fieldvalue_str(dr["Campus_Name"]);
                    unitview.Rows[rowid].Cells["联系人"].Value = Convert_Cls.get_fieldvalue_str(dr["Contact"]);
                    unitview.Rows[rowid].Cells["电话"].Value = Convert_Cls.get_fieldvalue_str(dr["Phone"]);
                    unitview.Rows[rowid].Cells["实验室联系人"].Value = Convert_Cls.get_fieldvalue_str(dr["lab_Contact"]);
                    unitview.Rows[rowid].Cells["实验室人电话"].Value = Convert_Cls.get_fieldvalue_str(dr["lab_Phone"]);
                    unitview.Rows[rowid].Cells["Email"].Value = Convert_Cls.get_fieldvalue_str(dr["Email"]);
                    // Only a stored value of exactly 1 checks the box; 0, any other number, or
                    // whatever the helper yields for an empty field leaves it unchecked.
                    b_default = Convert_Cls.get_fieldvalue_int_0(dr["b_default"]);
                    if (b_default == 1)
                    {
                        unitview.Rows[rowid].Cells["当前校区"].Value = true;
                    }
                    else
                    {
                        unitview.Rows[rowid].Cells["当前校区"].Value = false;
                    }
                    unitview.Rows[rowid].Cells["保存"].Value = "保存";
                    // The Tag is the snapshot the save handler reads to recover ID, prov_id and
                    // the original campus code, none of which is shown as an editable key.
                    unitview.Rows[rowid].Tag = dr;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles clicks in the button column; all other columns fall through the switch and do
        /// nothing. Exceptions are swallowed, so a failing database call ends the save silently.
        /// </summary>
        private void unitview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string colname = unitview.Columns[e.ColumnIndex].Name;
                switch (colname)
                {
                    case "保存":
                        {
                            int selrowid;
                            selrowid = e.RowIndex;
                            // A click on the column header reports row index -1, which has no data
                            // to save.
                            if (selrowid < 0)
                            {
                                return;
                            }
                            Unit_Mess_Tbl pre_row = new Unit_Mess_Tbl();
                            Unit_Mess_Tbl cur_row = new Unit_Mess_Tbl();
                            // pre_row holds the values as loaded from the database, cur_row holds
                            // what is in the grid cells now.
                            pre_row.init_row((System.Data.DataRow)unitview.Rows[selrowid].Tag);
                            cur_row.init_row(unitview.Rows[selrowid]);
                            // The grid has no ID or prov_id column, so these are copied from the
                            // loaded record; the update needs the stored ID to find the row.
                            cur_row.ID = pre_row.ID;
                            cur_row.prov_id = pre_row.prov_id;

                            // Checked before the length rules: a code must start with a non-zero
                            // digit followed by five digits, e.g. "440101" passes while "040101"
                            // and "44A101" fail.
                            string parten = @"^[1-9][0-9]{5}";
                            if (!System.Text.RegularExpressions.Regex.IsMatch(cur_row.unit_id, parten))
                            {
                                MessageBox.Show("学校代码只能是数字[0~9]组成的6位数字组合,且首位不能为0");
                                return;
                            }

                            // Same form for the lab phone: a leading 1-9 then ten digits, e.g.
                            // "13800138000" passes and "0201234567" fails.
                            parten = @"^[1-9][0-9]{10}";
                            if (!System.Text.RegularExpressions.Regex.IsMatch(cur_row.lab_phone, parten))
                            {
                                MessageBox.Show("实验室联系人电话只能填写11位的手机号码");
                                return;
                            }
                            // Minimum lengths: school name 2, contact 1, phone 2, email 1, lab
                            // contact 1, lab phone 2; campus name is not required, matching the
                            // usage hint.
                            if (cur_row.unit_name.Length < 2 || cur_row.contact.Length < 1
                                || cur_row.phone.Length < 2 || cur_row.email.Length < 1
                                || cur_row.lab_contact.Length < 1 || cur_row.lab_phone.Length < 2
                                )
                            {
                                MessageBox.Show("请输入校区完整的信息", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            // An unchanged campus code means the row is edited in place; any other
                            // code, including one typed into a new row, is treated as a new
                            // campus.
                            if (cur_row.unit_id.Equals(pre_row.unit_id))
                            {
                                if (cur_row.update_unit_mess_tbl_row(mainFrm.DB.dbconn) > 0)
                                {
                                    MessageBox.Show("校区信息已保存。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // The flag is first set to 0 on every unit and then to 1 on
                                    // this one, so at most one campus stays marked current;
                                    // reversing the two calls would clear the new flag too.
                                    if (cur_row.b_default == 1)
                                    {
                                        cur_row.update_unit_mess_tbl_bdefault_allunit(mainFrm.DB.dbconn, 0);
                                        cur_row.update_unit_mess_tbl_bdefault(mainFrm.DB.dbconn, cur_row.unit_id, 1);
                                        MessageBox.Show("当前操作的校区为：" + cur_row.unit_id + "。",
                                            "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    //保证test_time表中存在该校区的记录
                                    DataTable test_dt = mainFrm.test_tbl.find_test_time_tbl_unit(mainFrm.DB.dbconn,
                                        mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                        mainFrm.test_tbl.test_type, cur_row.unit_id);
                                    // A null result means the lookup failed and is only reported;
                                    // an empty table means no record exists yet, and one is
                                    // inserted for the current year, number and test type.
                                    if (test_dt == null)
                                    {
                                        MessageBox.Show("在test_time表中查找该校记录出错");
                                    }
                                    else
                                    {
                                        if (test_dt.Rows.Count == 0)
                                        {
                                            mainFrm.test_tbl.insert_test_time_tbl_unit(mainFrm.DB.dbconn,
                                            mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                            mainFrm.test_tbl.test_type, cur_row.unit_id);
                                        }
                                    }

                                    show_unitview(mainFrm.DB.dbconn);
                                }
                                else
                                {
                                    MessageBox.Show("校区信息保存时发生异常。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else//增加新行
                            {
                                // Insert only when no stored record already uses this code;
                                // otherwise the save is refused with a message and nothing is
                                // written.
                                if (cur_row.get_unit_mess_tbl_row(mainFrm.DB.dbconn, cur_row.unit_id) == null)
                                {
                                    if (cur_row.insert_unit_mess_tbl_row(mainFrm.DB.dbconn) > 0)
                                    {
                                        // Refreshes right after the insert and again at the end,
                                        // after the current flag and test_time record may have
                                        // changed.
                                        show_unitview(mainFrm.DB.dbconn);
                                        MessageBox.Show("增加新校区信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        if (cur_row.b_default == 1)
                                        {
                                            cur_row.update_unit_mess_tbl_bdefault_allunit(mainFrm.DB.dbconn, 0);
                                            cur_row.update_unit_mess_tbl_bdefault(mainFrm.DB.dbconn, cur_row.unit_id, 1);
                                            MessageBox.Show("当前操作的校区为：" + cur_row.unit_id + "。",
                                                "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        //保证test_time表中存在该校区的记录
                                        DataTable test_dt = mainFrm.test_tbl.find_test_time_tbl_unit(mainFrm.DB.dbconn,
                                        mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                        mainFrm.test_tbl.test_type, cur_row.unit_id);
                                        if (test_dt == null)
                                        {
                                            MessageBox.Show("在test_time表中查找该校记录出错");
                                        }
                                        else
                                        {
                                            if (test_dt.Rows.Count == 0)
                                            {
                                                mainFrm.test_tbl.insert_test_time_tbl_unit(mainFrm.DB.dbconn,
                                                mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                                                mainFrm.test_tbl.test_type, cur_row.unit_id);
                                            }
                                        }
                                        show_unitview(mainFrm.DB.dbconn);
                                    }
                                    else
                                    {
                                        MessageBox.Show("增加新校区信息时发生异常。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("已存在校区代码[" + cur_row.unit_id + "]，不能保存。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                        break;
                    case "Delete":
                        {
                            // Only shows a confirmation box; its result is not checked and nothing
                            // is deleted here.
                            MessageBox.Show("确定删除吗?", "删除提示", MessageBoxButtons.OKCancel);
                        }
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns false when the text holds any ASCII or full-width parenthesis or any ASCII or
        /// full-width digit, otherwise true. Example: "天河校区" gives true, "校区2" and "校区（东）" give
        /// false. A null string throws on the first Contains call.
        /// </summary>
        public bool IncludeKH(string str)
        {
            if (str.Contains("("))
            {
                return false;
            }
            if (str.Contains(")"))
            {
                return false;
            }
            if (str.Contains("（"))
            {
                return false;
            }
            if (str.Contains("）"))
            {
                return false;
            }
            if (str.Contains("０"))
            {
                return false;
            }
            if (str.Contains("１"))
            {
                return false;
            }
            if (str.Contains("２"))
            {
                return false;
            }
            if (str.Contains("３"))
            {
                return false;
            }
            if (str.Contains("４"))
            {
                return false;
            }
            if (str.Contains("５"))
            {
                return false;
            }
            if (str.Contains("６"))
            {
                return false;
            }
            if (str.Contains("７"))
            {
                return false;
            }
            if (str.Contains("８"))
            {
                return false;
            }
            if (str.Contains("９"))
            {
                return false;
            }
            if (str.Contains("0"))
            {
                return false;
            }
            if (str.Contains("1"))
            {
                return false;
            }
            if (str.Contains("2"))
            {
                return false;
            }
            if (str.Contains("3"))
            {
                return false;
            }
            if (str.Contains("4"))
            {
                return false;
            }
            if (str.Contains("5"))
            {
                return false;
            }
            if (str.Contains("6"))
            {
                return false;
            }
            if (str.Contains("7"))
            {
                return false;
            }
            if (str.Contains("8"))
            {
                return false;
            }
            if (str.Contains("9"))
            {
                return false;
            }
            return true;
        }
        private void 创建新校区ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 删除选定校区ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void unitview_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Guards against paint events for an index past the last row before indexing Rows.
            if (e.RowIndex >= unitview.Rows.Count)
            {
                return;
            }
            DataGridViewRow selrow = unitview.Rows[e.RowIndex];
            try
            {
                if (selrow.Cells["当前校区"].Value.Equals(true))
                {
                }
            }
            catch { }
        }

        private void 将ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws the 1-based row number in the row header, 20 pixels right and 4 pixels down from
        /// the row's top-left corner; row index 0 shows "1". Control.DefaultFont is used when the
        /// inherited style has no font.
        /// </summary>
        private void unitview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, System.Globalization.CultureInfo.CurrentUICulture),
                    e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Appends an empty row with the current-campus box checked and no stored record; the user
        /// fills it in and presses its save button, which takes the insert path once a code is
        /// typed.
        /// </summary>
        private void createnewunit_tbtn_Click(object sender, EventArgs e)
        {
            try
            {
                int rowid = unitview.Rows.Add();
                unitview.Rows[rowid].Cells["校区代码"].Value = "";
                unitview.Rows[rowid].Cells["学校名称"].Value = "";
                unitview.Rows[rowid].Cells["学校名称"].ToolTipText = "该名称用于打印证书字段，请填写准确的学校名称！";
                unitview.Rows[rowid].Cells["校区名称"].Value = "";
                unitview.Rows[rowid].Cells["联系人"].Value = "";
                unitview.Rows[rowid].Cells["电话"].Value = "";
                unitview.Rows[rowid].Cells["实验室联系人"].Value = "";
                unitview.Rows[rowid].Cells["实验室人电话"].Value = "";
                unitview.Rows[rowid].Cells["Email"].Value = "";
                unitview.Rows[rowid].Cells["当前校区"].Value = true;
                unitview.Rows[rowid].Cells["保存"].Value = "保存";
                // A null Tag marks the row as never saved, since every loaded row carries its
                // DataRow here.
                unitview.Rows[rowid].Tag = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes each selected row's stored record by its ID, counts the rows the database
        /// reports as removed, shows the count, then reloads the grid whether or not anything was
        /// selected or deleted.
        /// </summary>
        private void delunit_tbtn_Click(object sender, EventArgs e)
        {
            if (unitview.SelectedRows.Count > 0)
            {
                int backcount = 0;
                Unit_Mess_Tbl cur_row;
                foreach (DataGridViewRow dgvr in unitview.SelectedRows)
                {
                    cur_row = new Unit_Mess_Tbl();
                    // The stored DataRow, not the edited cells, supplies the ID, so unsaved edits
                    // in the row do not affect which record is deleted.
                    cur_row.init_row((System.Data.DataRow)dgvr.Tag);

                    if (cur_row.delete_unit_mess_tbl_row(mainFrm.DB.dbconn, cur_row.ID) > 0)
                    {
                        backcount++;
                    }
                }
                MessageBox.Show("共删除了" + backcount + "个校区信息。",
                   "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("请选择删除的校区行(单击行头可以选择行)。",
                   "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            show_unitview(mainFrm.DB.dbconn);
        }

        private void setuseunit_tbtn_Click(object sender, EventArgs e)
        {
        }
    }
}

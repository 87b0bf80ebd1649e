/*
 * Assembles one upload batch of certificate-application data. It counts positive apply_amount rows
 * per batch table, checks that students with IF_cert set have photos and complete new fields,
 * writes them into a copy of an Excel template, and copies their photos beside it. dispaly_view
 * must run first, because it sets BZ_KS_PC, the ◎-separated batch list that check_photo,
 * check_data and the photo-matching dialog read. mk_data_Click drives the export: check_photo,
 * then mk_excel (check_data, mk_excel_data, copy_mk_excel), then copy_photo over the same
 * insert_tbl. A false result from check_photo, mk_excel or copy_photo ends the export.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.scoreManage
{
	public class mk_BZ_data : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// ◎-separated batch prefixes written by dispaly_view. Each prefix plus "tgx" names a
        /// student table.
        /// </summary>
        public string BZ_KS_PC = "";
        /// <summary>
        /// Holds the folder the user picks. mk_data_Click then replaces it with a dated subfolder
        /// inside it, which copy_mk_excel and copy_photo write into.
        /// </summary>
        public string Save_path = "";
        /// <summary>
        /// Rows to report, filled by check_data. mk_excel_data sets RowError on rows it could not
        /// write, and copy_mk_excel skips those rows.
        /// </summary>
        public DataTable insert_tbl = new DataTable();
        /// <summary>
        /// mk_data_Click replaces this with today's date at midnight. It is written into the sheet
        /// and used as the key for the BZ_record entry.
        /// </summary>
        public DateTime apply_time = Convert_Cls.get_fieldvalue_dtime("2000-1-1");   //导出办证数据的时间
        /// <summary>
        /// Set by mk_data_Click. It names the subfolder, the .xls file and the photo folder.
        /// </summary>
        public string file_name = "";  // 导出办证excel数据的文件名

        private ToolStrip toolStrip1;
        private ToolStripLabel check_photo_btn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel mk_data;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel refresh_view;
        private Label uptjlab;
        private DataGridView BZ_tj_view;
        private DataGridViewTextBoxColumn 年度;
        private DataGridViewTextBoxColumn 序号;
        private DataGridViewTextBoxColumn 专业;
        private DataGridViewTextBoxColumn 办证人数;
        private ToolStripLabel toolStrip_mkphoto;
        private ToolStripSeparator toolStripSeparator3;
        private FolderBrowserDialog folderdlg;
        private Panel msgpanel;
        private Label msglab;
        private ProgressBar counterbar;
        private Label label2;

		public mk_BZ_data()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip_mkphoto = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.check_photo_btn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mk_data = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.refresh_view = new System.Windows.Forms.ToolStripLabel();
            this.uptjlab = new System.Windows.Forms.Label();
            this.BZ_tj_view = new System.Windows.Forms.DataGridView();
            this.年度 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.办证人数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderdlg = new System.Windows.Forms.FolderBrowserDialog();
            this.msgpanel = new System.Windows.Forms.Panel();
            this.msglab = new System.Windows.Forms.Label();
            this.counterbar = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BZ_tj_view)).BeginInit();
            this.msgpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_mkphoto,
            this.toolStripSeparator1,
            this.check_photo_btn,
            this.toolStripSeparator3,
            this.mk_data,
            this.toolStripSeparator2,
            this.refresh_view});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(605, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStrip_mkphoto
            // 
            this.toolStrip_mkphoto.Name = "toolStrip_mkphoto";
            this.toolStrip_mkphoto.Size = new System.Drawing.Size(77, 22);
            this.toolStrip_mkphoto.Text = "匹配考生相片";
            this.toolStrip_mkphoto.Click += new System.EventHandler(this.toolStrip_mkphoto_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // check_photo_btn
            // 
            this.check_photo_btn.Name = "check_photo_btn";
            this.check_photo_btn.Size = new System.Drawing.Size(113, 22);
            this.check_photo_btn.Text = "检测生成相片完整性";
            this.check_photo_btn.Click += new System.EventHandler(this.check_photo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // mk_data
            // 
            this.mk_data.Name = "mk_data";
            this.mk_data.Size = new System.Drawing.Size(77, 22);
            this.mk_data.Text = "生成上报数据";
            this.mk_data.Click += new System.EventHandler(this.mk_data_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // refresh_view
            // 
            this.refresh_view.Name = "refresh_view";
            this.refresh_view.Size = new System.Drawing.Size(77, 22);
            this.refresh_view.Text = "刷新统计信息";
            this.refresh_view.Click += new System.EventHandler(this.refresh_view_Click);
            // 
            // uptjlab
            // 
            this.uptjlab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uptjlab.BackColor = System.Drawing.Color.LightBlue;
            this.uptjlab.Location = new System.Drawing.Point(0, 25);
            this.uptjlab.Name = "uptjlab";
            this.uptjlab.Size = new System.Drawing.Size(605, 24);
            this.uptjlab.TabIndex = 2;
            this.uptjlab.Text = "上报办证数据统计表";
            this.uptjlab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BZ_tj_view
            // 
            this.BZ_tj_view.AllowUserToAddRows = false;
            this.BZ_tj_view.AllowUserToDeleteRows = false;
            this.BZ_tj_view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BZ_tj_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BZ_tj_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.年度,
            this.序号,
            this.专业,
            this.办证人数});
            this.BZ_tj_view.Location = new System.Drawing.Point(2, 51);
            this.BZ_tj_view.Name = "BZ_tj_view";
            this.BZ_tj_view.ReadOnly = true;
            this.BZ_tj_view.RowTemplate.Height = 23;
            this.BZ_tj_view.Size = new System.Drawing.Size(603, 226);
            this.BZ_tj_view.TabIndex = 3;
            // 
            // 年度
            // 
            this.年度.HeaderText = "年度";
            this.年度.Name = "年度";
            this.年度.ReadOnly = true;
            // 
            // 序号
            // 
            this.序号.HeaderText = "序号";
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            // 
            // 办证人数
            // 
            this.办证人数.HeaderText = "办证人数";
            this.办证人数.Name = "办证人数";
            this.办证人数.ReadOnly = true;
            // 
            // msgpanel
            // 
            this.msgpanel.Controls.Add(this.msglab);
            this.msgpanel.Controls.Add(this.counterbar);
            this.msgpanel.Controls.Add(this.label2);
            this.msgpanel.Location = new System.Drawing.Point(143, 77);
            this.msgpanel.Name = "msgpanel";
            this.msgpanel.Size = new System.Drawing.Size(361, 135);
            this.msgpanel.TabIndex = 5;
            this.msgpanel.Visible = false;
            // 
            // msglab
            // 
            this.msglab.Location = new System.Drawing.Point(60, 27);
            this.msglab.Name = "msglab";
            this.msglab.Size = new System.Drawing.Size(236, 76);
            this.msglab.TabIndex = 2;
            this.msglab.Text = "提示信息";
            // 
            // counterbar
            // 
            this.counterbar.Location = new System.Drawing.Point(1, 106);
            this.counterbar.Name = "counterbar";
            this.counterbar.Size = new System.Drawing.Size(357, 26);
            this.counterbar.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(355, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "相片导出进度框";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mk_BZ_data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 291);
            this.Controls.Add(this.msgpanel);
            this.Controls.Add(this.BZ_tj_view);
            this.Controls.Add(this.uptjlab);
            this.Controls.Add(this.toolStrip1);
            this.Name = "mk_BZ_data";
            this.Text = "生成上报办证数据";
            this.Load += new System.EventHandler(this.mk_BZ_data_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BZ_tj_view)).EndInit();
            this.msgpanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Fills the grid on open; the three action buttons refuse to run while the grid is empty.
        /// </summary>
        private void mk_BZ_data_Load(object sender, EventArgs e)
        {
            this.dispaly_view();
        }

        /// <summary>
        /// Rebuilds the grid and BZ_KS_PC from scratch. For each batch table it asks for apply
        /// counts grouped by year, sequence and new major. Rows with apply_amount &gt; 0 become
        /// grid rows and are summed into the total label. A table enters BZ_KS_PC only if it has at
        /// least one such row.
        /// </summary>
        public void dispaly_view()
        {
            string KS_PC;
            Stud_Score_Tbl Tbl_Stud;
            DateTime from_time;
            DataRow[] pc_ar; // 按批次统计记录数组
            DataTable result_tbl;// 按批次统记录返回的子景
            DataRow[] result_ar; //按"KS_year,KS_xh,KS_ZY_new"分组统记录数子景
            int idx = 0;// 上报考生人数
            int BZ_shu;
            try
            {
                idx = 0; // 上报考生人数清0
                BZ_tj_view.Rows.Clear();
                KS_PC = "";
                Tbl_Stud = new Stud_Score_Tbl();
                // A fixed early cutoff, the same one used by check_photo and check_data.
                from_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                pc_ar = Tbl_Stud.get_tgx_tbl_name();
                foreach (DataRow row in pc_ar)
                {
                    string table_name;
                    table_name = Convert_Cls.get_fieldvalue_str(row["TABLE_NAME"]);
                    // The group-by clause and the leading select columns are passed as text
                    // fragments. The grouping columns must match the select list, or the query
                    // cannot aggregate.
                    result_tbl = Tbl_Stud.get_apply_amount(table_name, from_time
                       , "", " group by KS_year,KS_xh,KS_ZY_new"
                        , " KS_year,KS_xh,KS_ZY_new,");
                    if (result_tbl == null)
                    {
                        MessageBox.Show("统计办证信息出错了");
                    }

                    result_ar = result_tbl.Select("apply_amount > 0");
                    if (result_ar.Length > 0)
                    {
                        foreach (DataRow r in result_ar)
                        {
                            int get_no;
                            get_no = BZ_tj_view.Rows.Add();
                            BZ_tj_view.Rows[get_no].Cells["年度"].Value
                                 = Convert_Cls.get_fieldvalue_str(r["KS_year"]);
                            BZ_tj_view.Rows[get_no].Cells["序号"].Value
                                 = Convert_Cls.get_fieldvalue_str(r["KS_xh"]);
                            BZ_tj_view.Rows[get_no].Cells["专业"].Value
                                 = Convert_Cls.get_fieldvalue_str(r["KS_ZY_new"]);
                            BZ_tj_view.Rows[get_no].Cells["办证人数"].Value
                                 = Convert_Cls.get_fieldvalue_str(r["apply_amount"]);
                            idx = idx + Convert_Cls.get_fieldvalue_int(r["apply_amount"]);
                        }
                        // Only the first three characters of the table name are kept. check_photo
                        // and check_data rebuild the name by appending "tgx". For example,
                        // prefixes 151 and 152 accumulate as "151◎152◎".
                        KS_PC = KS_PC + table_name.Substring(0, 3) + "◎";
                    }
                }
                if (idx > 0)
                {
                    uptjlab.Text = "上报办证数据统计表  总计 " + idx.ToString() + "人";
                }
                else
                {
                    uptjlab.Text = "上报办证数据统计表  总计 0人";
                }
                // Removes the trailing separator so Split does not yield an empty last entry.
                if (KS_PC.EndsWith("◎"))
                    KS_PC = KS_PC.Substring(0, KS_PC.Length - 1);
                BZ_KS_PC = KS_PC;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "出现异常了，亲"); 
            }
        }

        private void check_photo_Click(object sender, EventArgs e)
        {
            if (BZ_tj_view.Rows.Count == 0)
            {
                MessageBox.Show("没有办证数据，请先导入办证考生信息！");
                return;
            }
            // true makes check_photo also announce success, not only failures.
            this.check_photo(true);
        }


        /// <summary>
        /// 检查办证数据是否完整，并且这些数据已导成入相片
        /// </summary>
        /// <returns></returns>
        public bool check_photo(bool fs)
        {

            // Counts, over every batch in BZ_KS_PC, the students with IF_cert set. Each is checked
            // for a photo file under StudPhoto/<table>/. Returns false when any is missing, and
            // also on any exception.
            try
            {
                int stud_sum = 0; //导出考生总数
                int has_sum = 0; //有相片的考生人数
                Stud_Score_Tbl Tbl_Stud = new Stud_Score_Tbl();
                DateTime from_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                // An empty BZ_KS_PC splits into a single empty string, which gives the table name
                // "tgx". The click handlers avoid this by refusing to run while the grid has no
                // rows.
                string[] gk_array = this.BZ_KS_PC.Split('◎');
                int sum = 0;
                foreach (String gk in gk_array)
                {
                    string table_name = gk + "tgx";
                    string add_where = " and IF_cert=true ";
                    DataTable Tb_Photo = Tbl_Stud.search_by_where_time(table_name, add_where, from_time);
                    if (Tb_Photo == null)
                    {
                        MessageBox.Show(table_name + " 查询考生信息出错");
                    }
                    if (Tb_Photo.Rows.Count > 0)
                    {
                        foreach (DataRow r in Tb_Photo.Rows)
                        {
                           string pfile_name = Convert_Cls.get_fieldvalue_str(r["photofile_name"]);
                           if (pfile_name.Length > 0)
                           {

                               // Same folder layout that copy_photo later reads from.
                               string photo_file = Application.StartupPath + @"/StudPhoto/";
                               photo_file = photo_file + table_name + @"/" + pfile_name;
                               if (System.IO.File.Exists(photo_file))
                               {
                                   has_sum++;
                               }
                               else
                               {
                                   sum++;
                               }
                           }
                           else
                           {
                               // A blank photofile_name counts as missing, just like a name whose
                               // file does not exist.
                               sum++;
                           }
                           stud_sum++;
                        }
                    }
                }

                //有的考试却没有生成考生相片
                string msg = "";
                // For example, 10 students with 8 files found give "共有考生 10 人，其中有相片 8 人，未有相片2人"
                // and a false result.
                if (sum > 0)
                {
                    msg = "共有考生 " + stud_sum.ToString()
                    + " 人，其中有相片 " + has_sum + " 人，未有相片"
                    + sum.ToString() + "人，请匹配完整相片再生成上报数据！";
                    MessageBox.Show(msg);
                    return false;
                }
                else
                {
                    // mk_data_Click passes false, so a successful check does not interrupt the
                    // export with a message.
                    if (fs)
                    {
                        msg = "所有办证考生都已有相片，可以生成上报数据!";
                        MessageBox.Show(msg);
                    }
                    
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }


        private void refresh_view_Click(object sender, EventArgs e)
        {
           this.dispaly_view();
        }

        /// <summary>
        /// The order matters. apply_time and file_name must be set before mk_excel uses them, and
        /// copy_photo needs the insert_tbl that mk_excel's check_data fills.
        /// </summary>
        private void mk_data_Click(object sender, EventArgs e)
        {
            if (BZ_tj_view.Rows.Count == 0)
            {
                MessageBox.Show("没有办证数据，请先导入办证考生信息！");
                return;
            }

            DialogResult result;
            result = folderdlg.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            Save_path = folderdlg.SelectedPath;
            if (!System.IO.Directory.Exists(Save_path))
            {
                return;
            }
            // Runs after the folder choice, so a failed photo check still leaves no output behind.
            if (!check_photo(false))
            {
                return;
            }
            // Built from the date parts only, so apply_time carries no time of day. Every export
            // on the same day therefore shares one BZ_record key.
            string apply_time_str = DateTime.Now.Year.ToString()
                + "-" + DateTime.Now.Month.ToString()
                + "-" + DateTime.Now.Day.ToString();
            this.apply_time = Convert_Cls.get_fieldvalue_dtime(apply_time_str);
            // For example, a test_type T exported today gives "T" plus the formatted date plus
            // "办证数据". This string is used as both the folder name and the file name.
            this.file_name = mainFrm.test_tbl.test_type + Format_Cls.format_datetime((object)apply_time,1) + "办证数据";
            // Overwrites the chosen folder with the dated subfolder. copy_mk_excel and copy_photo
            // rely on this new value.
            Save_path = System.IO.Path.Combine(Save_path, this.file_name);
            // 创建上报办证目录
            FIO.create_dir(Save_path);
            if (!System.IO.Directory.Exists(Save_path))
            {
                return;
            }
            if (!this.mk_excel())
            {
                return;
            }
            if (!this.copy_photo())
            {
                return;
            }
            MessageBox.Show("生成办证信息无误，请把办证数据" + Save_path + "文件上报考试管理中心");
        }
        // 生成excel数据
        public bool mk_excel()
        {
            // Shows a progress window, validates and loads insert_tbl through check_data, and
            // fills a fresh template copy in CERTData. It then hands the workbook to
            // copy_mk_excel. The outer finally always closes the progress window.
            ShowMsgFrm msgfrm = new ShowMsgFrm();
            msgfrm.Show();
            try
            {
                msgfrm.setmsg("开始检测办证数据...");
                System.Threading.Thread.Sleep(1000);
                // 第一步，检测要上报数据是否完整
                if (!check_data())
                {
                    return false;
                }

                msgfrm.setmsg("开始生成办证数据...");
                System.Threading.Thread.Sleep(1000);
                
                // The working copy lives under the application folder. Only the copy made by
                // copy_mk_excel goes to the upload folder.
                string db_file = Application.StartupPath + @"/CERTData/" + this.file_name + ".xls";

                // 第二步，复制空白模版到指定Excel办证数据
                copy_db_file(db_file);

                DBConnection dbconn = new DBConnection();
                int rowsum;
                try
                {
                    dbconn.OpenExcel(db_file, true);
                    // A count of 0 stops the export. A -1 from an exception inside mk_excel_data
                    // is not 0, so it passes this test.
                    rowsum= mk_excel_data(dbconn.dbconn,this.insert_tbl);
                    if (rowsum == 0)
                    {
                        MessageBox.Show("生成的excel数据为空！");
                        return false;
                    }
                    msgfrm.setmsg("上报记录数为" + rowsum.ToString() );
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("生成数据出错" + ex.Message);
                    return false;
                }
                finally
                {
                    dbconn.dbclose();
                }
                // Runs after the inner finally has closed the connection, so the copy is taken
                // from the finished workbook.
                string new_path = this.Save_path + @"/" + this.file_name + ".xls";
                copy_mk_excel(db_file, new_path);

               return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                msgfrm.setmsg("上报数据已生成，开始复制办证考生相片。");
                System.Threading.Thread.Sleep(1000);
                msgfrm.Close();
            }

        }

        //把生成的excel数据复制或上报路径，并记录已上报的考生报名减证数据
        public bool copy_mk_excel(string excel_path, string new_file)
        {
            // Copies the workbook, overwriting any earlier file. It then stamps apply_time on each
            // written student, found by id in its year+sequence "tgx" table, and adds this run's
            // count and batches to the BZ_record entry for the date. Any exception returns false.
            try
            {
                System.IO.File.Copy(excel_path, new_file, true);
                Application.DoEvents();
                if (!System.IO.File.Exists(new_file))
                {
                    return false;
                }

                Stud_Score_Tbl Tbl_Stud = new Stud_Score_Tbl();
                string KS_PC = "";
                int shu = 0;
                foreach (DataRow row in this.insert_tbl.Rows)
                {
                    // Rows that mk_excel_data failed to insert carry a RowError, so they are
                    // neither stamped nor counted.
                    if (row.HasErrors)
                    {
                        continue;
                    }
                    string KS_PC_ls;
                    KS_PC_ls = Convert_Cls.get_fieldvalue_str(row["KS_year"])
                        + Convert_Cls.get_fieldvalue_str(row["KS_xh"]);
                    string table_name = KS_PC_ls + "tgx";
                    // Builds the list of distinct batches in this run. The check is a substring
                    // match on the accumulated string.
                    if (!KS_PC.Contains(KS_PC_ls))
                    {
                        KS_PC = KS_PC + KS_PC_ls + "◎";
                    }
                    string id = Convert_Cls.get_fieldvalue_str(row["id"]);
                    Tbl_Stud.update_applytime_long_id(table_name,id,apply_time);
                    shu++;
                }
                if (KS_PC.EndsWith("◎"))
                {
                    KS_PC = KS_PC.Substring(0, KS_PC.Length - 1);
                }

                //记录每次上报数据
                BZ_record Tbl_BZ = new BZ_record();
                DataRow apply_time_row = Tbl_BZ.get_KS_PC(this.apply_time);
                // A first export for the date inserts a new record. A later one on the same day
                // merges the batches and adds to the count. For example, an existing record of 20
                // for "151" plus 5 rows from 151 and 152 becomes 25 for "151◎152".
                if (apply_time_row == null)
                {
                    Tbl_BZ.insert_record(shu, this.apply_time, KS_PC);
                }
                else
                {
                    string old_KS_PC = Convert_Cls.get_fieldvalue_str(apply_time_row["KS_PC"]);
                    string[] ar_KS_PC = KS_PC.Split('◎');
                    foreach (string s_KS_PC in ar_KS_PC)
                    {
                        if (!old_KS_PC.Contains(s_KS_PC))
                        {
                            old_KS_PC = old_KS_PC + "◎" + s_KS_PC;
                        }
                    }
                    if (old_KS_PC.EndsWith("◎"))
                    {
                        old_KS_PC = old_KS_PC.Substring(0, old_KS_PC.Length - 1);
                    }
                    int xx;
                    xx = Convert_Cls.get_fieldvalue_int(apply_time_row["apply_amount"]) + shu;
                    Tbl_BZ.update_record(xx, this.apply_time, old_KS_PC);
                }
                return true;
            }
            catch
            {
                return false;

            }
        }

        // 上报的数据是否完整，都填写齐了
        public bool check_data()
        {
            // Collects every IF_cert row from all batches into insert_tbl. It then rejects the
            // upload if any row has a new certificate type, certificate number or major that is
            // null or shorter than two characters.
            try
            {
                Stud_Score_Tbl Tbl_Stud = new Stud_Score_Tbl();
                DateTime from_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                string[] gk_array = this.BZ_KS_PC.Split('◎');
                int sum = 0;
                foreach (String gk in gk_array)
                {
                    string table_name = gk + "tgx";
                    string add_where = " and IF_cert=true ";
                    DataTable Tb_ls = Tbl_Stud.search_by_where_time(table_name, add_where, from_time);
                    if (Tb_ls == null)
                    {
                        MessageBox.Show(table_name + " 查询考生信息出错");
                    }
                    if (Tb_ls.Rows.Count > 0)
                    {
                        // sum counts tables that have rows, not students. The first such table
                        // becomes insert_tbl itself, and rows from later tables are imported into
                        // it.
                        if (sum == 0)
                        {
                            this.insert_tbl =  Tb_ls;
                        }
                        else
                        {
                            foreach (DataRow r in Tb_ls.Rows)
                            {
                                this.insert_tbl.ImportRow(r);
                            }
                        }
                        sum++;
                    }

                }

                DataRow[] result_ar;
                // 检测证件类型是否填写完整
                result_ar = this.insert_tbl.Select("cert_type_new is null or len(cert_type_new)<2");
                if (result_ar.Length > 0)
                {
                    MessageBox.Show("上报数据中考生数据（证件类型）不完整");
                    return false;
                }
                // 检测证件号码是否填写完整
                result_ar = this.insert_tbl.Select("cert_id_new is null or len(cert_id_new)<2");
                if (result_ar.Length > 0)
                {
                    MessageBox.Show("上报数据中考生数据（证件号码）不完整");
                    return false;
                }

                // 专业
                result_ar = this.insert_tbl.Select("KS_ZY_new is null or len(KS_ZY_new)<2");
                if (result_ar.Length > 0)
                {
                    MessageBox.Show("上报数据中考生数据（专业）不完整");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        // 把在在库的数据导出来excel里
        public int mk_excel_data(System.Data.OleDb.OleDbConnection con,DataTable stud)
        {
            // Writes each row through insert_into_excel. The sequence number advances only on
            // success, so written rows stay numbered 1, 2, 3… without gaps. For example, with 5
            // rows where the third fails, the numbers 1 to 4 are written, the third row gets a
            // RowError, and the method returns 4.
            try
            {
                int stud_idx = 1;
                string apply_time_str = Format_Cls.format_datetime((object)this.apply_time,1);
                foreach (DataRow row in stud.Rows)
                {
                    int add_row;
                    add_row = this.insert_into_excel(con, row, stud_idx,apply_time_str);
                    if (add_row > 0)
                    {
                        stud_idx++;
                    }
                    else
                    {
                        row.RowError = "未写入excel";
                    }
                }
                // stud_idx starts at 1, so this is the number of rows actually written.
                return stud_idx-1;
            }
            catch
            {
                return -1;
            }

        }

        //复制模版excrl库
        public bool copy_db_file(string new_file)
        {
            // Copies the blank template over new_file, overwriting any earlier copy. Returns false
            // if the template is absent or the copy cannot be found afterwards.
            try
            {
                string old_db = Application.StartupPath + @"/DB/考生申请领证模版.xls";
                if (!System.IO.File.Exists(old_db))
                {
                    return false;
                }
                System.IO.File.Copy(old_db, new_file,true);
                Application.DoEvents();
                if (System.IO.File.Exists(new_file))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public int insert_into_excel(System.Data.OleDb.OleDbConnection con, DataRow stud ,int ridx,string apply_time)
        {
            try
            {
                // The sheet must already have these headers, which is why mk_excel fills a copy of
                // the template rather than a new file.
                string sql = "insert into [领证申请表$] (顺序号,学校代码,年度,序号,学号,准考证号,科目,登记时间,姓名,证件类型,证件号码,专业,相片文件)  values ";
                sql += "(@NO,@Unit_ID,@KS_year,@KS_xh,@stud_id,@test_id,@course,@apply_time,@stud_name,@cert_type,@cert_id,@KS_ZY,@photofile)";
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql,con);
                // The OLE DB provider binds parameters by position, not by name. The order of the
                // Add calls must match the order of the placeholders in the VALUES list, which it
                // does.
                cmd.Parameters.Add("@NO", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@Unit_ID", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@KS_year", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@KS_xh", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@stud_id", System.Data.OleDb.OleDbType.WChar);

                cmd.Parameters["@NO"].Value = ridx.ToString();//顺序号
                cmd.Parameters["@Unit_ID"].Value = Convert_Cls.get_fieldvalue_str(stud["Unit_ID"]);//学校代码
                cmd.Parameters["@KS_year"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_year"]);//年度
                cmd.Parameters["@KS_xh"].Value = Convert_Cls.get_fieldvalue_str(stud["KS_xh"]);//序号
                cmd.Parameters["@stud_id"].Value = Convert_Cls.get_fieldvalue_str(stud["stud_id"]);//学号
                cmd.Parameters.Add("@test_id", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@course", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@apply_time", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@stud_name", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@cert_type", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@cert_id", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@KS_ZY", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters.Add("@photofile", System.Data.OleDb.OleDbType.WChar);
                cmd.Parameters["@test_id"].Value = Convert_Cls.get_fieldvalue_str(stud["test_id"]);//准考证
                cmd.Parameters["@course"].Value = Convert_Cls.get_fieldvalue_str(stud["course"]);//科目
                cmd.Parameters["@apply_time"].Value = apply_time;
                //姓名
                string stud_name = Convert_Cls.get_fieldvalue_str(stud["stud_name_new"]);
                // This and the next three fields write the new value only when it differs from the
                // original; an unchanged value is written as an empty string. For example, cert_id
                // "X" and cert_id_new "X" give a blank cell.
                if (Convert_Cls.get_fieldvalue_str(stud["stud_name"]).Equals(stud_name))
                {
                    stud_name = "";
                }
                cmd.Parameters["@stud_name"].Value = stud_name;
                //证件类型
                string cert_type = Convert_Cls.get_fieldvalue_str(stud["cert_type_new"]);
                if (Convert_Cls.get_fieldvalue_str(stud["cert_type"]).Equals(cert_type))
                {
                    cert_type = "";
                }
                cmd.Parameters["@cert_type"].Value = cert_type;

                //证件号码
                string cert_id = Convert_Cls.get_fieldvalue_str(stud["cert_id_new"]);
                if (Convert_Cls.get_fieldvalue_str(stud["cert_id"]).Equals(cert_id))
                {
                    cert_id = "";
                }
                cmd.Parameters["@cert_id"].Value = cert_id;


                //KS_ZY
                string KS_ZY = Convert_Cls.get_fieldvalue_str(stud["KS_ZY_new"]);
                if (Convert_Cls.get_fieldvalue_str(stud["KS_ZY"]).Equals(KS_ZY))
                {
                    KS_ZY = "";
                }
                cmd.Parameters["@KS_ZY"].Value = KS_ZY;

                // photo_file
                cmd.Parameters["@photofile"].Value = Convert_Cls.get_fieldvalue_str(stud["photofile_name"]);
                int rows;
                rows =   cmd.ExecuteNonQuery();
                cmd.Dispose();
                return rows;

            }
            catch (Exception ex)
            {
                // -1 tells mk_excel_data that the row was not written.
                MessageBox.Show(ex.Message);
                return -1;
            }

        }

        //复制相片到excel中指定目录下
        public bool copy_photo()
        {
            // Copies each insert_tbl photo into "<Save_path>/<file_name>相片", overwriting files of
            // the same name. The panel shows which student is being copied. Returns false if the
            // folder cannot be created or an exception occurs.
            try
            {
                string save_path = Save_path + @"/"+ file_name +"相片";
                FIO.create_dir(save_path);
                if (!System.IO.Directory.Exists(save_path))
                {
                    return false;
                }
                string photo_path = Application.StartupPath + @"/StudPhoto/";
                this.msgpanel.Visible = true;
                this.msgpanel.Refresh();
                System.Threading.Thread.Sleep(10);
                this.counterbar.Minimum = 0;
                // The maximum is the row count, but the bar advances only when a file is copied,
                // so it can stop short of full.
                this.counterbar.Maximum = this.insert_tbl.Rows.Count;
                this.counterbar.Value = 0;
                foreach (DataRow r in insert_tbl.Rows)
                {
                    string show_str = "正在拷贝考生相片...\r\n";
                    show_str = show_str + "姓名：" + Convert_Cls.get_fieldvalue_str(r["stud_name_new"]) + "\r\n";
                    show_str = show_str + "学号：" + Convert_Cls.get_fieldvalue_str(r["stud_id"]) + "\r\n";
                    show_str = show_str + "证件号码：" + Convert_Cls.get_fieldvalue_str(r["cert_id_new"]) + "\r\n";
                    this.msglab.Text = show_str;


                    string photo_file = Convert_Cls.get_fieldvalue_str(r["photofile_name"]);
                    // Rebuilt from KS_year and KS_xh. It must equal the prefix-plus-"tgx" name
                    // that check_photo checked, or photos found there will not be found here.
                    string table_name = Convert_Cls.get_fieldvalue_str(r["KS_year"])
                        + Convert_Cls.get_fieldvalue_str(r["KS_xh"]) + "tgx";
                    string new_photo_file = save_path + @"/" + photo_file;
                    if (photo_file.Length > 0)
                    {
                        string old_photo_file = photo_path + table_name
                            + @"/" + photo_file;
                        if (System.IO.File.Exists(old_photo_file))
                        {
                            System.IO.File.Copy(old_photo_file, new_photo_file,true);
                            this.counterbar.Value = this.counterbar.Value + 1;
                            this.counterbar.Refresh();
                        }
                    }
                }
                this.msgpanel.Visible = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the photo-matching dialog for the batches in BZ_KS_PC.
        /// </summary>
        private void toolStrip_mkphoto_Click(object sender, EventArgs e)
        {
            if (BZ_tj_view.Rows.Count == 0)
            {
                MessageBox.Show("没有办证数据，请先导入办证考生信息！");
                return;
            }
            // ShowDialog blocks this form until matching is finished.
            photo_match photo = new photo_match(this.BZ_KS_PC);
            photo.StartPosition = FormStartPosition.CenterScreen;
            photo.ShowDialog();

        }
	}
}

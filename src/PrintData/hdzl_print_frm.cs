/*
 * Lets the user choose students from Student_Mess in one of three ways: all rows, one test number,
 * or cascading filters on Acad_Name, Depa_Name, Spec_Name, Grade_Name and Class_Name. The chosen
 * rows are shown in studview and printed 18 to an A4 page, each with name, ID, certificate number,
 * course, class data, a signature label and a photo. print_stud_data computes page_count,
 * positions current_idx and opens a PrintPreviewDialogEx that renders every page from its own
 * document. The preview's print button prints printDocument instead, whose BeginPrint shows a
 * PrintDialog and restarts the print for the chosen page range. The fields stud_dt, current_idx,
 * print_idx and print_max_idx and the static show_dlg are shared state that the BeginPrint,
 * PrintPage and EndPrint handlers read and advance page by page; in 按班打印 mode (byclasschbox) rows
 * are sorted by the five name columns and each class starts a new page, which get_page_count,
 * count_idx and PrintPage all decide with the same pipe-joined key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.PrintData
{
    /// <summary>
    /// Form holding the filter controls, the student grid and the print pipeline; init_icon, called
    /// on load, is inherited from normal_frm because it is not declared here.
    /// </summary>
    public class hdzl_print_frm : normal_frm
    {
        /// <summary>
        /// Rows drawn per page; PrintPage places rows 15 mm apart, so 18 rows span 270 mm of the A4
        /// height before the 9 mm offset that Print_Hdzl_Content adds.
        /// </summary>
        public const int page_size =18;
        /// <summary>
        /// Rows currently listed in studview; print_stud_data may replace it with a sorted copy,
        /// and the context-menu print swaps it for the selected rows until the preview closes.
        /// </summary>
        public DataTable stud_dt;
        /// <summary>
        /// Total pages for stud_dt from get_page_count; also the upper bound that
        /// printDocument_BeginPrint accepts for a page range.
        /// </summary>
        public int page_count;

        /// <summary>
        /// Preview controller that, after each rendered page, writes that page's image to save_path
        /// as 第N页.jpg, where N is the 1-based count of pages rendered so far.
        /// </summary>
        public class PreviewPrintControllerEX : PreviewPrintController
        {
            /// <summary>
            /// Target folder for the page images; Stripbutton2_Click sets it from the folder dialog
            /// before printing.
            /// </summary>
            public string save_path = "";
            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                // The base call runs first so the page just finished is already in the preview
                // list; the last array entry is then that page, and the array length is its page
                // number.
                base.OnEndPage(document, e);
                PreviewPageInfo[] page_infos = GetPreviewPageInfo();
                PreviewPageInfo page_info = page_infos[page_infos.Length - 1];
                // Example: the third page rendered ends up with three entries, so the file is
                // named 第3页.jpg and holds the third entry's image.
                page_info.Image.Save(Path.Combine(save_path, "第"+ page_infos.Length.ToString() + "页.jpg"));
            }
        }

        /// <summary>
        /// Preview dialog whose toolbar gains three buttons: print through the form's printDocument
        /// with a page-range dialog, print to a virtual document printer, and save each page as an
        /// image file.
        /// </summary>
        public class PrintPreviewDialogEx : PrintPreviewDialog
        {
            /// <summary>
            /// Owning form; gives the buttons access to its printDocument and saveDlg.
            /// </summary>
            hdzl_print_frm p_frm;

            public PrintPreviewDialogEx(hdzl_print_frm fr)
            {
                p_frm = fr;
                ToolStrip tool;
                // Looks through the dialog's child controls for the standard ToolStrip toolbar and
                // rebuilds its buttons.
                foreach (Control c in this.Controls)
                {
                    if (c.GetType() == typeof(ToolStrip))
                    {
                        tool = c as ToolStrip;
                        // Order matters: the custom print button goes to index 0, the two save
                        // buttons go before the last existing item, and RemoveAt(1) then drops
                        // what was the toolbar's original first item, shifted to index 1 by the
                        // first insert.
                        tool.Items.Insert(0, CreatePrintsetButton0());
                        tool.Items.Insert(tool.Items.Count - 1, CreatePrintsetButton1());
                        tool.Items.Insert(tool.Items.Count - 1, CreatePrintsetButton2());
                        tool.Items.RemoveAt(1);
                    }
                }
                //Mono 的预览窗口工具栏是 ToolBar：另加工具条放置这三个按钮，并移除原有的打印按钮
                if (this.Controls[0] is ToolBar)
                {
                    // Only Controls[0] is checked for a ToolBar, so this branch relies on that
                    // toolbar being the first child control.
                    this.Controls.Add(new ToolStrip(CreatePrintsetButton0(), CreatePrintsetButton1(), CreatePrintsetButton2()));
                    ((ToolBar)this.Controls[0]).Buttons.RemoveAt(0);
                }
            }

            /// <summary>
            /// Builds the print button wired to Stripbutton0_Click; since only the image is
            /// displayed, the Text becomes the tooltip.
            /// </summary>
            private ToolStripButton CreatePrintsetButton0()
            {
                ToolStripButton button = new ToolStripButton();
                button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                button.Image = Properties.Resources.print_setting;
                button.ImageTransparentColor = Color.Magenta;
                button.Name = "print_setting_StripButton";
                button.Size = new System.Drawing.Size(23, 22);
                button.Text = "打印";
                button.Click += new EventHandler(Stripbutton0_Click);
                return button;
            }
            /// <summary>
            /// Builds the save-to-file button wired to Stripbutton1_Click.
            /// </summary>
            private ToolStripButton CreatePrintsetButton1()
            {
                ToolStripButton button = new ToolStripButton();
                button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                button.Image = Properties.Resources.save_document;
                button.ImageTransparentColor = Color.Magenta;
                button.Name = "save_document_StripButton";
                button.Size = new System.Drawing.Size(23, 22);
                button.Text = "保存为文件";
                button.Click += new EventHandler(Stripbutton1_Click);
                return button;
            }
            /// <summary>
            /// Builds the save-as-images button wired to Stripbutton2_Click.
            /// </summary>
            private ToolStripButton CreatePrintsetButton2()
            {
                ToolStripButton button = new ToolStripButton();
                button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                button.Image = Properties.Resources.save_jpg;
                button.ImageTransparentColor = Color.Magenta;
                button.Name = "save_jpg_StripButton";
                button.Size = new System.Drawing.Size(23, 22);
                button.Text = "另存jpg文件";
                button.Click += new EventHandler(Stripbutton2_Click);
                return button;
            }
            /// <summary>
            /// Prints printDocument rather than the preview's own document, so
            /// printDocument_BeginPrint runs and the user picks a page range first.
            /// </summary>
            private void Stripbutton0_Click(object sender, EventArgs e)
            {
                p_frm.printDocument.Print();
            }
            private void Stripbutton2_Click(object sender, EventArgs e)
            {
                // Re-renders the preview's document through PreviewPrintControllerEX so each page
                // is written as an image into the chosen folder; cancelling the folder dialog does
                // nothing.
                PreviewPrintControllerEX pr = new PreviewPrintControllerEX();
                p_frm.saveDlg.Description = "准备将打印的文件转为图片，请选择保存的路径";
                if (p_frm.saveDlg.ShowDialog() == DialogResult.OK)
                {
                    pr.save_path = p_frm.saveDlg.SelectedPath;
                    // The previous controller is put back after Print so later prints from this
                    // dialog go to a printer again instead of to image files.
                    PrintController old_controller = Document.PrintController;
                    Document.PrintController = pr;
                    // Document here is printDocument2 from print_stud_data; its BeginPrintEX
                    // handler resets current_idx and print_idx while show_dlg is true, so every
                    // page is rendered from the first row.
                    Document.Print();
                    Document.PrintController = old_controller;
                }
            }
            /// <summary>
            /// Prints the preview's document to the first of two named virtual document printers
            /// that PrinterSettings reports as valid, so the output goes to a file; with neither
            /// installed it shows a message and prints nothing.
            /// </summary>
            private void Stripbutton1_Click(object sender, EventArgs e)
            {
                PrinterSettings ps = new PrinterSettings();
                try { ps.PrinterName = "Microsoft XPS Document Writer"; } catch { }//Mono 中设置本机没有的打印机时会抛出异常
                // IsValid is false when the named printer is not installed, which moves on to the
                // second name.
                if (ps.IsValid)
                {
                    Document.PrinterSettings = ps;
                }
                else
                {
                    try { ps.PrinterName = "Microsoft Office Document Image Writer"; } catch { }//Mono 中设置本机没有的打印机时会抛出异常
                    if (ps.IsValid)
                    {
                        Document.PrinterSettings = ps;
                    }
                    else
                    {
                        MessageBox.Show("本机没有安装虚拟打印机，请安装虚拟机或完全安装office软件后再保存文件。");
                        return;
                    }
                }
                // Prints all pages, because BeginPrintEX resets the row and page counters before
                // the first page.
                Document.Print();
            }
        }

        /// <summary>
        /// Preview dialog most recently opened by print_stud_data.
        /// </summary>
        public PrintPreviewDialogEx ppd;

        /// <summary>
        /// Static, so shared by every instance: true means the next printDocument print shows the
        /// range dialog and the preview may render; false marks the second, real printing pass.
        /// EndPrint sets it back to true.
        /// </summary>
        public static bool show_dlg = true;
        /// <summary>
        /// Index of the last row drawn; -1 means PrintPage starts at row 0, since it increments
        /// before reading a row.
        /// </summary>
        public int current_idx=-1;
        /// <summary>
        /// Number of the last page drawn; PrintPage increments it first and prints it in the
        /// header.
        /// </summary>
        public int print_idx;
        /// <summary>
        /// Last page number to draw; PrintPage asks for another page only while print_idx is below
        /// it.
        /// </summary>
        public int print_max_idx;
        public int current_page;
        private System.ComponentModel.IContainer components;
        private PageSetupDialog pagesetupdlg;
        private PrintDocument printDocument;
        private PrintDialog printdlg;
        private PrintPreviewDialog pPreviewDlg;
        private GroupBox groupBox1;
        private Label HelpLab;
        private GroupBox groupBox4;
        private Button FS3Btn;
        private ComboBox BJCombo;
        private CheckBox BJCheckBox;
        private ComboBox NJCombo;
        private CheckBox NJCheckBox;
        private ComboBox ZYCombo;
        private CheckBox ZYCheckBox;
        private ComboBox XBCombo;
        private CheckBox XBCheckBox;
        private ComboBox XYCombo;
        private CheckBox XYCheckBox;
        private GroupBox groupBox3;
        private Button FS2Btn;
        private ComboBox tnocombo;
        private Label label1;
        private GroupBox groupBox2;
        private Button FS1Btn;
        private DataGridView studview;
        private ContextMenuStrip printmenu;
        private ToolStripMenuItem 打印ToolStripMenuItem;
        private DataGridViewTextBoxColumn 班别;
        private DataGridViewTextBoxColumn 学号;
        private DataGridViewTextBoxColumn 姓名;
        private DataGridViewTextBoxColumn 性别;
        private DataGridViewTextBoxColumn 场次;
        private DataGridViewTextBoxColumn 实验室;
        private DataGridViewTextBoxColumn 考试日期;
        private DataGridViewTextBoxColumn 座位号;
        private DataGridViewTextBoxColumn 考试时间;
        private DataGridViewTextBoxColumn 科目;
        private DataGridViewTextBoxColumn 相片;
        private DataGridViewTextBoxColumn 学院名称;
        private DataGridViewTextBoxColumn 系别;
        private DataGridViewTextBoxColumn 专业;
        private DataGridViewTextBoxColumn 年级;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private Button print_certbtn;
        private CheckBox byclasschbox;
        private FolderBrowserDialog saveDlg;
        private Label label_tip;
        private Button FS_ADD;
        private TextBox FStext;
        private ComboBox FScombo;

        public hdzl_print_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Points the page setup dialog at whatever PrintDocument printDocument currently holds;
        /// print_stud_data creates a new instance each time it runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            pagesetupdlg.Document = this.printDocument;
            pagesetupdlg.ShowDialog();
        }
        /// <summary>
        /// Refills the test-number combo for the given unit and test; when the lookup returns null
        /// the list stays empty.
        /// </summary>
        public void init_testnolist(string unit_id,string year_id, string year_no, string test_type)
       {
           tnocombo.Items.Clear();
           新版校级报名管理系统.Tbl.Student_Mess_Tbl sm = new 新版校级报名管理系统.Tbl.Student_Mess_Tbl();
           DataTable dt = sm.get_Student_Mess_Tbl_testno_dt(unit_id, year_id, year_no, test_type);
           if (dt == null)
           {
               return;
           }
           string test_no;
           foreach (DataRow r in dt.Rows)
           {
               // Each row's test_no becomes one combo item, in the order the table returns them.
               test_no = Convert_Cls.get_fieldvalue_str(r["test_no"]);
               tnocombo.Items.Add(test_no);
           }
       }
        /// <summary>
        /// Loads the distinct Acad_Name values for the current year_id, year_no and test_type,
        /// sorted, into XYCombo and preselects the first.
        /// </summary>
        public void getXY()
        {
            string sql = "";
            sql = "select Acad_Name from Student_Mess where year_id=? and year_no=? and test_type=? group by Acad_Name order by Acad_Name";
             OleDbCommand myoledbcmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
             // OLE DB binds the '?' markers by position, so these parameters must be added in the
             // order year_id, year_no, test_type to match the SQL; their names play no part in
             // binding.
             myoledbcmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
             myoledbcmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
             myoledbcmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
             myoledbcmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
             myoledbcmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
             myoledbcmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

             OleDbDataAdapter myoledbda = new OleDbDataAdapter();
             DataTable dt = new DataTable();
             myoledbda.SelectCommand = myoledbcmd;
             // Fill opens the connection itself when it is closed and closes it again afterwards.
             myoledbda.Fill(dt);
             XYCombo.Items.Clear();
             int xh=0;
             string Acad_Name;
             foreach (DataRow r in dt.Rows)
             {
                 xh++;
                 Acad_Name = Convert_Cls.get_fieldvalue_str(r["Acad_Name"]);
                 // Empty or null values are listed as the item "NULL" so they can be chosen;
                 // getWhere turns that text back into an empty-or-null test.
                 if (Acad_Name.Length < 1)
                     Acad_Name = "NULL";
                 // xh counts rows so only the first value becomes the combo text; with no rows the
                 // previous text is left in place.
                 if (xh == 1)
                     XYCombo.Text = Acad_Name;
                 XYCombo.Items.Add(Acad_Name);
             }
        }

        /// <summary>
        /// Same query pattern as getXY, for Spec_Name, narrowed by Acad_Name and Depa_Name when
        /// those boxes are checked, so this list follows the filters above it.
        /// </summary>
        public void getZY()
        {
            string sql = "";
            OleDbCommand myoledbcmd;
            string wherestr = "";
            if (XYCheckBox.Checked)
                wherestr = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            if (XBCheckBox.Checked)
                wherestr = wherestr + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            // The three '?' markers come before wherestr, so the positional parameters still line
            // up with year_id, year_no and test_type.
            sql = "select Spec_Name from Student_Mess where year_id=? and year_no=? and test_type=? " + wherestr + " group by Spec_Name order by Spec_Name";
            myoledbcmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
            myoledbcmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            myoledbcmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            myoledbcmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
            myoledbcmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            myoledbcmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            myoledbcmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

            OleDbDataAdapter myoledbda = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            myoledbda.SelectCommand = myoledbcmd;
            myoledbda.Fill(dt);
            ZYCombo.Items.Clear();
            int xh=0;
            string Spec_Name;
            foreach (DataRow r in dt.Rows)
            {
                xh++;
                Spec_Name = Convert_Cls.get_fieldvalue_str(r["Spec_Name"]);
                if (Spec_Name.Length < 1)
                    Spec_Name = "NULL";
                if (xh == 1)
                    ZYCombo.Text = Spec_Name;
                ZYCombo.Items.Add(Spec_Name);
            }
        }

        /// <summary>
        /// Grade_Name list, narrowed by whichever of the Acad_Name, Depa_Name and Spec_Name boxes
        /// are checked; each checked box appends one AND clause to wherestr in that fixed order.
        /// </summary>
        public void getNJ()
        {
            string sql = "";
            OleDbCommand myoledbcmd;
            string wherestr = "";
            if (XYCheckBox.Checked)
                wherestr = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            if (XBCheckBox.Checked)
                wherestr = wherestr + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            if (ZYCheckBox.Checked)
                wherestr = wherestr + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
            sql = "select Grade_Name from Student_Mess where year_id=? and year_no=? and test_type=? " + wherestr + " group by Grade_Name order by Grade_Name";
            myoledbcmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
            myoledbcmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            myoledbcmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            myoledbcmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
            myoledbcmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            myoledbcmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            myoledbcmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

            OleDbDataAdapter myoledbda = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            myoledbda.SelectCommand = myoledbcmd;
            myoledbda.Fill(dt);
            NJCombo.Items.Clear();
            int xh=0;
            string Grade_Name;
            foreach (DataRow r in dt.Rows)
            {
                xh++;
                Grade_Name = Convert_Cls.get_fieldvalue_str(r["Grade_Name"]);
                if (Grade_Name.Length < 1)
                    Grade_Name = "NULL";
                if (xh == 1)
                    NJCombo.Text = Grade_Name;
                NJCombo.Items.Add(Grade_Name);
            }
        }

        /// <summary>
        /// Class_Name list, narrowed by each of the four filters above it that is checked.
        /// </summary>
        public void getBJ()
        {
            string sql = "";
            OleDbCommand myoledbcmd;
            string wherestr = "";
            if (XYCheckBox.Checked)
               wherestr = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            if (XBCheckBox.Checked)
               wherestr = wherestr + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
            if (ZYCheckBox.Checked)
               wherestr = wherestr + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
            if (NJCheckBox.Checked)
               wherestr = wherestr + " and Grade_Name='" + NJCombo.Text.Replace("'", "''") + "'";
            sql = "select Class_Name from Student_Mess where year_id=? and year_no=? and test_type=? " + wherestr + " group by Class_Name order by Class_Name";
             myoledbcmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
             myoledbcmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
             myoledbcmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
             myoledbcmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
             myoledbcmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
             myoledbcmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
             myoledbcmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;

             OleDbDataAdapter myoledbda = new OleDbDataAdapter();
             DataTable dt = new DataTable();
             myoledbda.SelectCommand = myoledbcmd;
             myoledbda.Fill(dt);
             BJCombo.Items.Clear();
             int xh=0;
             string Class_Name;
             foreach (DataRow r in dt.Rows)
             {
                 xh++;
                 Class_Name = Convert_Cls.get_fieldvalue_str(r["Class_Name"]);
                 if (Class_Name.Length < 1)
                     Class_Name = "NULL";
                 if (xh == 1)
                     BJCombo.Text = Class_Name;
                 BJCombo.Items.Add(Class_Name);
             }        
        }

        /// <summary>
        /// Depa_Name list, narrowed only by Acad_Name when XYCheckBox is checked.
        /// </summary>
        public void getXB()
        {
            string sql = "";
            OleDbCommand myoledbcmd;
            string wherestr ="";
            if (XYCheckBox.Checked)
                wherestr = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
            else
                 wherestr = "";
            sql = "select Depa_Name from Student_Mess where year_id=? and year_no=? and test_type=? " + wherestr + " group by Depa_Name order by Depa_Name";
            myoledbcmd = new OleDbCommand(sql, mainFrm.DB.dbconn);
            myoledbcmd.Parameters.Add("@year_id", OleDbType.WChar, 2);
            myoledbcmd.Parameters.Add("@year_no", OleDbType.WChar, 1);
            myoledbcmd.Parameters.Add("@test_type", OleDbType.WChar, 30);
            myoledbcmd.Parameters["@year_id"].Value = mainFrm.test_tbl.year_id;
            myoledbcmd.Parameters["@year_no"].Value = mainFrm.test_tbl.year_no;
            myoledbcmd.Parameters["@test_type"].Value = mainFrm.test_tbl.test_type;
            OleDbDataAdapter myoledbda = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            myoledbda.SelectCommand = myoledbcmd;
            myoledbda.Fill(dt);
            XBCombo.Items.Clear();
            int xh=0;
            string Depa_Name;
            foreach (DataRow r in dt.Rows)
            {
                xh++;
               Depa_Name = Convert_Cls.get_fieldvalue_str(r["Depa_Name"]);
               if (Depa_Name.Length < 1)
                   Depa_Name = "NULL";
               if (xh == 1)
                   XBCombo.Text = Depa_Name;
               XBCombo.Items.Add(Depa_Name);
            }
        }

        /// <summary>
        /// Sets the icon and help text, then fills the test-number list for the unit and test held
        /// in mainFrm.
        /// </summary>
        private void hdzl_print_frm_Load(object sender, EventArgs e)
        {
            init_icon();
            showHelp();
            init_testnolist(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
        }

        /// <summary>
        /// Writes the two usage steps into HelpLab, replacing the designer's placeholder text.
        /// </summary>
        public void showHelp()
        {
            this.HelpLab.Text = "";
            this.HelpLab.Text = "操作步骤：\r\n";
            this.HelpLab.Text += "1）按方式一、二或三选取打印范围；\r\n";
            this.HelpLab.Text += "2）请在选取了考生范围后，点击“打印考生核对资料”按钮进行打印预览。在预览界面点击打印图标即可进行打印。";
        }

        /// <summary>
        /// Loads the students of one test number into stud_dt and studview. The grid is cleared
        /// first, so a null result leaves it empty and stud_dt null, and print_certbtn then reports
        /// that there is no data.
        /// </summary>
        public void get_studview_by_testno(string unit_id, string year_id, string year_no, string test_type, string test_no)
        {
            新版校级报名管理系统.Tbl.Student_Mess_Tbl sm = new 新版校级报名管理系统.Tbl.Student_Mess_Tbl();
            stud_dt = sm.get_Student_Mess_Tbl_dt_by_testno(unit_id, year_id, year_no, test_type, test_no, 10);
            studview.Rows.Clear();
            if (stud_dt == null)
            {
                return;
            }
            int j;
            foreach(DataRow r in stud_dt.Rows)
            {
                // Rows.Add() returns the new row's index, which addresses its cells by column
                // name.
                j = studview.Rows.Add();
                studview.Rows[j].Cells["学院名称"].Value = Convert_Cls.get_fieldvalue_str(r["acad_name"]);
                studview.Rows[j].Cells["系别"].Value = Convert_Cls.get_fieldvalue_str(r["depa_name"]);
                studview.Rows[j].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(r["spec_name"]);
                studview.Rows[j].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(r["grade_name"]);
                studview.Rows[j].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(r["class_name"]);
                studview.Rows[j].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(r["stud_name"]);
                studview.Rows[j].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(r["stud_id"]);
                studview.Rows[j].Cells["性别"].Value = Convert_Cls.get_fieldvalue_str(r["stud_sex"]);
                studview.Rows[j].Cells["场次"].Value = Convert_Cls.get_fieldvalue_str(r["test_no"]);
                studview.Rows[j].Cells["实验室"].Value = Convert_Cls.get_fieldvalue_str(r["lab_name"]);
                // The date and time cells are formatted by Format_Cls with the year_only and
                // time_only selectors of Enum_Cls.dt_type.
                studview.Rows[j].Cells["考试日期"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(r["test_date"]), (int)Enum_Cls.dt_type.year_only);
                studview.Rows[j].Cells["考试时间"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(r["test_time"]), (int)Enum_Cls.dt_type.time_only); ;
                studview.Rows[j].Cells["座位号"].Value = Convert_Cls.get_fieldvalue_str(r["seat_no"]);
                studview.Rows[j].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(r["course"]);
                studview.Rows[j].Cells["相片"].Value = Convert_Cls.get_fieldvalue_str(r["photo_file"]);

                // The source DataRow is kept on the grid row so the context-menu print can build a
                // table from just the selected rows.
                studview.Rows[j].Tag = r;
            }
        }

        /// <summary>
        /// Same as get_studview_by_testno, but selects rows with an SQL fragment from getWhere; an
        /// empty string selects every student of the current test.
        /// </summary>
        public void get_studview_by_where(string unit_id, string year_id, string year_no, string test_type,string where)
        {
            新版校级报名管理系统.Tbl.Student_Mess_Tbl sm = new 新版校级报名管理系统.Tbl.Student_Mess_Tbl();
            stud_dt = sm.get_Student_Mess_Tbl_dt_by_where(unit_id, year_id, year_no, test_type, where,false);
            studview.Rows.Clear();
            if (stud_dt == null)
            {
                return;
            }
            int j;
            foreach (DataRow r in stud_dt.Rows)
            {
                j = studview.Rows.Add();
                studview.Rows[j].Cells["学院名称"].Value = Convert_Cls.get_fieldvalue_str(r["acad_name"]);
                studview.Rows[j].Cells["系别"].Value = Convert_Cls.get_fieldvalue_str(r["depa_name"]);
                studview.Rows[j].Cells["专业"].Value = Convert_Cls.get_fieldvalue_str(r["spec_name"]);
                studview.Rows[j].Cells["年级"].Value = Convert_Cls.get_fieldvalue_str(r["grade_name"]);
                studview.Rows[j].Cells["班别"].Value = Convert_Cls.get_fieldvalue_str(r["class_name"]);
                studview.Rows[j].Cells["姓名"].Value = Convert_Cls.get_fieldvalue_str(r["stud_name"]);
                studview.Rows[j].Cells["学号"].Value = Convert_Cls.get_fieldvalue_str(r["stud_id"]);
                studview.Rows[j].Cells["性别"].Value = Convert_Cls.get_fieldvalue_str(r["stud_sex"]);
                studview.Rows[j].Cells["场次"].Value = Convert_Cls.get_fieldvalue_str(r["test_no"]);
                studview.Rows[j].Cells["实验室"].Value = Convert_Cls.get_fieldvalue_str(r["lab_name"]);
                studview.Rows[j].Cells["考试日期"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(r["test_date"]), (int)Enum_Cls.dt_type.year_only);
                studview.Rows[j].Cells["考试时间"].Value = Format_Cls.format_datetime(Convert_Cls.get_fieldvalue_dtime(r["test_time"]), (int)Enum_Cls.dt_type.time_only); ;
                studview.Rows[j].Cells["座位号"].Value = Convert_Cls.get_fieldvalue_str(r["seat_no"]);
                studview.Rows[j].Cells["科目"].Value = Convert_Cls.get_fieldvalue_str(r["course"]);
                studview.Rows[j].Cells["相片"].Value = Convert_Cls.get_fieldvalue_str(r["photo_file"]);
                studview.Rows[j].Tag = r;
            }
        }

       

        /// <summary>
        /// Same as button1_Click, but any exception from the dialog is ignored.
        /// </summary>
        private void 页面设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                pagesetupdlg.Document = this.printDocument;
                pagesetupdlg.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints only the selected grid rows: stud_dt is swapped for a clone holding those rows,
        /// print_stud_data runs on it, and the full table is put back afterwards. The restore waits
        /// for the modal preview to close, because print_stud_data returns only after ShowDialog.
        /// </summary>
        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (stud_dt == null) return;
            // Clone copies the schema without rows, so ImportRow can add copies of the rows stored
            // in each selected row's Tag.
            DataTable stud_dt2 = stud_dt.Clone();
            DataTable stud_dt_buf = stud_dt;
            foreach (DataGridViewRow r in studview.SelectedRows)
            {
                stud_dt2.ImportRow((DataRow)r.Tag);
            }
            stud_dt = stud_dt2;
            print_stud_data();
            stud_dt = stud_dt_buf;        
        }

        /// <summary>
        /// Counts pages for stud_dt. Without 按班打印 it is the ceiling of record_count /
        /// page_rec_count: 40 rows at 18 per page give 2 full pages plus 4 rows, so 3. With it,
        /// consecutive rows sharing the five-column key form a group, and each group is rounded up
        /// separately: groups of 20 and 5 give 2 + 1 = 3. Returns 0 for a page size below 1 or on
        /// any exception.
        /// </summary>
        public int get_page_count(int record_count,int page_rec_count)
        {
            try
            {
                if (page_rec_count < 1)
                    return 0;
                if (byclasschbox.Checked)
                {
                    int page_counts = 0;
                    string last_classname = "";
                    string c_classname;
                    int record_counts = 0;
                    int k;
                    String xy, xb, zy, nj, bj;
                    for (k = 0; k < stud_dt.Rows.Count; k++)
                    {
                        xy = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["acad_name"]);
                        xb = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["depa_name"]);
                        zy = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["spec_name"]);
                        nj = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["grade_name"]);
                        bj = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["class_name"]);
                        // The pipe-joined key always contains four separators and so is never
                        // empty; the Length < 1 test below is true only for the first row.
                        c_classname = xy + "|" + xb + "|" + zy + "|" + nj + "|" + bj;
                        if (last_classname.Length < 1)
                        {
                            last_classname = c_classname;
                            record_counts = 1;
                        }
                        else if (last_classname.Equals(c_classname))
                        {
                            record_counts++;
                            continue;
                        }
                        else
                        {
                            // Key changed: close the previous group by adding its rounded-up page
                            // count, then start counting the new group with this row.
                            last_classname = c_classname;
                            int pages = record_counts / page_rec_count;
                            int nums = record_counts % page_rec_count;
                            if (nums > 0)
                                pages++;
                            page_counts = page_counts + pages;
                            record_counts = 1;
                        }
                    }
                    // Closes the last group, which is never followed by a key change inside the
                    // loop.
                    if (record_counts > 0)
                    {
                        int pages = record_counts / page_rec_count;
                        int nums = record_counts % page_rec_count;
                        if (nums > 0)
                            pages++;
                        page_counts = page_counts + pages;
                    }
                    return page_counts;
                }
                else
                {
                    // Plain mode: integer division plus one page for any remainder.
                    int page_count = record_count / page_rec_count;
                    int num = record_count % page_rec_count;
                    if (num > 0)
                        page_count++;
                    return page_count;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Sets current_idx to the row before the first row of current_page, so PrintPage's
        /// pre-increment starts on that page. It clamps print_idx to 1..page_count and current_page
        /// to at least 1, so page_count must already be computed. An exception leaves current_idx
        /// unchanged.
        /// </summary>
        public void location_current_rec(int record_count, int page_rec_count,int current_page)
        {
            try
            {
                if (page_rec_count < 1)
                    return;
                if (current_page < 1)
                    current_page = 1;
                if (print_idx < 1)
                    print_idx = 1;
                if (print_idx > page_count)
                    print_idx = page_count;
                // Class mode walks the groups counting pages and stops when the count reaches
                // current_page; for page 1 this happens at the first row, giving -1.
                if (byclasschbox.Checked)
                {
                    int page_counts = 0;
                    string last_classname = "";
                    string c_classname;
                    int record_counts = 0;
                    int k;
                    String xy, xb, zy, nj, bj;
                    for (k = 0; k < stud_dt.Rows.Count; k++)
                    {
                        xy = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["acad_name"]);
                        xb = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["depa_name"]);
                        zy = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["spec_name"]);
                        nj = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["grade_name"]);
                        bj = Convert_Cls.get_fieldvalue_str(stud_dt.Rows[k]["class_name"]);
                        c_classname = xy + "|" + xb + "|" + zy + "|" + nj + "|" + bj;
                        if (last_classname.Length < 1)
                        {
                            last_classname = c_classname;
                            record_counts = 1;
                            page_counts++;
                            if (page_counts == current_page)
                            {
                                // k - 1 is the row just before the one that opens this page.
                                current_idx = k - 1;
                                return;
                            }
                        }
                        else if (last_classname.Equals(c_classname))
                        {
                            record_counts++;
                            // Inside one group, a new page begins after every page_rec_count rows.
                            if (record_counts % page_rec_count == 0)
                            {
                                page_counts++;
                                record_counts = 0;
                                if (page_counts == current_page)
                                {
                                    current_idx = k - 1;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            last_classname = c_classname;
                            // Key change: leftover rows of the previous group that do not fill a
                            // whole page close one more page before the new group starts.
                            int nums = record_counts % page_rec_count;
                            if (nums > 0)
                            {
                                page_counts++;
                                if (page_counts == current_page)
                                {
                                    current_idx = k - 1;
                                    return;
                                }
                            }
                            record_counts = 1;
                        }
                    }
                    if (record_counts > 0)
                    {
                        // When no page matched, current_idx points just before the final
                        // record_counts rows of the table.
                        current_idx = stud_dt.Rows.Count - record_counts - 1;
                    }
                }
                else
                {
                    // Counts back from the end; num is the size of the last, partial page.
                    // Example: 40 rows, 18 per page, page_count 3, num 4. For page 1, 40 − 2·18 −
                    // 1 − 4 = −1, so printing starts at row 0; when print_idx is the last page, 40
                    // − 4 − 1 = 35, so it starts at row 36.
                    int num = record_count % page_rec_count;
                    if (print_idx >= page_count)
                        current_idx = stud_dt.Rows.Count - num - 1;
                    else
                    {
                        // Negative results are clamped to -1, the index before the first row.
                        current_idx = stud_dt.Rows.Count - (page_count - current_page) * page_rec_count - 1 - num;
                        if (current_idx < 0)
                            current_idx = -1;
                    }
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Entry point for printing: builds a new printDocument with its handlers, computes
        /// page_count, positions current_idx for page 1 and opens the maximized preview, which
        /// renders through a second document, printDocument2.
        /// </summary>
        public void print_stud_data()
        {
            printDocument = new PrintDocument();
            current_idx =-1;
            print_idx = 0;
            // With no rows, a message is shown and stops the run before any document is wired up.
            if (stud_dt == null || stud_dt.Rows.Count < 1)
            {
                MessageBox.Show("未有打印考生数据。");
                return;
            }
            if (byclasschbox.Checked)
            {
                // Select with "1=1" keeps every row and applies the five-column sort; importing
                // into a clone fixes that order in stud_dt so each class's rows sit together for
                // the grouping logic.
                DataTable dt_sorted = stud_dt.Clone();
                foreach (DataRow sr in stud_dt.Select("1=1", "acad_name, depa_name, spec_name, grade_name, class_name"))
                {
                    dt_sorted.ImportRow(sr);
                }
                stud_dt = dt_sorted;
            }
            // Sorting happens first because in class mode the page count depends on row order.
            page_count = get_page_count(stud_dt.Rows.Count,page_size);
            // PaperSize dimensions are in hundredths of an inch: 827 × 1169 is 8.27 × 11.69 in,
            // the A4 size, and RawKind marks it as A4.
            PaperSize paperSize = new PaperSize("Your Paper Name", 827, 1169);
            paperSize.RawKind = (int)PaperKind.A4;
            printDocument.DefaultPageSettings.PaperSize = paperSize;
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            printDocument.EndPrint += new PrintEventHandler(printDocument_EndPrint);

            // Both branches start at page 1; with page_count 0 the range is still set to 1..1,
            // while print_max_idx stays 0.
            if (page_count > 0)
            {
                printDocument.PrinterSettings.FromPage = 1;
                printDocument.PrinterSettings.ToPage = page_count;
                print_idx = 1;
                print_max_idx = page_count;
            }
            else
            {
                printDocument.PrinterSettings.FromPage = 1;
                printDocument.PrinterSettings.ToPage = 1;
                print_idx = 1;
                print_max_idx = page_count;
            }
            // Runs after page_count is set, because location_current_rec clamps print_idx against
            // it.
            location_current_rec(stud_dt.Rows.Count, page_size, print_idx);
            ppd = new PrintPreviewDialogEx(this);
            // The preview gets its own document with BeginPrintEX, so rendering the preview never
            // opens the print dialog; both documents share the PrintPage and EndPrint handlers and
            // therefore the form's counters.
            PrintDocument printDocument2 = new PrintDocument();
            printDocument2.BeginPrint += new PrintEventHandler(printDocument_BeginPrintEX);
            printDocument2.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            printDocument2.EndPrint += new PrintEventHandler(printDocument_EndPrint);
            ppd.Document = printDocument2;
            ppd.WindowState = FormWindowState.Maximized;
            // Modal: returns only when the preview window closes.
            ppd.ShowDialog();
        }

        /// <summary>
        /// Start of a preview print: resets the counters so rendering begins at row 0 and page 1.
        /// While show_dlg is false, a real print is running, and the preview print is cancelled so
        /// the shared counters are left alone.
        /// </summary>
        private void printDocument_BeginPrintEX(object sender, PrintEventArgs e)
        {
            if (show_dlg)
            {
                current_idx = -1;
                print_idx = 0;
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Two-pass print. With show_dlg true, this pass is cancelled and the print dialog is
        /// shown; for a valid range it clears show_dlg and calls Print again. That nested pass
        /// takes the else branch and positions the counters at FromPage, and EndPrint later
        /// restores show_dlg.
        /// </summary>
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            if (show_dlg)
            {
                e.Cancel = true;
                // The dialog edits printDocument's own PrinterSettings, so the range the user
                // enters is read back from it below.
                printdlg.Document = printDocument;
                printdlg.AllowSomePages = true;
                printdlg.AllowPrintToFile = true;
                if (printdlg.ShowDialog() == DialogResult.OK && printdlg.PrinterSettings.IsValid)//Mono 的打印对话框在本机没有打印机时也返回 OK
                {
                    int print_i = printdlg.PrinterSettings.FromPage;
                    int print_j = printdlg.PrinterSettings.ToPage;
                    // Example with page_count 3: a range of 2..3 is accepted, while 0..2 or 2..4
                    // shows the error message and nothing is printed.
                    if (print_i > 0 && print_j >= print_i && print_j <= this.page_count)
                    {
                        printDocument.PrinterSettings.FromPage = print_i;
                        printDocument.PrinterSettings.ToPage = print_j;
                        // Limits PrintPage so it stops after page print_j.
                        print_max_idx = print_j;
                        // Cleared before the nested Print so its BeginPrint takes the positioning
                        // branch instead of showing the dialog again.
                        show_dlg = false;
                        printDocument.Print();
                    }
                    else
                    {
                        MessageBox.Show("输入的页码有误，请重新输入！");
                    }
                }
            }
            else
            {
                // A FromPage of 0 resets the counters to the very start.
                int print_page = printdlg.PrinterSettings.FromPage;
                if (print_page==0)
                {
                    current_idx = -1;
                    print_idx = 0;
                    return;
                }
                // count_idx takes a 0-based page, so FromPage 2 passes 1 and gets the row before
                // page 2's first row; print_idx becomes 1, so the first page drawn is numbered 2.
                current_idx=count_idx(print_page - 1);
                print_idx = printdlg.PrinterSettings.FromPage-1;
            }
        }

        /// <summary>
        /// Returns the index of the row before the first row of the 0-based page, or -1 for page 0.
        /// Without 按班打印 it is page × page_size − 1: page 2 gives 35, and printing starts at row 36.
        /// </summary>
        public int count_idx(int page)
        {
            int j = -1;
            int record_count_i = 0;
            if (page != 0)
            {
                if (byclasschbox.Checked)
                {
                    
                    // Class mode repeats PrintPage's paging. Each pass takes up to page_size rows
                    // and stops early after the last row of a group, so a new class starts a new
                    // page. record_count_i keeps the j from before the latest pass, which is the
                    // last row of the page before the requested one.
                    int i = -1;
                    while (i < page)
                    {
                        i++;
                        record_count_i = j;
                        for (int k = 1; k <= page_size; k++)
                        {
                            j++;
                            if (j >= stud_dt.Rows.Count)
                                break;
                            DataRow stud_row = stud_dt.Rows[j];
                            string xy = Convert_Cls.get_fieldvalue_str(stud_row["acad_name"]);
                            string xb = Convert_Cls.get_fieldvalue_str(stud_row["depa_name"]);
                            string zy = Convert_Cls.get_fieldvalue_str(stud_row["spec_name"]);
                            string nj = Convert_Cls.get_fieldvalue_str(stud_row["grade_name"]);
                            string bj = Convert_Cls.get_fieldvalue_str(stud_row["class_name"]);
                            string c_classname = xy + "|" + xb + "|" + zy + "|" + nj + "|" + bj;
                            // At the last row there is no next row to compare, so the pass ends.
                            if (j + 1 >= stud_dt.Rows.Count)
                                break;
                            //如果当前的stud_row和下一个stud_row的班级信息不一样，则跳出for循环，进入下一个while循环
                            DataRow stud_row2 = stud_dt.Rows[j + 1];
                            string xy2 = Convert_Cls.get_fieldvalue_str(stud_row2["acad_name"]);
                            string xb2 = Convert_Cls.get_fieldvalue_str(stud_row2["depa_name"]);
                            string zy2 = Convert_Cls.get_fieldvalue_str(stud_row2["spec_name"]);
                            string nj2 = Convert_Cls.get_fieldvalue_str(stud_row2["grade_name"]);
                            string bj2 = Convert_Cls.get_fieldvalue_str(stud_row2["class_name"]);
                            string c_classname2 = xy2 + "|" + xb2 + "|" + zy2 + "|" + nj2 + "|" + bj2;
                            // The next row belongs to another class, so this page ends here.
                            if (!c_classname.Equals(c_classname2))
                            {                                
                                break;
                            }
                        }
                    }
                    // Example with groups of 20 rows (0–19) and 5 rows (20–24) and page 2: pass 0
                    // ends at row 17, pass 1 ends at row 19 on the class change, and pass 2 starts
                    // from 19. The result, 19, makes page 2 begin at row 20, matching
                    // get_page_count's 2 + 1 pages.
                    j=record_count_i;
                }
                else
                {
                    j = -1 + page * page_size;
                }
            }            
            return j;
        }

        /// <summary>
        /// Draws one page: increments print_idx as the page number, prints the header, then draws
        /// up to page_size rows after current_idx, each 15 mm below the previous one. It asks for
        /// another page only while print_idx is below print_max_idx and rows remain; in 按班打印 mode a
        /// change of class ends the page early.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            print_idx++;
            Font myFont2 = new Font("Arial", 35, FontStyle.Regular);
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;//采用M作为计量单位
            Print_Hdzl_Head(ref e, print_idx);
            if (byclasschbox.Checked)
            {
                
                // Rebuilds stud_dt in the same five-column order on every page, so the next-row
                // comparisons below see each class as one contiguous run; the order is the one
                // print_stud_data already set.
                DataTable dt2 = stud_dt.Clone();
                DataRow[] dtr = stud_dt.Select("1=1", "acad_name, depa_name, spec_name, grade_name, class_name");
                for (int i = 0; i < dtr.Length; i++)
                {
                    dt2.ImportRow(dtr[i]);
                }
                stud_dt = dt2;         

            }            
            int j;
            // HasMorePages starts out false in each page's event args, so the loop runs up to
            // page_size rows unless a break or return ends it.
            for (j=1;j <= page_size&& !e.HasMorePages; j++)
            {
                current_idx++;
                // Past the last row: the document ends.
                if (current_idx >= stud_dt.Rows.Count)
                {
                    e.HasMorePages = false;
                    break;
                }
                DataRow stud_row = stud_dt.Rows[current_idx];
                if (stud_row != null)
                {
                    // Row j's top offset is (j − 1) × 15 mm; the 18th row sits 255 mm below the
                    // first.
                    Print_Hdzl_Content(ref e, 0, (j - 1) * 15, stud_row);
                }
                if (current_idx + 1 >= this.studview.Rows.Count)
                {
                    e.HasMorePages = false;
                    return;
                }
                if (byclasschbox.Checked)
                {
                    string xy = Convert_Cls.get_fieldvalue_str(stud_row["acad_name"]);
                    string xb = Convert_Cls.get_fieldvalue_str(stud_row["depa_name"]);
                    string zy = Convert_Cls.get_fieldvalue_str(stud_row["spec_name"]);
                    string nj = Convert_Cls.get_fieldvalue_str(stud_row["grade_name"]);
                    string bj = Convert_Cls.get_fieldvalue_str(stud_row["class_name"]);
                    string c_classname = xy + "|" + xb + "|" + zy + "|" + nj + "|" + bj;
                    // This was the last row of the table, so nothing follows and the document
                    // ends.
                    if (current_idx + 1 >= stud_dt.Rows.Count)
                    {
                        e.HasMorePages = false;
                        return;
                    }
                    DataRow stud_row2 = stud_dt.Rows[current_idx + 1];
                    string xy2 = Convert_Cls.get_fieldvalue_str(stud_row2["acad_name"]);
                    string xb2 = Convert_Cls.get_fieldvalue_str(stud_row2["depa_name"]);
                    string zy2 = Convert_Cls.get_fieldvalue_str(stud_row2["spec_name"]);
                    string nj2 = Convert_Cls.get_fieldvalue_str(stud_row2["grade_name"]);
                    string bj2 = Convert_Cls.get_fieldvalue_str(stud_row2["class_name"]);
                    string c_classname2 = xy2 + "|" + xb2 + "|" + zy2 + "|" + nj2 + "|" + bj2;
                    // The class changes at the next row: a new page starts if the page limit
                    // allows, otherwise the document ends.
                    if (!c_classname.Equals(c_classname2))
                    {
                        if (print_idx < print_max_idx)
                        {
                            e.HasMorePages = true;
                            break;
                        }
                        else
                        {
                            e.HasMorePages = false;
                            return;
                        }
                    }
                }
            }            
            // The page is full: continue only up to print_max_idx, so the print stops at the
            // chosen last page even if rows remain.
            if (print_idx < print_max_idx)
                e.HasMorePages = true;
        }

        /// <summary>
        /// Draws "第 n 页" right-aligned in a 190 × 5 box whose top-left corner is (left, top), in
        /// the graphics object's current page unit.
        /// </summary>
        public void Print_Page_NO(ref PrintPageEventArgs myGrap, int left, int top, int no)
        {
            Font myFont2 = new Font("宋体", 10, FontStyle.Italic);
            Brush myBrush2 = Brushes.Black;
            string Content="";
            CertLocate certLocate = new CertLocate();
           
            Content = "第 " + no + " 页";
            RectangleF Locate = new RectangleF();
            Locate.X = left;
            Locate.Y = top;
            Locate.Width = 190;
            Locate.Height = 5;
            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Far;//右对齐
            myGrap.Graphics.DrawString(Content, myFont2, myBrush2, Locate, stringformat);
        }

       //读取并打印考生核对信息        
        public void Print_Hdzl_Head(ref PrintPageEventArgs myGrap, int pageno)
        {
            // Draws the page header: the unit and campus name centred over 184 mm, a title built
            // from year_id, year_no and test_type, the page number, and a 0.2-wide solid rule 182
            // mm long. The positions come from CertLocateHDZL after initLocate_Style2.
            Font myFont2 = new Font("宋体", 12, FontStyle.Regular);
            Font myFont3 = new Font("宋体", 10, FontStyle.Regular);
            Brush myBrush2 = Brushes.Black;                     
            myGrap.Graphics.PageUnit = GraphicsUnit.Millimeter; //采用M作为计量单位
            String Content = "";                     
            CertLocateHDZL certLocate = new CertLocateHDZL();
            certLocate.initLocate_Style2();
            
            //打印单位名称
            Content = mainFrm.unit_tbl.unit_name+mainFrm.unit_tbl.Campus_Name;
            RectangleF Locate = new RectangleF();
            Locate.X = certLocate.Unit_Name.X;
            Locate.Y = certLocate.Unit_Name.Y;
            Locate.Width = 184;
            Locate.Height = 5;
            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Center;//向中靠齐
            myGrap.Graphics.DrawString(Content, myFont2, myBrush2, Locate, stringformat);
                        
            Pen Line_Pen;
            Point Line_Point1;
           Point Line_Point2;
           
            Content = mainFrm.test_tbl.year_id + "年度第" + mainFrm.test_tbl.year_no + "次" + mainFrm.test_tbl.test_type+"考生资料核对";

            Locate.X = certLocate.Title.X;
            Locate.Y = certLocate.Title.Y;
            Locate.Width = 184;
            Locate.Height = 5;
            stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Center;//向中靠齐
            myGrap.Graphics.DrawString(Content, myFont3, myBrush2, Locate, stringformat);

            // The page-number box is 23 mm wide and starts 160 mm right of the title's X, so it
            // ends within the title's 184 mm width.
            Content = "第 " + pageno + " 页";
            Locate.X = certLocate.Title.X+160;
            Locate.Y = certLocate.Title.Y;
            Locate.Width = 23;
            Locate.Height = 5;
            stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Center;//向中靠齐
            myGrap.Graphics.DrawString(Content, myFont3, myBrush2, Locate, stringformat);

            
            //画线
            Line_Pen = new Pen(myBrush2, 0.2f);
            Line_Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
          
            //底分隔线
            Line_Point1 = new Point(certLocate.TitleLine.X, certLocate.TitleLine.Y);
            Line_Point2 = new Point(certLocate.TitleLine.X + 182, certLocate.TitleLine.Y);
            // The rule runs from TitleLine to a point 182 mm to its right at the same height.
            myGrap.Graphics.DrawLine(Line_Pen, certLocate.TitleLine, Line_Point2);
           
        }

       /// <summary>
       /// Runs after a print of either document and sets show_dlg back to true, so the next print
       /// from the preview shows the range dialog again and the preview can render again.
       /// </summary>
       private void printDocument_EndPrint(object sender, PrintEventArgs e)
       {
           show_dlg = true;
       }              

       /// <summary>
       /// Draws one student's block: name with student ID, certificate number, course, Spec_Name,
       /// Grade_Name, Class_Name, a signature label, the photo in a thin frame and a dash-dot-dot
       /// rule below it. Positions come from CertLocateHDZL after initLocate_Style2 and
       /// AddLocate_Style2(width, height + 9); PrintPage passes height as (j − 1) × 15.
       /// </summary>
       public void Print_Hdzl_Content(ref PrintPageEventArgs myGrap,int width, int height, DataRow stud_row)
       {
            Font myFont = new Font("宋体", 12, FontStyle.Regular);
            Font myFont2 = new Font("宋体",10, FontStyle.Regular);
            Brush myBrush = Brushes.Black;
            myGrap.Graphics.PageUnit = GraphicsUnit.Millimeter;//采用M作为计量单位            
            string Content="";
            CertLocateHDZL certLocate = new CertLocateHDZL();
            certLocate.initLocate_Style2();
            certLocate.AddLocate_Style2(width, height+9);
            Point Line_Point1; 
            Pen Line_Pen;
            
            //打印分隔线
            Line_Point1 = new Point(certLocate.TitleLine.X, certLocate.TitleLine.Y);            
            Line_Pen = new Pen(myBrush, 0.2f);

            //打印数据信息
            string stud_name = Convert_Cls.get_fieldvalue_str(stud_row["stud_name"]);
            string stud_id = Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]);
            Content = "姓名："+ stud_name +"  学号："+ stud_id;
            // Each DrawString uses the point-only overload, so long text is not clipped or wrapped
            // to a box.
            myGrap.Graphics.DrawString(Content, myFont2, myBrush, certLocate.Stud_Name);
            string cert_id = Convert_Cls.get_fieldvalue_str(stud_row["cert_id"]);
            Content ="身份证号："+ cert_id;
            myGrap.Graphics.DrawString(Content, myFont2, myBrush, certLocate.Cert_ID);
            string course = Convert_Cls.get_fieldvalue_str(stud_row["course"]);
            Content = "考试科目：" + course;
            myGrap.Graphics.DrawString(Content, myFont2, myBrush, certLocate.Course);
            string spec_name = Convert_Cls.get_fieldvalue_str(stud_row["spec_name"]);
             Content = "专业：" + spec_name;
            myGrap.Graphics.DrawString(Content, myFont2, myBrush, certLocate.Spec_Name);
            string grade_name = Convert_Cls.get_fieldvalue_str(stud_row["grade_name"]);
            Content = "年级：" + grade_name;
            myGrap.Graphics.DrawString(Content, myFont2, myBrush, certLocate.Grade_Name);
            string class_name = Convert_Cls.get_fieldvalue_str(stud_row["class_name"]);
            Content = "班级：" + class_name;
            myGrap.Graphics.DrawString(Content, myFont2, myBrush, certLocate.Class_Name);
            Content = "考生签名：";
            myGrap.Graphics.DrawString(Content, myFont2, myBrush, certLocate.QM);
            System.Drawing.Image Cert_Photo_View;
            string photo_file = Convert_Cls.get_fieldvalue_str(stud_row["photo_file"]);
            // The photo path is <StartupPath>/StudPhoto/<unit_id>/<photo_file>.
            string filename = System.IO.Path.Combine(Application.StartupPath, "StudPhoto");
            filename = System.IO.Path.Combine(filename, mainFrm.unit_tbl.unit_id);
            filename = System.IO.Path.Combine(filename, photo_file);
            // A missing file draws no photo, and any load or draw exception is swallowed, so a bad
            // image leaves only the empty frame.
            try
            {
                if (System.IO.File.Exists(filename))
                {
                    Cert_Photo_View = System.Drawing.Image.FromFile(filename);                    
                    myGrap.Graphics.DrawImage(Cert_Photo_View, certLocate.Photo_File);
                    // Dispose releases the file handle that Image.FromFile keeps open while the
                    // image exists.
                    Cert_Photo_View.Dispose();
                }
                    
            }
            catch
            {
            }
            // The frame is drawn whether or not a photo was found, starting 0.1 mm left of and
            // above the photo area.
            myGrap.Graphics.DrawRectangle(Line_Pen, certLocate.Photo_File.X-0.1f, certLocate.Photo_File.Y-0.1f, certLocate.Photo_File.Width+0.1f, certLocate.Photo_File.Height+0.1f);
            Line_Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            //底分隔线
            Line_Point1 = new Point(Convert.ToInt16(certLocate.Photo_File.X), Convert.ToInt16(certLocate.Photo_File.Y + certLocate.Photo_File.Height + 2));
            Point Line_Point2 = new Point(Convert.ToInt16(certLocate.Photo_File.X) +182, Convert.ToInt16(certLocate.Photo_File.Y + certLocate.Photo_File.Height + 2));
            myGrap.Graphics.DrawLine(Line_Pen, Line_Point1, Line_Point2);
        }     

        /// <summary>
        /// Only a test number of exactly three characters is used; anything else, including an
        /// empty combo, is ignored.
        /// </summary>
        private void FS2Btn_Click(object sender, EventArgs e)
        {
            string test_no = Convert_Cls.get_fieldvalue_str(tnocombo.Text);
            if (test_no.Length != 3)
                return;
            get_studview_by_testno(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                mainFrm.test_tbl.test_type,test_no);
        }

        /// <summary>
        /// Each filter box reloads its own list when it is toggled either way; the lists after it
        /// are refreshed only when their own boxes change.
        /// </summary>
        private void XYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getXY();
        }

        private void XBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getXB();
        }

        private void ZYCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getZY();
        }

        private void NJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getNJ();
        }

        private void BJCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            getBJ();
        }

        /// <summary>
        /// Builds the AND clauses for FS3Btn from the checked filters, in the order Acad_Name,
        /// Depa_Name, Spec_Name, Grade_Name, Class_Name. The item "NULL" becomes an empty-or-null
        /// test such as " and (len(Depa_Name)&lt;1 or Depa_Name is null)", and other text is quoted
        /// with single quotes doubled. With no box checked, or on any exception, it returns "",
        /// which selects every student.
        /// </summary>
        public string getWhere()
        {
            string wherestr="";
            try
            {
                if (XYCheckBox.Checked)
                {
                    if (XYCombo.Text.Equals("NULL"))
                        wherestr = " and (len(Acad_Name)<1 or acad_name is null)";
                    else
                        wherestr = " and Acad_Name='" + XYCombo.Text.Replace("'", "''") + "'";
                }
                if (XBCheckBox.Checked)
                {
                    if (XBCombo.Text.Equals("NULL"))
                        wherestr = wherestr + " and (len(Depa_Name)<1 or Depa_Name is null)";
                    else
                        wherestr = wherestr + " and Depa_Name='" + XBCombo.Text.Replace("'", "''") + "'";
                }
                if (ZYCheckBox.Checked)
                {
                    if (ZYCombo.Text.Equals("NULL"))
                        wherestr = wherestr + " and (len(Spec_Name)<1 or Spec_Name is null)";
                    else
                        wherestr = wherestr + " and Spec_Name='" + ZYCombo.Text.Replace("'", "''") + "'";
                }
                if (NJCheckBox.Checked)
                {
                    if (NJCombo.Text.Equals("NULL"))
                        wherestr = wherestr + " and (len(Grade_Name)<1 or Grade_Name is null)";
                    else
                    wherestr = wherestr + " and Grade_Name='" + NJCombo.Text.Replace("'", "''") + "'";
                }
                if (BJCheckBox.Checked)
                {
                    if (BJCombo.Text.Equals("NULL"))
                        wherestr = wherestr + " and (len(Class_Name)<1 or Class_Name is null)";
                    else
                        wherestr = wherestr + " and Class_Name='" + BJCombo.Text.Replace("'", "''") + "'";
                }
                return wherestr;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Selects the students that match the checked filters.
        /// </summary>
        private void FS3Btn_Click(object sender, EventArgs e)
        {
            string where = getWhere();
            get_studview_by_where(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                mainFrm.test_tbl.test_type, where);
        }

        /// <summary>
        /// An empty where string selects every student of the current test.
        /// </summary>
        private void FS1Btn_Click(object sender, EventArgs e)
        {
            string where = "";
            get_studview_by_where(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no,
                mainFrm.test_tbl.test_type,where);
        }

        /// <summary>
        /// Paints each 1-based row number into the row header, 20 px right of and 4 px below the
        /// row's top-left corner, using the row font or the default control font when that is null.
        /// </summary>
        private void studview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? Control.DefaultFont, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        /// <summary>
        /// Prints every row in stud_dt, not only the selected grid rows.
        /// </summary>
        private void print_certbtn_Click(object sender, EventArgs e)
        {
            print_stud_data();
        }
        
       /// <summary>
       /// Disposes the designer's component container, which holds printmenu, along with the form.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }
       #region 组件设计器生成的代码
       /// <summary>
       /// 设计器支持所需的方法 - 不要
       /// 使用代码编辑器修改此方法的内容。
       /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hdzl_print_frm));
            this.pagesetupdlg = new System.Windows.Forms.PageSetupDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printdlg = new System.Windows.Forms.PrintDialog();
            this.pPreviewDlg = new System.Windows.Forms.PrintPreviewDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.HelpLab = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.FS3Btn = new System.Windows.Forms.Button();
            this.BJCombo = new System.Windows.Forms.ComboBox();
            this.BJCheckBox = new System.Windows.Forms.CheckBox();
            this.NJCombo = new System.Windows.Forms.ComboBox();
            this.NJCheckBox = new System.Windows.Forms.CheckBox();
            this.ZYCombo = new System.Windows.Forms.ComboBox();
            this.ZYCheckBox = new System.Windows.Forms.CheckBox();
            this.XBCombo = new System.Windows.Forms.ComboBox();
            this.XBCheckBox = new System.Windows.Forms.CheckBox();
            this.XYCombo = new System.Windows.Forms.ComboBox();
            this.XYCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.FS2Btn = new System.Windows.Forms.Button();
            this.tnocombo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FS1Btn = new System.Windows.Forms.Button();
            this.studview = new System.Windows.Forms.DataGridView();
            this.班别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.性别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.场次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实验室 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.座位号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.考试时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.相片 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.学院名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.系别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.专业 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年级 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.print_certbtn = new System.Windows.Forms.Button();
            this.byclasschbox = new System.Windows.Forms.CheckBox();
            this.saveDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.label_tip = new System.Windows.Forms.Label();
            this.FS_ADD = new System.Windows.Forms.Button();
            this.FStext = new System.Windows.Forms.TextBox();
            this.FScombo = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studview)).BeginInit();
            this.printmenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // printdlg
            // 
            this.printdlg.AllowSelection = true;
            this.printdlg.AllowSomePages = true;
            this.printdlg.UseEXDialog = true;
            // 
            // pPreviewDlg
            // 
            this.pPreviewDlg.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.pPreviewDlg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.pPreviewDlg.ClientSize = new System.Drawing.Size(400, 300);
            this.pPreviewDlg.Document = this.printDocument;
            this.pPreviewDlg.Enabled = true;
            this.pPreviewDlg.Icon = ((System.Drawing.Icon)(resources.GetObject("pPreviewDlg.Icon")));
            this.pPreviewDlg.Name = "pPreviewDlg";
            this.pPreviewDlg.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.SeaShell;
            this.groupBox1.Controls.Add(this.HelpLab);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(2, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1000, 140);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印筛选器";
            // 
            // HelpLab
            // 
            this.HelpLab.Location = new System.Drawing.Point(473, 17);
            this.HelpLab.Name = "HelpLab";
            this.HelpLab.Size = new System.Drawing.Size(505, 54);
            this.HelpLab.TabIndex = 3;
            this.HelpLab.Text = "操作步骤";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.FS3Btn);
            this.groupBox4.Controls.Add(this.BJCombo);
            this.groupBox4.Controls.Add(this.BJCheckBox);
            this.groupBox4.Controls.Add(this.NJCombo);
            this.groupBox4.Controls.Add(this.NJCheckBox);
            this.groupBox4.Controls.Add(this.ZYCombo);
            this.groupBox4.Controls.Add(this.ZYCheckBox);
            this.groupBox4.Controls.Add(this.XBCombo);
            this.groupBox4.Controls.Add(this.XBCheckBox);
            this.groupBox4.Controls.Add(this.XYCombo);
            this.groupBox4.Controls.Add(this.XYCheckBox);
            this.groupBox4.Location = new System.Drawing.Point(9, 78);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(976, 54);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "方式三";
            // 
            // FS3Btn
            // 
            this.FS3Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS3Btn.Location = new System.Drawing.Point(854, 20);
            this.FS3Btn.Name = "FS3Btn";
            this.FS3Btn.Size = new System.Drawing.Size(74, 25);
            this.FS3Btn.TabIndex = 4;
            this.FS3Btn.Text = "选取考生";
            this.FS3Btn.UseVisualStyleBackColor = true;
            this.FS3Btn.Click += new System.EventHandler(this.FS3Btn_Click);
            // 
            // BJCombo
            // 
            this.BJCombo.FormattingEnabled = true;
            this.BJCombo.Location = new System.Drawing.Point(719, 22);
            this.BJCombo.Name = "BJCombo";
            this.BJCombo.Size = new System.Drawing.Size(111, 20);
            this.BJCombo.TabIndex = 3;
            // 
            // BJCheckBox
            // 
            this.BJCheckBox.AutoSize = true;
            this.BJCheckBox.Location = new System.Drawing.Point(673, 24);
            this.BJCheckBox.Name = "BJCheckBox";
            this.BJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.BJCheckBox.TabIndex = 2;
            this.BJCheckBox.Text = "班级";
            this.BJCheckBox.UseVisualStyleBackColor = true;
            this.BJCheckBox.CheckedChanged += new System.EventHandler(this.BJCheckBox_CheckedChanged);
            // 
            // NJCombo
            // 
            this.NJCombo.FormattingEnabled = true;
            this.NJCombo.Location = new System.Drawing.Point(554, 20);
            this.NJCombo.Name = "NJCombo";
            this.NJCombo.Size = new System.Drawing.Size(111, 20);
            this.NJCombo.TabIndex = 3;
            // 
            // NJCheckBox
            // 
            this.NJCheckBox.AutoSize = true;
            this.NJCheckBox.Location = new System.Drawing.Point(508, 22);
            this.NJCheckBox.Name = "NJCheckBox";
            this.NJCheckBox.Size = new System.Drawing.Size(48, 16);
            this.NJCheckBox.TabIndex = 2;
            this.NJCheckBox.Text = "年级";
            this.NJCheckBox.UseVisualStyleBackColor = true;
            this.NJCheckBox.CheckedChanged += new System.EventHandler(this.NJCheckBox_CheckedChanged);
            // 
            // ZYCombo
            // 
            this.ZYCombo.FormattingEnabled = true;
            this.ZYCombo.Location = new System.Drawing.Point(388, 22);
            this.ZYCombo.Name = "ZYCombo";
            this.ZYCombo.Size = new System.Drawing.Size(111, 20);
            this.ZYCombo.TabIndex = 3;
            // 
            // ZYCheckBox
            // 
            this.ZYCheckBox.AutoSize = true;
            this.ZYCheckBox.Location = new System.Drawing.Point(342, 24);
            this.ZYCheckBox.Name = "ZYCheckBox";
            this.ZYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.ZYCheckBox.TabIndex = 2;
            this.ZYCheckBox.Text = "专业";
            this.ZYCheckBox.UseVisualStyleBackColor = true;
            this.ZYCheckBox.CheckedChanged += new System.EventHandler(this.ZYCheckBox_CheckedChanged);
            // 
            // XBCombo
            // 
            this.XBCombo.FormattingEnabled = true;
            this.XBCombo.Location = new System.Drawing.Point(225, 22);
            this.XBCombo.Name = "XBCombo";
            this.XBCombo.Size = new System.Drawing.Size(111, 20);
            this.XBCombo.TabIndex = 3;
            // 
            // XBCheckBox
            // 
            this.XBCheckBox.AutoSize = true;
            this.XBCheckBox.Location = new System.Drawing.Point(179, 24);
            this.XBCheckBox.Name = "XBCheckBox";
            this.XBCheckBox.Size = new System.Drawing.Size(48, 16);
            this.XBCheckBox.TabIndex = 2;
            this.XBCheckBox.Text = "系别";
            this.XBCheckBox.UseVisualStyleBackColor = true;
            this.XBCheckBox.CheckedChanged += new System.EventHandler(this.XBCheckBox_CheckedChanged);
            // 
            // XYCombo
            // 
            this.XYCombo.FormattingEnabled = true;
            this.XYCombo.Location = new System.Drawing.Point(63, 22);
            this.XYCombo.Name = "XYCombo";
            this.XYCombo.Size = new System.Drawing.Size(111, 20);
            this.XYCombo.TabIndex = 3;
            // 
            // XYCheckBox
            // 
            this.XYCheckBox.AutoSize = true;
            this.XYCheckBox.Location = new System.Drawing.Point(17, 24);
            this.XYCheckBox.Name = "XYCheckBox";
            this.XYCheckBox.Size = new System.Drawing.Size(48, 16);
            this.XYCheckBox.TabIndex = 2;
            this.XYCheckBox.Text = "学院";
            this.XYCheckBox.UseVisualStyleBackColor = true;
            this.XYCheckBox.CheckedChanged += new System.EventHandler(this.XYCheckBox_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.FS2Btn);
            this.groupBox3.Controls.Add(this.tnocombo);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(174, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(271, 51);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "方式二";
            // 
            // FS2Btn
            // 
            this.FS2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS2Btn.Location = new System.Drawing.Point(177, 19);
            this.FS2Btn.Name = "FS2Btn";
            this.FS2Btn.Size = new System.Drawing.Size(88, 23);
            this.FS2Btn.TabIndex = 2;
            this.FS2Btn.Text = "选取场次考生";
            this.FS2Btn.UseVisualStyleBackColor = true;
            this.FS2Btn.Click += new System.EventHandler(this.FS2Btn_Click);
            // 
            // tnocombo
            // 
            this.tnocombo.FormattingEnabled = true;
            this.tnocombo.Location = new System.Drawing.Point(69, 20);
            this.tnocombo.Name = "tnocombo";
            this.tnocombo.Size = new System.Drawing.Size(102, 20);
            this.tnocombo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "场次";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.FS1Btn);
            this.groupBox2.Location = new System.Drawing.Point(9, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(145, 52);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "方式一";
            // 
            // FS1Btn
            // 
            this.FS1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS1Btn.Location = new System.Drawing.Point(41, 20);
            this.FS1Btn.Name = "FS1Btn";
            this.FS1Btn.Size = new System.Drawing.Size(90, 22);
            this.FS1Btn.TabIndex = 0;
            this.FS1Btn.Text = "选取所有考生";
            this.FS1Btn.UseVisualStyleBackColor = true;
            this.FS1Btn.Click += new System.EventHandler(this.FS1Btn_Click);
            // 
            // studview
            // 
            this.studview.AllowUserToAddRows = false;
            this.studview.AllowUserToDeleteRows = false;
            this.studview.ColumnHeadersHeight = 18;
            this.studview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.studview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.班别,
            this.学号,
            this.姓名,
            this.性别,
            this.场次,
            this.实验室,
            this.考试日期,
            this.座位号,
            this.考试时间,
            this.科目,
            this.相片,
            this.学院名称,
            this.系别,
            this.专业,
            this.年级});
            this.studview.ContextMenuStrip = this.printmenu;
            this.studview.Location = new System.Drawing.Point(2, 177);
            this.studview.Name = "studview";
            this.studview.ReadOnly = true;
            this.studview.RowTemplate.Height = 18;
            this.studview.RowTemplate.ReadOnly = true;
            this.studview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.studview.Size = new System.Drawing.Size(985, 487);
            this.studview.TabIndex = 3;
            this.studview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.studview_RowPostPaint);
            // 
            // 班别
            // 
            this.班别.HeaderText = "班别";
            this.班别.Name = "班别";
            this.班别.ReadOnly = true;
            // 
            // 学号
            // 
            this.学号.HeaderText = "学号";
            this.学号.Name = "学号";
            this.学号.ReadOnly = true;
            this.学号.Width = 80;
            // 
            // 姓名
            // 
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.ReadOnly = true;
            this.姓名.Width = 60;
            // 
            // 性别
            // 
            this.性别.HeaderText = "性别";
            this.性别.Name = "性别";
            this.性别.ReadOnly = true;
            this.性别.Width = 40;
            // 
            // 场次
            // 
            this.场次.HeaderText = "场次";
            this.场次.Name = "场次";
            this.场次.ReadOnly = true;
            this.场次.Width = 40;
            // 
            // 实验室
            // 
            this.实验室.HeaderText = "实验室";
            this.实验室.Name = "实验室";
            this.实验室.ReadOnly = true;
            this.实验室.Width = 120;
            // 
            // 考试日期
            // 
            this.考试日期.HeaderText = "考试日期";
            this.考试日期.Name = "考试日期";
            this.考试日期.ReadOnly = true;
            this.考试日期.Width = 80;
            // 
            // 座位号
            // 
            this.座位号.HeaderText = "座位号";
            this.座位号.Name = "座位号";
            this.座位号.ReadOnly = true;
            this.座位号.Width = 40;
            // 
            // 考试时间
            // 
            this.考试时间.HeaderText = "考试时间";
            this.考试时间.Name = "考试时间";
            this.考试时间.ReadOnly = true;
            this.考试时间.Width = 80;
            // 
            // 科目
            // 
            this.科目.HeaderText = "科目";
            this.科目.Name = "科目";
            this.科目.ReadOnly = true;
            // 
            // 相片
            // 
            this.相片.HeaderText = "相片";
            this.相片.Name = "相片";
            this.相片.ReadOnly = true;
            this.相片.Width = 120;
            // 
            // 学院名称
            // 
            this.学院名称.HeaderText = "学院名称";
            this.学院名称.Name = "学院名称";
            this.学院名称.ReadOnly = true;
            // 
            // 系别
            // 
            this.系别.HeaderText = "系别";
            this.系别.Name = "系别";
            this.系别.ReadOnly = true;
            // 
            // 专业
            // 
            this.专业.HeaderText = "专业";
            this.专业.Name = "专业";
            this.专业.ReadOnly = true;
            // 
            // 年级
            // 
            this.年级.HeaderText = "年级";
            this.年级.Name = "年级";
            this.年级.ReadOnly = true;
            // 
            // printmenu
            // 
            this.printmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.打印ToolStripMenuItem,
            this.toolStripMenuItem2});
            this.printmenu.Name = "printmenu";
            this.printmenu.Size = new System.Drawing.Size(155, 38);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(151, 6);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.打印ToolStripMenuItem.Text = "打印选中的考生";
            this.打印ToolStripMenuItem.Click += new System.EventHandler(this.打印ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(151, 6);
            // 
            // print_certbtn
            // 
            this.print_certbtn.Location = new System.Drawing.Point(85, 147);
            this.print_certbtn.Name = "print_certbtn";
            this.print_certbtn.Size = new System.Drawing.Size(119, 26);
            this.print_certbtn.TabIndex = 7;
            this.print_certbtn.Text = "打印考生核对资料";
            this.print_certbtn.UseVisualStyleBackColor = true;
            this.print_certbtn.Click += new System.EventHandler(this.print_certbtn_Click);
            // 
            // byclasschbox
            // 
            this.byclasschbox.AutoSize = true;
            this.byclasschbox.Location = new System.Drawing.Point(12, 152);
            this.byclasschbox.Name = "byclasschbox";
            this.byclasschbox.Size = new System.Drawing.Size(72, 16);
            this.byclasschbox.TabIndex = 6;
            this.byclasschbox.Text = "按班打印";
            this.byclasschbox.UseVisualStyleBackColor = true;
            // 
            // label_tip
            // 
            this.label_tip.AutoSize = true;
            this.label_tip.Location = new System.Drawing.Point(561, 157);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(77, 12);
            this.label_tip.TabIndex = 11;
            this.label_tip.Text = "选择个别考生";
            this.label_tip.Visible = false;
            // 
            // FS_ADD
            // 
            this.FS_ADD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FS_ADD.Location = new System.Drawing.Point(863, 150);
            this.FS_ADD.Name = "FS_ADD";
            this.FS_ADD.Size = new System.Drawing.Size(76, 23);
            this.FS_ADD.TabIndex = 8;
            this.FS_ADD.Text = "选取该考生";
            this.FS_ADD.UseVisualStyleBackColor = true;
            this.FS_ADD.Visible = false;
            // 
            // FStext
            // 
            this.FStext.Location = new System.Drawing.Point(725, 152);
            this.FStext.Name = "FStext";
            this.FStext.Size = new System.Drawing.Size(134, 21);
            this.FStext.TabIndex = 9;
            this.FStext.Visible = false;
            // 
            // FScombo
            // 
            this.FScombo.FormattingEnabled = true;
            this.FScombo.Items.AddRange(new object[] {
            "学号",
            "姓名",
            "证件号码"});
            this.FScombo.Location = new System.Drawing.Point(645, 153);
            this.FScombo.Name = "FScombo";
            this.FScombo.Size = new System.Drawing.Size(71, 20);
            this.FScombo.TabIndex = 10;
            this.FScombo.Visible = false;
            // 
            // hdzl_print_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(992, 666);
            this.Controls.Add(this.label_tip);
            this.Controls.Add(this.FS_ADD);
            this.Controls.Add(this.FStext);
            this.Controls.Add(this.FScombo);
            this.Controls.Add(this.print_certbtn);
            this.Controls.Add(this.byclasschbox);
            this.Controls.Add(this.studview);
            this.Controls.Add(this.groupBox1);
            this.Name = "hdzl_print_frm";
            this.Text = "考生核对资料打印";
            this.Load += new System.EventHandler(this.hdzl_print_frm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.studview)).EndInit();
            this.printmenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}

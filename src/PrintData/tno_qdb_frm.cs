/*
 * Builds and prints exam sign-in sheets for one session or all sessions of the test selected in
 * mainFrm, either as a ruled table of 30 students per page or as a photo sheet of 25 per page. A
 * button click queries sessions, then the rooms in each session, then the students in each room,
 * and flattens them into printDT, placing a marker row after every page. The PrintDocument
 * handlers then walk printDT with the shared row cursor currentpage and stop each page at a
 * marker. BeginPrint handlers turn the page range Now_page..To_page into the row range
 * currentpage..To_row through get_row. show_dlg lets the print dialog run only on the first of two
 * nested Print calls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.IO;
using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.PrintData
{
	/// <summary>
	/// 每场考试核查签到表
	/// </summary>
	public class tno_qdb_frm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Test_NOCombo;
		private System.Windows.Forms.Button PrintBtn;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PrintPreviewDialog pPreviewDlg;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.Button closeBtn;
		private System.Windows.Forms.Label helpLab;
		private System.Windows.Forms.GroupBox groupBox2;
		private FolderBrowserDialog saveDlg;
		private Button print_ph;
		/// <summary>
		/// Flat print table: student rows with a marker row after each page, whose 换页 is true and
		/// whose 场次 is "P" plus the page number; 序号 of every row equals its row index.
		/// </summary>
		public System.Data.DataTable printDT;
		/// <summary>
		/// Row index in printDT of the next row to draw, shared by the PrintPage handlers and the
		/// row drawers; reset to 0 after the last page.
		/// </summary>
		public int currentpage;
		/// <summary>
		/// Starts as the number of marker rows, which is the page count; after the print dialog it
		/// holds the last page the user asked for.
		/// </summary>
		public int To_page;
		/// <summary>
		/// Row index one past the marker that closes page To_page; page rendering stops once
		/// currentpage reaches it.
		/// </summary>
		public int To_row;
		/// <summary>
		/// Page number shown in the header, raised by one at the start of each PrintPage call.
		/// </summary>
		public int page_xh;

		/// <summary>
		/// First page of the range to render; each preview button resets it to 1 and the print
		/// dialog may change it.
		/// </summary>
		public int Now_page = 1;
		/// <summary>
		/// Static, so one flag is shared by every instance: true means the next BeginPrint shows
		/// the print dialog and cancels its own job, false means BeginPrint only sets the row
		/// range; EndPrint sets it back to true.
		/// </summary>
		public static bool show_dlg = true;

		public tno_qdb_frm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(tno_qdb_frm));
			this.label1=new System.Windows.Forms.Label();
			this.Test_NOCombo=new System.Windows.Forms.ComboBox();
			this.PrintBtn=new System.Windows.Forms.Button();
			this.groupBox1=new System.Windows.Forms.GroupBox();
			this.print_ph=new System.Windows.Forms.Button();
			this.closeBtn=new System.Windows.Forms.Button();
			this.pPreviewDlg=new System.Windows.Forms.PrintPreviewDialog();
			this.printDialog=new System.Windows.Forms.PrintDialog();
			this.printDocument=new System.Drawing.Printing.PrintDocument();
			this.helpLab=new System.Windows.Forms.Label();
			this.groupBox2=new System.Windows.Forms.GroupBox();
			this.saveDlg=new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize=true;
			this.label1.Location=new System.Drawing.Point(86,23);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(53,12);
			this.label1.TabIndex=0;
			this.label1.Text="打印场次";
			// 
			// Test_NOCombo
			// 
			this.Test_NOCombo.FormattingEnabled=true;
			this.Test_NOCombo.Location=new System.Drawing.Point(142,20);
			this.Test_NOCombo.Name="Test_NOCombo";
			this.Test_NOCombo.Size=new System.Drawing.Size(106,20);
			this.Test_NOCombo.TabIndex=1;
			// 
			// PrintBtn
			// 
			this.PrintBtn.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.PrintBtn.Location=new System.Drawing.Point(77,65);
			this.PrintBtn.Name="PrintBtn";
			this.PrintBtn.Size=new System.Drawing.Size(106,25);
			this.PrintBtn.TabIndex=3;
			this.PrintBtn.Text="预览（无相片）";
			this.PrintBtn.UseVisualStyleBackColor=true;
			this.PrintBtn.Click+=new System.EventHandler(this.PrintBtn_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor=System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.print_ph);
			this.groupBox1.Controls.Add(this.closeBtn);
			this.groupBox1.Controls.Add(this.Test_NOCombo);
			this.groupBox1.Controls.Add(this.PrintBtn);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location=new System.Drawing.Point(12,12);
			this.groupBox1.Name="groupBox1";
			this.groupBox1.Size=new System.Drawing.Size(404,140);
			this.groupBox1.TabIndex=5;
			this.groupBox1.TabStop=false;
			this.groupBox1.Enter+=new System.EventHandler(this.groupBox1_Enter);
			// 
			// print_ph
			// 
			this.print_ph.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.print_ph.Location=new System.Drawing.Point(189,65);
			this.print_ph.Name="print_ph";
			this.print_ph.Size=new System.Drawing.Size(101,25);
			this.print_ph.TabIndex=5;
			this.print_ph.Text="预览（含相片）";
			this.print_ph.UseVisualStyleBackColor=true;
			this.print_ph.Click+=new System.EventHandler(this.print_ph_Click);
			// 
			// closeBtn
			// 
			this.closeBtn.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.closeBtn.Location=new System.Drawing.Point(340,87);
			this.closeBtn.Name="closeBtn";
			this.closeBtn.Size=new System.Drawing.Size(44,25);
			this.closeBtn.TabIndex=4;
			this.closeBtn.Text="关闭";
			this.closeBtn.UseVisualStyleBackColor=true;
			this.closeBtn.Click+=new System.EventHandler(this.closeBtn_Click);
			// 
			// pPreviewDlg
			// 
			this.pPreviewDlg.AutoScrollMargin=new System.Drawing.Size(0,0);
			this.pPreviewDlg.AutoScrollMinSize=new System.Drawing.Size(0,0);
			this.pPreviewDlg.ClientSize=new System.Drawing.Size(400,300);
			this.pPreviewDlg.Enabled=true;
			this.pPreviewDlg.Icon=((System.Drawing.Icon)(resources.GetObject("pPreviewDlg.Icon")));
			this.pPreviewDlg.Name="pPreviewDlg";
			this.pPreviewDlg.Visible=false;
			// 
			// printDialog
			// 
			this.printDialog.AllowSelection=true;
			this.printDialog.AllowSomePages=true;
			this.printDialog.UseEXDialog=true;
			// 
			// helpLab
			// 
			this.helpLab.BackColor=System.Drawing.Color.Transparent;
			this.helpLab.Location=new System.Drawing.Point(9,26);
			this.helpLab.Name="helpLab";
			this.helpLab.Size=new System.Drawing.Size(296,36);
			this.helpLab.TabIndex=6;
			this.helpLab.Text="label2";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor=System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.helpLab);
			this.groupBox2.Location=new System.Drawing.Point(12,158);
			this.groupBox2.Name="groupBox2";
			this.groupBox2.Size=new System.Drawing.Size(404,86);
			this.groupBox2.TabIndex=7;
			this.groupBox2.TabStop=false;
			this.groupBox2.Text="提示";
			// 
			// tno_qdb_frm
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(428,256);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="tno_qdb_frm";
			this.Text="考场签到表打印";
			this.Load+=new System.EventHandler(this.TestNOPrintFrm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public void CreateDataBaseView_Test_NO(int type)
		{ }
		//创建数据绑定
		private System.Collections.ICollection CreateDataSource_Test_NO(int type)
		{
			// Copies student fields into string columns under the sheet's display names, so
			// callers get a table independent of the Student_Mess column layout.
			DataTable dt=new DataTable();
			dt.Columns.Add(new DataColumn("座号", Type.GetType("System.String")));			
			dt.Columns.Add(new DataColumn("姓名", Type.GetType("System.String")));			
			dt.Columns.Add(new DataColumn("性别", Type.GetType("System.String")));			
			dt.Columns.Add(new DataColumn("准考证号", Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("身份证号", Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("学号", Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("科目", Type.GetType("System.String")));
			System.Data.DataRow newRow;

			string sql="";
			// getWhere's text starts and ends with a space, so splicing it between the flag test
			// and order by keeps the SQL well formed.
			sql="select * from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=?  and assign_flag=true "+ getWhere( type) + "order by Test_No,Lab_Name,Seat_No";
			System.Data.OleDb.OleDbCommand command=new System.Data.OleDb.OleDbCommand(sql,mainFrm.DB.dbconn);
			// OleDb binds the ? markers by position, not by name, so these Add calls must stay in
			// the same order as the markers in the SQL.
			command.Parameters.Add("@unit_id",OleDbType.WChar,6);
			command.Parameters.Add("@year_id",OleDbType.WChar,2);
			command.Parameters.Add("@year_no",OleDbType.WChar,1);
			command.Parameters.Add("@test_type",OleDbType.WChar,30);
			command.Parameters["@unit_id"].Value=mainFrm.unit_tbl.unit_id;
			command.Parameters["@year_id"].Value=mainFrm.test_tbl.year_id;
			command.Parameters["@year_no"].Value=mainFrm.test_tbl.year_no;
			command.Parameters["@test_type"].Value=mainFrm.test_tbl.test_type;

			System.Data.OleDb.OleDbDataAdapter dataAdapter=new System.Data.OleDb.OleDbDataAdapter();
			System.Data.DataTable table=new System.Data.DataTable();
			dataAdapter.SelectCommand=command;
			dataAdapter.Fill(table);
			foreach(System.Data.DataRow row in table.Rows)
			{
				newRow=dt.NewRow();									
				newRow["座号"]=row["Seat_No"].ToString();
				newRow["姓名"]=row["Stud_Name"].ToString();
				newRow["性别"]=row["Stud_Sex"].ToString();
				newRow["身份证号"]=row["Cert_ID"].ToString();
				newRow["准考证号"]=row["Test_ID"].ToString();
				newRow["科目"]=row["Course"].ToString();
				newRow["学号"]=row["Stud_ID"].ToString();
				dt.Rows.Add(newRow);
			}

			// DataView implements ICollection, which is what the return type asks for.
			DataView dtv=new DataView(dt);
			return dtv;
		}
		//报名场次ComboBox添加信息
		public void InitTest_NOCombo()
		{
			string sql="";
			// Group by Test_NO gives one entry per session that has assigned students, in session
			// order.
			sql="select Test_NO from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and assign_flag=true group by test_no order by Test_No";
			OleDbCommand command=new OleDbCommand(sql,mainFrm.DB.dbconn);
			command.Parameters.Add("@unit_id",OleDbType.WChar,6);
			command.Parameters.Add("@year_id",OleDbType.WChar,2);
			command.Parameters.Add("@year_no",OleDbType.WChar,1);
			command.Parameters.Add("@test_type",OleDbType.WChar,30);
			command.Parameters["@unit_id"].Value=mainFrm.unit_tbl.unit_id;
			command.Parameters["@year_id"].Value=mainFrm.test_tbl.year_id;
			command.Parameters["@year_no"].Value=mainFrm.test_tbl.year_no;
			command.Parameters["@test_type"].Value=mainFrm.test_tbl.test_type;
			OleDbDataAdapter dataAdapter=new OleDbDataAdapter();
			DataTable table=new DataTable();
			dataAdapter.SelectCommand=command;
			dataAdapter.Fill(table);
			Test_NOCombo.Items.Clear();
			// This entry is four characters long; printTest_NO treats any text whose length is not
			// 3 as all sessions, so "全部场次" lists every session and a code such as "001" lists one.
			Test_NOCombo.Items.Add ("全部场次");
			Test_NOCombo.Text="全部场次";

			foreach(DataRow myrow in table.Rows)
			{	Test_NOCombo.Items.Add(myrow["Test_NO"].ToString()); }
		}
		//SQL查询条件
		public string getWhere( int type)
		{
			// Returns the same condition whatever type is.
			return " and Test_NO='001' ";
		}
		private void SelectBtn_Click(object sender, System.EventArgs e)
		{
			CreateDataBaseView_Test_NO(1);
		}
		public void initbtn()
		{
		}
		private void TestNOPrintFrm_Load(object sender, System.EventArgs e)
		{
			InitTest_NOCombo();
			// The help text explains the two preview buttons: the sheet without photos is for
			// signatures, the one with photos is for checking identities.
			helpLab.Text="说明：\r\n 1)预览（无相片）：考场考生签到表，考生签名用；\r\n 2)预览（含相片）：用于核查学生身份，杜绝替考。";
			initbtn();
		}
		public System.Data.DataTable printStud(DataRow row)
		{
			string sql="";

			// Students of one room in one session, identified by the Test_NO and Lab_Name of the
			// given row, ordered by seat so pages fill in seat order.
			sql="select * from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=?  and Test_No=? and Lab_Name=? order by Test_No,Lab_Name,Seat_No";
			
			OleDbCommand command=new OleDbCommand(sql,mainFrm.DB.dbconn);

			command.Parameters.Add("@unit_id",OleDbType.WChar,6);
			command.Parameters.Add("@year_id",OleDbType.WChar,2);
			command.Parameters.Add("@year_no",OleDbType.WChar,1);
			command.Parameters.Add("@test_type",OleDbType.WChar,30);
			// The six parameters match the six ? markers in order: four test keys, then session,
			// then room.
			command.Parameters.Add("@Test_No",OleDbType.WChar,3);
			command.Parameters.Add("@Lab_Name",OleDbType.WChar,128);
			command.Parameters["@unit_id"].Value=mainFrm.unit_tbl.unit_id;
			command.Parameters["@year_id"].Value=mainFrm.test_tbl.year_id;
			command.Parameters["@year_no"].Value=mainFrm.test_tbl.year_no;
			command.Parameters["@test_type"].Value=mainFrm.test_tbl.test_type;
			command.Parameters["@Test_No"].Value=row["Test_NO"].ToString();
			command.Parameters["@Lab_Name"].Value=row["Lab_Name"].ToString();

			OleDbDataAdapter dataAdapter=new OleDbDataAdapter();
			DataTable table=new DataTable();
			dataAdapter.SelectCommand=command;
			dataAdapter.Fill(table);
			return table;
		}
		public System.Data.DataTable printLab_Name(DataRow row)
		{
			string sql="";
			// One row per room used in the session named by the given row, since grouping by
			// Test_No and Lab_Name removes repeated pairs.
			sql="select Test_No,Lab_Name from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=?  and Test_No=?  group by Test_No,Lab_Name  order by Test_No,Lab_Name";
			
			OleDbCommand command=new OleDbCommand(sql,mainFrm.DB.dbconn);

			command.Parameters.Add("@unit_id",OleDbType.WChar,6);
			command.Parameters.Add("@year_id",OleDbType.WChar,2);
			command.Parameters.Add("@year_no",OleDbType.WChar,1);
			command.Parameters.Add("@test_type",OleDbType.WChar,30);
			command.Parameters["@unit_id"].Value=mainFrm.unit_tbl.unit_id;
			command.Parameters["@year_id"].Value=mainFrm.test_tbl.year_id;
			command.Parameters["@year_no"].Value=mainFrm.test_tbl.year_no;
			command.Parameters["@test_type"].Value=mainFrm.test_tbl.test_type;
			// Added after the four test keys, so it binds to the fifth ? marker, Test_No.
			command.Parameters.Add("@Test_No",OleDbType.WChar,3);
			command.Parameters["@Test_No"].Value=row["Test_No"];

			OleDbDataAdapter dataAdapter=new OleDbDataAdapter();
			DataTable table=new DataTable();
			dataAdapter.SelectCommand=command;
			dataAdapter.Fill(table);
			return table;
		}
		public System.Data.DataTable printTest_NO(string test_no)
		{
			string sql="";
			OleDbCommand command;

			// Example: the combo text "001" has length 3 and selects that session only; "全部场次" or
			// an empty string selects every session of the current test.
			if(test_no.Length!=3)
			{
				sql="select * from Test_Mess where unit_id=? and year_id=? and year_no=? and test_type=?   order by Test_No";				
				command=new OleDbCommand(sql,mainFrm.DB.dbconn);

				command.Parameters.Add("@unit_id",OleDbType.WChar,6);
				command.Parameters.Add("@year_id",OleDbType.WChar,2);
				command.Parameters.Add("@year_no",OleDbType.WChar,1);
				command.Parameters.Add("@test_type",OleDbType.WChar,30);

				command.Parameters["@unit_id"].Value=mainFrm.unit_tbl.unit_id;
				command.Parameters["@year_id"].Value=mainFrm.test_tbl.year_id;
				command.Parameters["@year_no"].Value=mainFrm.test_tbl.year_no;
				command.Parameters["@test_type"].Value=mainFrm.test_tbl.test_type;
			}
			else
			{
				sql="select * from Test_Mess where unit_id=? and year_id=? and year_no=? and test_type=?  and (Test_No=?) order by Test_No";
				command=new OleDbCommand(sql,mainFrm.DB.dbconn);

				command.Parameters.Add("@unit_id",OleDbType.WChar,6);
				command.Parameters.Add("@year_id",OleDbType.WChar,2);
				command.Parameters.Add("@year_no",OleDbType.WChar,1);
				command.Parameters.Add("@test_type",OleDbType.WChar,30);
				command.Parameters.Add("@Test_No",OleDbType.WChar,3);

				command.Parameters["@unit_id"].Value=mainFrm.unit_tbl.unit_id;
				command.Parameters["@year_id"].Value=mainFrm.test_tbl.year_id;
				command.Parameters["@year_no"].Value=mainFrm.test_tbl.year_no;
				command.Parameters["@test_type"].Value=mainFrm.test_tbl.test_type;
				command.Parameters["@Test_No"].Value=test_no;
			}

			OleDbDataAdapter dataAdapter=new OleDbDataAdapter();
			DataTable table=new DataTable();
			dataAdapter.SelectCommand=command;
			// A failed query returns null rather than an empty table; both preview buttons check
			// for null and return without printing.
			try
			{dataAdapter.Fill(table);}
			catch 
			{table=null;}
			return table;
		}

		/// <summary>
		/// The preview gets its own PrintDocument whose BeginPrint is printDocument_BeginPrintEX,
		/// so it renders pages Now_page to To_page without showing a print dialog; the
		/// printDocument field, with the dialog, is used only by the preview's print button.
		/// </summary>
		private void InitializePrintPreviewDialog()
		{
			// Create a new print preview dialog of type PrintPreviewDialogEx
			pPreviewDlg = new PrintPreviewDialogEx(this);

			// Create a new PrintDocument, add its event handlers, then set
			// the print preview dialog's document property to the print document.
			PrintDocument pDoc = new PrintDocument();
			pDoc.BeginPrint += new PrintEventHandler(printDocument_BeginPrintEX);
			pDoc.PrintPage += new PrintPageEventHandler(this.docToPrint_PrintPage);
			pDoc.EndPrint += new PrintEventHandler(printDocument_EndPrint);

			pPreviewDlg.Document = pDoc;
		}
		/// <summary>
		/// Same wiring as the sheet without photos, except that pages are drawn by the photo page
		/// handler.
		/// </summary>
		private void InitializePrintPreviewDialog_photo()
		{
			// Create a new print preview dialog of type PrintPreviewDialogEx
			pPreviewDlg = new PrintPreviewDialogEx(this);

			// Create a new PrintDocument, add its event handlers, then set
			// the print preview dialog's document property to the print document.
			PrintDocument pDoc = new PrintDocument();
			pDoc.BeginPrint += new PrintEventHandler(printDocument_BeginPrintEX);
			pDoc.PrintPage += new PrintPageEventHandler(this.docToPrint_PrintPage_photo);
			pDoc.EndPrint += new PrintEventHandler(printDocument_EndPrint);

			pPreviewDlg.Document = pDoc;
		}

		public string getTest_NOMsg(string test_no, bool ways)
		{
			string sql="";
			// The correlated subquery counts every student of the session for the same unit, year
			// and test type, so the header shows the session's headcount next to its date and
			// time.
			sql="select test_tbl.unit_id,test_tbl.Year_ID,test_tbl.Year_No,test_tbl.Test_Type,test_tbl.Test_No,test_tbl.Test_Date,test_tbl.Test_Time";
			sql+=" ,(select count(*) from student_mess as stud_tbl where stud_tbl.unit_id=test_tbl.unit_id and stud_tbl.year_id=test_tbl.year_id and stud_tbl.year_no=test_tbl.year_no and stud_tbl.test_type=test_tbl.test_type and stud_tbl.test_no=test_tbl.test_no ) as stud_shu";
			sql+=" from Test_Mess as test_tbl where test_tbl.unit_id=? and test_tbl.year_id=? and test_tbl.year_no=? and test_tbl.test_type=?  and test_tbl.Test_NO=? order by test_tbl.Test_No";

			OleDbCommand command=new OleDbCommand(sql,mainFrm.DB.dbconn);
			command.Parameters.Add("@unit_id",OleDbType.WChar,6);
			command.Parameters.Add("@year_id",OleDbType.WChar,2);
			command.Parameters.Add("@year_no",OleDbType.WChar,1);
			command.Parameters.Add("@test_type",OleDbType.WChar,30);
			command.Parameters["@unit_id"].Value=mainFrm.unit_tbl.unit_id;
			command.Parameters["@year_id"].Value=mainFrm.test_tbl.year_id;
			command.Parameters["@year_no"].Value=mainFrm.test_tbl.year_no;
			command.Parameters["@test_type"].Value=mainFrm.test_tbl.test_type;

			command.Parameters.Add("@Test_NO",OleDbType.WChar,3);
			command.Parameters["@Test_NO"].Value=test_no;

			System.Data.OleDb.OleDbDataAdapter dataAdapter=new System.Data.OleDb.OleDbDataAdapter();
			System.Data.DataTable table=new System.Data.DataTable();
			dataAdapter.SelectCommand=command;
			dataAdapter.Fill(table);
			if(table==null)
			{return "";}
			// A session with no Test_Mess row yields an empty string, which is drawn as a blank
			// header line.
			if(table.Rows.Count<1)
			{return "";}
			string s="";
			DateTime test_date,test_time;
			// If either column cannot be converted, both fall back to one fixed date so the header
			// still prints.
			try
			{
				test_date=Convert.ToDateTime(table.Rows[0]["Test_Date"]);
				test_time=Convert.ToDateTime(table.Rows[0]["Test_Time"]);
			}
			catch
			{
				test_date=Convert.ToDateTime("2001-1-1");
				test_time=Convert.ToDateTime("2001-1-1");
			}
			// ways true gives session, date, time and headcount for the sheet without photos;
			// false gives only date and time for the photo sheet.
			if(ways==true)
			{
				s="考试场次："+table.Rows[0]["Test_NO"].ToString()+"  考试时间："+test_date.ToLongDateString()+" "+test_time.ToShortTimeString()+" 本场次人数："+table.Rows[0]["stud_shu"].ToString();
			}
			else
			{
				s="考试时间："+test_date.ToLongDateString()+" "+test_time.ToShortTimeString();
			}
			return s;
		}
		public string getLab_NameMsg(string test_no,string lab_name,bool ways)
		{
			string sql="";
			// The subquery counts the students seated in this room of this session; the group by
			// folds rows that repeat all listed Test_Lab columns into one.
			sql="select lab_tbl.unit_id,lab_tbl.year_id,lab_tbl.year_no,lab_tbl.test_type,lab_tbl.test_no,lab_tbl.Lab_Name,lab_tbl.Invi_Lists";
			sql+=" ,(select count(*) from student_mess as stud_tbl where stud_tbl.unit_id=lab_tbl.unit_id and stud_tbl.year_id=lab_tbl.year_id and stud_tbl.year_no=lab_tbl.year_no and stud_tbl.test_type=lab_tbl.test_type and stud_tbl.test_no=lab_tbl.test_no  and stud_tbl.lab_name=lab_tbl.lab_name) as shu";
			sql+=" from Test_Lab as lab_tbl where lab_tbl.unit_id=? and lab_tbl.year_id=? and lab_tbl.year_no=? and lab_tbl.test_type=?  and lab_tbl.Test_No=? and lab_tbl.Lab_Name=? group by lab_tbl.unit_id,lab_tbl.year_id,lab_tbl.year_no,lab_tbl.test_type,lab_tbl.test_no,lab_tbl.Lab_Name,lab_tbl.Invi_Lists";

			OleDbCommand command=new OleDbCommand(sql,mainFrm.DB.dbconn);
			command.Parameters.Add("@unit_id",OleDbType.WChar,6);
			command.Parameters.Add("@year_id",OleDbType.WChar,2);
			command.Parameters.Add("@year_no",OleDbType.WChar,1);
			command.Parameters.Add("@test_type",OleDbType.WChar,30);
			command.Parameters["@unit_id"].Value=mainFrm.unit_tbl.unit_id;
			command.Parameters["@year_id"].Value=mainFrm.test_tbl.year_id;
			command.Parameters["@year_no"].Value=mainFrm.test_tbl.year_no;
			command.Parameters["@test_type"].Value=mainFrm.test_tbl.test_type;

			command.Parameters.Add("@Test_NO",OleDbType.WChar,3);
			command.Parameters.Add("@Lab_Name",OleDbType.WChar,128);
			command.Parameters["@Test_NO"].Value=test_no;
			command.Parameters["@Lab_Name"].Value=lab_name;
			
			System.Data.OleDb.OleDbDataAdapter dataAdapter=new System.Data.OleDb.OleDbDataAdapter();
			System.Data.DataTable table=new System.Data.DataTable();
			dataAdapter.SelectCommand=command;
			dataAdapter.Fill(table);
			if(table==null)
			{return "";}
			if(table.Rows.Count<1)
			{return "";}

			string s="";
			// ways true gives room, invigilators and count; false gives e.g. test_no "001",
			// lab_name "A101" and 28 students as "考场：【001】 A101(28人)".
			if(ways==true)
			{
				s="考试地点："+table.Rows[0]["Lab_Name"].ToString()+"  监考人员："+table.Rows[0]["Invi_Lists"].ToString()+ " 本室人数"+table.Rows[0]["shu"].ToString();
			}
			else
			{
				s="考场：【"+test_no+"】 "+lab_name+"("+table.Rows[0]["shu"].ToString()+"人)";
			}
			return s;
		}

		/// <summary>
		/// Draws everything on a sheet without photos except the student cells: page number, unit
		/// and title lines, session and room lines, the ruled grid, column headings and footer
		/// labels. Drawing is in millimetres, and the cell rectangles come from TestMsgLocalClass.
		/// </summary>
		public void PrintTestNOMsg_Title(ref System.Drawing.Printing.PrintPageEventArgs myGrap,string test_no,string lab_name,int no)
		{
			Font mFontT=new Font("宋体",10,FontStyle.Bold);//比较大的字体
			Font mFontH=new Font("宋体",10,FontStyle.Regular);//比较小的字体		
			Brush aBrush=Brushes.Black;
			myGrap.Graphics.PageUnit =GraphicsUnit.Millimeter;			

			TestMsgLocalClass mstl=new TestMsgLocalClass();
			string s="";
			System.Data.DataRow row=printDT.Rows[currentpage];
			StringFormat stringFormat;

			Pen line_pen=new Pen(aBrush,0.2F);
			// no is the page number kept in page_xh by the PrintPage handler.
			s="第 "+no+" 页";

			// A 190 mm wide strip at the top; far alignment places the page number at its right
			// end.
			RectangleF QXLrect=new RectangleF();
			QXLrect.X=0;
			QXLrect.Y=0;
			QXLrect.Width=190;
			QXLrect.Height=5;

			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Far;
			myGrap.Graphics.DrawString(s,mFontH,aBrush,QXLrect,stringFormat);

			s=mainFrm.unit_tbl.unit_name+mainFrm.unit_tbl.Campus_Name;//分模块
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Center;
			myGrap.Graphics.DrawString(s,mFontT,aBrush,mstl.Unit_Name,stringFormat);

			s=mainFrm.test_tbl.year_id+"年度第"+mainFrm.test_tbl.year_no+"次"+mainFrm.test_tbl.test_type+"考场签到表";
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Center;
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Title1,stringFormat);

			s=getTest_NOMsg(test_no,true);
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Center;
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Title2,stringFormat);

			// Uses the room of the first student on this page, which the PrintPage handler passes
			// in.
			s=getLab_NameMsg(test_no,lab_name,true);
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Center;
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Title3,stringFormat);

			//画边框
			myGrap.Graphics.DrawRectangle(line_pen, mstl.Table);
			//画出表格
			for(int i=1;i<31;i++)
			{
				Point StartPoint=new Point(mstl.Table.X,mstl.Table.Y+8*i);
				Point EndPoint=new Point(mstl.Table.X+190,mstl.Table.Y+8*i);
				myGrap.Graphics.DrawLine(line_pen,StartPoint,EndPoint);
			}

			// Vertical dividers 248 mm long, which is 31 bands of 8 mm; the dividers at 12, 32,
			// 44, 82, 120 and 150 mm split seat, name, sex, ID card, admission number, course and
			// the remaining 40 mm signature column.
			Point XuHaoStartPoint=new Point(mstl.Table.X+12,mstl.Table.Y);
			Point XuHaoEndPoint=new Point(mstl.Table.X+12,mstl.Table.Y+248);
			myGrap.Graphics.DrawLine(line_pen,XuHaoStartPoint,XuHaoEndPoint);

			Point Stud_NameStartPoint=new Point(mstl.Table.X+32,mstl.Table.Y);
			Point Stud_NameEndPoint=new Point(mstl.Table.X+32,mstl.Table.Y+248);
			myGrap.Graphics.DrawLine(line_pen,Stud_NameStartPoint,Stud_NameEndPoint);

			Point XingbieStartPoint=new Point(mstl.Table.X+44,mstl.Table.Y);
			Point XingbieEndPoint=new Point(mstl.Table.X+44,mstl.Table.Y+248);
			myGrap.Graphics.DrawLine(line_pen,XingbieStartPoint,XingbieEndPoint);

			Point Cert_IDStartPoint=new Point(mstl.Table.X+82,mstl.Table.Y);
			Point Cert_IDEndPoint=new Point(mstl.Table.X+82,mstl.Table.Y+248);
			myGrap.Graphics.DrawLine(line_pen,Cert_IDStartPoint,Cert_IDEndPoint);	

			Point Test_IDStartPoint=new Point(mstl.Table.X+120,mstl.Table.Y);
			Point Test_IDEndPoint=new Point(mstl.Table.X+120,mstl.Table.Y+248);
			myGrap.Graphics.DrawLine(line_pen,Test_IDStartPoint,Test_IDEndPoint);

			Point CourseStartPoint=new Point(mstl.Table.X+150,mstl.Table.Y);
			Point CourseEndPoint=new Point(mstl.Table.X+150,mstl.Table.Y+248);
			myGrap.Graphics.DrawLine(line_pen,CourseStartPoint,CourseEndPoint);	

			// Reuses the last centred format and adds vertical centring so each heading sits in
			// the middle of its cell.
			stringFormat.Alignment=StringAlignment.Center;
			stringFormat.LineAlignment=StringAlignment.Center;			

			s="座号";
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.XuHao,stringFormat);
			s="姓名";
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Stud_Name,stringFormat);
			s="性别";
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Sex,stringFormat);
			s="身份证号";
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Cert_ID,stringFormat);
			s="准考证号";
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Test_ID,stringFormat);
			s="科目";
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Course,stringFormat);

			s="考生签到";
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.QD,stringFormat);			

			// Footer labels are placed by offsets in millimetres from the QZ point of the layout
			// object.
			s="本室缺考人数：";	myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.QZ.X+15,mstl.QZ.Y-2,stringFormat);
			s="本场签到人数：";	myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.QZ.X+15,mstl.QZ.Y+4,stringFormat);			
			s="监考签名：";		myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.QZ.X+100,mstl.QZ.Y,stringFormat);
		}
		/// <summary>
		/// Draws the header and footer of a photo sheet: page number, test title, school, campus,
		/// session time, room with headcount, and a footer with the course code legend and
		/// signature labels. Student slots are drawn separately by PrintTestNOMsg_photo.
		/// </summary>
		public void PrintTestNOMsg_Title_photo(ref System.Drawing.Printing.PrintPageEventArgs myGrap,string test_no,string lab_name,int no)
		{
			Font mFontT=new Font("宋体",16,FontStyle.Bold);//比较大的字体
			Font mFontH=new Font("宋体",10,FontStyle.Bold);//比较小的字体		
			Font mFontD=new Font("宋体",10,FontStyle.Regular);//比较小的字体		
			Brush aBrush=Brushes.Black;
			// Millimetre units make the coordinates below, and the layout object's rectangles,
			// read as millimetres.
			myGrap.Graphics.PageUnit =GraphicsUnit.Millimeter;			

			CertLocate_photo csl=new CertLocate_photo();
			string s="";

			s="第 "+no+" 页";

			RectangleF QXLrect=new RectangleF();
			QXLrect.X=0;
			QXLrect.Y=0;
			QXLrect.Width=190;
			QXLrect.Height=5;

			StringFormat stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Far;
			myGrap.Graphics.DrawString(s,mFontD,aBrush,QXLrect,stringFormat);

			//画页头
			s=mainFrm.test_tbl.year_id+"年度第"+mainFrm.test_tbl.year_no+"次"+mainFrm.test_tbl.test_type;
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Center;
			myGrap.Graphics.DrawString(s,mFontT,aBrush,csl.test_type,stringFormat);

			s="学校："+mainFrm.unit_tbl.unit_name;
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Near;
			myGrap.Graphics.DrawString(s,mFontH,aBrush,csl.unit_name,stringFormat);

			s="校区："+mainFrm.unit_tbl.Campus_Name;
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Near;
			myGrap.Graphics.DrawString(s,mFontH,aBrush,csl.campus_name,stringFormat);

			s=getTest_NOMsg(test_no,false);
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Near;
			myGrap.Graphics.DrawString(s,mFontH,aBrush,csl.test_time,stringFormat);

			s=getLab_NameMsg(test_no,lab_name,false);
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Near;
			myGrap.Graphics.DrawString(s,mFontH,aBrush,csl.lab_name,stringFormat);

			//画页尾
			try
			{
				Pen md=new Pen(aBrush,0.2F);
				// A rule across the 210 mm page width at 258 mm separates the footer from the
				// student slots.
				Point P1=new Point(0,258);
				Point P2=new Point(210,258);
				myGrap.Graphics.DrawLine(md, P1, P2);
				// Builds a legend like "id：short name" for every entry of course_list, joined by
				// four spaces; these ids are the KM codes printed after each student's name.
				s="科目代码(KM)：\r\n";
				int i=0;
				course_cls cls;
				for(;i<mainFrm.course_tbl.course_list.Count;i++)
				{
					cls=(course_cls)mainFrm.course_tbl.course_list[i];
					s=s+cls.course_id+"："+cls.short_name+"    ";
				}
				//分模块
				stringFormat=new StringFormat();
				stringFormat.Alignment=StringAlignment.Near;
				myGrap.Graphics.DrawString(s,mFontD,aBrush,csl.note,stringFormat);
				s="本室缺考人数为：                 签到人数为：                 监考签名：";	
				myGrap.Graphics.DrawString(s,mFontH,aBrush,csl.sign_in,stringFormat);
			}
			catch(Exception ex)
			{
				// A failure while building the footer is shown in a message box; what was already
				// drawn on the page stays.
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Draws the cells of the student row at printDT.Rows[currentpage]; shu is the vertical
		/// offset in millimetres, which the PrintPage handler passes as 8 times the row's position
		/// on the page.
		/// </summary>
		public void PrintTestNOMsg(ref System.Drawing.Printing.PrintPageEventArgs myGrap,int shu)
		{
			Font mFontT=new Font("宋体",12,FontStyle.Regular);//比较大的字体
			Font mFontD=new Font("宋体",10,FontStyle.Regular);//比较小的字体		
			Brush aBrush=Brushes.Black;
			myGrap.Graphics.PageUnit =GraphicsUnit.Millimeter;			

			TestMsgLocalClass mstl=new TestMsgLocalClass();
			// The offset is applied to the layout object before any cell rectangle is read, so all
			// cells of the row move down together.
			mstl.Addshu(shu);
			string s="";			
			// Reads the shared cursor, so the caller must point currentpage at the row to draw
			// before calling.
			System.Data.DataRow row=printDT.Rows[currentpage];
			StringFormat stringFormat= new StringFormat();
			stringFormat.Alignment=StringAlignment.Center;
			stringFormat.LineAlignment=StringAlignment.Center;			

			s=row["座号"].ToString();
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.XuHao,stringFormat);
			s=row["姓名"].ToString();
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.Stud_Name,stringFormat);
			s=row["性别"].ToString();
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.Sex,stringFormat);
			s=row["身份证号"].ToString();
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.Cert_ID,stringFormat);
			s=row["准考证号"].ToString();
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.Test_ID,stringFormat);
			// Removes the "（普高）" suffix from the course name so it fits the course column.
			s=row["科目"].ToString().Replace("（普高）","");
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.Course,stringFormat);
		}
		/// <summary>
		/// Draws one photo slot for the student row at printDT.Rows[currentpage]; unlike the table
		/// version, shu is the slot number on the page, starting at 1, and AddLocate positions the
		/// slot from it.
		/// </summary>
		public void PrintTestNOMsg_photo(ref System.Drawing.Printing.PrintPageEventArgs myGrap,int shu)
		{
			Font mFontT=new Font("宋体",12,FontStyle.Regular);//比较大的字体
			Font mFontD=new Font("宋体",10,FontStyle.Regular);//比较小的字体		
			Font mFontH=new Font("宋体",10,FontStyle.Bold);//比较小的字体		
			Brush aBrush=Brushes.Black;
			myGrap.Graphics.PageUnit =GraphicsUnit.Millimeter;			

			CertLocate_photo mstl=new CertLocate_photo();
			mstl.AddLocate(shu);
			string s="";			
			System.Data.DataRow row=printDT.Rows[currentpage];
			StringFormat stringFormat= new StringFormat();
			stringFormat.Alignment=StringAlignment.Near;
			stringFormat.LineAlignment=StringAlignment.Center;			

			s=row["座号"].ToString();
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.seat_no,stringFormat);
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Center;
			stringFormat.LineAlignment=StringAlignment.Center;
			// The name is followed by the course code, which the legend in the footer explains.
			s=row["姓名"].ToString()+" (KM:"+row["科目代码"].ToString()+")";
			myGrap.Graphics.DrawString(s,mFontH,aBrush,mstl.Stud_Name,stringFormat);
			s=row["身份证号"].ToString();
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.Cert_ID,stringFormat);
			s=row["准考证号"].ToString();
			myGrap.Graphics.DrawString(s,mFontD,aBrush,mstl.Test_ID,stringFormat);

			// Photos are looked up under the program folder as StudPhoto, then the unit id, then
			// the file name stored in the 相片 column.
			string photo_path=Path.Combine(Application.StartupPath,"StudPhoto");
			photo_path=Path.Combine(photo_path,mainFrm.unit_tbl.unit_id);
			string photo_file_name=Convert_Cls.get_fieldvalue_str(row["相片"]);
			try
			{
				photo_path=Path.Combine(photo_path,photo_file_name);
				// A missing photo file is skipped quietly; only the frame below is drawn.
				if(File.Exists(photo_path))
				{
					// The image is disposed right after drawing, so the file is not left open
					// between pages.
					Image img=System.Drawing.Image.FromFile(photo_path,true);
					// Shifts the photo 4 mm right; the frame drawn below uses the shifted position
					// too.
					mstl.Photo_File.X+=4f;
					myGrap.Graphics.DrawImage(img,mstl.Photo_File);
					img.Dispose();
				}					
			}catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

			Pen md=new Pen(aBrush,0.2F);
			// The frame is drawn whether or not a photo was found, 0.1 mm larger than the photo
			// area.
			myGrap.Graphics.DrawRectangle(md, mstl.Photo_File.X,mstl.Photo_File.Y-0.1f, mstl.Photo_File.Width+0.1f, mstl.Photo_File.Height+0.1f);
		}

		/// <summary>
		/// Renders one page of the sheet without photos. Example with 32 students in one room: rows
		/// 0–29 are students, row 30 is marker P1, rows 31–32 are students and row 33 is marker P2,
		/// so To_row is 34. Page 1 draws rows 0–29 at offsets 8 to 240 mm, meets the marker at row
		/// 30, moves the cursor to 31 and asks for another page; page 2 draws rows 31–32 and stops
		/// at 34.
		/// </summary>
		private void docToPrint_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			page_xh++;
			Font mFontT=new Font("Arial",35,FontStyle.Regular);//比较大的字体		
			e.Graphics.PageUnit =GraphicsUnit.Millimeter;
			
			if(currentpage<To_row)
			{
				// The header takes session and room from the first row of the page, which is a
				// student row because every page starts right after a marker.
				PrintTestNOMsg_Title(ref e,printDT.Rows[currentpage]["场次"].ToString(), printDT.Rows[currentpage]["考试地点"].ToString(), page_xh);
				int i=0;
				// The loop ends only on a marker row; every page built by the preview buttons ends
				// with one, which guarantees the exit.
				while(true)
				{
					i++;
					// Stepping past the marker leaves currentpage on the first row of the next
					// page.
					if(Convert.ToBoolean(printDT.Rows[currentpage]["换页"]))
					{
						currentpage++;
						break;
					}
					if(currentpage<To_row)
					{
						PrintTestNOMsg(ref e, i*8);
						currentpage++;
					}
				}
			}
			// After the last page the cursor goes back to 0 so a later run starts at the first
			// row; otherwise another page is requested.
			if(currentpage >= To_row)
			{
				e.HasMorePages = false;
				currentpage=0;
			}
			else
				e.HasMorePages = true;	
		}
		/// <summary>
		/// Same page walk as the table version, but rows are drawn as photo slots numbered by i,
		/// and pages hold 25 students.
		/// </summary>
		private void docToPrint_PrintPage_photo(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			page_xh++;
			Font mFontT=new Font("Arial",35,FontStyle.Regular);//比较大的字体		
			e.Graphics.PageUnit =GraphicsUnit.Millimeter;
			
			if(currentpage<To_row)
			{
				PrintTestNOMsg_Title_photo(ref e,printDT.Rows[currentpage]["场次"].ToString(), printDT.Rows[currentpage]["考试地点"].ToString(), page_xh);
				int i=0;
				while(true)
				{
					i++;
 					if(Convert.ToBoolean(printDT.Rows[currentpage]["换页"]))
					{
						currentpage++;
						break;
					}
					if(currentpage<To_row)
					{
						PrintTestNOMsg_photo(ref e, i);
						currentpage++;
					}
				}
			}
			if(currentpage >= To_row)
			{
				e.HasMorePages = false;
				currentpage=0;
			}
			else
				e.HasMorePages = true;	
		}

		/// <summary>
		/// Replaces the caller's table with an empty one of 13 columns; 换页 is Boolean so that
		/// Select("换页=true") can count the marker rows, and the rest are strings.
		/// </summary>
		public void InitPrintDT(ref System.Data.DataTable dt)
		{
			dt=new DataTable();
			dt.Columns.Add(new DataColumn("序号", Type.GetType("System.String")));			
			dt.Columns.Add(new DataColumn("场次", Type.GetType("System.String")));			
			dt.Columns.Add(new DataColumn("座号", Type.GetType("System.String")));			
			dt.Columns.Add(new DataColumn("姓名", Type.GetType("System.String")));			
			dt.Columns.Add(new DataColumn("性别", Type.GetType("System.String")));			
			dt.Columns.Add(new DataColumn("准考证号", Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("身份证号", Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("考试地点", Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("学号", Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("科目", Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("换页", Type.GetType("System.Boolean")));
			dt.Columns.Add(new DataColumn("科目代码",Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("相片",Type.GetType("System.String")));
		}
		
		/// <summary>
		/// Appends one student row; 序号 takes the row count before the add, which equals the new
		/// row's index, and get_row relies on that.
		/// </summary>
		public void AddRowDT(ref System.Data.DataTable dt,System.Data.DataRow row, bool hh)
		{
			DataRow newRow;
			newRow=dt.NewRow();	
			newRow["序号"]=dt.Rows.Count;
			newRow["场次"]=row["Test_No"].ToString();			
			newRow["座号"]=row["Seat_No"].ToString();
			newRow["姓名"]=row["Stud_Name"].ToString();
			newRow["性别"]=row["Stud_Sex"].ToString();
			newRow["准考证号"]=row["Test_ID"].ToString();
			newRow["身份证号"]=row["Cert_ID"].ToString();
			newRow["考试地点"]=row["Lab_Name"].ToString();
			newRow["学号"]=row["Stud_ID"].ToString();
			newRow["科目"]=row["Course"].ToString();
			newRow["换页"]=hh;
			// Needs Student_Mess to supply course_id and photo_file, since printStud selects all
			// columns.
			newRow["科目代码"]=row["course_id"].ToString();
			newRow["相片"]=row["photo_file"].ToString();
			dt.Rows.Add(newRow);
		}
		/// <summary>
		/// Appends a page marker: only 序号, 场次 set to "P" plus page_now, and 换页 are filled, so
		/// get_row can find the end of page n by looking up "Pn".
		/// </summary>
		public void AddRowDT_HY(ref System.Data.DataTable dt,bool hh,int page_now)
		{
			DataRow newRow;
			newRow=dt.NewRow();	
			newRow["序号"]=dt.Rows.Count;			
			newRow["场次"]="P"+page_now.ToString();
			newRow["换页"]=hh;
			dt.Rows.Add(newRow);
		}

		/// <summary>
		/// Builds printDT for the selected session or sessions and opens the preview of the sheet
		/// without photos.
		/// </summary>
		private void PrintBtn_Click(object sender, System.EventArgs e)
		{
			Now_page = 1;
			DataTable table=new DataTable();
			printDT =new DataTable();
			InitPrintDT(ref printDT);
			int page_now=0;

			table=printTest_NO( Test_NOCombo.Text );//每场数据ROW
			if( table==null)return;
			foreach(DataRow row in table.Rows)
			{
				DataTable table_lab=new DataTable();
				string test_no=row["Test_No"].ToString();
				table_lab=printLab_Name(row);//考场数据
				DataTable table_stud=new DataTable();
				if(table_lab!=null)
				{
					foreach(DataRow lab_row in table_lab.Rows)
					{
						table_stud=new DataTable();
						table_stud=printStud(lab_row);//学生数据
						for(int i=0;i<table_stud.Rows.Count;i++)
						{
							// True for i = 30, 60 and so on, so a marker is placed before the
							// 31st, 61st… student of a room and each page holds at most 30 rows.
							if((i+1)%30==1 && i!=0)
							{
								page_now++;
								AddRowDT_HY(ref printDT,true,page_now);
							}
							AddRowDT(ref printDT,table_stud.Rows[i],false);
						}
						// A marker after each room's last student starts every room on a new page;
						// a room with no students still adds a marker, giving a page with only the
						// header.
						page_now++;
						AddRowDT_HY(ref printDT,true,page_now);				
					}
				}
			}
			try 
			{
				currentpage=0;
				// Each page ends with exactly one marker, so the marker count is the page count.
				To_page=printDT.Select("换页=true").Length;
				printDocument=new System.Drawing.Printing.PrintDocument();
				// PaperSize takes hundredths of an inch, so 827 by 1169 is 8.27 by 11.69 inches,
				// the size of A4.
				PaperSize ps=new PaperSize("Your Paper Name",827,1169);
				ps.RawKind=(int)PaperKind.A4;
				printDocument.DefaultPageSettings.PaperSize=ps;
				// This document shows the print dialog on BeginPrint; it is the one the preview's
				// print button sends to the printer.
				printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
				printDocument.PrintPage+=new PrintPageEventHandler(this.docToPrint_PrintPage);
				printDocument.EndPrint+=new PrintEventHandler(printDocument_EndPrint);

				// With no pages the range is still set to 1–1.
				if(To_page>0)
				{
					printDocument.PrinterSettings.FromPage = 1;
					printDocument.PrinterSettings.ToPage = To_page;
				}
				else
				{
					printDocument.PrinterSettings.FromPage = 1;
					printDocument.PrinterSettings.ToPage = 1;
				}

				// The preview renders its own document, created here, with the range Now_page to
				// To_page and no dialog.
				InitializePrintPreviewDialog();
				try 
				{
					pPreviewDlg.WindowState = FormWindowState.Maximized;	
					pPreviewDlg.ShowDialog();
				}				
				catch
				{MessageBox.Show( "你没有设置默认打印机，或者系统未装有打印机。\r\n请检查打印机是否已正常启动。", "系统警告",MessageBoxButtons.OK, MessageBoxIcon.Hand);}
			}
			catch 
			{
				MessageBox.Show( "检查打印机是否已启动。", "系统警告",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void closeBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void printDocument_BeginPrintEX(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Numbers the first rendered page Now_page and places the cursor after the marker that
			// closes page Now_page − 1; example: Now_page 2 and To_page 2 with markers at rows 30
			// and 33 give page_xh 1, currentpage 31 and To_row 34.
			page_xh=Now_page-1;
			currentpage=get_row(Now_page-1);//找序号
			To_row=get_row(To_page);
		}
		private void printDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Restores the dialog for the next print started from the preview.
			show_dlg=true;
		}

		/// <summary>
		/// Runs twice per print: with show_dlg true it cancels this job, shows the dialog and, for
		/// a valid range, sets show_dlg false and calls Print again; that nested call takes the
		/// else branch and only sets the row range.
		/// </summary>
		private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			page_xh=0;
			if(show_dlg)
			{
				To_page=printDT.Select("换页=true").Length;
				e.Cancel = true;
				printDialog.Document=printDocument;
				printDialog.AllowSomePages = true;
				printDialog.AllowPrintToFile = true;
				// If the dialog is cancelled, this job stays cancelled and show_dlg stays true.
				if(printDialog.ShowDialog()==DialogResult.OK && printDialog.PrinterSettings.IsValid)//Mono 的打印对话框在本机没有打印机时也返回 OK
				{
					int fp=printDialog.PrinterSettings.FromPage;
					int tp=printDialog.PrinterSettings.ToPage;
					// The range must satisfy 1 ≤ from ≤ to ≤ page count; with 5 pages, 2–3 prints
					// pages 2 and 3, while 4–7 shows an error and prints nothing.
					if(fp>0 && tp>=fp && tp<=To_page)
					{
						Now_page=fp;
						To_page=tp;
						show_dlg=false;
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
				page_xh=Now_page-1;
				currentpage=get_row(Now_page-1);//找序号
				To_row=get_row(To_page);
			}
		}
		/// <summary>
		/// Maps a page number to the row index just after that page's marker, which is the first
		/// row of the next page; page 0 maps to row 0.
		/// </summary>
		public int get_row(int page)
		{
			try
			{
				if(page==0)return 0;

				int row=0;								
				string find="P"+page.ToString();
				System.Data.DataRow[] ddr=printDT.Select("场次='"+find+"'");

				// Exactly one marker is expected; if none or more than one is found, a message is
				// shown and the result is 1.
				if(ddr.Length==1)
				{row=Convert_Cls.get_fieldvalue_int(ddr[0]["序号"].ToString());}
				else
				{MessageBox.Show("查找页码所在序号出错！");}

				// Example: marker P2 with 序号 33 gives row 34.
				return row=row+1;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				// Any exception, such as an unreadable 序号, yields row 0 after a message.
				return 0;
			}
		}

		//打印 预览签到表 包含相片
		private void print_ph_Click(object sender, EventArgs e)
		{
			// Same build as PrintBtn_Click, with 25 students per page and the photo page handler.
			Now_page = 1;
			DataTable table=new DataTable();
			printDT =new DataTable();
			InitPrintDT(ref printDT);
			int page_now=0;

			table=printTest_NO( Test_NOCombo.Text );//每场数据ROW
			if( table==null)return;
			foreach(DataRow row in table.Rows)
			{
				DataTable table_lab=new DataTable();
				string test_no=row["Test_No"].ToString();
				table_lab=printLab_Name(row);//考场数据
				DataTable table_stud=new DataTable();
				if(table_lab!=null)
				{
					foreach(DataRow lab_row in table_lab.Rows)
					{
						table_stud=new DataTable();
						table_stud=printStud(lab_row);//学生数据
						for(int i=0;i<table_stud.Rows.Count;i++)
						{
							// True for i = 25, 50 and so on, so each photo page holds at most 25
							// students.
							if((i+1)%25==1 && i!=0)
							{
								page_now++;
								AddRowDT_HY(ref printDT,true,page_now);
							}
							AddRowDT(ref printDT,table_stud.Rows[i],false);
						}
						page_now++;
						AddRowDT_HY(ref printDT,true,page_now);				
					}
				}
			}
			try 
			{
				currentpage=0;
				printDocument=new System.Drawing.Printing.PrintDocument();
				PaperSize ps=new PaperSize("Your Paper Name",827,1169);
				ps.RawKind=(int)PaperKind.A4;
				printDocument.DefaultPageSettings.PaperSize=ps;
				printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
				printDocument.PrintPage+=new PrintPageEventHandler(this.docToPrint_PrintPage_photo);
				printDocument.EndPrint+=new PrintEventHandler(printDocument_EndPrint);
				
				//设置打印页码范围
				To_page=printDT.Select("换页=true").Length;
				if(To_page>0)
				{
					printDocument.PrinterSettings.FromPage = 1;
					printDocument.PrinterSettings.ToPage = To_page;
				}
				else
				{
					printDocument.PrinterSettings.FromPage = 1;
					printDocument.PrinterSettings.ToPage = 1;
				}

				InitializePrintPreviewDialog_photo();
				try
				{
					pPreviewDlg.WindowState = FormWindowState.Maximized;
					pPreviewDlg.ShowDialog();
				}				
				catch
				{MessageBox.Show("你没有设置默认打印机，或者系统未装有打印机。\r\n请检查打印机是否已正常启动。", "系统警告",MessageBoxButtons.OK, MessageBoxIcon.Hand);}
			}
			catch 
			{
				MessageBox.Show( "检查打印机是否已启动。", "系统警告",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		#region 私有部份
		/// <summary>
		/// Print controller that, after each page is previewed, saves that page's image into
		/// save_path.
		/// </summary>
		public class PreviewPrintControllerEX: PreviewPrintController
		{
			public string save_path="";
			public override void OnEndPage(System.Drawing.Printing.PrintDocument document, System.Drawing.Printing.PrintPageEventArgs e)
			{
				// The base call must run first, because it adds the finished page to the preview
				// page list that is read next.
				base.OnEndPage (document, e);
				System.Drawing.Printing.PreviewPageInfo[] oPageInfo= GetPreviewPageInfo();
				// The last entry is the page just ended, and the list length is its number, giving
				// file names such as "第3页.jpg".
				System.Drawing.Printing.PreviewPageInfo curPageInfo = oPageInfo[oPageInfo.Length-1];
				curPageInfo.Image.Save(Path.Combine(save_path,"第"+oPageInfo.Length.ToString() +"页.jpg"));
			}

		}
		/// <summary>
		/// PrintPreviewDialog的扩展类，在工具栏中增加了打印、保存为文件和另存jpg文件按钮
		/// </summary>
		public class PrintPreviewDialogEx: PrintPreviewDialog//自定义时增加
		{
			/// <summary>
			/// Owner form, used to reach its printDocument and its folder dialog; a nested class
			/// can read the form's private fields.
			/// </summary>
			tno_qdb_frm p_frm;
			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="fr">所属的签到表打印窗体</param>
			public PrintPreviewDialogEx(tno_qdb_frm fr)
			{ 
				p_frm=fr;
				// Looks for the dialog's ToolStrip among its controls and adds the three new
				// buttons to it.
				foreach(Control c in Controls)
				{
					if(c.GetType()==typeof(ToolStrip ))
					{
						ToolStrip t= c as ToolStrip;						
						//两种排序方法：1)添加新按钮时Insert(Items.Count-1) 2)从0开始添加新按钮并移走 第二个按钮
						t.Items.Insert(0,CreatePrintsetButton0());//有放哪放哪
						t.Items.Insert(t.Items.Count-1,CreatePrintsetButton1());//有放哪放哪
						t.Items.Insert(t.Items.Count-1,CreatePrintsetButton2());//有放哪放哪
						t.Items.RemoveAt(1);						
					}
				}
				//Mono 的预览窗口工具栏是 ToolBar：另加工具条放置这三个按钮，并移除原有的打印按钮
				if(Controls[0] is ToolBar)
				{
					// The extra ToolStrip holds fresh copies of the three buttons, and the first
					// ToolBar button is removed.
					Controls.Add(new ToolStrip(CreatePrintsetButton0(),CreatePrintsetButton1(),CreatePrintsetButton2()));
					((ToolBar)Controls[0]).Buttons.RemoveAt(0);
				}
			}
			#region 设置打印的按钮功能实现

			private ToolStripButton CreatePrintsetButton0()
			{
				ToolStripButton tsbSearch = new ToolStripButton();
                tsbSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
				tsbSearch.Image = Properties.Resources.print_setting;
                tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
                tsbSearch.Name = "print_setting_StripButton";
                tsbSearch.Size = new System.Drawing.Size(23, 22);
                tsbSearch.Text = "打印";
                // Each button gets its own handler: print, save through a virtual printer, or save
                // page images.
                tsbSearch.Click += new System.EventHandler(this.Stripbutton0_Click);
				return tsbSearch;
			}
			private ToolStripButton CreatePrintsetButton1()
			{
				ToolStripButton tsbSearch = new ToolStripButton();
                tsbSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
				tsbSearch.Image = Properties.Resources.save_document;
                tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
                tsbSearch.Name = "save_document_StripButton";
                tsbSearch.Size = new System.Drawing.Size(23, 22);
                tsbSearch.Text = "保存为文件";
                tsbSearch.Click += new System.EventHandler(this.Stripbutton1_Click);
				return tsbSearch;
			}
			private ToolStripButton CreatePrintsetButton2()
			{
				ToolStripButton tsbSearch = new ToolStripButton();
                tsbSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
				tsbSearch.Image = Properties.Resources.save_jpg;
                tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
                tsbSearch.Name = "save_jpg_StripButton";
                tsbSearch.Size = new System.Drawing.Size(23, 22);
                tsbSearch.Text = "另存jpg文件";
                tsbSearch.Click += new System.EventHandler(Stripbutton2_Click);
				return tsbSearch;
			}

			private void Stripbutton0_Click(object sender, System.EventArgs e)
			{
				// Prints through the form's printDocument, whose BeginPrint shows the print
				// dialog; the previewed document is not used here.
				p_frm.printDocument.Print();
			}
			private void Stripbutton2_Click(object sender, System.EventArgs e)
			{
				// Swaps in the saving controller on the previewed document, prints it, then
				// restores the old controller, so page images for Now_page to To_page land in the
				// chosen folder.
				PreviewPrintControllerEX ppce=new PreviewPrintControllerEX();
				p_frm.saveDlg.Description="准备将打印的文件转为图片，请选择保存的路径";
				if(p_frm.saveDlg.ShowDialog()==DialogResult.OK)
				{
					ppce.save_path=p_frm.saveDlg.SelectedPath;
					PrintController old_controller=Document.PrintController;
					Document.PrintController=ppce;
					Document.Print();
					Document.PrintController=old_controller;
				}
			}	
			private void Stripbutton1_Click(object sender, System.EventArgs e)
			{
				// Tries the two virtual printers in order and uses the first that is valid; if
				// neither is, the user is told and nothing prints.
				PrinterSettings ps0=new PrinterSettings();
				try{ps0.PrinterName="Microsoft XPS Document Writer";}catch{}//Mono 中设置本机没有的打印机时会抛出异常
				if(ps0.IsValid)
				{
					// The settings are assigned to the previewed document, so later prints of that
					// document also go to this printer.
					Document.PrinterSettings=ps0;
				}
				else
				{
					try{ps0.PrinterName="Microsoft Office Document Image Writer";}catch{}//Mono 中设置本机没有的打印机时会抛出异常
					if(ps0.IsValid)
					{
						Document.PrinterSettings=ps0;
					}
					else
					{
						MessageBox.Show("本机没有安装虚拟打印机，请安装虚拟机或完全安装office软件后再保存文件。");
						return;
					}
				}
				// Prints the previewed document, whose BeginPrint sets the row range without
				// showing a dialog.
				Document.Print();
			}
			#endregion
		}
		#endregion 

		private void groupBox1_Enter(object sender, EventArgs e)
		{

		}

	}
}

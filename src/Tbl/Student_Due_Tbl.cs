/*
 * Reads and writes registration data through OLE DB on the shared connection mainFrm.DB.dbconn: a
 * counter row in ID_Mess, student rows in Student_Mess and photo-name rows in Stud_Photo. Each
 * method builds a fresh tb_class holding the SQL text, command and adapter, binds values to
 * positional ? placeholders, and catches every exception, turning it into -1, null or an empty
 * string instead of throwing. Most Student_Mess queries are limited to one context of unit_id,
 * year_id, year_no and test_type. get_photo_path uses get_Stud_Photo_Tbl_row and
 * insert_Stud_Photo_Tbl_row to find or create a student's photo file name, then joins it to a
 * per-unit folder it creates under the application path.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;     
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.Tbl
{
	/// <summary>
	/// The class is a Windows Forms form through normal_frm, so a data method can show message
	/// boxes itself, as get_photo_path does, as well as run queries.
	/// </summary>
	public class Student_Due_Tbl : 新版校级报名管理系统.Interface.normal_frm
	{		
		/// <summary>
		/// Returns Max_Photo from the first row that ID_Mess yields, 0 when the table has no rows
		/// and -1 when the query throws, so callers can tell an empty table from a failure.
		/// </summary>
		public long get_ID_Mess_MaxPhotoID()
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();
			tb_cl.sql = "Select * from ID_Mess ";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			try 
			{
				tb_cl.da = new OleDbDataAdapter();
				tb_cl.da.SelectCommand = tb_cl.com;
				tb_cl.da.Fill( dt );				
				if(dt==null)
				{
					return -1;
				}
				else
				{
					// ID_Mess is read as a single counter row, and any rows after the first are
					// ignored.
					if(dt.Rows.Count<1)
					{
						return 0;
					}
					else
					{
						long l_value = Convert_Cls.get_fieldvalue_long_0(dt.Rows[0]["Max_Photo"]);
						return l_value;
					}
				}
			}
			catch
			{
				return -1;
			}
		}
		/// <summary>
		/// Adds one ID_Mess row with both counters and returns the number of rows inserted, or -1
		/// on any exception.
		/// </summary>
		public int insert_ID_Mess_Tbl_row(long max_sign_id,long max_photo)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
            tb_cl.sql = "insert into ID_Mess(Max_Sign_ID,Max_Photo) values(?,?) ";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			// OLE DB binds parameters by position, so these must be added in the same order as the
			// columns in the VALUES list. The "@" names are used only to look the parameters up
			// here.
			tb_cl.com.Parameters.Add("@Max_Sign_ID", OleDbType.BigInt  );
			tb_cl.com.Parameters.Add("@Max_Photo", OleDbType.BigInt  );			
			tb_cl.com.Parameters["@Max_Sign_ID"].Value = max_sign_id;	
			tb_cl.com.Parameters["@Max_Photo"].Value = max_photo;	
			try 
			{
				int i_value =  tb_cl.com.ExecuteNonQuery();	
				tb_cl.com.Dispose();
				return i_value;				
			}
			catch
			{
				return -1;
			}
		}
		/// <summary>
		/// u_type picks the column that max_id is written to: 1 sets Max_Sign_ID, 2 sets Max_Photo
		/// and 3 sets Stud_pagesize. For example, u_type 2 with max_id 57 runs "update ID_Mess set
		/// Max_Photo=57" on every row. Returns the number of rows changed, or -1.
		/// </summary>
		public int update_ID_Mess_Tbl_row(object max_id,int u_type)
		{			
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			int i_value;
			switch(u_type)
			{
				case 1:
					// None of these statements has a WHERE clause, so they change every ID_Mess
					// row, which fits a table that holds one counter row.
					tb_cl.sql = "update ID_Mess set Max_Sign_ID=?";
					tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
					tb_cl.com.Parameters.Add("@Max_Sign_ID", OleDbType.BigInt  );					
					tb_cl.com.Parameters["@Max_Sign_ID"].Value = max_id;	
					break;
				case 2:
					tb_cl.sql = "update ID_Mess set Max_Photo=? ";
					tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
					tb_cl.com.Parameters.Add("@Max_Photo", OleDbType.BigInt  );					
					tb_cl.com.Parameters["@Max_Photo"].Value = max_id;	
					break;
				case 3:
					tb_cl.sql = "update ID_Mess set Stud_pagesize=? ";
					tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
					tb_cl.com.Parameters.Add("@Stud_pagesize", OleDbType.BigInt  );					
					tb_cl.com.Parameters["@Stud_pagesize"].Value = max_id;	
					break;
				default:
					// An unknown u_type returns before any command is built or run.
					return -1;
			}			
			try 
			{
				i_value = tb_cl.com.ExecuteNonQuery();	
				tb_cl.com.Dispose();	
				return i_value;
			}
			catch
			{
				return -1;
			}			
		}
		/// <summary>
		/// Returns the first Student_Mess row with this id, or null when there is none or the query
		/// fails. A caller cannot tell those two cases apart.
		/// </summary>
		public DataRow get_Student_Mess_Tbl_row_by_id(long  lid)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "Select * from Student_Mess where id=? ";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );	
			tb_cl.com.Parameters.Add("@lid", OleDbType.BigInt  );				
			tb_cl.com.Parameters["@lid"].Value = lid ;	
			try 
			{
				tb_cl.da = new OleDbDataAdapter();
				tb_cl.da.SelectCommand = tb_cl.com;
				tb_cl.da.Fill( dt );
				if( dt ==null ||  dt.Rows.Count<1)
				{
					return null;
				}
				else
				{
					return dt.Rows[0];
				}
			}
			catch
			{
				return null;
			}
		}		
		/// <summary>
		/// Finds rows in one context whose stud_id, cert_id or photo_sn equals key_str, so one
		/// search box can match any of the three. Returns an empty table when nothing matches and
		/// null when the query fails.
		/// </summary>
		public DataTable get_Student_Mess_Tbl_row_by_keystr(string unit_id,
			string year_id,string year_no,string test_type,string key_str)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "Select * from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=? and (stud_id=? or cert_id=? or photo_sn=?) ";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@unit_id", OleDbType.WChar,6  );	
			tb_cl.com.Parameters.Add("@year_id", OleDbType.WChar,2  );	
			tb_cl.com.Parameters.Add("@year_no", OleDbType.WChar,1  );		
			tb_cl.com.Parameters.Add("@test_type", OleDbType.WChar,30  );	
			tb_cl.com.Parameters["@unit_id"].Value = unit_id;
			tb_cl.com.Parameters["@year_id"].Value = year_id;	
			tb_cl.com.Parameters["@year_no"].Value = year_no;	
			tb_cl.com.Parameters["@test_type"].Value = test_type;	
			// The same key_str is added three times because each ? placeholder needs its own
			// positional parameter, in the order the OR terms appear.
			tb_cl.com.Parameters.Add("@stud_id", OleDbType.WChar,30  );
			tb_cl.com.Parameters.Add("@cert_id", OleDbType.WChar,30  );
			tb_cl.com.Parameters.Add("@photo_sn", OleDbType.WChar,30  );
			tb_cl.com.Parameters["@stud_id"].Value =  key_str ;
			tb_cl.com.Parameters["@cert_id"].Value =  key_str ;		
			tb_cl.com.Parameters["@photo_sn"].Value =  key_str ;		
			try 
			{
				tb_cl.da = new OleDbDataAdapter();
				tb_cl.da.SelectCommand = tb_cl.com;
				tb_cl.da.Fill( dt );				
				return dt;				
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Returns the distinct identifier and context columns of every student in one context, so
		/// a person with several Student_Mess rows appears once when their values match.
		/// </summary>
		public DataTable get_Student_Mess_Tbl_find_photo(string unit_id,
			string year_id,string year_no,string test_type,string key_str)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "Select distinct Student_Mess.stud_id, Student_Mess.cert_id, Student_Mess.photo_sn, Student_Mess.unit_id,";
			tb_cl.sql += " Student_Mess.year_id, Student_Mess.year_no, Student_Mess.test_type from Student_Mess where unit_id=? and year_id=? and year_no=? and test_type=?";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@unit_id", OleDbType.WChar,6  );	
			tb_cl.com.Parameters.Add("@year_id", OleDbType.WChar,2  );	
			tb_cl.com.Parameters.Add("@year_no", OleDbType.WChar,1  );		
			tb_cl.com.Parameters.Add("@test_type", OleDbType.WChar,30  );
			tb_cl.com.Parameters["@unit_id"].Value = unit_id;
			tb_cl.com.Parameters["@year_id"].Value = year_id;	
			tb_cl.com.Parameters["@year_no"].Value = year_no;	
			tb_cl.com.Parameters["@test_type"].Value = test_type;	
			try 
			{
				tb_cl.da = new OleDbDataAdapter();
				tb_cl.da.SelectCommand = tb_cl.com;
				tb_cl.da.Fill( dt );				
				return dt;				
			}
			catch
			{
				return null;
			}
		}	
		/// <summary>
		/// Lists the courses of one person within a context. The inner select reads the identifier
		/// of row lid, and the outer select takes every row in the context with that identifier.
		/// GROUP BY then gives each course once.
		/// </summary>
		public DataTable get_Student_Mess_Tbl_course_dt_by_id(string unit_id,string year_id,string year_no,
			string test_type,long lid)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "Select course from Student_Mess as stud_tbl ";
			// mainFrm.IFtgx chooses the identifying column: stud_id when true, cert_id otherwise.
			// lid is a long, so placing it directly in the SQL text can add only digits and a
			// sign.
			tb_cl.sql += " where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and stud_tbl." + (mainFrm.IFtgx ? "stud_id" : "cert_id") + " in "
			+"(select s_tbl." + (mainFrm.IFtgx ? "stud_id" : "cert_id") + " from Student_Mess as s_tbl where s_tbl.id=" + lid +")";
			tb_cl.sql += " group by course";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@unit_id", OleDbType.WChar,6  );	
			tb_cl.com.Parameters.Add("@year_id", OleDbType.WChar,2  );	
			tb_cl.com.Parameters.Add("@year_no", OleDbType.WChar,1  );		
			tb_cl.com.Parameters.Add("@test_type", OleDbType.WChar,30  );
			tb_cl.com.Parameters.Add("@id", OleDbType.BigInt  );
			tb_cl.com.Parameters["@unit_id"].Value = unit_id;
			tb_cl.com.Parameters["@year_id"].Value = year_id;	
			tb_cl.com.Parameters["@year_no"].Value = year_no;	
			tb_cl.com.Parameters["@test_type"].Value = test_type;	
			tb_cl.com.Parameters["@id"].Value = lid;	
			try 
			{
				tb_cl.da = new OleDbDataAdapter();
				tb_cl.da.SelectCommand = tb_cl.com;
				tb_cl.da.Fill( dt );				
				return dt;				
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Checks the assign_flag of every row that belongs to the same person as row lid. It
		/// returns 1 if any row is true, 0 if all are false, -2 if no row matches and -1 on
		/// failure. For flags false, true, false, the loop stops at the second row and returns 1.
		/// </summary>
		public int get_Student_Mess_Tbl_assign_flag(string unit_id,string year_id,string year_no,
			string test_type,long lid)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "Select assign_flag from Student_Mess as stud_tbl "
				+"where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and stud_tbl." + (mainFrm.IFtgx ? "stud_id" : "cert_id") + " in "
				+"(select s_tbl." + (mainFrm.IFtgx ? "stud_id" : "cert_id") + " from Student_Mess as s_tbl where s_tbl.id=" + lid +")" ;
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@unit_id", OleDbType.WChar,6  );	
			tb_cl.com.Parameters.Add("@year_id", OleDbType.WChar,2  );	
			tb_cl.com.Parameters.Add("@year_no", OleDbType.WChar,1  );		
			tb_cl.com.Parameters.Add("@test_type", OleDbType.WChar,30  );			
			tb_cl.com.Parameters["@unit_id"].Value = unit_id;
			tb_cl.com.Parameters["@year_id"].Value = year_id;	
			tb_cl.com.Parameters["@year_no"].Value = year_no;	
			tb_cl.com.Parameters["@test_type"].Value = test_type; 
			tb_cl.com.Parameters.Add("@id", OleDbType.BigInt  );
			tb_cl.com.Parameters["@id"].Value = lid;	
			try 
			{
				tb_cl.da = new OleDbDataAdapter();
				tb_cl.da.SelectCommand = tb_cl.com;
				tb_cl.da.Fill( dt );	
				if(dt==null)
				{
					return -1;
				}
				if(dt.Rows.Count<1)
				{
					return -2;
				}
				bool i_value=false;
				foreach(DataRow r in dt.Rows)
				{
					bool s_value = Convert_Cls.get_fieldvalue_bool(r["assign_flag"]);
					if(s_value)
					{
						i_value = true;
						break;
					}
				}
				if(i_value)
				{
					return 1;
				}				
				return 0;									
			}
			catch
			{
				return -1;
			}
		}		
		/// <summary>
		/// Deletes the other rows of the person whose identifier is cert_id in this context,
		/// keeping row lid because of the id&lt;&gt;? test. With IFtgx true, the value passed as
		/// cert_id is compared with stud_id.
		/// </summary>
		public  int delete_Student_Mess_Tbl_rows_by_cert_id(string unit_id,string year_id,string year_no,
			string test_type,string cert_id,long lid)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "delete from Student_Mess as stud_tbl where stud_tbl.unit_id=? and stud_tbl.year_id=? and stud_tbl.year_no=? and stud_tbl.test_type=? and stud_tbl." + (mainFrm.IFtgx ? "stud_id" : "cert_id") + "=? and stud_tbl.id<>?";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@unit_id", OleDbType.WChar,6  );	
			tb_cl.com.Parameters.Add("@year_id", OleDbType.WChar,2  );	
			tb_cl.com.Parameters.Add("@year_no", OleDbType.WChar,1  );		
			tb_cl.com.Parameters.Add("@test_type", OleDbType.WChar,30  );			
			tb_cl.com.Parameters["@unit_id"].Value = unit_id;
			tb_cl.com.Parameters["@year_id"].Value = year_id;	
			tb_cl.com.Parameters["@year_no"].Value = year_no;	
			tb_cl.com.Parameters["@test_type"].Value = test_type;	
			// These two parameters come after the four context values because they fill the fifth
			// and sixth placeholders.
			tb_cl.com.Parameters.Add("@cert_id", OleDbType.WChar,30  );	
			tb_cl.com.Parameters["@cert_id"].Value = cert_id;
			tb_cl.com.Parameters.Add("@id", OleDbType.BigInt  );
			tb_cl.com.Parameters["@id"].Value = lid;
			try 
			{
				// The value returned is the row count from this first execution, or -1 if an
				// exception is thrown.
				int i_value = tb_cl.com.ExecuteNonQuery();	
				tb_cl.com.ExecuteNonQuery();	
				return i_value;
			}
			catch
			{
				return -1;
			}
		}		
		/// <summary>
		/// Sets both the course name and its numeric course_id on row lid. The id comes from
		/// mainFrm.course_tbl, so the name and id are written together and stay in step. Returns
		/// the rows changed, or -1.
		/// </summary>
		public int update_Student_Mess_Tbl_row_course(OleDbConnection con,long  lid,string course)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "update Student_Mess set course=?,course_id=? where id=? ";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@course", OleDbType.WChar,30  );	
			tb_cl.com.Parameters.Add("@course_id", OleDbType.Integer  );
			tb_cl.com.Parameters.Add("@lid", OleDbType.BigInt  );				
			tb_cl.com.Parameters["@course"].Value = course;
			tb_cl.com.Parameters["@course_id"].Value = mainFrm.course_tbl.get_course_id_by_course_name(course);
			tb_cl.com.Parameters["@lid"].Value = lid ;	
			try 
			{
				int i_value =  tb_cl.com.ExecuteNonQuery();	
				tb_cl.com.Dispose();
				return i_value;				
			}
			catch
			{
				return -1;
			}
		}
		/// <summary>
		/// Stores the photo file name on row lid and returns the rows changed, or -1.
		/// </summary>
		public int update_Student_Mess_Tbl_row_photo_file(OleDbConnection con,long  lid,string photo_file)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "update Student_Mess set photo_file=? where id=? ";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@photo_file", OleDbType.WChar,50  );	
			tb_cl.com.Parameters.Add("@lid", OleDbType.BigInt  );				
			tb_cl.com.Parameters["@photo_file"].Value = photo_file;
			tb_cl.com.Parameters["@lid"].Value = lid ;	
			try 
			{
				int i_value =  tb_cl.com.ExecuteNonQuery();	
				tb_cl.com.Dispose();
				return i_value;				
			}
			catch
			{
				return -1;
			}
		}
		/// <summary>
		/// Rewrites the specialty, grade, name and cert_id of row lid in one statement and returns
		/// the rows changed, or -1.
		/// </summary>
		public int update_Student_Mess_Tbl_row_zsdata(OleDbConnection con,long  lid,string spec_name,
			string grade_name,string stud_name,string cert_id)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "update Student_Mess set spec_name=?,grade_name=?,stud_name=?,cert_id=? where id=? ";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@spec_name", OleDbType.WChar,128  );	
			tb_cl.com.Parameters.Add("@grade_name", OleDbType.WChar,30  );	
			tb_cl.com.Parameters.Add("@stud_name", OleDbType.WChar,20  );	
			tb_cl.com.Parameters.Add("@cert_id", OleDbType.WChar,30  );	
			tb_cl.com.Parameters.Add("@lid", OleDbType.BigInt  );				
			tb_cl.com.Parameters["@spec_name"].Value = spec_name;
			tb_cl.com.Parameters["@grade_name"].Value = grade_name;
			tb_cl.com.Parameters["@stud_name"].Value = stud_name;
			tb_cl.com.Parameters["@cert_id"].Value = cert_id;
			tb_cl.com.Parameters["@lid"].Value = lid ;
			try 
			{
				int i_value =  tb_cl.com.ExecuteNonQuery();	
				tb_cl.com.Dispose();
				return i_value;				
			}
			catch
			{
				return -1;
			}
		}	
		/// <summary>
		/// Looks up the stored photo file name for one cert_id in a context. This lookup always
		/// uses cert_id, whatever IFtgx is set to. Returns the first row, or null when there is
		/// none or the query fails.
		/// </summary>
		public DataRow get_Stud_Photo_Tbl_row(string unit_id,string year_id,string year_no,
			string test_type,string cert_id)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "Select Photo_File from Stud_Photo as p_tbl ";
			tb_cl.sql += " where p_tbl.unit_id=? and p_tbl.year_id=? and p_tbl.year_no=? and p_tbl.test_type=? and p_tbl.cert_id=? " ;
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );	
			tb_cl.com.Parameters.Add("@unit_id", OleDbType.WChar,6  );	
			tb_cl.com.Parameters.Add("@year_id", OleDbType.WChar,2  );	
			tb_cl.com.Parameters.Add("@year_no", OleDbType.WChar,1  );		
			tb_cl.com.Parameters.Add("@test_type", OleDbType.WChar,30  );			
			tb_cl.com.Parameters.Add("@cert_id", OleDbType.WChar,30  );	
			tb_cl.com.Parameters["@unit_id"].Value = unit_id;
			tb_cl.com.Parameters["@year_id"].Value = year_id;	
			tb_cl.com.Parameters["@year_no"].Value = year_no;	
			tb_cl.com.Parameters["@test_type"].Value = test_type;			
			tb_cl.com.Parameters["@cert_id"].Value = cert_id ;
			try 
			{
				tb_cl.da = new OleDbDataAdapter();
				tb_cl.da.SelectCommand = tb_cl.com;
				tb_cl.da.Fill( dt );
				if( dt ==null ||  dt.Rows.Count<1)
				{
					return null;
				}
				else
				{
					return dt.Rows[0];
				}
			}
			catch
			{
				return null;
			}
		}	
		/// <summary>
		/// Records the photo file name for one cert_id in a context and returns the rows inserted,
		/// or -1.
		/// </summary>
		public int insert_Stud_Photo_Tbl_row(OleDbConnection con,string unit_id,string year_id,string year_no,
			string test_type,string cert_id,string photo_file)
		{
			tb_class tb_cl = new tb_class();
			DataTable dt = new DataTable();			
			tb_cl.sql = "insert into Stud_Photo(unit_id,Year_ID,Year_No,test_type,cert_id,Photo_File) ";
			tb_cl.sql += "values(?,?,?,?,?,?)";
			tb_cl.com = new OleDbCommand( tb_cl.sql, mainFrm.DB.dbconn );
			tb_cl.com.Parameters.Add("@unit_id", OleDbType.WChar,6  );	
			tb_cl.com.Parameters.Add("@year_id", OleDbType.WChar,2  );	
			tb_cl.com.Parameters.Add("@year_no", OleDbType.WChar,1  );		
			tb_cl.com.Parameters.Add("@test_type", OleDbType.WChar,30  );			
			tb_cl.com.Parameters.Add("@cert_id", OleDbType.WChar,30  );
			tb_cl.com.Parameters.Add("@photo_file", OleDbType.WChar,50  );					
			tb_cl.com.Parameters["@unit_id"].Value = unit_id;
			tb_cl.com.Parameters["@year_id"].Value = year_id;	
			tb_cl.com.Parameters["@year_no"].Value = year_no;	
			tb_cl.com.Parameters["@test_type"].Value = test_type;			
			tb_cl.com.Parameters["@cert_id"].Value = cert_id;
			tb_cl.com.Parameters["@photo_file"].Value = photo_file;
			try 
			{
				int i_value =  tb_cl.com.ExecuteNonQuery();	
				tb_cl.com.Dispose();
				return i_value;				
			}
			catch
			{
				return -1;
			}
		}	
		/// <summary>
		/// Builds the full path of a student's photo file and returns "" after showing a message
		/// when it cannot. It does not create or check the image file itself.
		/// </summary>
		public string get_photo_path(string app_path,DataRow stud_row,string Cert_IDBox,bool insert_success)
		{
			try
			{
				// The folders are created one level at a time, StudPhoto first and then the unit
				// folder inside it, and each level stops the method if it cannot be created.
				string photo_path = Path.Combine(app_path,"StudPhoto");
				if(!新版校级报名管理系统.Interface.FIO.create_dir(photo_path))
				{
					msg_box_information("无法创建相片保存路径：\r\n"+photo_path,3);
					return "";
				}
				photo_path = Path.Combine(photo_path,mainFrm.unit_tbl.unit_id);
				if(!新版校级报名管理系统.Interface.FIO.create_dir(photo_path))
				{
					msg_box_information("无法创建相片保存路径：\r\n"+photo_path,3);
					return "";
				}
				// A separate instance is created only to call the Stud_Photo lookup and insert
				// methods.
				Student_Due_Tbl student_due_tbl = new Student_Due_Tbl();
				string cert_id = "";
				// A null stud_row means the student has no row yet. The cert_id in Cert_IDBox is
				// used only when insert_success says the new student was saved first, and
				// otherwise the user is told to save before changing the photo.
				if(stud_row==null)
				{
					if(insert_success)
					{
						cert_id = Cert_IDBox;
					}
					else
					{
						msg_box_information("请先保存新增考生的基本信息再修改相片！",1);
						return "";
					}
					
				}
				else
				{
					cert_id = Convert_Cls.get_fieldvalue_str(stud_row["cert_id"]);
				}
				DataRow r = student_due_tbl.get_Stud_Photo_Tbl_row(mainFrm.unit_tbl.unit_id,
					mainFrm.test_tbl.year_id,mainFrm.test_tbl.year_no,
					mainFrm.test_tbl.test_type,
					cert_id);
				string s_photo_name = "";
				// When there is no Stud_Photo row, a name is made from unit_id, year_id, year_no,
				// "_", the cert_id and ".jpg". For example, U00001, 07, 2 and X9 give
				// "U00001072_X9.jpg", and that name is saved so later calls reuse it.
				if (r ==null)
				{
					s_photo_name = mainFrm.unit_tbl.unit_id+mainFrm.test_tbl.year_id
						+mainFrm.test_tbl.year_no+"_"+cert_id+".jpg";
					student_due_tbl.insert_Stud_Photo_Tbl_row(mainFrm.DB.dbconn,mainFrm.unit_tbl.unit_id,mainFrm.test_tbl.year_id,mainFrm.test_tbl.year_no,
						mainFrm.test_tbl.test_type,
						cert_id,s_photo_name);
				}
				else
				{
					s_photo_name = Convert_Cls.get_fieldvalue_str(r["photo_file"]);
				}
				s_photo_name = Path.Combine(photo_path,s_photo_name);
				return s_photo_name;
			}
			catch
			{
				msg_box_information("无法读取相片路径。",3);
				return "";
			}
		}
		/// <summary>
		/// Designer layout for the form: suspends layout, sets the client size, loads the icon from
		/// the form's resources and sets the name.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Student_Due_Tbl));
			this.SuspendLayout();
			// 
			// Student_Due_Tbl
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Student_Due_Tbl";
			this.ResumeLayout(false);

		}
	}
}

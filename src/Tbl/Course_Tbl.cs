/*
 * Reads exam settings from an XML document loaded out of sysdat/test.lic under the application
 * path, and picks out the exam element that matches a year id, year number and test type.
 * read_test_param loads the document, find_test_emt copies the matching element's attributes into
 * this object's fields, and read_ks_data fills the exam-time and course lists from that element's
 * children. course_check_test_time walks every exam element instead and adds a database row for
 * each one that has none yet. check_ksdata and the two course lookups work on the fields and lists
 * only after a read has filled them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace 新版校级报名管理系统.Tbl
{
  public   class Course_Tbl
    {
      public const string lic_file = "test.lic";





/// <summary>
/// Element found by the last read_test_param call; it stays null when no exam matched.
/// </summary>
public XmlElement test_emt;
/// <summary>
/// Set only by init_test_param; read_test_param sets it false when nothing matches but never sets
/// it true.
/// </summary>
public bool b_ok;





          /// <summary>
          /// Replaced with a new instance on every call to read_test_param or
          /// course_check_test_time.
          /// </summary>
          public 新版校级报名管理系统.Interface.XML xml;
public string year_id = "";

public string year_no = "";

public string test_type = "";

public int b_self;

public int b_more;

public DateTime start_date = Convert_Cls.get_fieldvalue_dtime("2001-1-1");

public DateTime end_date = Convert_Cls.get_fieldvalue_dtime("2001-1-1");

public List<course_cls> course_list = new List<course_cls>();

public List<ksdtime_cls> test_time_list = new List<ksdtime_cls>();

/// <summary>
/// Messages are appended here, so one object can collect messages from several failed reads.
/// </summary>
public string error = "";

      /// <summary>
      /// The parameters hide the fields of the same names; the fields are only filled when
      /// find_test_emt finds a match. Any exception is swallowed, so callers must look at test_emt,
      /// b_ok or error to learn the result.
      /// </summary>
      public void read_test_param(string app_path,string year_id,string year_no,string test_type)
      {
          try
          {
              string file=System.IO.Path.Combine(app_path,@"sysdat/"+lic_file);
              string def_str = 新版校级报名管理系统.Interface.FIO.DecryptFile2Str(file);
              xml = new 新版校级报名管理系统.Interface.XML();
              xml.root_lab = "bmxt";
              xml.LoadXml(def_str);

              test_emt = find_test_emt(xml.root, year_id, year_no, test_type);
              if (test_emt == null)
              {
                  b_ok=false;
                  return;
              }

              read_ks_data(test_emt);

               
          }
          catch
          {
          }
      }


      /// <summary>
      /// Loads the same file as read_test_param, but registers every exam in the database instead
      /// of picking one. Exceptions are swallowed, so a failed load gives no sign to the caller.
      /// </summary>
      public void course_check_test_time(string app_path)
      {
          try
          {
              string file = System.IO.Path.Combine(app_path, @"sysdat/" + lic_file);
              string def_str = 新版校级报名管理系统.Interface.FIO.DecryptFile2Str(file);
              xml = new 新版校级报名管理系统.Interface.XML();
              xml.root_lab = "bmxt";
              xml.LoadXml(def_str);
              
              check_Test_time(xml.root);

          }
          catch
          {
          }
      }



      /// <summary>
      /// Returns false only when the root has no children; otherwise true, however many rows were
      /// inserted.
      /// </summary>
      public bool check_Test_time(XmlElement root)
      {
          if (!root.HasChildNodes) return false;

          Test_Time_Tbl Tbl = new Test_Time_Tbl();


          foreach (XmlNode node in root.ChildNodes)
          {
              XmlElement emt = (XmlElement)node;
              
              Course_Tbl c = new Course_Tbl();

              if (emt.HasAttribute("year_id") && emt.HasAttribute("year_no") && emt.HasAttribute("test_type"))
              {
                  c.year_id = Convert_Cls.get_fieldvalue_str(emt.Attributes["year_id"].Value);
                  c.year_no = Convert_Cls.get_fieldvalue_str(emt.Attributes["year_no"].Value);
                  c.test_type = Convert_Cls.get_fieldvalue_str(emt.Attributes["test_type"].Value);

                  // Looking the row up before inserting means a second run adds no duplicate row
                  // for an exam already stored.
                  if(Tbl.get_test_time_tbl_dt_row(mainFrm.DB.dbconn,  c.year_id, c.year_no, c.test_type)==null)
                  {
                      Tbl.insert_test_time_tbl(mainFrm.DB.dbconn, c.year_id, c.year_no, c.test_type);
                  }
              }
             
          }

          return true;
      }

        /// <summary>
        /// Only elements that carry all seven attributes are considered, so an element with
        /// matching ids but, say, no end_date is skipped. The first match wins and its values are
        /// copied into this object's fields.
        /// </summary>
        public XmlElement find_test_emt(XmlElement root,string year_id,string year_no,string test_type)
        {
            if (!root.HasChildNodes) return null;
            foreach(XmlNode node in root.ChildNodes)
            {
                XmlElement emt =(XmlElement) node;

                // Used only as a holder for the converted attribute values before they are
                // compared.
                Course_Tbl c = new Course_Tbl();

                if (emt.HasAttribute("year_id") && emt.HasAttribute("year_no") && emt.HasAttribute("test_type") && emt.HasAttribute("b_self") && emt.HasAttribute("b_more") && emt.HasAttribute("start_date") && emt.HasAttribute("end_date"))
                {
                    c.year_id = Convert_Cls.get_fieldvalue_str(emt.Attributes["year_id"].Value);
                    c.year_no = Convert_Cls.get_fieldvalue_str(emt.Attributes["year_no"].Value);
                    c.test_type = Convert_Cls.get_fieldvalue_str(emt.Attributes["test_type"].Value);
                    c.b_self = Convert_Cls.get_fieldvalue_int_0(emt.Attributes["b_self"].Value);
                    c.b_more = Convert_Cls.get_fieldvalue_int_0(emt.Attributes["b_more"].Value);
                    c.start_date = Convert_Cls.get_fieldvalue_dtime(emt.Attributes["start_date"].Value);
                    c.end_date = Convert_Cls.get_fieldvalue_dtime(emt.Attributes["end_date"].Value);

                    // The comparison is string.Equals on the converted values, so it is
                    // case-sensitive: a stored test_type of "A" does not match a request for "a".
                    if (year_id.Equals(c.year_id) && year_no.Equals(c.year_no) && test_type.Equals(c.test_type))
                    {
                        this.year_id = c.year_id;
                        this.year_no = c.year_no;
                        this.test_type = c.test_type;
                        this.b_self = c.b_self;
                        this.b_more = c.b_more;
                        this.start_date = c.start_date;
                        this.end_date = c.end_date;



                        return emt;
                    }
                }
            }

            this.error = "未找到考试信息";

            return null;
        }

        /// <summary>
        /// Both lists are replaced before any checks, so an early return leaves them empty rather
        /// than holding data from an earlier read.
        /// </summary>
        public void read_ks_data(XmlElement emt)
        {
            this.test_time_list = new List<ksdtime_cls>();
            this.course_list = new List<course_cls>();

            if (emt == null)
            {
                this.error += "未有考试信息";
                return;
            }

            // Counts every child node, so an extra comment or text node also makes the element
            // fail this check.
            if (emt.ChildNodes.Count != 2)
            {
                this.error += "考试信息资料不全";
                return;
            }



            for (int i = 0; i < emt.ChildNodes.Count; i++)
            {
                XmlElement c1 = (XmlElement)emt.ChildNodes[i];

                if (c1 == null) continue;

                // Lower-casing the name lets "Test_Time" or "TEST_COURSE" match as well; children
                // with any other name are ignored.
                switch (c1.Name.ToLower())
                {
                    case "test_time":

                        // Inside the switch, continue moves on to the next child of the exam
                        // element.
                        if (!c1.HasChildNodes) continue;

                        for (int k = 0; k < c1.ChildNodes.Count; k++)
                        {
                            XmlElement c = (XmlElement)c1.ChildNodes[k];

                            if (c.Name.ToLower().Equals("ksdtime") && c.HasAttribute("idx") && c.HasAttribute("b_ap") && c.HasAttribute("test_date") && c.HasAttribute("test_time"))
                            {
                                ksdtime_cls itm = new ksdtime_cls();

                                itm.idx = Convert_Cls.get_fieldvalue_int_0(c.Attributes["idx"].Value);
                                itm.b_ap = Convert_Cls.get_fieldvalue_int_0(c.Attributes["b_ap"].Value);
                                itm.test_date = Convert_Cls.get_fieldvalue_dtime(c.Attributes["test_date"].Value);
                                itm.test_time = Convert_Cls.get_fieldvalue_dtime(c.Attributes["test_time"].Value);

                                // An entry is kept only with a positive idx, a year after 2001 and
                                // an hour after 4. For example, a date in 2001 is dropped, and a
                                // time of 04:59 is dropped while 08:30 is kept; the defaults
                                // 2001-1-1 and 0:0:0 therefore never pass.
                                if (itm.idx > 0 && itm.test_date.Year > 2001 && itm.test_time.Hour > 4)
                                {
                                    this.test_time_list.Add(itm);
                                }
                            }
                        }
                        break;
                    case "test_course":
                        if (!c1.HasChildNodes) continue;

                        for (int k = 0; k < c1.ChildNodes.Count; k++)
                        {
                            XmlElement c = (XmlElement)c1.ChildNodes[k];

                            if (c.Name.ToLower().Equals("course") && c.HasAttribute("idx") && c.HasAttribute("course_id") && c.HasAttribute("short_name") && c.HasAttribute("full_name"))
                            {
                                course_cls itm = new course_cls();

                                itm.idx = Convert_Cls.get_fieldvalue_int_0(c.Attributes["idx"].Value);
                                itm.course_id = Convert_Cls.get_fieldvalue_int_0(c.Attributes["course_id"].Value);
                                itm.short_name = Convert_Cls.get_fieldvalue_str(c.Attributes["short_name"].Value);
                                itm.course_name = Convert_Cls.get_fieldvalue_str(c.Attributes["full_name"].Value);


                                // Courses need a positive idx and course_id and non-empty names,
                                // so a course_id of 0 never reaches the list.
                                if (itm.idx > 0 && itm.course_id > 0 && itm.short_name.Length > 0 && itm.course_name.Length > 0)
                                {
                                    this.course_list.Add(itm);
                                }
                            }
                        }

                        break;

                }
            }
        }

        /// <summary>
        /// b_ok ends up true exactly when emt is not null.
        /// </summary>
        public void init_test_param(XmlElement emt)
        {
            try
            {
                if (emt == null)
                {
                    b_ok = false;
                    return;
                }
                else
                {
                    b_ok = true;
                    return;
                }
            }
            catch
            {
                b_ok = false;
                return;
            }

        }

        public bool check_ksdata()
        {
            try
            {
                if (year_id.Length != 2 || year_no.Length != 1 && test_type.Length < 1)
                {
                    return false;
                }

                // The date checks run only when b_self is 1; otherwise the data passes once the
                // length test is through. The result is false when mainFuns.compare_datetime
                // returns false for the current time against end_date, or for start_date against
                // end_date.
                if (b_self == 1)
                {
                    if (!新版校级报名管理系统.Interface.mainFuns.compare_datetime(Convert_Cls.get_fieldvalue_dtime(DateTime.Now), this.end_date, false))
                    {
                        return false;
                    }

                    if (!新版校级报名管理系统.Interface.mainFuns.compare_datetime(this.start_date, this.end_date, false))
                    {
                        return false;
                    }


                }

                return true;
            }
            catch
            {
                return false;
            }
        }

		/// <summary>
		/// Linear search using exact, case-sensitive comparison of the full course name; an empty
		/// list returns false at once.
		/// </summary>
		public bool check_course_by_course_name(string course_name)
        {
            if (this.course_list.Count < 1) return false;

            foreach (course_cls itm in this.course_list)
            {
              if(itm.course_name.Equals(course_name))
              {
                  return true;
              }
            }

            return false;
        }

		/// <summary>
		/// Returns the id of the first course whose full name matches. Because only courses with
		/// course_id above 0 are kept, a result of 0 always means no match was found.
		/// </summary>
		public int get_course_id_by_course_name(string course_name)
		{
			if(this.course_list.Count < 1) return 0;
			
			foreach (course_cls itm in this.course_list)
			{
			  if(itm.course_name.Equals(course_name))
			  {
				  return itm.course_id;
			  }
			}
            return 0;
		}
        
    }

    /// <summary>
    /// One course read from a course child of the test_course element.
    /// </summary>
    public class course_cls
    {
        public int idx;
        public int course_id;
        public string course_name = "";
        public string short_name = "";

        public course_cls() { }

        /// <summary>
        /// The name arguments come in the order course_name, short_name, the reverse of the
        /// attribute checks in read_ks_data, so callers must keep them apart.
        /// </summary>
        public course_cls(int idx, int course_id, string course_name,string short_name)
        {
            this.idx = idx;
            this.course_id = course_id;
            this.course_name = course_name;
            this.short_name = short_name;
        }

    }

    /// <summary>
    /// One exam sitting read from a ksdtime child of the test_time element.
    /// </summary>
    public class ksdtime_cls
    {
        public ksdtime_cls() { }
        public int idx;
        /// <summary>
        /// Formats test_date with Format_Cls.format_datetime and style 1; any exception gives an
        /// empty string instead.
        /// </summary>
        public string TEST_DATE
        {
            get
            {
                try
                {
                    string str = 新版校级报名管理系统.Interface.Format_Cls.format_datetime(this.test_date, 1);
                    return str;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same as TEST_DATE but formats test_time with style 7.
        /// </summary>
        public string TEST_TIME
        {
            get
            {
                try
                {
                    string str = 新版校级报名管理系统.Interface.Format_Cls.format_datetime(this.test_time, 7);
                    return str;
                }
                catch
                {
                    return "";
                }
            }
        }


         public DateTime test_date = Convert_Cls.get_fieldvalue_dtime("2001-1-1");

         public DateTime test_time = Convert_Cls.get_fieldvalue_dtime("0:0:0");

         /// <summary>
         /// Read as an integer from the b_ap attribute; read_ks_data does not check its range.
         /// </summary>
         public int b_ap;
    }
}

/*
 * Static helpers shared by the forms: date and time comparisons that return false on any
 * exception, zero-padding of integers to a fixed width, and text filtering for values put into
 * SQL. FilterSQL chains the two filters in a fixed order, regex removal in StripSQLInjection first
 * and character removal in SQLSafe second, and turns any failure into an empty string.
 */
using System;
using System.Text.RegularExpressions;

namespace 新版校级报名管理系统.Interface
{
    public class mainFuns
    {
        /// <summary>
        /// True when end_dtime is the same as or later than dtime. b_time chooses full timestamps
        /// over date parts only, so dtime 5 March 10:00 against end_dtime 5 March 08:00 gives false
        /// with b_time and true without.
        /// </summary>
        public static bool compare_datetime(DateTime dtime, DateTime end_dtime, bool b_time)
        {
            try
            {
                if (b_time)
                {
                    if (end_dtime.CompareTo(dtime) >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    if (end_dtime.Date.CompareTo(dtime.Date) >= 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        public static bool compare_datetime_same_fulldtime(DateTime dtime1, DateTime dtime2)
        {
            try
            {
                // Milliseconds are not compared, so 12:00:00.100 and 12:00:00.900 on the same day
                // count as equal.
                if (compare_datetime_samedate(dtime1, dtime2) && compare_datetime_sametime(dtime1, dtime2))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static bool compare_datetime_samedate(DateTime dtime1, DateTime dtime2)
        {
            try
            {
                if (dtime1.Year == dtime2.Year && dtime1.Month == dtime2.Month
                    && dtime1.Day == dtime2.Day)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static bool compare_datetime_smalldate(DateTime dtime1, DateTime dtime2)
        {
            try
            {
                // Strictly earlier by date, so equal dates give false, unlike
                // compare_datetime_bigdate, which also accepts the same day.
                if (dtime1.Date.CompareTo(dtime2.Date) < 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static bool compare_datetime_bigdate(DateTime dtime1, DateTime dtime2)
        {
            try
            {
                if (dtime1.Date.CompareTo(dtime2.Date) <= 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static bool compare_datetime_sametime(DateTime dtime1, DateTime dtime2)
        {
            try
            {
                if (dtime1.Hour == dtime2.Hour && dtime1.Minute == dtime2.Minute
                    && dtime1.Second == dtime2.Second)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static string makestr_by_int(int test_novalue, int width)
        {
            string prestr = "";
            // Adds one zero for each digit the number lacks from width and never cuts a longer
            // number: (7, 3) gives "007" and (12345, 3) gives "12345". The minus sign counts as a
            // digit, so (-5, 4) gives "00-5".
            for (int i = test_novalue.ToString().Length; i < width; i++)
            {
                prestr += "0";
            }
            prestr += test_novalue;
            return prestr;
        }
        public static string makestr_by_int(long value, int width)
        {
            string prestr = "";
            for (int i = value.ToString().Length; i < width; i++)
            {
                prestr += "0";
            }
            prestr += value.ToString();
            return prestr;
        }

        public static string StripSQLInjection(string sql)
        {
            
            // Null and empty strings skip both replacements and come back unchanged.
            if (!String.IsNullOrEmpty(sql))
            {
                //SQL注入关键字
                String pattern1 = "(%27)|(\")|(--)";
                // Built from an apostrophe in its %27 form or a double quote, together with the
                // letters o and r, each of which may also appear in percent-encoded form;
                // IgnoreCase below also lets it match upper case.
                String pattern2 = "((%27)|(\"))s*((%6F)|o|(%4F))((%72)|r|(%52))";


                //采用正则表达式匹配来防止SQL注入
                sql = Regex.Replace(sql, pattern1, String.Empty, RegexOptions.IgnoreCase);
                sql = Regex.Replace(sql, pattern2, String.Empty, RegexOptions.IgnoreCase); 

              
            }
            return sql;
        }


        public static string SQLSafe(string Parameter)
        {
            // Lower-casing applies to the whole value, so "Smith" comes back as "smith". A null
            // Parameter throws here, and FilterSQL turns that into an empty string.
            Parameter = Parameter.ToLower();
            Parameter = Parameter.Replace("\"", "");
            Parameter = Parameter.Replace(">", "");
            Parameter = Parameter.Replace("<", "");
            Parameter = Parameter.Replace("'", "");
  
            return Parameter;
        }



        /// <summary>
        /// 过滤SQL非法字符
        /// </summary>
        /// <param name="sInput">输入字符串</param>
        /// <returns>过滤后的字符串</returns>
        public static string FilterSQL(string sInput)
        {
            try
            {
                string str;

                // The regex pass must run before SQLSafe, because SQLSafe deletes the double
                // quotes that the second pattern in StripSQLInjection looks for.
                str = StripSQLInjection(sInput);

                str = SQLSafe(str);
                
                return str;

            }
            catch
            {
                return "";
            }
        }

    }
}

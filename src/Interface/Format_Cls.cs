/*
 * Turns a date-time into display text chosen by a numeric code, with an overload that first
 * converts a database field value through Convert_Cls.
 */
using System;

namespace 新版校级报名管理系统.Interface
{
    /// <summary>
    /// 日期时间的格式化：0 长日期，1 日期，2、3、7 时间，4 日期时间
    /// </summary>
    public class Format_Cls
    {
        public static string format_datetime(DateTime dtime, int type)
        {
            try
            {
                // Codes 2, 3 and 7 all give the same HH:mm text; any other code, such as 5 or -1,
                // falls back to the current culture's default format.
                switch (type)
                {
                    case 0: return dtime.ToString("yyyy年M月d日");
                    case 1: return dtime.ToString("yyyy-MM-dd");
                    case 4: return dtime.ToString("yyyy-MM-dd HH:mm:ss");
                    case 2:
                    case 3:
                    case 7: return dtime.ToString("HH:mm");
                    default: return dtime.ToString();
                }
            }
            catch
            {
                // Any exception while formatting yields an empty string instead of propagating.
                return "";
            }
        }

        public static string format_datetime(object obj, int type)
        {
            return format_datetime(Convert_Cls.get_fieldvalue_dtime(obj), type);
        }
    }

    public class Enum_Cls
    {
        //与 Format_Cls.format_datetime 的格式代码一致
        public enum dt_type { year_only = 0, time_only = 3 }
    }
}

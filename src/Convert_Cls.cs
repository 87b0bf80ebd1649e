/*
 * Static helpers turn loosely typed values, such as database field values, into strings, numbers,
 * booleans, dates or XML elements, catching any conversion exception and returning a fixed
 * fallback instead. Each method stands alone and shares no state. Callers can spot failure only by
 * the fallback value, so a real input equal to that value looks the same.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Xml.XPath;

using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统 {
	/// <summary>
	/// Convert_Cls 的摘要说明。目的是为了避免obj类型对象强制类型转换时发生系统异
	/// 常而导致系统退出的问题，从而增强系统的健壮性。
	/// </summary>
	public class Convert_Cls
	{
		public static XmlElement get_fieldvalue_xnav(XPathNavigator xnav)
		{
			// Null is returned when the navigator lacks IHasXmlNode or its node is not an element.
			try{return (XmlElement)((IHasXmlNode)xnav).GetNode();}
			catch{return null;}
		}

		public static string get_fieldvalue_str(object obj)	//字符串结尾部分的空格被截除，以缩减存储数据和回传数
		{										//据的长度；字符串开始部分的空格原样保留
			try{return Convert.ToString(obj).TrimEnd();}
			catch{return "";}
		}

		public static int get_fieldvalue_int(object obj)
		{
			// Convert.ToInt32 maps null to 0 without throwing, so only throwing inputs such as
			// DBNull or "12.6" yield -1.
			try{return Convert.ToInt32(obj);}
			catch{return -1;}
		}

		public static int get_fieldvalue_int_0(object obj)
		{
			try{return Convert.ToInt32(obj);}
			catch{return 0;}
		}

		public static long get_fieldvalue_long(object obj)
		{
			try{return Convert.ToInt64(obj);}
			catch{return -1L;}
		}

		public static long get_fieldvalue_long_0(object obj)
		{
			try{return Convert.ToInt64(obj);}
			catch{return 0L;}
		}

		public static bool get_fieldvalue_bool(object obj)
		{
			try{return Convert.ToBoolean(obj);}
			catch{return false;}
		}

		public static DateTime get_fieldvalue_dtime(object obj)
		{
			// Null becomes DateTime.MinValue here; only throwing inputs get the 2001-01-01
			// fallback.
			try{return Convert.ToDateTime(obj);}
			catch{return Convert.ToDateTime("2001-1-1");}
		}

		public static float get_fieldvalue_float0(object val)
		{
			try{return Convert.ToSingle(val);}
			catch{return 0f;}
		}

		public static float get_fieldvalue_float_N3(object val)
		{
			try{return Convert.ToSingle(val);}
			catch{return -3f;}
		}

		public static float get_fieldvalue_float(object val)
		{
			try{return Convert.ToSingle(val);}
			catch{return -1f;}
		}

		//for encoding and decoding string data put in database

		public static string get_fieldvalue_str_dbfield_encode(object obj)	//字符串结尾部分的空格被截除，以缩减存储数据和回传数
		{										//据的长度；字符串开始部分的空格原样保留
			// The text is trimmed before encryption, and any failure gives "", the same as empty
			// input.
			try{return DES.EncodeDES(CONST_CLASS.DATADB_FIELD_KEY,Convert.ToString(obj).TrimEnd());}
			catch{return "";}
		}

		public static string get_fieldvalue_str_dbfield_decode(object obj)	//字符串结尾部分的空格被截除，以缩减存储数据和回传数
		{										//据的长度；字符串开始部分的空格原样保留
			try{return DES.DecodeDES(CONST_CLASS.DATADB_FIELD_KEY,Convert.ToString(obj).TrimEnd());}
			catch{return "";}
		}
	}
}

namespace 新版校级报名管理系统.Interface
{
    /// <summary>
    /// 此类用于存放系统用到的常量
    /// </summary>
    public class CONST_CLASS
    {
        public CONST_CLASS()
        {

        }
        /// <summary>
        /// XML 考试数据文件所用的密钥
        /// </summary>
        public const string XML_KSDATA_FILE_KEY = "KEY_XML1";
        /// <summary>
        /// 数据库字段所用的密钥，取自程序配置文件 appSettings 中的 DATADB_FIELD_KEY
        /// </summary>
        public static readonly string DATADB_FIELD_KEY = System.Configuration.ConfigurationManager.AppSettings["DATADB_FIELD_KEY"];
    }
}

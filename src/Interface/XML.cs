/*
 * Parses XML text and accepts it only when the document element is named root_lab, keeping that
 * element in root for callers.
 */
using System.Xml;

namespace 新版校级报名管理系统.Interface
{
    /// <summary>
    /// XML文档的读取：xdoc 为文档，root 为名称是 root_lab 的根结点
    /// </summary>
    public class XML
    {
        public XmlDocument xdoc = new XmlDocument();
        public XmlElement root;
        public string root_lab = "root";

        public bool LoadXml(string xml_str)
        {
            //程序自己保存的文件以UTF-8的BOM开头，先去掉
            xdoc.LoadXml(xml_str.TrimStart('\uFEFF'));
            root = xdoc.DocumentElement;
            // On false, xdoc and root still hold what was parsed; malformed XML throws from
            // LoadXml instead of returning false.
            return root != null && root.Name == root_lab;
        }
    }
}

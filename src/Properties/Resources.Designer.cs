using System.Drawing;
using System.Resources;

namespace 新版校级报名管理系统.Properties
{
    /// <summary>
    /// 程序的图片资源（Resources.resx）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("新版校级报名管理系统.Properties.Resources", typeof(Resources).Assembly);

        //每次取用都返回新的图片，打印时用后即释放
        internal static Image print_setting { get { return (Image)resourceMan.GetObject("print_setting"); } }
        internal static Image save_document { get { return (Image)resourceMan.GetObject("save_document"); } }
        internal static Image save_jpg { get { return (Image)resourceMan.GetObject("save_jpg"); } }
        internal static Image weixinzp { get { return (Image)resourceMan.GetObject("weixinzp"); } }
    }
}

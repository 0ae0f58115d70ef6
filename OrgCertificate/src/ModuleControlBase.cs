using System.Windows.Forms;

namespace OrgCertificate
{
    /// <summary>
    /// 功能模块基类：由 Manager 显示在主窗口的内容区，并调用 InitData
    /// </summary>
    public class ModuleControlBase : UserControl
    {
        /// <summary>
        /// 初始化模块数据
        /// </summary>
        public virtual void InitData()
        {
        }

        /// <summary>
        /// 按参数初始化模块数据
        /// </summary>
        public virtual void InitData(object parameter)
        {
            InitData();
        }
    }
}

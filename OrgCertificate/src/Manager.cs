/*
 * Replaces whatever a host control holds with a single module, docks it to fill the host and
 * initializes it, with or without a parameter; also holds one shared tab-page manager instance for
 * use elsewhere.
 */
using System.Windows.Forms;

namespace OrgCertificate
{
    /// <summary>
    /// 模块管理：在容器中显示模块并初始化其数据
    /// </summary>
    public static class Manager
    {
        /// <summary>
        /// 业务数据页签的模块管理
        /// </summary>
        public static TabPageManager TabPageYWManager { get; } = new TabPageManager();

        /// <summary>
        /// 在容器中显示模块（替换原有模块），parameter 不为 null 时以其初始化
        /// </summary>
        public static void ShowModule(Control host, ModuleControlBase module, object parameter)
        {
            // The children are copied out before clearing because disposing a control while
            // enumerating host.Controls would change the collection mid-loop; Clear only detaches
            // them, so each one is disposed here.
            Control[] old = new Control[host.Controls.Count];
            host.Controls.CopyTo(old, 0);
            host.Controls.Clear();
            foreach (Control control in old)
            {
                control.Dispose();
            }
            module.Dock = DockStyle.Fill;
            host.Controls.Add(module);
            if (parameter == null)
            {
                module.InitData();
            }
            else
            {
                module.InitData(parameter);
            }
        }
    }
}

/*
 * Shows a named module in a tab page, creating it by reflection on the first request and reusing
 * the same instance on later requests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace OrgCertificate
{
    /// <summary>
    /// 页签模块管理：模块按名称在页签中创建一次，以后重用
    /// </summary>
    public class TabPageManager
    {
        /// <summary>
        /// 在页签中显示名为 moduleName 的模块（OrgCertificate.BusinessDataMange 中的同名类），由 module 带回
        /// </summary>
        public void ShowModule(XtraTabPage page, string moduleName, ref ModuleControlBase module)
        {
            // The lookup works because a new module's Name is set to moduleName below.
            module = page.Controls.OfType<ModuleControlBase>().FirstOrDefault(m => m.Name == moduleName);
            if (module == null)
            {
                // With throwOnError true, a missing type raises an exception here, and the cast
                // fails unless the type derives from ModuleControlBase.
                module = (ModuleControlBase)Activator.CreateInstance(GetType().Assembly.GetType("OrgCertificate.BusinessDataMange." + moduleName, true));
                module.Name = moduleName;
                module.Dock = DockStyle.Fill;
                page.Controls.Add(module);
            }
            module.BringToFront();
        }
    }
}

/*
 * Bundles the institution node, tab name and business ID that the tab grids read.
 */
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.BusinessDataMange
{
    /// <summary>
    /// 业务数据页签参数：机构、页签名、业务编号
    /// </summary>
    public class DSHParameter
    {
        /// <summary>
        /// 其余开关由调用方传入，页签模块不读取
        /// </summary>
        public DSHParameter(JGSYTree jgsyTree, bool flag1, bool flag2, string tabName, bool flag3, string id, bool isCalEdit)
        {
            // Only these three arguments are kept; the boolean arguments and isCalEdit are
            // dropped, so a flag that must reach a grid needs its own property here.
            JGSYTREE = jgsyTree;
            TabName = tabName;
            ID = id;
        }

        /// <summary>
        /// 机构
        /// </summary>
        public JGSYTree JGSYTREE { get; private set; }

        /// <summary>
        /// 页签名（tabZTQK、tabTZ、tabRYGL ……）
        /// </summary>
        public string TabName { get; private set; }

        /// <summary>
        /// 业务编号，空时为机构的现有信息
        /// </summary>
        public string ID { get; private set; }
    }
}

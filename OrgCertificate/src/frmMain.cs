/*
 * Main window that builds a two-level navigation tree and runs the action stored on a leaf when it
 * is selected. Module entries create a new control on every selection and pass it, with its
 * parameter, to Manager.ShowModule; the data-update entry opens a modal dialog instead. The title
 * shows the current organization's name when Global has one.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mimeza.OrgCertificate.BLL;

namespace OrgCertificate
{
    /// <summary>
    /// 主窗口：左侧功能导航，右侧显示所选模块
    /// </summary>
    public partial class frmMain : XtraForm
    {
        public frmMain()
        {
            InitializeComponent();
            if (Global.JgsyTree != null)
            {
                Text = "电子编制证 - " + Global.JgsyTree.JGSY_NAME;
            }
            InitNavigation();
            treeNavigation.ExpandAll();
        }

        /// <summary>
        /// 功能导航
        /// </summary>
        private void InitNavigation()
        {
            // These four entries share one control type and differ only in the string passed to
            // InitData.
            AddModule("实有人员", "在编人员", () => new DataManage.ctrlSYRY(), "在编人员");
            AddModule("实有人员", "其他人员", () => new DataManage.ctrlSYRY(), "其他人员");
            AddModule("实有人员", "减少人员", () => new DataManage.ctrlSYRY(), "减少人员");
            AddModule("实有人员", "全部人员", () => new DataManage.ctrlSYRY(), "全部人员");
            AddModule("业务办理", "业务申报", () => new ctrlBusinessApply(), null);
            AddModule("业务办理", "业务更新", () => new ctrlBusinessUpdate(), null);
            AddModule("业务办理", "机构变更", () => new BusinessDataMange.ctrBusinessDataManageMain(), new ModuleArgs("机构变更"));
            AddModule("业务办理", "人员变更", () => new BusinessDataMange.ctrBusinessDataManageMain(), new ModuleArgs("人员变更"));
            AddModule("实有人员", "编外人员", () => new DataManage.ctrlBIANWAIRY(), null);
            AddModule("实有人员", "编外使用", () => new DataManage.ctrlBIANWAIUSE(), null);
            // This runs only when the entry is selected, and the current version string must parse
            // as a double or the selection throws.
            AddEntry("系统管理", "数据更新", () => new SystemManage.DataUpdate(true, false, double.Parse(CheckVersionInfo.GetCurrentVersion()), ConfigurationManager.AppSettings["UpdateServiceUrl"]).ShowDialog(this));
        }

        /// <summary>
        /// 导航项：在内容区显示模块，parameter 不为 null 时以其初始化
        /// </summary>
        private void AddModule(string group, string text, Func<ModuleControlBase> create, object parameter)
        {
            AddEntry(group, text, () => Manager.ShowModule(panelContent, create(), parameter));
        }

        /// <summary>
        /// 导航项：选中时执行 open
        /// </summary>
        private void AddEntry(string group, string text, Action open)
        {
            // Groups are keyed by their text, so entries that name the same group land under one
            // node.
            TreeNode groupNode = treeNavigation.Nodes[group] ?? treeNavigation.Nodes.Add(group, group);
            groupNode.Nodes.Add(text, text).Tag = open;
        }

        private void treeNavigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Group nodes carry no Action in their Tag, so selecting one does nothing.
            Action open = e.Node.Tag as Action;
            if (open == null)
            {
                return;
            }
            // The finally block restores the cursor even if opening the module throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                open();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}

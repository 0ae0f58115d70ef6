/*
 * Opens as a dialog listing the logged-in user's organisations from Global.ListJgsyTree. On OK it
 * finds the control named ctrlName in the owner form, searching nested controls, and puts the
 * chosen name in Text and the code in Tag. The dialog has to be shown with an owner that contains
 * that control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.DataManage
{
    /// <summary>
    /// 选择机构信息：从登录用户的机构中选一个，名称和编码写入所有者窗口中名为 ctrlName 的控件（Text、Tag）
    /// </summary>
    public partial class frmBZZSMappingDict : XtraForm
    {
        private string ctrlName;

        /// <summary>
        /// 字典类别等参数由调用方传入，机构信息只取登录用户的机构
        /// </summary>
        public frmBZZSMappingDict(string jgType, string dictType, string dictValue, string title, string ctrlName, int dictLength)
        {
            InitializeComponent();
            Text = title;
            this.ctrlName = ctrlName;
            // The list shows JGSY_NAME, and SelectedItem stays the whole JGSYTree, so OK can read
            // both name and code.
            lstJgsy.DisplayMember = "JGSY_NAME";
            lstJgsy.DataSource = Global.ListJgsyTree;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            JGSYTree tree = (JGSYTree)lstJgsy.SelectedItem;
            // Find with true searches child controls at every depth, and the first match is used.
            Control target = Owner.Controls.Find(ctrlName, true)[0];
            target.Text = tree.JGSY_NAME;
            // Callers read the code from Tag and the name from Text.
            target.Tag = tree.JGSY_CODE;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

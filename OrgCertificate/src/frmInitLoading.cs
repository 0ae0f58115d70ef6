/*
 * Loading screen that, once shown, loads the organization tree and the dictionaries through Global
 * and reports success as OK or failure as Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate
{
    /// <summary>
    /// 登录后加载数据：用户的机构、当前机构、字典
    /// </summary>
    public partial class frmInitLoading : XtraForm
    {
        public frmInitLoading()
        {
            InitializeComponent();
        }

        private void frmInitLoading_Shown(object sender, EventArgs e)
        {
            // DoEvents lets the form paint its label before the blocking load runs on the UI
            // thread.
            Application.DoEvents();
            try
            {
                Global.InitJgsyTree();
                Global.InitDict();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogAccess.Log("加载数据失败:" + ex.Message);
                MessageBoxShow.Error("加载数据失败：" + ex.Message);
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}

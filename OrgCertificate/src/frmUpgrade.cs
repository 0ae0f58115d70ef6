/*
 * Runs the online upgrade when the form first appears. It opens the SystemManage.DataUpdate dialog
 * modally, passing the current version parsed as a double and the configured update service URL.
 * Once that dialog returns, the form closes itself.
 */
using System;
using System.Configuration;
using DevExpress.XtraEditors;

namespace OrgCertificate
{
    /// <summary>
    /// 在线升级：登录时选择升级后运行
    /// </summary>
    public partial class frmUpgrade : XtraForm
    {
        public frmUpgrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 下载并安装升级包（DataUpdate），其关闭后本窗口也关闭
        /// </summary>
        private void frmUpgrade_Shown(object sender, EventArgs e)
        {
            try
            {
                new SystemManage.DataUpdate(false, true, double.Parse(CheckVersionInfo.GetCurrentVersion()), ConfigurationManager.AppSettings["UpdateServiceUrl"]).ShowDialog(this);
            }
            catch (ObjectDisposedException)
            {
                //升级窗口在显示完成前已结束并关闭（Mono）
            }
            Close();
        }
    }
}

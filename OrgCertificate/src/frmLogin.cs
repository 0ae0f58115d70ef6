/*
 * Login dialog that restores a remembered user name, checks the input, authenticates through the
 * user service, saves the remember choice and the user, and then checks for an update. Its
 * DialogResult tells the caller the outcome: OK to continue, No to run the upgrade, and Cancel
 * when the user cancels.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate
{
    /// <summary>
    /// 登录
    /// </summary>
    public partial class frmLogin : XtraForm
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 填入记住的用户名（导入初始化数据包后也由其调用）
        /// </summary>
        public void frmLogin_Load(object sender, EventArgs e)
        {
            // The name is restored only when the stored flag equals Constant.TRUE; any other value
            // leaves the box unchecked and the name empty.
            chkRemember.Checked = AppConfig.GetValue(Constant.IS_REMEMBER_USER_NAME) == Constant.TRUE;
            txtUserName.Text = chkRemember.Checked ? AppConfig.GetValue(Constant.REMEMBERED_USER_NAME) : "";
            txtPassword.Text = "";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The user name is trimmed, but the password is sent exactly as typed.
            string userName = txtUserName.Text.Trim();
            if (userName == "")
            {
                MessageBoxShow.Warning("请输入用户名！");
                return;
            }
            if (txtPassword.Text == "")
            {
                MessageBoxShow.Warning("请输入密码！");
                return;
            }
            JG_SYDW_USER user = new JG_SYDW_USERService().Login(userName, txtPassword.Text);
            if (user == null)
            {
                MessageBoxShow.Warning("用户名或密码错误！");
                txtPassword.Text = "";
                return;
            }
            // Settings are saved only after a successful login; when remembering is off, the
            // stored name is overwritten with an empty string.
            AppConfig.SetValue(Constant.IS_REMEMBER_USER_NAME, chkRemember.Checked ? Constant.TRUE : Constant.FALSE);
            AppConfig.SetValue(Constant.REMEMBERED_USER_NAME, chkRemember.Checked ? user.JS_USER_NAME : "");
            Global.User = user;
            LogAccess.Log("用户登录:" + user.JS_USER_NAME);
            //检查软件更新：有新版本且用户同意升级时返回 No（由 Program 运行在线升级）
            int upgrade = CheckVersionInfo.CheckIsEnableUpgrade();
            // A negative result means the check failed; it is only logged, and the login still
            // ends with OK.
            if (upgrade < 0)
                LogAccess.Log("检查软件更新失败:" + upgrade);
            else if (upgrade == 1 && MessageBoxShow.Confirm("检测到新版本的电子编制证，是否现在升级？") == DialogResult.OK)
            {
                DialogResult = DialogResult.No;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 导入初始化数据包（关闭时由其重新填入记住的用户名）
        /// </summary>
        private void btnImportInitData_Click(object sender, EventArgs e)
        {
            new frmImportInitData(this).ShowDialog(this);
        }
    }
}

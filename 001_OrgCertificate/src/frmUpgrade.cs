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
    }
}

/*
 * A fixed dialog saying the electronic certificate has expired; its button sets DialogResult to
 * OK, which closes the dialog when it is shown modally.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace OrgCertificate
{
    /// <summary>
    /// Key 已过期的提示窗口
    /// </summary>
    public partial class TimeAlong : XtraForm
    {
        public TimeAlong()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}

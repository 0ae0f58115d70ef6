/*
 * Opens as a search dialog and turns the name and ID-number boxes into an SQL filter fragment in
 * Condition, which the caller reads once the dialog returns OK.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace OrgCertificate.BusinessDataMange
{
    /// <summary>
    /// 人员查询
    /// </summary>
    public partial class frmAllRYSearch : XtraForm
    {
        /// <summary>
        /// 查询条件（" and ..."），未填写或取消时为空字符串
        /// </summary>
        public string Condition = string.Empty;

        public frmAllRYSearch()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Each box adds a clause only when it holds text after trimming, so Condition stays
            // empty if both are blank.
            if (txtXM.Text.Trim() != "")
            {
                // Single quotes are doubled so the text stays inside the literal, e.g. a'b becomes
                // like '%a''b%'.
                sb.Append(" and XM like '%" + txtXM.Text.Trim().Replace("'", "''") + "%'");
            }
            if (txtSFZH.Text.Trim() != "")
            {
                sb.Append(" and SFZH like '%" + txtSFZH.Text.Trim().Replace("'", "''") + "%'");
            }
            // Condition is set only here, so a cancelled dialog leaves it empty.
            Condition = sb.ToString();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

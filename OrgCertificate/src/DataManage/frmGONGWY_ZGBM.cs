/*
 * Shows one person's record as a read-only two-column list of field names and values. It loads the
 * record by id, converts dictionary codes to text for the organisation's type, and lists the first
 * row's columns except the ID columns. The window title joins the person category with the 姓名
 * column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.DataManage
{
    /// <summary>
    /// 人员信息（只读）
    /// </summary>
    public partial class frmGONGWY_ZGBM : XtraForm
    {
        /// <summary>
        /// id 人员主键，rymkmc 人员类别（在编人员等），jgsyTree 当前机构；其余参数用于修改、新增，此处只读显示
        /// </summary>
        public frmGONGWY_ZGBM(string id, bool isEdit, string rymkmc, JGSYTree jgsyTree, bool isAdd, string bnsId)
        {
            InitializeComponent();
            T_RY_JBXXService service = new T_RY_JBXXService();
            // The query has to return at least one row, because every later step reads Rows[0].
            DataTable dt = service.TransitionDictValToText(service.GetSYRYByID(id).Tables[0], jgsyTree.JGSY_TYPE, false);
            foreach (DataColumn column in dt.Columns)
            {
                // Only the two key columns are hidden; every other column, including the converted
                // ones, becomes a list row.
                if (column.ColumnName == "ID" || column.ColumnName == "GONGWY_ID")
                {
                    continue;
                }
                object value = dt.Rows[0][column];
                // Dates show as short dates in the current culture, and DBNull shows as an empty
                // string.
                lvInfo.Items.Add(new ListViewItem(new[] { column.ColumnName, value is DateTime ? ((DateTime)value).ToShortDateString() : value.ToString() }));
            }
            Text = rymkmc + "信息 - " + dt.Rows[0]["姓名"];
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

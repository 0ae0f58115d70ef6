/*
 * Shows one tab's data in a DevExpress grid: InitData takes a DSHParameter, asks the overridable
 * GetData for a table, rebuilds the grid columns from it and binds it. Subclasses change the data
 * source by overriding GetData alone.
 */
using System.Data;
using Mimeza.OrgCertificate.BLL.BusinessDataMange;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.BusinessDataMange
{
    /// <summary>
    /// 业务数据列表：页签对应的机构信息
    /// </summary>
    public partial class BLDataList : ModuleControlBase
    {
        public BLDataList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按 DSHParameter 的页签、机构和业务编号显示数据（图片列不显示）
        /// </summary>
        public override void InitData(object parameter)
        {
            DataTable dt = GetData((DSHParameter)parameter);
            // Columns are cleared first because each call may bring a table with a different
            // schema; byte[] columns (images) get no grid column but stay in the bound table.
            gridView.Columns.Clear();
            foreach (DataColumn column in dt.Columns)
            {
                if (column.DataType != typeof(byte[]))
                {
                    gridView.Columns.AddField(column.ColumnName).Visible = true;
                }
            }
            gridControl.DataSource = dt;
        }

        /// <summary>
        /// 无业务编号时为机构的现有信息，否则为该业务的待审核信息
        /// </summary>
        protected virtual DataTable GetData(DSHParameter par)
        {
            JGSYTree tree = par.JGSYTREE;
            BusinessYwManage manage = new BusinessYwManage();
            // An empty or null ID selects the current data, otherwise the pending data for that
            // business ID; both use the node's code and type.
            return string.IsNullOrEmpty(par.ID) ? manage.GetXYInfo(par.TabName, tree.JGSY_CODE, tree.JGSY_TYPE)
                : manage.GetDshInfo(par.TabName, tree.JGSY_CODE, tree.JGSY_TYPE, par.ID);
        }
    }
}

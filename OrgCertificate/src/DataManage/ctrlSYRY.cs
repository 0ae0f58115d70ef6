/*
 * Lists the personnel rows of the currently selected organization node and lets the user filter,
 * check, print and export them. The constructor builds the grid columns from an XML layout and
 * hooks the link column. InitData stores the module label, reads the global tree node and calls
 * RefreshGridViewByConditions, which builds a condition string, fetches a DataTable and hands it
 * to InitGridView. InitGridView translates codes to text and keeps that table in dtPrintSource,
 * which select-all, print and export all read, so the list must be loaded before those buttons are
 * used. Export runs in two phases: PrepareForExport, on the UI thread, stores the template and
 * save paths in fields, then a BackgroundWorker fills the template and ExportComplete reports the
 * result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;
namespace OrgCertificate.DataManage
{
    /// <summary>
    /// 实有人员
    /// </summary>
    public partial class ctrlSYRY : ModuleControlBase
    {
        /// <summary>
        /// Service used both for the list query and for the code-to-text translation in
        /// InitGridView.
        /// </summary>
        Mimeza.OrgCertificate.BLL.T_RY_JBXXService t_ry_jbxxSev = new Mimeza.OrgCertificate.BLL.T_RY_JBXXService();
        /// <summary>
        /// Module label passed to InitData. RefreshGridViewByConditions compares it with fixed
        /// labels to pick the ZBZT and STATES filters, and export uses it in the file name and the
        /// sheet title. It stays empty until InitData runs.
        /// </summary>
        public string RYMKMC = string.Empty;
        private List<GONGWYTEMP> ListGwyTemp = new List<GONGWYTEMP>();
        /// <summary>
        /// Set by the selection loops to the ID of each checked row in turn, so after a loop it
        /// holds the last checked row's ID. With exactly one checked row, that is the row's ID.
        /// </summary>
        private string GONGWY_ID = "";
        /// <summary>
        /// Copied from jgsyTree.IsSYDWOrSYDWNS in InitData and false until then. It decides which
        /// of the 编制类别 and 经费形式 columns is shown, and which Excel template and export routine are
        /// used, so the columns, template and routine stay paired.
        /// </summary>
        private bool IsSYDW = false;
        /// <summary>
        /// Template path chosen by PrepareForExport on the UI thread and read by DoEvent on the
        /// worker thread. It must be set before RunWorkerAsync is called.
        /// </summary>
        private string tempPath = string.Empty;
        private string strWhere = string.Empty;
        public ctrlSYRY()
        {
            // Updates the wait dialog text while the designer controls and the grid layout are
            // built; InitData closes the dialog in its finally block.
            WaitingScreen.SetWaitDialogDescription("正在加载控件...");
            InitializeComponent();
            // Takes the node from the global tree. InitData reads it again, so queries use
            // whichever node is current when the control is loaded.
            jgsyTree = Mimeza.OrgCertificate.BLL.Global.JgsyTree;
            // SetGridView creates the view's columns from the XML layout; the instance itself is
            // not kept. The index lines below need at least two columns, and the second must have
            // an editor, or ColumnEdit is null and the Click hookup throws.
            SetGridView setTemp = new SetGridView(gridView_SYRY, "DataConfig\\SYRYGridView.xml", "JGBZSJSYRY");
            //设置两列锁定
            this.gridView_SYRY.Columns[0].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridView_SYRY.Columns[1].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // The event belongs to the column's repository item, so a click in any cell of that
            // column opens the detail form for the focused row.
            this.gridView_SYRY.Columns[1].ColumnEdit.Click += new System.EventHandler(repositoryItemHyperLinkEdit1_Click);
            gridControl_SYRY.UseEmbeddedNavigator = true;

        }

        #region 统一调用入口
        /// <summary>
        /// 初始化数据
        /// </summary>
        public override void InitData(object par)
        {
            try
            {
                WaitingScreen.SetWaitDialogDescription("正在加载实有人员信息...");
                // par must not be null because ToString is called on it. A label such as "在编人员"
                // then drives both filter chains in RefreshGridViewByConditions.
                RYMKMC = par.ToString();
                jgsyTree = Mimeza.OrgCertificate.BLL.Global.JgsyTree;
                // IsSYDW has to be set before the refresh, because InitGridView reads it to toggle
                // the two type-specific columns.
                IsSYDW = jgsyTree.IsSYDWOrSYDWNS;
                RefreshGridViewByConditions("");           
            }
            catch
            {
            }
            finally
            {
                WaitingScreen.CloseWaitDialog();
            }                        
        }
        #endregion

        /// <summary>
        /// Alternate constructor: uses the given node and skips the wait dialog, the XML column
        /// setup and the link-column hookup. RYMKMC stays empty and IsSYDW stays false until
        /// InitData is called.
        /// </summary>
        public ctrlSYRY(JGSYTree jgsyTreeTemp)
        {
            InitializeComponent();
            jgsyTree = jgsyTreeTemp;
        }

        #region 获取人员信息列表
        /// <summary>
        /// 刷新列表
        /// </summary>
        public void RefreshGridViewByConditions(string where)
        {
            
            this.Cursor = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            try
            {
                StringBuilder sbCondition = new StringBuilder();
                // For the four node types listed, rows are matched on column szjg. Any other type
                // is matched on jgsy_code. Both compare against the node's JGSY_CODE.
                if (jgsyTree.JGSY_TYPE == Constant.JGLX_ZGBMNSJG || jgsyTree.JGSY_TYPE == Constant.JGLX_XSJGNSJG || jgsyTree.JGSY_TYPE == Constant.JGLX_JXZHNSJG || jgsyTree.JGSY_TYPE == Constant.JGLX_SYDWNSJG)
                {
                    sbCondition.Append(" and szjg='" + jgsyTree.JGSY_CODE + "'");
                }
                else
                {
                    sbCondition.Append(" and jgsy_code='" + jgsyTree.JGSY_CODE + "'");
                }
                if (txtName.Text.Trim() != "")
                {
                    // Doubling each single quote keeps the name inside one SQL string literal. For
                    // example, the input a'b becomes like '%a''b%'.
                    sbCondition.Append(" and XM like '%" + txtName.Text.Trim().Replace("'", "''") + "%'");
                }
                // ZBZT filter. "在编人员" keeps codes starting with 01 or 02, and "其他人员" keeps exactly
                // 07, 08, 09 and 11. Any other label adds no ZBZT clause and leaves the group
                // caption unchanged in this chain.
                if (RYMKMC == "在编人员")
                {
                    sbCondition.Append(" and (ZBZT like '01%' or ZBZT like '02%')");
                    groupRYinfo.Text = "在编人员信息";
                }
                else if (RYMKMC == "其他人员")
                {
                    sbCondition.Append(" and ZBZT in ('07','08','09','11')");
                    groupRYinfo.Text = "其他人员信息";
                }

                // A separate chain for STATES: "减少人员" gives STATES='2', "全部人员" gives 1 or 2, and
                // every other label gives '1'. So "在编人员" produces " and (ZBZT like '01%' or ZBZT
                // like '02%') and STATES='1'" after the node clause.
                if (RYMKMC == "减少人员")
                {
                    sbCondition.Append(" and STATES='2'");
                    groupRYinfo.Text = "减少人员信息";
                }
                else if (RYMKMC == "全部人员")
                {
                    sbCondition.Append(" and (STATES='1' or STATES='2')");
                    groupRYinfo.Text = "全部人员信息";
                }
                else
                {
                    sbCondition.Append(" and STATES='1'");
                }
                // An extra condition from the search dialog is appended as it is. Because every
                // clause here begins with " and " and the order-by comes last, a usable fragment
                // must also begin with " and " and contain no ORDER BY. A null or empty value adds
                // nothing.
                if (where != "")
                {
                    sbCondition.Append(where);
                }
                sbCondition.Append(" order by xh");
                // Only Tables[0] of the returned DataSet is used; the null check below covers only
                // that table.
                dt = t_ry_jbxxSev.GetSYRYList(sbCondition.ToString(), jgsyTree.JGSY_TYPE).Tables[0];
                if (dt != null)
                {
                    InitGridView(dt);
                }
            }
            catch
            {
                // Any exception from the query, translation or binding ends here with one generic
                // message; nothing is logged.
                MessageBoxShow.Error("初始化信息过程中出现异常");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region 绑定数据列表
        /// <summary>
        /// 绑定数据列表
        /// </summary>
        /// <param name="dt"></param>
        private void InitGridView(DataTable dt)
        {
            // The translated table replaces the fetched one. Storing it in dtPrintSource means the
            // grid, select-all, print and export all work on the same DataTable instance, so
            // checkbox edits made in the grid are visible to them.
            dt = t_ry_jbxxSev.TransitionDictValToText(dt, jgsyTree.JGSY_TYPE, true);
            dtPrintSource = dt;
            // BeginDataUpdate and EndDataUpdate bracket the source swap and the column visibility
            // changes, so the view refreshes once.
            gridView_SYRY.BeginDataUpdate();
            gridControl_SYRY.DataSource = dt;
            // Both columns must exist in the view. The Columns name indexer returns null for a
            // missing name, and setting Visible on it throws into the caller's catch.
            if (IsSYDW)//判断是否事业单位
            {
                gridView_SYRY.Columns["编制类别"].Visible = false;
                gridView_SYRY.Columns["经费形式"].Visible = true;
            }
            else
            {
                gridView_SYRY.Columns["编制类别"].Visible = true;
                gridView_SYRY.Columns["经费形式"].Visible = false;
            }
            gridView_SYRY.ClearSelection();
            // Resets the Khaki focused-cell appearance that gridView_SYRY_RowClick applies, so a
            // reloaded list starts without that highlight.
            gridView_SYRY.Appearance.FocusedCell.Options.Reset();
            gridView_SYRY.EndDataUpdate();
            gridView_SYRY.RefreshData();
        }


        private void AddGWYDictList(DataTable dt)
        {
            ListGwyTemp.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                GONGWYTEMP gwyTemp = new GONGWYTEMP();

                if (dr["GONGWY_ID"] != null && dr["GONGWY_ID"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ID = dr["GONGWY_ID"].ToString();
                }
                if (dr["姓名"] != null && dr["姓名"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_NAME = dr["姓名"].ToString();
                }
                if (dr["性别"] != null && dr["性别"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_XB = dr["性别"].ToString();
                }
                if (dr["身份证号"] != null && dr["身份证号"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_SFZH = dr["身份证号"].ToString();
                }
                if (dr["出生年月"] != null && dr["出生年月"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_CSNY = DateTime.Parse(dr["出生年月"].ToString());
                }
                if (dr["所在机构"] != null && dr["所在机构"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_SZJG = dr["所在机构"].ToString();
                }
                if (dr["人员分类"] != null && dr["人员分类"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_RYFL = dr["人员分类"].ToString();
                }
                if (dr["职务1"] != null && dr["职务1"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ZSJB = dr["职务1"].ToString();
                }
                if (dr["职务2"] != null && dr["职务2"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ZSJB2 = dr["职务2"].ToString();
                }
                if (dr["进入本单位形式"] != null && dr["进入本单位形式"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ZJYY = dr["进入本单位形式"].ToString();
                }
                if (dr["行政职务"] != null && dr["行政职务"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ZSJB2 = dr["行政职务"].ToString();
                }
                if (dr["入编文号"] != null && dr["入编文号"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_RBWH = dr["入编文号"].ToString();
                }
                if (dr["是否高配"] != null && dr["是否高配"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ISGP = (dr["是否高配"].ToString().Equals("否")) ? "0" : "1";
                }
                if (dr["是否公务员登记"] != null && dr["是否公务员登记"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ISGWY = (dr["是否公务员登记"].ToString().Equals("是")) ? "1" : "0";
                }
                if (dr["任现职时间"] != null && dr["任现职时间"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_RENXIANZHISJ = DateTime.Parse(dr["任现职时间"].ToString());
                }
                if (dr["职称"] != null && dr["职称"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ZSJB2 = dr["职称"].ToString();
                }
                if (dr["空编单编号"] != null && dr["空编单编号"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_BZLB = dr["空编单编号"].ToString();
                }
                if (dr["原单位"] != null && dr["原单位"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_RYFL = dr["原单位"].ToString();
                }
                if (dr["参加工作时间"] != null && dr["参加工作时间"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_CJGZSJ = DateTime.Parse(dr["参加工作时间"].ToString());
                }
                if (dr["民族"] != null && dr["民族"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_MZ = dr["民族"].ToString();
                }
                if (dr["籍贯"] != null && dr["籍贯"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_JIGUAN = dr["籍贯"].ToString();
                }
                if (dr["毕业学校"] != null && dr["毕业学校"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_BYXX = dr["毕业学校"].ToString();
                }
                if (dr["毕业时间"] != null && dr["毕业时间"].ToString() != string.Empty)
                {
                    LogAccess.Log("毕业时间" + dr["毕业时间"].ToString());
                    gwyTemp.GONGWY_BYSJ = DateTime.Parse(dr["毕业时间"].ToString());
                }
                if (dr["政治面貌"] != null && dr["政治面貌"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ZHZMM = dr["政治面貌"].ToString();
                }
                if (dr["学历"] != null && dr["学历"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_XL = dr["学历"].ToString();
                }
                if (dr["学位"] != null && dr["学位"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_XW = dr["学位"].ToString();
                }
                if (dr["专业"] != null && dr["专业"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_ZHUANYE = dr["专业"].ToString();
                }
                if (dr["入党时间"] != null && dr["入党时间"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_RDSJ = DateTime.Parse(dr["入党时间"].ToString());
                }
                if (dr["工资总额"] != null && dr["工资总额"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_GZZE = dr["工资总额"].ToString();
                }
                if (dr["备注"] != null && dr["备注"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_BZ = dr["备注"].ToString();
                }
                if (dr["通知单号"] != null && dr["通知单号"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_BZ = dr["通知单号"].ToString();
                }
                if (dr["使用卡号"] != null && dr["使用卡号"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_BZ = dr["使用卡号"].ToString();
                }
                if (dr["入编登记时间"] != null && dr["入编登记时间"].ToString() != string.Empty)
                {
                    gwyTemp.GONGWY_BZ = dr["入编登记时间"].ToString();
                }
                if (IsSYDW)//判断是否事业单位
                {
                    if (dr["经费形式"] != null && dr["经费形式"].ToString() != string.Empty)
                    {
                        gwyTemp.GONGWY_BZJFXS = dr["经费形式"].ToString();
                    }
                }
                else
                {
                    if (dr["编制类别"] != null && dr["编制类别"].ToString() != string.Empty)
                    {
                        gwyTemp.GONGWY_BZLB = dr["编制类别"].ToString();
                    }
                }
                ListGwyTemp.Add(gwyTemp);
            }
        }

        void repositoryItemHyperLinkEdit1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Uses the focused row's ID column. If no data row is focused, GetDataRow returns
                // null and the resulting exception goes to the catch, which shows a message and
                // logs the stack trace. The form is shown modeless.
                frmGONGWY_ZGBM frm = new frmGONGWY_ZGBM(gridView_SYRY.GetDataRow(gridView_SYRY.FocusedRowHandle)["ID"].ToString(), false, RYMKMC, jgsyTree, false, "");
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBoxShow.Error("初始化信息过程中出现异常");
                LogAccess.Log("出错" + ex.StackTrace);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        #endregion

        #region 对列表操作的事件
        /// <summary>
        /// 重置查询条件
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only clears the name box; the list is not reloaded until the next refresh.
            txtName.Text = string.Empty;
        }

        /// <summary>
        /// 全选或反选
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            // RowCount counts the rows currently in the view, so an empty or fully filtered list
            // stops here.
            if (gridView_SYRY.RowCount < 1)
            {
                MessageBoxShow.Warning("列表中不存在人员记录");
                return;
            }
            // The button caption holds the toggle state. "全选" checks every unchecked row and
            // changes the caption to "反选"; the next click unchecks every checked row and changes
            // it back.
            if (btnAll.Text == "全选")
            {
                // Runs over dtPrintSource rather than over the view, so rows hidden by a grid
                // filter are toggled too. Field<bool> throws on DBNull, so the IsChecked column
                // must be filled in every row.
                IEnumerable<DataRow> query = from dtTemp in dtPrintSource.AsEnumerable() where !dtTemp.Field<bool>("IsChecked") select dtTemp;

                foreach (DataRow dr in query)
                {
                    dr["IsChecked"] = true;
                }

                btnAll.Text = "反选";
            }
            else
            {
                IEnumerable<DataRow> query = from dtTemp in dtPrintSource.AsEnumerable() where dtTemp.Field<bool>("IsChecked") select dtTemp;

                foreach (DataRow dr in query)
                {
                    dr["IsChecked"] = false;
                }
                btnAll.Text = "全选";
            }

        }


        private void BtnAdd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView_SYRY.RowCount < 1)
                {
                    return;
                }
                int selectCount = 0;
                for (int i = 0; i < gridView_SYRY.DataRowCount; i++)
                {
                    if (gridView_SYRY.GetRowCellValue(i, "IsChecked").ToString() == "True")
                    {
                        GONGWY_ID = gridView_SYRY.GetRowCellValue(i, "ID").ToString();
                        selectCount++;
                    }
                }
                if (selectCount <= 0)
                {
                    MessageBoxShow.Warning("请选择至少一条记录");
                    return;
                }
                if (selectCount >= 2)
                {
                    MessageBoxShow.Warning("每次只能操作一条记录");
                    return;
                }
            }
            catch
            {
                MessageBoxShow.Error("初始化信息过程中出现异常");
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView_SYRY.RowCount < 1)
                {
                    MessageBoxShow.Warning("列表中不存在人员记录");
                    return;
                }
                int selectCount = 0;
                // Counts checked rows over the view's data rows in view order. Only the count is
                // checked below, and the report receives the whole dtPrintSource with its
                // IsChecked column.
                for (int i = 0; i < gridView_SYRY.DataRowCount; i++)
                {
                    if (gridView_SYRY.GetRowCellValue(i, "IsChecked").ToString() == "True")
                    {
                        GONGWY_ID = gridView_SYRY.GetRowCellValue(i, "GONGWY_ID").ToString();
                        selectCount++;
                    }

                }
                // Printing needs at least one checked row; otherwise it stops with a warning.
                if (selectCount <= 0)
                {
                    MessageBoxShow.Warning("请选择至少一条记录");
                    return;
                }
                for (int i = 0; i < dtPrintSource.Rows.Count; i++)
                {
                    dtPrintSource.Rows[i]["GONGWY_ID"] = dtPrintSource.Rows[i]["GONGWY_ID"];

                }

                OrgCertificate.Report.RptRyPrint rptRYPrint = new OrgCertificate.Report.RptRyPrint(dtPrintSource, jgsyTree, jgsyTree.JGSY_NAME);
                // Opens the report's print preview using the node name as the title argument.
                rptRYPrint.ShowPreview();
            }
            catch
            {
                MessageBoxShow.Error("初始化信息过程中出现异常");
            }
        }

        /// <summary>
        /// 导出人员信息表
        /// </summary>
        #region 导出准备工作
        private bool PrepareForExport()
        {
            // Returns false without touching savePath on an empty list, a missing template or a
            // cancelled dialog. btnExport_Click starts the worker only when this returns true.
            if (gridView_SYRY.RowCount < 1)
            {
                MessageBoxShow.Warning("列表中不存在人员记录");
                return false;
            }
            // The template is chosen by IsSYDW from the CommonCtrl folder under the application
            // base, matching the export routine ExportExcel will pick.
            if (IsSYDW)
            {
                tempPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\CommonCtrl\\事业单位人员模板.xls";
            }
            else
            {
                tempPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\CommonCtrl\\主管部门人员模板.xls";
            }
            if (!System.IO.File.Exists(tempPath))
            {
                MessageBoxShow.Warning("请确认模板文件是否存在或是被占用");
                return false;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel (*.xls)|*.xls";
            // Default file name is the node name, then the module label, then 花名册. For example,
            // node "X" with label "在编人员" suggests X在编人员花名册.xls.
            sfd.FileName = string.Format("{0}{1}花名册", jgsyTree.JGSY_NAME, RYMKMC);
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Stored in a field because the worker thread reads it later through DoEvent.
                savePath = sfd.FileName;
                sfd.Dispose();
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (PrepareForExport())
            {
                // ExportExcel runs on a worker thread. Exceptions raised inside DoWork do not
                // reach this catch; BackgroundWorker passes them to ExportComplete as
                // RunWorkerCompletedEventArgs.Error. This catch only covers hooking up and
                // starting the worker.
                BackgroundWorker backworker = new BackgroundWorker();
                try
                {
                    // DoEvent and ExportComplete take EventArgs; they still bind to these delegate
                    // types because delegate parameter contravariance accepts a base-typed
                    // parameter.
                    backworker.DoWork += new DoWorkEventHandler(DoEvent);
                    backworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ExportComplete);
                    backworker.RunWorkerAsync();
                }
                catch
                {
                    backworker.CancelAsync();
                    MessageBoxShow.Error("导出人员过程中出现异常！");
                    string tempValue = LogOperate.PromptMessage(false, Constant.HandleType.EXPORTBUTTON, Constant.Sender.SYRYMK);
                    LogOperate.AddOperateLog(tempValue);
                }
                finally
                {

                    InvokeSetControlEnable(true);
                }
            }

        }

        /// <summary>
        /// 调用计算线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoEvent(object sender, EventArgs e)
        {
            // Reads the savePath and tempPath fields that PrepareForExport set on the UI thread.
            ExportExcel(savePath, tempPath);
        }

        /// <summary>
        /// 写入人员数据到模板数据
        /// </summary>
        /// <param name="savePath"></param>
        private void ExportExcel(string savePath, string tempPath)
        {
            // The finally block releases the ExcelEdit whether filling or saving succeeds or
            // fails.
            ExcelEdit excelEdit = new ExcelEdit();
            try
            {
                LogAccess.Log("开始导出人员表:");
                excelEdit.Open(tempPath);
                // ExportRY receives this control and the export type constant.
                ExportRY exportRy = new ExportRY(this, Constant.ExportRyType.PATENRYEXCEL);
                LogAccess.Log("将人员数据放置到模板中:");
                // Reads the same IsSYDW flag as PrepareForExport, so the sheet-filling routine
                // matches the template that was opened.
                if (IsSYDW)
                {
                    exportRy.ExportSYDWGongwyExcel(dtPrintSource, excelEdit);
                }
                else
                {
                    exportRy.ExportZGBMGongwyExcel(dtPrintSource, excelEdit);
                }
                // The node type picks the title prefix written at (1, 1, 1). For example, a
                // JGLX_SYDW node named "X" with "全部人员" gets "事业单位【X】全部人员信息". Types not listed keep
                // the template's own title, and JGLX_XSJG also writes 下设机构 at (1, 2, 1).
                if (jgsyTree.JGSY_TYPE.Equals(Mimeza.OrgCertificate.BLL.Constant.JGLX_ZGBM) || jgsyTree.JGSY_TYPE.Equals(Mimeza.OrgCertificate.BLL.Constant.JGLX_JXZH))
                {
                    excelEdit.SetCellValue(1, 1, 1, "主管部门【" + jgsyTree.JGSY_NAME + "】" + RYMKMC + "信息");
                }
                else if (jgsyTree.JGSY_TYPE.Equals(Mimeza.OrgCertificate.BLL.Constant.JGLX_SYDW))
                {
                    excelEdit.SetCellValue(1, 1, 1, "事业单位【" + jgsyTree.JGSY_NAME + "】" + RYMKMC + "信息");
                }
                else if (jgsyTree.JGSY_TYPE.Equals(Mimeza.OrgCertificate.BLL.Constant.JGLX_XSJG))
                {
                    excelEdit.SetCellValue(1, 1, 1, "下设机构【" + jgsyTree.JGSY_NAME + "】" + RYMKMC + "信息");
                    excelEdit.SetCellValue(1, 2, 1, "下设机构");
                }
                // Saves to the path the user chose only after the data and title are written.
                excelEdit.Save(savePath);
            }
            catch
            {
                //交由导出完成时提示失败
                throw;
            }
            finally
            {
                excelEdit.DisposeExcel();
            }
        }

        /// <summary>
        /// 导出结束：成功或失败的提示及操作日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportComplete(object sender, EventArgs e)
        {
            // The cast holds because this handler is attached only to RunWorkerCompleted. A
            // non-null Error means ExportExcel threw. Both branches write an operation log, with
            // the first argument recording success or failure.
            if (((RunWorkerCompletedEventArgs)e).Error != null)
            {
                MessageBoxShow.Error("导出人员过程中出现异常！");
                LogOperate.AddOperateLog(LogOperate.PromptMessage(false, Constant.HandleType.EXPORTBUTTON, Constant.Sender.SYRYMK));
            }
            else
            {
                MessageBoxShow.Info("导出完成");
                LogOperate.AddOperateLog(LogOperate.PromptMessage(true, Constant.HandleType.EXPORTBUTTON, Constant.Sender.SYRYMK));
            }
        }
        #region 设置进度条
        /// <summary>
        /// 创建委托对象
        /// </summary>
        DelegateUpdateProgress delText;

        /// <summary>
        /// Can be called from any thread. When InvokeRequired is true, Invoke runs
        /// setProgressPosition on the control's thread and blocks the caller until the bar and text
        /// are updated. A new delegate is stored in delText on each such call.
        /// </summary>
        public void BackSetProgress(string text, int position)
        {
            if (base.InvokeRequired)//调用线程是否来自于非创建线程
            {
                delText = new DelegateUpdateProgress(setProgressPosition);//创建自定义委托对象
                base.Invoke(delText, new object[] { text, position });//调用主线程中方法
            }
            else
            {
                setProgressPosition(text, position);
            }
        }

        /// <summary>
        /// 设置进度条
        /// </summary>
        /// <param name="text"></param>
        /// <param name="position"></param>
        public void setProgressPosition(string text, int position)
        {
            // Touches the controls directly, so it must run on the UI thread; other threads should
            // go through BackSetProgress.
            this.proBarExport.Position = position;
            this.txtInfo.Text = text;
        }
        #endregion
        #region 设置控件是否可操作
        /// <summary>
        /// The list holds only this control. Setting Enabled on the control disables or enables all
        /// of its child controls with it, and a non-UI caller is marshalled through Invoke first.
        /// </summary>
        public void InvokeSetControlEnable(bool isEnable)
        {
            List<Control> tempList = new List<Control>();
            tempList.Add(this);
            if (base.InvokeRequired)
            {
                DelegateSetCtrlEnable delCtrlEnable = new DelegateSetCtrlEnable(SetControlEnable);//创建自定义委托对象
                base.Invoke(delCtrlEnable, new object[] { tempList, isEnable });//调用主线程中方法
            }
            else
            {
                SetControlEnable(tempList, isEnable);
            }
        }

        /// <summary>
        /// 设置控件为可操作
        /// </summary>
        /// <param name="listCtrl"></param>
        /// <param name="isEnable"></param>
        public void SetControlEnable(List<Control> listCtrl, bool isEnable)
        {
            foreach (Control item in listCtrl)
            {
                item.Enabled = isEnable;
            }
        }
        #endregion
        #endregion
        #region 转入待审核操作
        /// <summary>
        /// 调入转入待审核操作信息
        /// </summary>
        private void BtnTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView_SYRY.RowCount < 1)
                {
                    return;
                }
                int selectCount = 0;
                for (int i = 0; i < gridView_SYRY.DataRowCount; i++)
                {
                    if (gridView_SYRY.GetRowCellValue(i, "IsChecked").ToString() == "True")
                    {
                        GONGWY_ID = gridView_SYRY.GetRowCellValue(i, "GONGWY_ID").ToString();

                        selectCount++;
                    }
                }

                if (selectCount <= 0)
                {
                    MessageBoxShow.Warning("请选择至少一条记录");
                    return;
                }
                if (selectCount >= 2)
                {
                    MessageBoxShow.Warning("每次只能操作一条记录");
                    return;
                }
                GONGWY_DSHService dshService = new GONGWY_DSHService();
                bool isTag = dshService.ValidatedBlState(GONGWY_ID);
                if (!isTag)
                {
                    MessageBoxShow.Warning("该人员存在申报记录未办结完成不能修改！");
                    return;
                }
            }
            catch
            {
                MessageBoxShow.Error("初始化信息过程中出现异常");
            }

        }
        #endregion
        #region 其它操作（打印）

        private void gridView_SYRY_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle+1).ToString();
            }
        }

        #endregion

        #region 减少该单位下的在职人员信息
        private void btnReduce_Click(object sender, EventArgs e)
        {
            if (gridView_SYRY.RowCount < 1)
            {
                MessageBoxShow.Info("无减少的人员信息");
                return;
            }

            int selectCount = 0;
            GONGWY gajg = new GONGWY();
            GONGWYService gws = new GONGWYService();
            ArrayList arr = new ArrayList();
            ArrayList arrName = new ArrayList();
            ArrayList arrEntity = new ArrayList();

            #region
            foreach (DataRow row in dtPrintSource.AsEnumerable())
            {
                if (row["IsChecked"].ToString().ToUpper() == "TRUE")
                {
                    selectCount++;
                    gajg = gws.GetModel(row["GONGWY_ID"].ToString());
                    arr.Add(row["GONGWY_ID"].ToString());
                    arrName.Add(gajg.GONGWY_NAME);
                    arrEntity.Add(gajg);
                }
            }
            #endregion

            if (selectCount <= 0)
            {
                MessageBoxShow.Warning("请选择至少一条记录");
                return;
            }
            GONGWY_DSHService dshService = new GONGWY_DSHService();
            bool isTag = arr.Cast<string>().All(dshService.ValidatedBlState);
            if (!isTag)
            {
                MessageBoxShow.Warning("该人员存在申报记录未办结完成不能修改！");
                return;
            }
            MessageBoxShow.Info("减少人员信息成功，请在待审核信息中查看");


        }
        #endregion

        private void gridView_SYRY_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Colors the focused cell Khaki. InitGridView resets these appearance options when the
            // list is reloaded.
            gridView_SYRY.Appearance.FocusedCell.BackColor = System.Drawing.Color.Khaki;
            gridView_SYRY.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView_SYRY.Appearance.FocusedCell.Options.UseForeColor = true;
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            OrgCertificate.BusinessDataMange.frmAllRYSearch sear = new OrgCertificate.BusinessDataMange.frmAllRYSearch();
            // Modal: the refresh below runs only after the search dialog closes, whatever the
            // dialog result.
            sear.ShowDialog();
            // The dialog's condition is added on top of the node, ZBZT and STATES filters from
            // RYMKMC, so the search narrows the current module's list rather than replacing it.
            RefreshGridViewByConditions(sear.Condition);
        }
    }
}

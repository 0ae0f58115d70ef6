/*
 * Forms an abstract grid control that loads one organisation's staff list and exports it to an
 * Excel template on a background thread. A subclass supplies the list (GetList) and turns it into
 * export rows (GetExcelList); the base class binds the list to the grid and runs the export.
 * InitData must run before exporting, because the export button checks the count of the loaded
 * list. Progress updates from the worker thread reach the progress bar and text box through
 * BackSetProgress, which marshals them to the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate.DataManage
{
    /// <summary>
    /// 编外人员、编外使用共用：当前机构的人员列表及导出（子类提供列表与导出行的转换）
    /// </summary>
    public abstract partial class ctrlBIANWAIBase : ModuleControlBase
    {
        /// <summary>
        /// Starts as an empty array so listRecord.Count works before InitData has run.
        /// </summary>
        private IList listRecord = new object[0];
        private string savePath;
        DelegateUpdateProgress delText;

        /// <summary>
        /// caption：人员名称（分组标题，导出文件名为 机构名称+caption+花名册）；fieldPrefix：列表列的字段名前缀（如 bianwry）
        /// </summary>
        protected ctrlBIANWAIBase(string caption, string fieldPrefix)
        {
            InitializeComponent();
            // The caption is the group title and also part of the suggested export file name, e.g.
            // organisation name + 编外人员 + 花名册.
            this.groupRYinfo.Text = caption;
            // The column field names must match properties on the subclass's list items, e.g.
            // prefix bianwry binds bianwry_name.
            this.colName.FieldName = fieldPrefix + "_name";
            this.colSfzh.FieldName = fieldPrefix + "_sfzh";
            this.colCsny.FieldName = fieldPrefix + "_csny";
        }

        /// <summary>
        /// 机构的人员记录
        /// </summary>
        protected abstract IList GetList(string jgsyCode);

        /// <summary>
        /// 把 GetList 取得的人员转为导出行：isSydw 时按事业单位，否则按主管部门
        /// </summary>
        protected abstract List<ExcelGongwy> GetExcelList(ExportBianWRY export, bool isSydw);

        /// <summary>
        /// 初始化数据：当前机构的人员
        /// </summary>
        public override void InitData()
        {
            // The returned list is also kept by the subclass, so the grid and the later export use
            // the same records.
            listRecord = GetList(Global.JgsyTree.JGSY_CODE);
            gridControl_BW.DataSource = listRecord;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty list stops the export here, before any dialog or worker is created.
            if (listRecord.Count < 1)
            {
                MessageBoxShow.Warning("列表中不存在人员记录");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel (*.xls)|*.xls";
            sfd.FileName = Global.JgsyTree.JGSY_NAME + groupRYinfo.Text + "花名册";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            savePath = sfd.FileName;
            // The bar's maximum is the record count, so positions reported in record units fill it
            // at the last record.
            proBarExport.Properties.Maximum = listRecord.Count;
            // The button stays disabled until RunWorkerCompleted re-enables it, on success or
            // failure, which stops a second export from starting while one is running.
            btnExport.Enabled = false;
            BackgroundWorker backworker = new BackgroundWorker();
            // Global.JgsyTree is read when DoWork runs on the worker thread, not at the moment of
            // the click.
            backworker.DoWork += (s, a) => ExportExcel(Global.JgsyTree.IsSYDWOrSYDWNS);
            backworker.RunWorkerCompleted += (s, a) =>
            {
                btnExport.Enabled = true;
                // An exception thrown in ExportExcel arrives here as a.Error instead of crashing
                // the worker thread.
                if (a.Error != null)
                {
                    MessageBoxShow.Error("导出人员过程中出现异常！" + a.Error.Message);
                }
                else
                {
                    MessageBoxShow.Info("导出完成");
                }
            };
            backworker.RunWorkerAsync();
        }

        /// <summary>
        /// 按机构类型把人员写入模板并另存
        /// </summary>
        private void ExportExcel(bool isSydw)
        {
            ExportBianWRY export = new ExportBianWRY();
            ExcelEdit excelEdit = new ExcelEdit();
            try
            {
                excelEdit.Open(export.GetExcelFilePath(isSydw));
                if (isSydw)
                {
                    export.ExportSYDWBWRYExcel(GetExcelList(export, true), excelEdit, this);
                }
                else
                {
                    export.ExportZGBMBWRYExcel(GetExcelList(export, false), excelEdit, this);
                }
                excelEdit.Save(savePath);
            }
            finally
            {
                // The workbook is released even when opening, filling or saving throws; the
                // exception then goes on to RunWorkerCompleted.
                excelEdit.DisposeExcel();
            }
        }

        #region 设置进度条
        public void BackSetProgress(string text, int position)
        {
            // Off the UI thread, for example from the BackgroundWorker, the update runs through
            // Invoke, which blocks the caller until the controls are updated.
            if (base.InvokeRequired)//调用线程是否来自于非创建线程
            {
                delText = new DelegateUpdateProgress(setProgressPosition);
                base.Invoke(delText, new object[] { text, position });
            }
            else
            {
                setProgressPosition(text, position);
            }
        }

        /// <summary>
        /// 设置进度条
        /// </summary>
        public void setProgressPosition(string text, int position)
        {
            this.proBarExport.Position = position;
            this.txtInfo.Text = text;
        }
        #endregion
    }
}

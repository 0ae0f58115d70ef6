using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate.DataManage
{
    /// <summary>
    /// 编外人员：当前机构的编外人员列表及导出
    /// </summary>
    public partial class ctrlBIANWAIRY : ModuleControlBase
    {
        private List<BIANWRY> listBianWRY = new List<BIANWRY>();
        private string savePath;
        DelegateUpdateProgress delText;

        public ctrlBIANWAIRY()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化数据：当前机构的编外人员
        /// </summary>
        public override void InitData()
        {
            listBianWRY = new BIANWRYService().GetList(Global.JgsyTree.JGSY_CODE);
            gridControl_BWRY.DataSource = listBianWRY;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (listBianWRY.Count < 1)
            {
                MessageBoxShow.Warning("列表中不存在人员记录");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel (*.xls)|*.xls";
            sfd.FileName = Global.JgsyTree.JGSY_NAME + "编外人员花名册";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            savePath = sfd.FileName;
            proBarExport.Properties.Maximum = listBianWRY.Count;
            btnExport.Enabled = false;
            BackgroundWorker backworker = new BackgroundWorker();
            backworker.DoWork += (s, a) => ExportExcel(Global.JgsyTree.IsSYDWOrSYDWNS);
            backworker.RunWorkerCompleted += (s, a) =>
            {
                btnExport.Enabled = true;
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
        /// 按机构类型把编外人员写入模板并另存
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
                    export.ExportSYDWBWRYExcel(export.GetExcelSYDWBWRYList(listBianWRY), excelEdit, this);
                }
                else
                {
                    export.ExportZGBMBWRYExcel(export.GetExcelZGBMBWRYList(listBianWRY), excelEdit, this);
                }
                excelEdit.Save(savePath);
            }
            finally
            {
                excelEdit.DisposeExcel();
            }
        }

        #region 设置进度条
        public void BackSetPorgress(string text, int position)
        {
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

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
    /// 编外使用：当前机构的编外使用人员列表及导出
    /// </summary>
    public partial class ctrlBIANWAIUSE : ModuleControlBase
    {
        private List<BIANWAIUSE> listBianWaiUse = new List<BIANWAIUSE>();
        private string savePath;
        DelegateUpdateProgress delText;

        public ctrlBIANWAIUSE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化数据：当前机构的编外使用人员
        /// </summary>
        public override void InitData()
        {
            listBianWaiUse = new BIANWAIUSEService().GetList(Global.JgsyTree.JGSY_CODE);
            gridControl_BWSY.DataSource = listBianWaiUse;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (listBianWaiUse.Count < 1)
            {
                MessageBoxShow.Warning("列表中不存在人员记录");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel (*.xls)|*.xls";
            sfd.FileName = Global.JgsyTree.JGSY_NAME + "编外使用人员花名册";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            savePath = sfd.FileName;
            proBarExport.Properties.Maximum = listBianWaiUse.Count;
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
        /// 按机构类型把编外使用人员写入模板并另存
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
                    export.ExportSYDWBWRYExcel(export.GetExcelSYDWBWPYList(listBianWaiUse), excelEdit, this);
                }
                else
                {
                    export.ExportZGBMBWRYExcel(export.GetExcelZGBMBWPYList(listBianWaiUse), excelEdit, this);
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

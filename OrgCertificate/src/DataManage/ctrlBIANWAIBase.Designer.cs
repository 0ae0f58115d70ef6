namespace OrgCertificate.DataManage
{
    partial class ctrlBIANWAIBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.panelProgress = new DevExpress.XtraEditors.PanelControl();
            this.txtInfo = new DevExpress.XtraEditors.MemoEdit();
            this.proBarExport = new DevExpress.XtraEditors.ProgressBarControl();
            this.groupRYinfo = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_BW = new DevExpress.XtraGrid.GridControl();
            this.gridView_BW = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSfzh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCsny = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelProgress)).BeginInit();
            this.panelProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proBarExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRYinfo)).BeginInit();
            this.groupRYinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_BW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_BW)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnExport);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(879, 30);
            this.panelControl1.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(799, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panelProgress
            // 
            this.panelProgress.Controls.Add(this.txtInfo);
            this.panelProgress.Controls.Add(this.proBarExport);
            this.panelProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelProgress.Location = new System.Drawing.Point(0, 563);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(879, 53);
            this.panelProgress.TabIndex = 2;
            // 
            // txtInfo
            // 
            this.txtInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInfo.Location = new System.Drawing.Point(2, 22);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Properties.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(875, 29);
            this.txtInfo.TabIndex = 1;
            // 
            // proBarExport
            // 
            this.proBarExport.Dock = System.Windows.Forms.DockStyle.Top;
            this.proBarExport.Location = new System.Drawing.Point(2, 2);
            this.proBarExport.Name = "proBarExport";
            this.proBarExport.Size = new System.Drawing.Size(875, 20);
            this.proBarExport.TabIndex = 0;
            // 
            // groupRYinfo
            // 
            this.groupRYinfo.Controls.Add(this.gridControl_BW);
            this.groupRYinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRYinfo.Location = new System.Drawing.Point(0, 30);
            this.groupRYinfo.Name = "groupRYinfo";
            this.groupRYinfo.Size = new System.Drawing.Size(879, 533);
            this.groupRYinfo.TabIndex = 1;
            // 
            // gridControl_BW
            // 
            this.gridControl_BW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_BW.EmbeddedNavigator.TextStringFormat = "第 {0} 条  共 {1}条";
            this.gridControl_BW.Location = new System.Drawing.Point(2, 22);
            this.gridControl_BW.MainView = this.gridView_BW;
            this.gridControl_BW.Name = "gridControl_BW";
            this.gridControl_BW.Size = new System.Drawing.Size(875, 509);
            this.gridControl_BW.TabIndex = 0;
            this.gridControl_BW.UseEmbeddedNavigator = true;
            this.gridControl_BW.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_BW});
            // 
            // gridView_BW
            // 
            this.gridView_BW.Columns.Add(this.colName);
            this.gridView_BW.Columns.Add(this.colSfzh);
            this.gridView_BW.Columns.Add(this.colCsny);
            this.gridView_BW.GridControl = this.gridControl_BW;
            this.gridView_BW.Name = "gridView_BW";
            // 
            // colName
            // 
            this.colName.Caption = "姓名";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Width = 120;
            this.colName.Visible = true;
            // 
            // colSfzh
            // 
            this.colSfzh.Caption = "身份证号";
            this.colSfzh.Name = "colSfzh";
            this.colSfzh.OptionsColumn.AllowEdit = false;
            this.colSfzh.Width = 160;
            this.colSfzh.Visible = true;
            // 
            // colCsny
            // 
            this.colCsny.Caption = "出生年月";
            this.colCsny.Name = "colCsny";
            this.colCsny.OptionsColumn.AllowEdit = false;
            this.colCsny.Width = 100;
            this.colCsny.Visible = true;
            // 
            // ctrlBIANWAIBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupRYinfo);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.panelControl1);
            this.Name = "ctrlBIANWAIBase";
            this.Size = new System.Drawing.Size(879, 616);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelProgress)).EndInit();
            this.panelProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proBarExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRYinfo)).EndInit();
            this.groupRYinfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_BW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_BW)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.PanelControl panelProgress;
        private DevExpress.XtraEditors.MemoEdit txtInfo;
        private DevExpress.XtraEditors.ProgressBarControl proBarExport;
        private DevExpress.XtraEditors.GroupControl groupRYinfo;
        private DevExpress.XtraGrid.GridControl gridControl_BW;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_BW;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colSfzh;
        private DevExpress.XtraGrid.Columns.GridColumn colCsny;
    }
}

namespace OrgCertificate.DataManage
{
    partial class ctrlSYRY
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BtnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.BtnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lable_Title = new DevExpress.XtraEditors.LabelControl();
            this.btnAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnReduce = new DevExpress.XtraEditors.SimpleButton();
            this.panelProgress = new DevExpress.XtraEditors.PanelControl();
            this.txtInfo = new DevExpress.XtraEditors.MemoEdit();
            this.proBarExport = new DevExpress.XtraEditors.ProgressBarControl();
            this.groupRYinfo = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_SYRY = new DevExpress.XtraGrid.GridControl();
            this.gridView_SYRY = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelProgress)).BeginInit();
            this.panelProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proBarExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRYinfo)).BeginInit();
            this.groupRYinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_SYRY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_SYRY)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl1.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Appearance.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this.btnClear);
            this.groupControl1.Controls.Add(this.btnQuery);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.txtName);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(879, 60);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "查询";
            this.groupControl1.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(511, 28);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(404, 28);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(108, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 50;
            this.labelControl1.Text = "姓      名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(164, 31);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(120, 20);
            this.txtName.TabIndex = 49;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BtnSearch);
            this.panelControl1.Controls.Add(this.BtnAdd);
            this.panelControl1.Controls.Add(this.lable_Title);
            this.panelControl1.Controls.Add(this.btnAll);
            this.panelControl1.Controls.Add(this.btnExport);
            this.panelControl1.Controls.Add(this.btnEdit);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.btnReduce);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 60);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(879, 30);
            this.panelControl1.TabIndex = 51;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSearch.Location = new System.Drawing.Point(799, 2);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 57;
            this.BtnSearch.Text = "查询";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnAdd.Location = new System.Drawing.Point(475, 4);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(75, 23);
            this.BtnAdd.TabIndex = 56;
            this.BtnAdd.Text = "增加";
            this.BtnAdd.Visible = false;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // lable_Title
            // 
            this.lable_Title.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lable_Title.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lable_Title.Location = new System.Drawing.Point(12, 7);
            this.lable_Title.Name = "lable_Title";
            this.lable_Title.Size = new System.Drawing.Size(0, 17);
            this.lable_Title.TabIndex = 55;
            // 
            // btnAll
            // 
            this.btnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAll.Location = new System.Drawing.Point(394, 4);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(75, 23);
            this.btnAll.TabIndex = 3;
            this.btnAll.Text = "全选";
            this.btnAll.Visible = false;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(718, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Location = new System.Drawing.Point(556, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "修改";
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnFix_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(718, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "打印";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnReduce
            // 
            this.btnReduce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReduce.Location = new System.Drawing.Point(637, 4);
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.Size = new System.Drawing.Size(75, 23);
            this.btnReduce.TabIndex = 2;
            this.btnReduce.Text = "减少";
            this.btnReduce.Visible = false;
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            // 
            // panelProgress
            // 
            this.panelProgress.Controls.Add(this.txtInfo);
            this.panelProgress.Controls.Add(this.proBarExport);
            this.panelProgress.Location = new System.Drawing.Point(244, 252);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(358, 53);
            this.panelProgress.TabIndex = 58;
            this.panelProgress.Visible = false;
            // 
            // txtInfo
            // 
            this.txtInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInfo.Location = new System.Drawing.Point(2, 22);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(354, 29);
            this.txtInfo.TabIndex = 55;
            // 
            // proBarExport
            // 
            this.proBarExport.Dock = System.Windows.Forms.DockStyle.Top;
            this.proBarExport.Location = new System.Drawing.Point(2, 2);
            this.proBarExport.Name = "proBarExport";
            this.proBarExport.Size = new System.Drawing.Size(354, 20);
            this.proBarExport.TabIndex = 54;
            // 
            // groupRYinfo
            // 
            this.groupRYinfo.Controls.Add(this.panelProgress);
            this.groupRYinfo.Controls.Add(this.gridControl_SYRY);
            this.groupRYinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRYinfo.Location = new System.Drawing.Point(0, 90);
            this.groupRYinfo.Name = "groupRYinfo";
            this.groupRYinfo.Size = new System.Drawing.Size(879, 526);
            this.groupRYinfo.TabIndex = 52;
            this.groupRYinfo.Text = "人员信息";
            // 
            // gridControl_SYRY
            // 
            this.gridControl_SYRY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_SYRY.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl_SYRY.EmbeddedNavigator.Buttons.AutoRepeatDelay = 50;
            this.gridControl_SYRY.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl_SYRY.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl_SYRY.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl_SYRY.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControl_SYRY.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControl_SYRY.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl_SYRY.EmbeddedNavigator.TextStringFormat = "第 {0} 条  共 {1}条";
            this.gridControl_SYRY.Location = new System.Drawing.Point(2, 22);
            this.gridControl_SYRY.MainView = this.gridView_SYRY;
            this.gridControl_SYRY.Name = "gridControl_SYRY";
            this.gridControl_SYRY.Size = new System.Drawing.Size(875, 502);
            this.gridControl_SYRY.TabIndex = 60;
            this.gridControl_SYRY.UseEmbeddedNavigator = true;
            this.gridControl_SYRY.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_SYRY});
            // 
            // gridView_SYRY
            // 
            this.gridView_SYRY.GridControl = this.gridControl_SYRY;
            this.gridView_SYRY.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView_SYRY.Name = "gridView_SYRY";
            this.gridView_SYRY.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
            this.gridView_SYRY.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_SYRY_RowClick);
            // 
            // ctrlSYRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupRYinfo);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "ctrlSYRY";
            this.Size = new System.Drawing.Size(879, 616);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelProgress)).EndInit();
            this.panelProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proBarExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRYinfo)).EndInit();
            this.groupRYinfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_SYRY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_SYRY)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnReduce;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnAll;
        private DevExpress.XtraEditors.LabelControl lable_Title;
        private DevExpress.XtraEditors.PanelControl panelProgress;
        private DevExpress.XtraEditors.MemoEdit txtInfo;
        private DevExpress.XtraEditors.ProgressBarControl proBarExport;
        private DevExpress.XtraEditors.SimpleButton BtnAdd;
        private DevExpress.XtraEditors.SimpleButton BtnSearch;
        private DevExpress.XtraEditors.GroupControl groupRYinfo;
        private DevExpress.XtraGrid.GridControl gridControl_SYRY;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_SYRY;
        private System.Data.DataTable dtPrintSource;
        private string savePath;
        private Mimeza.OrgCertificate.Model.JGSYTree jgsyTree;
    }
}

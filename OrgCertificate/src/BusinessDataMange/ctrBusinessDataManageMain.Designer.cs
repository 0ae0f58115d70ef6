namespace OrgCertificate.BusinessDataMange
{
    partial class ctrBusinessDataManageMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelTitle = new DevExpress.XtraEditors.PanelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.txtJGINFO = new DevExpress.XtraEditors.TextEdit();
            this.btnGetJGSY = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.tabBLLDataMg = new DevExpress.XtraTab.XtraTabControl();
            this.tabZTQK = new DevExpress.XtraTab.XtraTabPage();
            this.tabZYZZ = new DevExpress.XtraTab.XtraTabPage();
            this.tabTZ = new DevExpress.XtraTab.XtraTabPage();
            this.tabNSJG = new DevExpress.XtraTab.XtraTabPage();
            this.tabRYGL = new DevExpress.XtraTab.XtraTabPage();
            this.tabBWRYGL = new DevExpress.XtraTab.XtraTabPage();
            this.tabTSQKSM = new DevExpress.XtraTab.XtraTabPage();
            this.tabYWD = new DevExpress.XtraTab.XtraTabPage();
            this.tabJSRY = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJGINFO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabBLLDataMg)).BeginInit();
            this.tabBLLDataMg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(827, 24);
            this.panelTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(42, 84, 168);
            this.lblTitle.Location = new System.Drawing.Point(5, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(207, 17);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "当前位置:业务管理>>数据变更";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnOK);
            this.panelControl2.Controls.Add(this.txtJGINFO);
            this.panelControl2.Controls.Add(this.btnGetJGSY);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 24);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(827, 37);
            this.panelControl2.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(470, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(48, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtJGINFO
            // 
            this.txtJGINFO.Location = new System.Drawing.Point(84, 9);
            this.txtJGINFO.Name = "txtJGINFO";
            this.txtJGINFO.Properties.ReadOnly = true;
            this.txtJGINFO.Size = new System.Drawing.Size(307, 20);
            this.txtJGINFO.TabIndex = 3;
            // 
            // btnGetJGSY
            // 
            this.btnGetJGSY.Location = new System.Drawing.Point(404, 7);
            this.btnGetJGSY.Name = "btnGetJGSY";
            this.btnGetJGSY.Size = new System.Drawing.Size(48, 23);
            this.btnGetJGSY.TabIndex = 2;
            this.btnGetJGSY.Tag = "1,88,机构信息,txtJGINFO";
            this.btnGetJGSY.Text = "选择";
            this.btnGetJGSY.Click += new System.EventHandler(this.btnGetJGSY_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl1.Location = new System.Drawing.Point(18, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "机构名称：";
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = null;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Location = new System.Drawing.Point(0, 61);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 827;
            this.navBarControl1.Size = new System.Drawing.Size(827, 551);
            this.navBarControl1.TabIndex = 2;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // tabBLLDataMg
            // 
            this.tabBLLDataMg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBLLDataMg.Location = new System.Drawing.Point(0, 61);
            this.tabBLLDataMg.Name = "tabBLLDataMg";
            this.tabBLLDataMg.SelectedTabPage = this.tabZTQK;
            this.tabBLLDataMg.Size = new System.Drawing.Size(827, 551);
            this.tabBLLDataMg.TabIndex = 3;
            this.tabBLLDataMg.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabZTQK,
            this.tabZYZZ,
            this.tabTZ,
            this.tabNSJG,
            this.tabRYGL,
            this.tabJSRY,
            this.tabBWRYGL,
            this.tabTSQKSM,
            this.tabYWD});
            this.tabBLLDataMg.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabBLLDataMg_SelectedPageChanged);
            // 
            // tabZTQK
            // 
            this.tabZTQK.Name = "tabZTQK";
            this.tabZTQK.Size = new System.Drawing.Size(821, 522);
            this.tabZTQK.Text = "总体情况";
            // 
            // tabZYZZ
            // 
            this.tabZYZZ.Name = "tabZYZZ";
            this.tabZYZZ.Size = new System.Drawing.Size(821, 522);
            this.tabZYZZ.Text = "主要职责";
            // 
            // tabTZ
            // 
            this.tabTZ.Name = "tabTZ";
            this.tabTZ.Size = new System.Drawing.Size(821, 522);
            this.tabTZ.Text = "台账";
            // 
            // tabNSJG
            // 
            this.tabNSJG.Name = "tabNSJG";
            this.tabNSJG.Size = new System.Drawing.Size(821, 522);
            this.tabNSJG.Text = "内设机构";
            // 
            // tabRYGL
            // 
            this.tabRYGL.Name = "tabRYGL";
            this.tabRYGL.Size = new System.Drawing.Size(821, 522);
            this.tabRYGL.Text = "在职人员";
            // 
            // tabBWRYGL
            // 
            this.tabBWRYGL.Name = "tabBWRYGL";
            this.tabBWRYGL.Size = new System.Drawing.Size(821, 522);
            this.tabBWRYGL.Text = "编外人员";
            // 
            // tabTSQKSM
            // 
            this.tabTSQKSM.Name = "tabTSQKSM";
            this.tabTSQKSM.Size = new System.Drawing.Size(821, 522);
            this.tabTSQKSM.Text = "特殊情况说明";
            // 
            // tabYWD
            // 
            this.tabYWD.Name = "tabYWD";
            this.tabYWD.Size = new System.Drawing.Size(821, 522);
            this.tabYWD.Text = "业务单";
            // 
            // tabJSRY
            // 
            this.tabJSRY.Name = "tabJSRY";
            this.tabJSRY.Size = new System.Drawing.Size(821, 522);
            this.tabJSRY.Text = "减少人员";
            // 
            // ctrBusinessDataManageMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabBLLDataMg);
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelTitle);
            this.Name = "ctrBusinessDataManageMain";
            this.Size = new System.Drawing.Size(827, 612);
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJGINFO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabBLLDataMg)).EndInit();
            this.tabBLLDataMg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelTitle;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraTab.XtraTabControl tabBLLDataMg;
        private DevExpress.XtraTab.XtraTabPage tabZTQK;
        private DevExpress.XtraTab.XtraTabPage tabZYZZ;
        private DevExpress.XtraTab.XtraTabPage tabNSJG;
        private DevExpress.XtraTab.XtraTabPage tabTZ;
        private DevExpress.XtraTab.XtraTabPage tabRYGL;
        private DevExpress.XtraTab.XtraTabPage tabTSQKSM;
        private DevExpress.XtraTab.XtraTabPage tabYWD;
        private DevExpress.XtraTab.XtraTabPage tabBWRYGL;
        private DevExpress.XtraEditors.TextEdit txtJGINFO;
        private DevExpress.XtraEditors.SimpleButton btnGetJGSY;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraTab.XtraTabPage tabJSRY;
    }
}

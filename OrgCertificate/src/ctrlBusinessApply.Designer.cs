namespace OrgCertificate
{
    partial class ctrlBusinessApply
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
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtApplyLog = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClearLog = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.panelTitle = new DevExpress.XtraEditors.PanelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.panelLeft = new DevExpress.XtraEditors.PanelControl();
            this.treeListJgsyCommon = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplyLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListJgsyCommon)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Controls.Add(this.panel1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(200, 30);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(586, 547);
            this.panelControl2.TabIndex = 13;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtApplyLog);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(2, 32);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(582, 513);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "申报日志";
            // 
            // txtApplyLog
            // 
            this.txtApplyLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtApplyLog.Location = new System.Drawing.Point(2, 22);
            this.txtApplyLog.Name = "txtApplyLog";
            this.txtApplyLog.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtApplyLog.Properties.Appearance.Options.UseBackColor = true;
            this.txtApplyLog.Properties.ReadOnly = true;
            this.txtApplyLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtApplyLog.Size = new System.Drawing.Size(578, 489);
            this.txtApplyLog.TabIndex = 7;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(422, 89);
            this.textEdit1.MaximumSize = new System.Drawing.Size(0, 2000);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(0, 20);
            this.textEdit1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClearLog);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 30);
            this.panel1.TabIndex = 9;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(89, 4);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(75, 23);
            this.btnClearLog.TabIndex = 1;
            this.btnClearLog.Text = "清空日志";
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(6, 4);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "开始申报";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(786, 30);
            this.panelTitle.TabIndex = 11;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(42, 84, 168);
            this.lblTitle.Location = new System.Drawing.Point(7, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(207, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "当前位置:业务数据>>申报申报";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.treeListJgsyCommon);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 30);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(200, 547);
            this.panelLeft.TabIndex = 12;
            // 
            // treeListJgsyCommon
            // 
            this.treeListJgsyCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListJgsyCommon.Location = new System.Drawing.Point(2, 2);
            this.treeListJgsyCommon.Name = "treeListJgsyCommon";
            this.treeListJgsyCommon.OptionsView.ShowColumns = false;
            this.treeListJgsyCommon.OptionsView.ShowHorzLines = false;
            this.treeListJgsyCommon.OptionsView.ShowIndicator = false;
            this.treeListJgsyCommon.OptionsView.ShowVertLines = false;
            this.treeListJgsyCommon.Size = new System.Drawing.Size(196, 543);
            this.treeListJgsyCommon.TabIndex = 0;
            this.treeListJgsyCommon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListJgsyCommon_MouseDown);
            // 
            // ctrlBusinessApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelTitle);
            this.Name = "ctrlBusinessApply";
            this.Size = new System.Drawing.Size(786, 577);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtApplyLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListJgsyCommon)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit txtApplyLog;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnClearLog;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        public DevExpress.XtraEditors.PanelControl panelTitle;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.PanelControl panelLeft;
        private DevExpress.XtraTreeList.TreeList treeListJgsyCommon;
    }
}

namespace OrgCertificate.BusinessDataMange
{
    partial class frmAllRYSearch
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
            this.lblXM = new DevExpress.XtraEditors.LabelControl();
            this.txtXM = new DevExpress.XtraEditors.TextEdit();
            this.lblSFZH = new DevExpress.XtraEditors.LabelControl();
            this.txtSFZH = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblXM
            // 
            this.lblXM.Location = new System.Drawing.Point(30, 30);
            this.lblXM.Name = "lblXM";
            this.lblXM.Size = new System.Drawing.Size(60, 20);
            this.lblXM.Text = "姓    名";
            // 
            // txtXM
            // 
            this.txtXM.Location = new System.Drawing.Point(100, 27);
            this.txtXM.Name = "txtXM";
            this.txtXM.Size = new System.Drawing.Size(180, 20);
            this.txtXM.TabIndex = 0;
            // 
            // lblSFZH
            // 
            this.lblSFZH.Location = new System.Drawing.Point(30, 65);
            this.lblSFZH.Name = "lblSFZH";
            this.lblSFZH.Size = new System.Drawing.Size(60, 20);
            this.lblSFZH.Text = "身份证号";
            // 
            // txtSFZH
            // 
            this.txtSFZH.Location = new System.Drawing.Point(100, 62);
            this.txtSFZH.Name = "txtSFZH";
            this.txtSFZH.Size = new System.Drawing.Size(180, 20);
            this.txtSFZH.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(100, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "查询";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAllRYSearch
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 145);
            this.Controls.Add(this.lblXM);
            this.Controls.Add(this.txtXM);
            this.Controls.Add(this.lblSFZH);
            this.Controls.Add(this.txtSFZH);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAllRYSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "人员查询";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblXM;
        private DevExpress.XtraEditors.TextEdit txtXM;
        private DevExpress.XtraEditors.LabelControl lblSFZH;
        private DevExpress.XtraEditors.TextEdit txtSFZH;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}

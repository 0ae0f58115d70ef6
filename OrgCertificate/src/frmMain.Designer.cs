namespace OrgCertificate
{
    partial class frmMain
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
            this.treeNavigation = new System.Windows.Forms.TreeView();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // treeNavigation
            // 
            this.treeNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeNavigation.HideSelection = false;
            this.treeNavigation.Name = "treeNavigation";
            this.treeNavigation.Size = new System.Drawing.Size(180, 600);
            this.treeNavigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeNavigation_AfterSelect);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(180, 0);
            this.splitter.Name = "splitter";
            // 
            // panelContent
            // 
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Name = "panelContent";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.treeNavigation);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电子编制证";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeNavigation;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel panelContent;
    }
}

/*
 * Keeps one topmost "please wait" window in static fields; it is created lazily when a description
 * is set and disposed when closed. Both public entry points re-invoke themselves on the window's
 * thread when called from another thread, so background work can update or close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OrgCertificate
{
    /// <summary>
    /// 等待提示窗口（可在后台线程中关闭或更新）
    /// </summary>
    public static class WaitingScreen
    {
        private static Form dialog;
        private static Label label;

        /// <summary>
        /// 显示等待窗口
        /// </summary>
        public static void CreateWaitDialog()
        {
            SetWaitDialogDescription("请稍候...");
        }

        /// <summary>
        /// 更新等待窗口的说明，窗口未显示时先显示
        /// </summary>
        public static void SetWaitDialogDescription(string description)
        {
            Form current = dialog;
            // Invoke is possible only on a live window; when there is none, the window is created
            // on the calling thread, which then owns it.
            if (current != null && !current.IsDisposed && current.InvokeRequired)
            {
                current.Invoke(new Action<string>(SetWaitDialogDescription), description);
                return;
            }
            if (current == null || current.IsDisposed)
            {
                label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                dialog = new Form
                {
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterScreen,
                    TopMost = true,
                    ClientSize = new Size(300, 70),
                    Text = "请稍候"
                };
                dialog.Controls.Add(label);
                dialog.Show();
            }
            label.Text = description;
            // Refresh repaints at once, so the new text shows even while the owning thread is
            // busy.
            dialog.Refresh();
        }

        /// <summary>
        /// 关闭等待窗口
        /// </summary>
        public static void CloseWaitDialog()
        {
            Form current = dialog;
            if (current == null || current.IsDisposed)
            {
                return;
            }
            if (current.InvokeRequired)
            {
                current.Invoke(new Action(CloseWaitDialog));
                return;
            }
            // The field is cleared first so that the next description call builds a fresh window.
            dialog = null;
            current.Close();
            current.Dispose();
        }
    }
}

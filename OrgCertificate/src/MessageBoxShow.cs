/*
 * Wraps MessageBox.Show with a fixed Chinese caption and icon for each kind of message and returns
 * the user's DialogResult so that callers can branch on it.
 */
using System.Windows.Forms;

namespace OrgCertificate
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class MessageBoxShow
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        public static DialogResult Info(string message)
        {
            return MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public static DialogResult Error(string message)
        {
            return MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 警告信息
        /// </summary>
        public static DialogResult Warning(string message)
        {
            return MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 确认：确定返回 OK，取消返回 Cancel
        /// </summary>
        public static DialogResult Confirm(string message)
        {
            // This is the only variant with two buttons; callers compare the result with
            // DialogResult.OK, as the login form does before it starts an upgrade.
            return MessageBox.Show(message, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
    }
}

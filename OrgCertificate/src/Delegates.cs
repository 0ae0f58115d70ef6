/*
 * Declares nine void delegate types for updating form state from a call site: enabling toolbar
 * buttons, controls or a tree, filling a list box or text edits, writing log text and setting
 * progress.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace OrgCertificate
{
    /// <summary>
    /// UI-update callbacks for Control.Invoke from worker threads.
    /// </summary>
    public delegate void DelegateSetBarEnable(List<BarLargeButtonItem> ctrl, bool isEnable);
    public delegate void DelegateSetCtrlEnable(List<Control> ctrl, bool isEnable);
    public delegate void DelegateSetProgressMaximum(int position);
    public delegate void DelegateSetTreeEnable(bool isEnable);
    public delegate void DelegateUpdateListBox(string[] listItem, bool isEnable);
    /// <summary>
    /// DelegateUpdateLog and DelegateUpdateLognew have the same signature but are distinct types,
    /// so an instance of one cannot be assigned to a variable of the other.
    /// </summary>
    public delegate void DelegateUpdateLog(string logTxt);
    public delegate void DelegateUpdateLognew(string logTxt);
    public delegate void DelegateUpdateProgress(string logTxt, int position);
    public delegate void DelegateUpdateTextBox(List<TextEdit> listTxt, List<string> txtContent);
}

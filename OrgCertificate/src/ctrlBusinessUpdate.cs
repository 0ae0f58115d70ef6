/*
 * A DevExpress WinForms control that pulls business data packages for the user's units from a
 * server and applies them to the local database. The unit list is loaded when the control loads. A
 * button click starts a BackgroundWorker, which tests the FTP and web-service connections and then
 * runs two passes over the units: first the "bzhz" packages, then the "smz" packages. For each
 * package the pass downloads a zip over FTP into the dump folder, unzips it, builds SQL pairs and
 * commits them in one transaction. Failures are recorded in each unit's DEP_CODE and units that
 * had data are recorded in dataString, and the completion handler builds its summary message from
 * both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;
using OrgCertificate.CommonCtrl;
using System.Collections;
namespace OrgCertificate
{
    /// <summary>
    /// 业务更新界面
    /// </summary>
    public class ctrlBusinessUpdate : ModuleControlBase
    {
        #region==全局变量===========================================================
        /// <summary>
        /// 数据压缩临时路径
        /// </summary>
        private string applyDataTmpPath
        {
            // The folder holding downloaded zips and their extracted folders. It is created on
            // Load, and the per-package cleanup deletes it again as a whole.
            get { return Global.AppPath + @"\dump"; }
        }

        /// <summary>
        /// 业务更新状态 1:获取服务器数据;-1:FTP连接失败
        /// </summary>
        private int applyState { get; set; }

        /// <summary>
        /// 可下载的业务更新的机构列表
        /// </summary>
        private List<JGSYTree> listJgsyCommon;
        #endregion

        /// <summary>
        /// Codes of the units for which either pass got a non-empty package list. The Contains
        /// checks keep each code in it once, and it is cleared on each click, so its Count is the
        /// number of distinct units with data.
        /// </summary>
        private ArrayList dataString = new ArrayList();

		#region==系统自动生成代码=======================================================
        public DevExpress.XtraEditors.PanelControl panelTitle;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit txtUpdateLog;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnClearLog;
        public DevExpress.XtraEditors.SimpleButton btnUpdateBusinessData;
        
        #endregion
        
		#region==构造函数==============================================================
        public ctrlBusinessUpdate()
        {
            //注册控件模块
			InitializeComponent();
			// Load creates the dump folder and fills listJgsyCommon, which the worker and the
			// summary both need before any click.
			this.Load += new EventHandler(ctrlBusinessUpdate_Load);
        }
        #endregion
        
        #region==窗体事件==============================================================
        private void ctrlBusinessUpdate_Load(object sender, EventArgs e)
        {
            // The passes recreate this folder before each download, because cleanup removes it
            // together with its contents.
            if (!Directory.Exists(applyDataTmpPath))
                Directory.CreateDirectory(applyDataTmpPath);

            BindUpdateJgsyTree();
        }
        #endregion

        #region==初始化当前页面数据=====================================================
        public override void InitData()
        {
            txtUpdateLog.Text = string.Empty;
        }
        #endregion
        
        #region==绑定可进行业务更新的机构树=============================================
        private void BindUpdateJgsyTree()
        {
            JGSYTreeService service = new JGSYTreeService();
            // The list is loaded once per Load. Later the passes mutate the DEP_CODE of its items
            // to mark failed units.
            listJgsyCommon = service.GetExportJgsyTree(Global.User.JS_USER_NAME);
        }
        #endregion

        #region==更新业务数据==============================================================
        private void btnUpdateBusinessData_Click(object sender, EventArgs e)
        {
            WaitingScreen.SetWaitDialogDescription("正在进行业务更新...");
            // Resetting both the set of units with data and the state keeps a previous run's
            // result out of this run's summary.
            dataString.Clear();
            
            applyState = 1;//初始化应用状态;
            //设置控件
            List<Control> listCtrl = new List<Control>();
            listCtrl.Add(btnClearLog);
            listCtrl.Add(btnUpdateBusinessData);

            //启动异步业务更新线程
            BackgroundWorker bgWorker = new BackgroundWorker();
            // The worker checks, in order, the FTP connection, the web service and a non-empty
            // unit list. Any failed check sets a negative applyState and returns. Otherwise it
            // runs the bzhz pass and then the smz pass. The smz pass runs even when the bzhz pass
            // stopped early.
            bgWorker.DoWork += (sender1, e1) =>
            {
                #region ftp测试部分
                Ftp ftp = FTPService.GetFtpInstance();
                if (!ftp.TestConnect())
                {
                    applyState = -1;
                    InvokeUpdateOperateLog("测试FTP连接失败,请检查系统配置!");
                    // The dialog is closed here as well as in SetControlEnable, so it disappears
                    // as soon as the test fails.
                    WaitingScreen.CloseWaitDialog();
                    return;
                }
                else
                {
                    InvokeUpdateOperateLog("测试FTP连接成功...");
                }


                if (!DataTransfer.TestConnect())
                {
                    applyState = -2;
                    InvokeUpdateOperateLog("测试WebService连接失败,请检查系统配置!");
                    WaitingScreen.CloseWaitDialog();
                    return;
                }
                else
                {
                    InvokeUpdateOperateLog("测试WebService连接成功...");
                }

                // State -4 matches no case in the completion switch, so an empty unit list ends
                // the run without a message.
                if (listJgsyCommon.Count == 0)
                {
                    applyState = -4;
                    return;
                }
                #endregion

                UpdateHBDBusinessData();
                UpdateBusinessData();
            };
            // The buttons stay disabled from the click until the worker ends, also when a
            // connection test fails, so a second click starts no second worker.
            InvokeSetControlEnable(listCtrl, false);
            // The handlers run in subscription order. The buttons are re-enabled and the wait
            // dialog closed before the summary message box appears.
            bgWorker.RunWorkerCompleted += (sender1, e1) => InvokeSetControlEnable(listCtrl, true);
            bgWorker.RunWorkerCompleted += bgWorker_RunWorkerCompleted;
            bgWorker.RunWorkerAsync();
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            txtUpdateLog.Text = string.Empty;
        }
        #region==异步获取信息完成后的响应回调函数===============================================

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // applyState is written on the worker thread and read here only after the worker has
            // finished. Only 1 leads to a per-unit summary.
            switch (applyState)
            {
                case -1: MessageBoxShow.Error("FTP连接失败,请检查FTP连接参数或网络配置!");
                    break;
                case -2: MessageBoxShow.Error("WebService连接失败,请检查WebService设置!"); 
                    break;
                case -3: MessageBoxShow.Error("检测到当前软件不是最新版本,请先进行软件升级再进行申报数据!");
                    break;
                case 1:
                    {
                        // Units marked "error" by either pass are counted as failed, and not as successful.
                        List<JGSYTree> errRes = listJgsyCommon.FindAll(o => o.DEP_CODE == "error");
                        // Successful units are those with data minus those failed units that also
                        // had data. For example, with 5 codes in dataString and 2 failed units,
                        // one of them in dataString, the message reports 4 successes and 2
                        // failures.
                        if (errRes.Count > 0)
                        {
                            if (dataString == null || dataString.Count == 0)
                            {
                                MessageBoxShow.Info(string.Format("{0}个单位业务更新失败!", errRes.Count));
                            }
                            else
                            {
                                MessageBoxShow.Info(string.Format("{0}个单位业务更新成功!\r\n{1}个单位业务更新失败!", dataString.Count - errRes.FindAll(o => dataString.Contains(o.JGSY_CODE)).Count, errRes.Count));
                            }
                        }
                        else
                        {
                            // With no failures, an empty dataString means no unit had any package
                            // in either pass.
                            if (dataString == null || dataString.Count == 0)
                            { 
                                MessageBoxShow.Info("没有检测到要更新的数据！");
                            }else{
                                MessageBoxShow.Info(string.Format("{0}个单位全部业务更新成功!", dataString.Count));
                            }
                            
                        }

                    }
                    break;
                default: break;
            } 
            //更新机构定义
            Global.InitJgsyTree();
        }

        #endregion
        /// <summary>
        /// Handles the smz packages. The web service returns entries separated by ";", each
        /// "BLRCode,applyID,wtlx". wtlx chooses the handler: "6" uses UpdateCXYW, "1" uses
        /// UpdateDHYW but only for an applyID that already exists locally, and any other value uses
        /// UpdateDataHandle. A failing package marks its unit and the loop moves on to the next
        /// package.
        /// </summary>
        private void UpdateBusinessData()
		{
            // The unit being handled when an exception ends the pass (for example a package that
            // cannot be unpacked) is marked as failed.
            JGSYTree current = null;
			try
			{
				InvokeUpdateOperateLog("正在更新业务单数据...");
                foreach (JGSYTree item in listJgsyCommon)
                {
                    current = item;
                    //服务器数据
                    InvokeUpdateOperateLog(string.Format("正在检查是否有 [{0}] 更新数据...", item.JGSY_NAME));
                    // The reply is "error" on a service failure, empty when the unit has nothing
                    // to update, and otherwise the package list.
                    string strServerData = DataTransfer.SendData(item.JGSY_CODE);
                    // "error" means the web service itself failed. The unit is marked as failed and
                    // the loop stops for all remaining units.
                    if (strServerData.Equals("error"))
                    {
                        InvokeUpdateOperateLog("Web服务访问错误,请检查配置和网络连接!");
                        item.DEP_CODE = "error";
                        break;
                    }

                    if (strServerData.Equals(""))
                    {
                        InvokeUpdateOperateLog(string.Format("无 [{0}] 更新业务数据!", item.JGSY_NAME)); continue;
                    }
                    else
                    {
                        if (!dataString.Contains(item.JGSY_CODE)) {
                            dataString.Add(item.JGSY_CODE);
                        }                        
                    }
                    InvokeUpdateOperateLog("正在下载业务数据包...");
                    // For example, "B1,P100,1;B2,P101,6" gives two entries. An entry with fewer
                    // than three comma fields throws, which ends the pass through the outer catch.
                    string[] arrServerData = strServerData.Split(';');
                    for (int i = 0; i < arrServerData.Length; i++)
                    {
                        string BLRCode = arrServerData[i].Split(',')[0];
                        string applyID = arrServerData[i].Split(',')[1];
                        string wtlx = arrServerData[i].Split(',')[2];
                        string zipFile = applyDataTmpPath + "\\" + applyID + ".zip";
                        // The package number is checked before it is used in the FTP path or a
                        // local file name.
                        if (!IsDumpPackageName(applyID))
                        {
                            InvokeUpdateOperateLog(string.Format("数据包编号 [{0}] 无效,已跳过!", applyID));
                            item.DEP_CODE = "error";
                            continue;
                        }

                        Ftp ftp = FTPService.GetFtpInstance();
                        // Builds the path from the first six characters of the unit code. For unit
                        // "123456789" and package "P100" it is
                        // "bs_data/smz/123456/123456789/P100/P100.zip". A code shorter than six
                        // characters throws and ends the pass.
                        string remoteDirectory = string.Format("{0}/{1}/{2}/{3}/{4}/{5}.zip", "bs_data", "smz", item.JGSY_CODE.Substring(0, 6), item.JGSY_CODE, applyID, applyID);

                        // The previous package's cleanup deleted the whole dump folder, so it may
                        // need to be recreated.
                        if (!Directory.Exists(zipFile.Substring(0, zipFile.LastIndexOf("\\"))))
                        {
                            Directory.CreateDirectory(zipFile.Substring(0, zipFile.LastIndexOf("\\")));
                        }

                        bool isSuccess = ftp.DownLoadFile(remoteDirectory, zipFile);

                        // Nothing has been extracted yet, so there is nothing to clean up before
                        // moving on.
                        if (!isSuccess)
                        {
                            InvokeUpdateOperateLog("未在服务器上找到更新的数据包，执行结束!");
                            item.DEP_CODE = "error";
                            continue;
                        }

                        InvokeUpdateOperateLog("正在解压业务数据包...");
                        // The extraction folder is the zip path without its extension, for example
                        // dump\P100.
                        Directory.CreateDirectory(zipFile.Substring(0, zipFile.LastIndexOf(".")));
                        SharpZipLibHelper zipTools = new SharpZipLibHelper();
                        zipTools.UnZipDirectory(zipFile, zipFile.Substring(0, zipFile.LastIndexOf(".")), "");
                        // This branch is outside the inner try, so an exception here ends the
                        // whole pass and the outer catch marks the current unit.
                        if (wtlx == "6")
                        {
                            IList<SqlParamPair> listPair = new List<SqlParamPair>();
                            UpdateBusiness updater= new UpdateBusiness();
                            updater.UpdateCXYW(applyID, ref listPair, zipFile.Substring(0, zipFile.LastIndexOf(".")),applyID);
                            // All pairs collected for the package are executed in one transaction.
                            // Only a commit reports the unit's state back through SetFKState.
                            bool isCommitted = DBHelperOleDb.ExecuteSqlTran(listPair);
                            if (isCommitted)
                            {
                                DataTransfer.SetFKState(item.JGSY_CODE);

                            }
                            InvokeUpdateOperateLog(string.Format("更新办理数据包{0}!", isCommitted ? "成功" : "失败"));
                            if (!isCommitted)
                            {
                                item.DEP_CODE = "error";
                            }
                            File.Delete(zipFile);//删除文件
                            // Deletes the dump folder itself, which is the zip's parent, together
                            // with the extracted folder.
                            Directory.Delete(zipFile.Substring(0, zipFile.LastIndexOf("\\")), true);//删除目录
                            continue;
                        }
                        try
                        {
                            if (wtlx == "1")
                            {

                                // A package whose applyID is not found locally is removed and
                                // skipped without marking the unit as failed.
                                if (!new BUSINESSService().ExistsBNSId(applyID))
                                {
                                    File.Delete(zipFile);//删除文件
                                    Directory.Delete(zipFile.Substring(0, zipFile.LastIndexOf("\\")), true);//删除目录
                                    continue;
                                }
                                IList<SqlParamPair> listPair = new List<SqlParamPair>();
                                new UpdateBusiness().UpdateDHYW(applyID, ref listPair, zipFile.Substring(0, zipFile.LastIndexOf(".")));
                                bool isCommitted = DBHelperOleDb.ExecuteSqlTran(listPair);
                                if (isCommitted)
                                {
                                    DataTransfer.SetFKState(item.JGSY_CODE);

                                }
                                InvokeUpdateOperateLog(string.Format("更新办理数据包{0}!", isCommitted ? "成功" : "失败"));
                                if (!isCommitted)
                                {
                                    item.DEP_CODE = "error";
                                }
                            }
                            else
                            {
                                IList<SqlParamPair> listPair = new List<SqlParamPair>();

                                InvokeUpdateOperateLog("正在更新业务数据...");
                                // Passes the unit's code and type, the extraction folder, the
                                // package number and BLRCode. A false result means the package
                                // could not be parsed, and nothing is committed.
                                bool isParsed = new UpdateBusiness().UpdateDataHandle(item.JGSY_CODE, item.JGSY_TYPE, zipFile.Substring(0, zipFile.LastIndexOf(".")), applyID, ref listPair, BLRCode);
                                if (!isParsed)
                                {
                                    InvokeUpdateOperateLog("解析接收数据包出错!");
                                    InvokeUpdateOperateLog(string.Format("更新 [{0}] 业务数据出错!", item.JGSY_NAME));
                                    // Cleanup is done here because the continue skips the shared
                                    // cleanup after the try.
                                    File.Delete(zipFile);//删除文件
                                    Directory.Delete(zipFile.Substring(0, zipFile.LastIndexOf("\\")), true);//删除目录

                                    item.DEP_CODE = "error";
                                    continue;
                                }

                                bool isCommitted = DBHelperOleDb.ExecuteSqlTran(listPair);
                                if (isCommitted)
                                {
                                    DataTransfer.SetFKState(item.JGSY_CODE);
                                }
                                InvokeUpdateOperateLog(string.Format("更新办理数据包{0}!", isCommitted ? "成功" : "失败"));

                                if (!isCommitted)
                                {
                                    item.DEP_CODE = "error";
                                }
                            }
                            InvokeUpdateOperateLog(string.Format(" [{0}] 业务数据更新结束!", item.JGSY_NAME));
                        }
                        catch (Exception ex)
                        {
                            LogAccess.LogAppException(string.Format("更新 [{0}] 业务数据出错!", item.JGSY_NAME) + ex.Message);
                            InvokeUpdateOperateLog(string.Format("更新 [{0}] 业务数据出错!", item.JGSY_NAME));
                            // The exception is logged, and the code falls through to the cleanup
                            // below, so the next package still runs.
                            item.DEP_CODE = "error";

                        }

                        // The shared cleanup for the "1" and general branches, run after success,
                        // failed commit or exception.
                        File.Delete(zipFile);//删除文件
                        Directory.Delete(zipFile.Substring(0, zipFile.LastIndexOf("\\")), true);//删除目录
                    }
                }
				
				InvokeUpdateOperateLog("所有机构业务数据更新结束!");
			}
			catch (Exception ex)
			{
				// Reached by exceptions outside the per-package try: the wtlx "6" branch, FTP and
				// unzip steps, entry parsing and the web-service calls.
				LogAccess.LogAppException("更新业务数据出错!" + ex.Message);
				InvokeUpdateOperateLog("更新业务数据出错!");
                if (current != null)
                {
                    current.DEP_CODE = "error";
                }
			}
		}

        /// <summary>
        /// Handles the bzhz packages, with entries "applyID,tybh" separated by ";". Each package is
        /// applied through UpdateHBDData without a type switch. Unzipping and applying sit inside a
        /// per-package try, so an exception marks only that unit and the loop moves on.
        /// </summary>
        private void UpdateHBDBusinessData()
        {
            try
            {
                InvokeUpdateOperateLog("正在更新核编单数据...");
                foreach (JGSYTree item in listJgsyCommon)
                {
                    //服务器数据
                    InvokeUpdateOperateLog(string.Format("正在检查是否有 [{0}] 更新数据...", item.JGSY_NAME));
                    // Clears this unit's failure mark before its packages are handled. The mark then
                    // holds through both passes; the summary counts units whose DEP_CODE is "error".
                    item.DEP_CODE = "";
                    // The reply follows the same convention as the smz pass: "error", empty, or
                    // the package list.
                    string strServerData = DataTransfer.sendBzhzData(item.JGSY_CODE);
                    if (strServerData.Equals("error"))
                    {
                        InvokeUpdateOperateLog("Web服务访问错误,请检查配置和网络连接!");
                        item.DEP_CODE = "error";
                        // Only this pass stops here. The smz pass still runs afterwards.
                        break;
                    }
                    if (strServerData.Equals(""))
                    {                        
                        InvokeUpdateOperateLog(string.Format("无 [{0}] 更新业务数据!", item.JGSY_NAME)); continue;
                    }
                    else
                    {
                        if (!dataString.Contains(item.JGSY_CODE))
                        {
                            dataString.Add(item.JGSY_CODE);
                        }
                    }
                    InvokeUpdateOperateLog("正在下载业务数据包...");
                    string[] arrServerData = strServerData.Split(';');
                    for (int i = 0; i < arrServerData.Length; i++)
                    {
                        string applyID = arrServerData[i].Split(',')[0];
                        string tybh = arrServerData[i].Split(',')[1];

                        // Same layout as the smz path but under "bzhz". For unit "123456789" and
                        // package "P100" it is "bs_data/bzhz/123456/123456789/P100/P100.zip".
                        string remoteDirectory = string.Format("{0}/{1}/{2}/{3}/{4}/{5}.zip", "bs_data", "bzhz", item.JGSY_CODE.Substring(0, 6), item.JGSY_CODE, applyID, applyID);

                        Ftp ftp = FTPService.GetFtpInstance();

                        string zipFile = applyDataTmpPath + "\\" + applyID + ".zip";
                        if (!IsDumpPackageName(applyID))
                        {
                            InvokeUpdateOperateLog(string.Format("数据包编号 [{0}] 无效,已跳过!", applyID));
                            item.DEP_CODE = "error";
                            continue;
                        }


                        // Needed for each package because the cleanup at the end deletes the dump
                        // folder.
                        if (!Directory.Exists(zipFile.Substring(0, zipFile.LastIndexOf("\\"))))
                        {
                            Directory.CreateDirectory(zipFile.Substring(0, zipFile.LastIndexOf("\\")));
                        }

                        bool isSuccess = ftp.DownLoadFile(remoteDirectory, zipFile);

                        if (!isSuccess)
                        {
                            InvokeUpdateOperateLog("未在服务器上找到更新的数据包,执行结束!");
                            item.DEP_CODE = "error";
                            continue;
                        }
                        
                        #region 解压数据包并覆盖原数据
                        try
                        {
                            InvokeUpdateOperateLog("正在解压业务数据包...");
                            Directory.CreateDirectory(zipFile.Substring(0, zipFile.LastIndexOf(".")));
                            SharpZipLibHelper zipTools = new SharpZipLibHelper();
                            zipTools.UnZipDirectory(zipFile, zipFile.Substring(0, zipFile.LastIndexOf(".")), "");

                            IList<SqlParamPair> listPair = new List<SqlParamPair>();

                            InvokeUpdateOperateLog("正在更新业务数据...");
                            // Reads the extracted folder for package applyID and appends the
                            // statements to listPair. A false result means the package could not
                            // be parsed.
                            bool isParsed = new UpdateBusiness().UpdateHBDData(zipFile.Substring(0, zipFile.LastIndexOf(".")), applyID, ref listPair);

                            if (!isParsed)
                            {
                                InvokeUpdateOperateLog("解析接收数据包出错!");
                                InvokeUpdateOperateLog(string.Format("更新 [{0}] 业务数据出错!", item.JGSY_NAME));
                                File.Delete(zipFile);//删除文件
                                Directory.Delete(zipFile.Substring(0, zipFile.LastIndexOf("\\")), true);//删除目录

                                item.DEP_CODE = "error";
                                continue;
                            }


                            // The package's statements succeed or fail together. Only a commit
                            // triggers SetFKState for the unit.
                            bool isCommitted = DBHelperOleDb.ExecuteSqlTran(listPair);
                            if (isCommitted)
                            {
                                DataTransfer.SetFKState(item.JGSY_CODE);
                            }

                            InvokeUpdateOperateLog(string.Format("更新办理数据包{0}!", isCommitted ? "成功" : "失败"));
                            if (!isCommitted)
                            {
                                item.DEP_CODE = "error";
                            }

                            InvokeUpdateOperateLog(string.Format(" [{0}] 业务数据更新结束!", item.JGSY_NAME));
                        }
                        catch (Exception ex)
                        {
                            LogAccess.LogAppException(string.Format("更新 [{0}] 业务数据出错!", item.JGSY_NAME) + ex.Message);
                            InvokeUpdateOperateLog(string.Format("更新 [{0}] 业务数据出错!", item.JGSY_NAME));
                            item.DEP_CODE = "error";
                        }

                        // Runs after success, failed commit or a caught exception; the
                        // parse-failure branch cleans up before its own continue.
                        File.Delete(zipFile);
                        Directory.Delete(zipFile.Substring(0, zipFile.LastIndexOf("\\")), true);

                        #endregion
                    }

                }
            }
            catch (Exception ex)
            {
                // This catch marks no unit, so the failure shows only in the log and is not
                // counted in the summary.
                LogAccess.LogAppException("更新业务数据出错!" + ex.Message);
                InvokeUpdateOperateLog("更新业务数据出错!");
            }
        }

        /// <summary>
        /// 判断数据包编号是否为数据压缩临时路径下的单个文件名
        /// </summary>
        private bool IsDumpPackageName(string name)
        {
            // Rejects names containing characters invalid in file names, which include '/' and, on
            // Windows, '\'.
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;
            // The trailing separator matters: without it a sibling such as "dumpX" would also
            // match the prefix "dump".
            string basePath = Path.GetFullPath(applyDataTmpPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(applyDataTmpPath, name + ".zip"));
            // The comparison ignores case, as Windows paths do. A name passes only if
            // dump\name.zip resolves inside the dump folder.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 业务下载日志处理
        /// </summary>
        /// <param name="logTxt">日志内容</param>
        private void InvokeUpdateOperateLog(string logTxt)
        {
            // Control.Invoke runs the update on the UI thread and blocks the worker until it is
            // done, so log lines keep their order.
            if (InvokeRequired)//如果是跨线程
			{
				DelegateUpdateLog updateLog = new DelegateUpdateLog(UpdateOperateLog);
				Invoke(updateLog, new object[] {logTxt});
			}
			else
			{
				UpdateOperateLog(logTxt);
			}
        }
		
		private void UpdateOperateLog(string logTxt)
		{
			// Appends a line stamped with the local time in the current culture's format, then
			// moves the caret to the end so the newest line is visible.
			txtUpdateLog.Text += string.Format("{0}: {1}\r\n",DateTime.Now.ToString(),logTxt);
			txtUpdateLog.SelectionStart = txtUpdateLog.Text.Length;
			txtUpdateLog.ScrollToCaret();
		}
        #endregion

        #region==修改控件的可见性或可用性===================================================
        /// <summary>
        /// 设置控件可见性或可用性(线程中调用)
        /// </summary>
        /// <param name="listCtrl">控件列表</param>
        /// <param name="isEnable">是否可用</param>
        public void InvokeSetControlEnable(List<Control> listCtrl, bool isEnable)
        {
            // Called from the click handler on the UI thread and from RunWorkerCompleted, so
            // usually no marshalling is needed.
            if (InvokeRequired)//如果是跨线程
            {
                DelegateSetCtrlEnable ctrlEnable = new DelegateSetCtrlEnable(SetControlEnable);
                Invoke(ctrlEnable, new object[] { listCtrl, isEnable});
            }
            else
            {
                SetControlEnable(listCtrl, isEnable);
            }
        }

        /// <summary>
        /// 设置控件可见性或可用性(线程调用函数)
        /// </summary>
        /// <param name="listCtrl">控件列表</param>
        /// <param name="isEnable">是否可用</param>
        public void SetControlEnable(List<Control> listCtrl, bool isEnable)
        {
            // Enabling closes the wait dialog and disabling opens it, so the dialog is shown
            // exactly while the buttons are disabled.
            if (isEnable)
                WaitingScreen.CloseWaitDialog();
           else
                WaitingScreen.CreateWaitDialog();
            foreach (Control ctrl in listCtrl)
            {
                ctrl.Enabled = isEnable;
            }
        }

        #endregion

		#region==公用方法=============================================================
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only the
            // base Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

        #region==自动生成代码==============================================================

        private IContainer components = null;
		/// <summary>
		/// Docking follows the order in which controls are added: the log group is added first and
		/// the title panel last. So the title docks at the very top, the button panel below it, and
		/// the log fills the rest.
		/// </summary>
		private void InitializeComponent() {
            this.panelTitle = new DevExpress.XtraEditors.PanelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtUpdateLog = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnClearLog = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateBusinessData = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(866, 24);
            this.panelTitle.TabIndex = 12;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(84)))), ((int)(((byte)(168)))));
            this.lblTitle.Location = new System.Drawing.Point(7, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(237, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "当前位置:业务管理>>业务数据更新";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtUpdateLog);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 54);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(866, 562);
            this.groupControl1.TabIndex = 13;
            this.groupControl1.Text = "业务更新日志";
            // 
            // txtUpdateLog
            // 
            this.txtUpdateLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUpdateLog.Location = new System.Drawing.Point(2, 22);
            this.txtUpdateLog.Name = "txtUpdateLog";
            this.txtUpdateLog.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtUpdateLog.Properties.Appearance.Options.UseBackColor = true;
            this.txtUpdateLog.Properties.ReadOnly = true;
            this.txtUpdateLog.Size = new System.Drawing.Size(862, 538);
            this.txtUpdateLog.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnClearLog);
            this.panelControl3.Controls.Add(this.btnUpdateBusinessData);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 24);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(866, 30);
            this.panelControl3.TabIndex = 14;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(122, 4);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(75, 23);
            this.btnClearLog.TabIndex = 1;
            this.btnClearLog.Text = "清空日志";
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // btnUpdateBusinessData
            // 
            this.btnUpdateBusinessData.Location = new System.Drawing.Point(5, 4);
            this.btnUpdateBusinessData.Name = "btnUpdateBusinessData";
            this.btnUpdateBusinessData.Size = new System.Drawing.Size(109, 23);
            this.btnUpdateBusinessData.TabIndex = 0;
            this.btnUpdateBusinessData.Text = "更新业务数据";
            this.btnUpdateBusinessData.Click += new System.EventHandler(this.btnUpdateBusinessData_Click);
            // 
            // ctrlBusinessUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelTitle);
            this.Name = "ctrlBusinessUpdate";
            this.Size = new System.Drawing.Size(866, 616);
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
    }
}

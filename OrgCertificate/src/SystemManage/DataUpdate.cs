/*
 * Runs an online update window whose Load handler hands all work to a BackgroundWorker. The worker
 * can do two things. The data pass checks FTP and web-service reachability, loads the unit list,
 * then runs UpdateHBDBusinessData before UpdateBusinessData. Each of those downloads packages per
 * unit, unpacks them and commits their SQL in one transaction. The upgrade pass asks the web
 * service for a package, downloads it and launches the bundled upgrader. Both data passes record
 * units that had data in dataString and mark failed units by setting DEP_CODE to "error"; the
 * completion handler turns those marks into a summary and closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.IO;
using System.Net;
using OrgCertificate;
using Mimeza.OrgCertificate.Tools;
using Mimeza.OrgCertificate.Model;
using System.ComponentModel;
using System.Windows.Forms;
using Mimeza.OrgCertificate.BLL;
using System.Diagnostics;
using OrgCertificate.MyWebService;

namespace OrgCertificate.SystemManage
{
    public class DataUpdate : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Current program version; sent to the web service as text and shown in the upgrade log
        /// lines.
        /// </summary>
        double nowVersion = 0;
        /// <summary>
        /// Target version, filled by GetDownLoadUrl through a ref argument and written to the
        /// softVision setting after a complete download.
        /// </summary>
        string newVersion = "";
        /// <summary>
        /// Package file name returned by GetDownLoadUrl; when it is empty the download URL stays
        /// empty and the "no upgrade package" message is logged instead.
        /// </summary>
        string UpName = "";
        //是否更新表格数据
        private bool IsUpdateData = false;
        //是否检测升级程序
        private bool IsAutoUpDate = false;
        /// <summary>
        /// Web service address for the upgrade check; the part before its last slash is also the
        /// base of the package download URL.
        /// </summary>
        private string updateUrl = string.Empty;


        //升级接收的数据编码
        private int applyState { get; set; }
        //转为错误编码用
        private List<JGSYTree> listJgsyCommon;
        //添加接收数据包

        private ArrayList dataString = new ArrayList();
        //数据包解压文件固定位置
        private string applyDataTmpPath
        {
            // Every data package is downloaded here as <id>.zip and unpacked into a subfolder
            // <id>; after each entry the passes delete this whole folder recursively.
            get
            {
                return Global.AppPath + "\\dump";
            }
        }
        //webservice
        private OrgCertificate.MyWebService.MyWebService myWeb = new OrgCertificate.MyWebService.MyWebService();
        private System.Windows.Forms.ProgressBar DataUpprogressBar;
        private LabelControl lblUpgradeTip;
        private MemoEdit txtUpdateLog;
        /// <summary>
        /// Shows the percentage during the download and status words such as "更新中" during the data
        /// pass.
        /// </summary>
        private System.Windows.Forms.Label labTxt;
        /// <summary>
        /// Leaves both flags false, so the worker only writes the first log line before the form
        /// closes.
        /// </summary>
        public DataUpdate()
        {
            InitializeComponent();

        }
        /// <summary>
        /// The flags select which passes the worker runs. The url is the web service used for the
        /// upgrade check.
        /// </summary>
        public DataUpdate(bool isUpdateData, bool isAutoUpdate, double nowVersion, string url)
        {
            InitializeComponent();
            this.nowVersion = nowVersion;
            IsUpdateData = isUpdateData;
            IsAutoUpDate = isAutoUpdate;
            updateUrl = url;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The only behaviour wired here is the Load handler that starts the
        /// background work.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataUpdate));
            this.DataUpprogressBar = new System.Windows.Forms.ProgressBar();
            this.lblUpgradeTip = new DevExpress.XtraEditors.LabelControl();
            this.txtUpdateLog = new DevExpress.XtraEditors.MemoEdit();
            this.labTxt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateLog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // DataUpprogressBar
            // 
            this.DataUpprogressBar.Location = new System.Drawing.Point(12, 208);
            this.DataUpprogressBar.Name = "DataUpprogressBar";
            this.DataUpprogressBar.Size = new System.Drawing.Size(386, 21);
            this.DataUpprogressBar.TabIndex = 1;
            // 
            // lblUpgradeTip
            // 
            this.lblUpgradeTip.Location = new System.Drawing.Point(12, 6);
            this.lblUpgradeTip.Name = "lblUpgradeTip";
            this.lblUpgradeTip.Size = new System.Drawing.Size(144, 14);
            this.lblUpgradeTip.TabIndex = 4;
            this.lblUpgradeTip.Text = "正在检测系统版本，请稍等";
            // 
            // txtUpdateLog
            // 
            this.txtUpdateLog.Location = new System.Drawing.Point(12, 26);
            this.txtUpdateLog.Name = "txtUpdateLog";
            this.txtUpdateLog.Size = new System.Drawing.Size(428, 176);
            this.txtUpdateLog.TabIndex = 5;
            // 
            // labTxt
            // 
            this.labTxt.AutoSize = true;
            this.labTxt.Location = new System.Drawing.Point(401, 212);
            this.labTxt.Name = "labTxt";
            this.labTxt.Size = new System.Drawing.Size(26, 14);
            this.labTxt.TabIndex = 0;
            this.labTxt.Text = "0%";
            // 
            // DataUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 241);
            this.Controls.Add(this.txtUpdateLog);
            this.Controls.Add(this.lblUpgradeTip);
            this.Controls.Add(this.DataUpprogressBar);
            this.Controls.Add(this.labTxt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线升级";
            this.Load += new System.EventHandler(this.DataUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateLog.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// All network, file and database work runs on the BackgroundWorker thread, so every
        /// control change inside DoWork goes through Invoke or the Invoke* helpers.
        /// </summary>
        private void DataUpdate_Load(object sender, EventArgs e)
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler((sender1, e1) =>
                {

                    //升级数据
                    InvokeUpdateOperateLog("正在检测服务连接!");
                    // A failed connection test returns from the whole DoWork lambda. That also
                    // skips the upgrade block below and leaves applyState at 0, so the completion
                    // summary prints nothing.
                    if (IsUpdateData)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            lblUpgradeTip.Text = "正在检测更新下发数据包信息";
                            labTxt.Text = "更新中";
                            this.DataUpprogressBar.Style = ProgressBarStyle.Marquee;
                        }));
						Mimeza.OrgCertificate.Tools.Ftp ftp = Mimeza.OrgCertificate.BLL.FTPService.GetFtpInstance();
						if (!ftp.TestConnect())
						{
							InvokeUpdateOperateLog("测试FTP连接失败,请检查系统配置!");
							return;
						}
						if (!DataTransfer.TestConnect())
						{
							InvokeUpdateOperateLog("测试WebService连接失败,请检查系统配置!");
							return;
						}
						// Set only once both tests pass. The completion handler reports only for
						// state 1, which also guarantees listJgsyCommon has been loaded by then.
						applyState = 1;
						listJgsyCommon = new Mimeza.OrgCertificate.BLL.JGSYTreeService().GetExportJgsyTree(Mimeza.OrgCertificate.BLL.Global.User.JS_USER_NAME);
                        // Order matters here. The HBD pass resets each unit's DEP_CODE to empty,
                        // and the business pass only adds "error" marks, so a unit failing in
                        // either pass is counted once in the summary.
                        UpdateHBDBusinessData();
                        UpdateBusinessData();
                    }
                    //覆盖升级程序
                    if (IsAutoUpDate)
                    {
                        string down_url = "";

                        // GetDownLoadUrl fills down_url with a package file name (empty when none)
                        // and newVersion through ref arguments; any exception ends the worker
                        // after logging.
                        myWeb.Url = this.updateUrl;
                        try
                        {
                            myWeb.GetDownLoadUrl(nowVersion.ToString(), ref down_url, ref newVersion);
                        }
                        catch (Exception)
                        {
                            InvokeUpdateOperateLog("测试WebService连接失败,请检查网络连接!");
                            InvokeUpdateOperateLog("");
                            return;
                        }
                        UpName = down_url;
                        string url = myWeb.Url;
                        if (UpName != "")
                        {
                            // The download address is the service URL cut at its last slash,
                            // followed by "//AzUpgrade//" and the package name.
                            down_url = url.Substring(0, url.LastIndexOf("/")) + "//AzUpgrade//" + UpName;
                        }
                        if (down_url != "")
                        {
                            this.Invoke(new MethodInvoker(delegate
                            {
                                labTxt.Text = "0%";
                                DataUpprogressBar.Style = ProgressBarStyle.Blocks;
                            }));
                            // The later unpack step finds its target folder by cutting this path
                            // at its last "/", which gives the DzbzzUpgrade folder under the base
                            // directory.
                            string localfile = @"/DzbzzUpgrade/" + UpName;
                            string localPath = (AppDomain.CurrentDomain.BaseDirectory + localfile);
                            // Deleting and recreating the folder leaves only this package and its
                            // unpacked files in it.
                            if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\DzbzzUpgrade"))
                            {
                                Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\DzbzzUpgrade", true);
                            }
                            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\DzbzzUpgrade");

                            DownFile(down_url, localPath, this.DataUpprogressBar, labTxt);
                        }
                        else
                        {
                            InvokeUpdateOperateLog("没有检测到要更新的升级包!");
                            InvokeUpdateOperateLog("");
                        }
                    }
                   
                });
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, including after an early return. It writes a
        /// summary only when the data pass reached applyState 1, then always closes the form with
        /// DialogResult.OK.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsUpdateData)
            {
                labTxt.Text = "更新完成";
                List<JGSYTree> err_list;
                switch (this.applyState)
                {
                    case 1:
                        err_list = listJgsyCommon.FindAll(o => o.DEP_CODE == "error");
                        if (err_list.Count > 0)
                        {
                            if (dataString == null || dataString.Count == 0)
                            {
                                this.InvokeUpdateOperateLog(string.Format("{0}个单位业务更新失败!", err_list.Count));
                            }
                            else
                            {
                                // Success count is the units with data minus the failed units
                                // among them. For example, 3 units with data and 2 failed units, 1
                                // of which had data, gives "2 succeeded, 2 failed".
                                this.InvokeUpdateOperateLog(string.Format("{0}个单位业务更新成功!{1}个单位业务更新失败!", dataString.Count - err_list.FindAll(o => dataString.Contains(o.JGSY_CODE)).Count, err_list.Count));
                            }
                        }
                        else
                        {
                            if (dataString == null || dataString.Count == 0)
                            {
                                this.InvokeUpdateOperateLog("没有检测到要更新的数据！");
                            }
                            else
                            {
                                this.InvokeUpdateOperateLog(string.Format("{0}个单位全部业务更新成功!", dataString.Count));
                            }
                        }
                        break;
                }
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Lets the download loop on the worker thread set the percentage text and progress value;
        /// it marshals to the UI thread when called off it.
        /// </summary>
        private void UpdateInitProgress(string txt, int position)
        {
            if (this.InvokeRequired)
            {
                DelegateUpdateProgress lw = new DelegateUpdateProgress(UpdateProgressText);
                this.Invoke(lw, txt, position);
            }
            else
            {
                UpdateProgressText(txt, position);
            }
        }

        private void UpdateProgressText(string txt, int position)
        {
            labTxt.Text = txt;
            DataUpprogressBar.Value = position;
        }

        #region 下载更新程序

        /// <summary>
        /// Streams the package from an HTTP GET into localPath while updating the progress bar.
        /// Only a download whose progress reaches exactly 100 is unpacked, followed by the version
        /// being saved and the upgrader being started. Any exception logs a failure and closes the
        /// form with OK.
        /// </summary>
        private void DownFile(string downurl, string localPath, System.Windows.Forms.ProgressBar prog, System.Windows.Forms.Label lb)
        {
            float percent = 0;
            try //使用try--catch避免网络错误等导致的操作失败而影响用户正常使用本系统
            {
                this.Invoke(new MethodInvoker(delegate { lblUpgradeTip.Text = "当前软件版本,检测到可更新的升级包:从 " + nowVersion.ToString() + " 升级到 " + newVersion.ToString(); }));
                InvokeUpdateOperateLog("检测到可更新的升级包:从 " + nowVersion.ToString() + " 升级到 " + newVersion.ToString());
                InvokeUpdateOperateLog("正在下载升级包......");

                HttpWebRequest myHttp = (HttpWebRequest)HttpWebRequest.Create(downurl);
                myHttp.Method = "GET";
                HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttp.GetResponse();
                Stream responseStream = myHttpWebResponse.GetResponseStream();
                using (responseStream)
                {
                    if (prog != null)
                    {
                        // The bar's maximum is the response ContentLength cast to int, so the
                        // progress value below is the raw byte count read so far.
                        this.Invoke(new MethodInvoker(delegate { prog.Maximum = (int)myHttpWebResponse.ContentLength; }));
                    }
                    Stream fileStream = new FileStream(localPath, FileMode.Create);

                    using (fileStream)
                    {
                        long allLength = 0;
                        // The buffer is sized to the whole ContentLength. Read may return fewer
                        // bytes, so the loop keeps reading until it returns 0.
                        byte[] bytes = new byte[myHttpWebResponse.ContentLength];
                        int readLength = responseStream.Read(bytes, 0, bytes.Length);

                        while (readLength > 0)
                        {
                            allLength = allLength + readLength;
                            if (prog != null)
                            {
                                // Percent is bytes so far over the bar maximum; for 1,000 bytes
                                // total and 250 read it is 25, shown as "25.00%".
                                percent = ((float)allLength / prog.Maximum) * 100;

                                this.UpdateInitProgress(percent.ToString("f2") + "%", (int)allLength);
                            }
                            fileStream.Write(bytes, 0, readLength);
                            readLength = responseStream.Read(bytes, 0, bytes.Length);
                        }
                    }
                    // 启动外部程序
                    if (percent.ToString() == "100")
                    {
                        InvokeUpdateOperateLog("升级包下载完成......");
                        SharpZipLibHelper helper = new SharpZipLibHelper();
                        string upgradeFolder = localPath.Substring(0, localPath.LastIndexOf("/"));

                        if (File.Exists(localPath))
                        {
                            helper.UnZipDirectory(localPath, upgradeFolder, "");
                            AppConfig.SetValue("softVision", newVersion.ToString());
                            // The upgrader is started from the unpacked folder with argument "3",
                            // and the form is then closed on the UI thread.
                            System.Diagnostics.Process.Start(string.Format(@"{0}\DzbzzUpgrade.exe", upgradeFolder), "3");
                            this.Invoke(new MethodInvoker(this.Close));
                        }
                    }
                    
                }
                
            }
            catch (Exception)
            { //下载升级文件失败
                // Reached for request, stream, file, unzip or process-start errors; the form is
                // closed with OK so the caller continues.
                InvokeUpdateOperateLog("升级包下载失败......");
                this.Invoke(new MethodInvoker(delegate
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }));
            }

        }

        /// <summary>
        /// Every log write from the worker thread goes through this so the memo is only touched on
        /// the UI thread.
        /// </summary>
        private void InvokeUpdateOperateLog(string logTxt)
        {
            if (this.InvokeRequired)
            {
                DelegateUpdateLognew lw = new DelegateUpdateLognew(UpdateOperateLog);
                this.Invoke(lw, logTxt);
            }
            else
            {
                UpdateOperateLog(logTxt);
            }
        }

        private void UpdateOperateLog(string logTxt)
        {
            // An empty string writes a bare line break, used as a separator between units. Any
            // other text gets a timestamp prefix.
            if (logTxt == "")
            {
                txtUpdateLog.Text += "\r\n";
            }
            else
            {
                txtUpdateLog.Text += string.Format("{0}: {1}\r\n", DateTime.Now.ToString(), logTxt);
            }
            // Moving the caret to the end and scrolling keeps the newest log line visible.
            txtUpdateLog.SelectionStart = txtUpdateLog.Text.Length;
            txtUpdateLog.ScrollToCaret();
        }
        #endregion

	    #region 更新数据
	    /// <summary>
	    /// 更新办理的业务数据
	    /// </summary>
	    private void UpdateBusinessData()
	    {
		    //异常结束本轮时，正在处理的机构计为失败（如数据包无法解压）
		    JGSYTree current = null;
		    // current tracks the unit being processed so that an exception escaping to the outer
		    // catch marks it as failed. That covers a failed unzip, a malformed entry, or a
		    // JGSY_CODE shorter than six characters.
		    try
		    {
				this.InvokeUpdateOperateLog("正在更新业务单数据...");
			    foreach (JGSYTree jgsy in listJgsyCommon)
			    {
				    current = jgsy;
				    this.InvokeUpdateOperateLog(string.Format("正在检查是否有 [{0}] 更新数据...", jgsy.JGSY_NAME));
				    // The result is either "error", empty for no data, or entries separated by
				    // ';'. Each entry holds three comma-separated fields: BLRCode, BNSid and type.
				    string webServiceResult = DataTransfer.SendData(jgsy.JGSY_CODE);

				    if (webServiceResult.Equals("error"))
				    {
					    this.InvokeUpdateOperateLog("Web服务访问错误,请检查配置和网络连接!");
					    jgsy.DEP_CODE = "error";
					    // A web-service error stops the pass for all remaining units. Those units
					    // are not marked, so they count neither as failed nor as updated.
					    break;
				    }
				    if (webServiceResult.Equals(""))
				    {
					    this.InvokeUpdateOperateLog(string.Format("无 [{0}] 更新业务数据!", jgsy.JGSY_NAME));
				    }
				    else
				    {
					    // The HBD pass may already have added this code; the check keeps each unit
					    // once so the summary counts are per unit.
					    if (!dataString.Contains(jgsy.JGSY_CODE))
					    {
						    dataString.Add(jgsy.JGSY_CODE);
					    }
						this.InvokeUpdateOperateLog("正在下载业务数据包...");
					    string[] tmpApplyDataList = webServiceResult.Split(';');
					    for (int i = 0; i < tmpApplyDataList.Length; i++)
					    {
						    // An entry with fewer than three comma-separated fields throws here,
						    // ending the whole pass through the outer catch.
						    string BLRCode = tmpApplyDataList[i].Split(',')[0];
						    string BNSid = tmpApplyDataList[i].Split(',')[1];
							string type = tmpApplyDataList[i].Split(',')[2];

						    string tmpPath = applyDataTmpPath + "\\" + BNSid + ".zip";//下载到本地临时文件名，此参数为下载的本地临时文件名
						    Mimeza.OrgCertificate.Tools.Ftp ftp = Mimeza.OrgCertificate.BLL.FTPService.GetFtpInstance();
						    // The FTP path is bs_data/smz/<first six characters of
						    // JGSY_CODE>/<JGSY_CODE>/<BNSid>/<BNSid>.zip.
						    string url = string.Format("{0}/{1}/{2}/{3}/{4}/{5}.zip", "bs_data", "smz", jgsy.JGSY_CODE.Substring(0, 6), jgsy.JGSY_CODE, BNSid, BNSid);
						    if (!Directory.Exists(tmpPath.Substring(0, tmpPath.LastIndexOf("\\"))))
						    {
							    Directory.CreateDirectory(tmpPath.Substring(0, tmpPath.LastIndexOf("\\")));
						    }
						    // A failed download marks the unit but moves on to the next entry of
						    // the same unit.
						    bool br = ftp.DownLoadFile(url, tmpPath);
						    if (!br)
						    {
							    this.InvokeUpdateOperateLog("未在服务器上找到更新的数据包，执行结束!");
							    jgsy.DEP_CODE = "error"; 
							    continue;
						    }
						    this.InvokeUpdateOperateLog("正在解压业务数据包...");
						    Directory.CreateDirectory(tmpPath.Substring(0, tmpPath.LastIndexOf(".")));
                            SharpZipLibHelper helper = new SharpZipLibHelper();
						    helper.UnZipDirectory(tmpPath, tmpPath.Substring(0, tmpPath.LastIndexOf(".")),"");

							//不需要导入房权证的数据包,直接更新
						    if (type == "6")
						    {
							    // Type "6" builds its SQL with UpdateCXYW and commits it directly.
							    // Its downloaded files are not deleted here; they go when a later
							    // entry deletes the dump folder.
							    IList<SqlParamPair> listCommand1 = new List<SqlParamPair>();
								new OrgCertificate.CommonCtrl.UpdateBusiness().UpdateCXYW(BNSid, ref listCommand1, tmpPath.Substring(0, tmpPath.LastIndexOf(".")), BNSid);
								bool isCommitted = DBHelperOleDb.ExecuteSqlTran(listCommand1);
								// SetFKState is called only after the local transaction commits.
								if (isCommitted) DataTransfer.SetFKState(jgsy.JGSY_CODE);
							    this.InvokeUpdateOperateLog(string.Format("更新办理数据包{0}!", isCommitted ? "成功" : "失败"));
							    if (!isCommitted)
							    {
								    jgsy.DEP_CODE = "error";
							    }
						    }
						    else
						    {
							    if (type == "1")
							    {
								    // A type "1" package for a business id not present locally is
								    // skipped without parsing, after removing its downloaded
								    // files.
								    if (!new Mimeza.OrgCertificate.BLL.BUSINESSService().ExistsBNSId(BNSid))
								    {
									    //系统上没有该办理单时，不解析data.xml，传递的sql对象不用更新
									    File.Delete(tmpPath);
									    Directory.Delete(tmpPath.Substring(0, tmpPath.LastIndexOf("\\")), true);
									    continue;
								    }
							    }

							    try
							    {
								    IList<SqlParamPair> listCommand = new List<SqlParamPair>();
								    this.InvokeUpdateOperateLog("正在更新业务数据...");
								    // UpdateDataHandle fills listCommand from the unpacked folder;
								    // false means the package could not be parsed, and nothing is
								    // executed.
								    bool success = new OrgCertificate.CommonCtrl.UpdateBusiness().UpdateDataHandle(jgsy.JGSY_CODE, jgsy.JGSY_TYPE, tmpPath.Substring(0, tmpPath.LastIndexOf(".")), BNSid, ref listCommand, BLRCode);
								    if (!success)
								    {
									    this.InvokeUpdateOperateLog("解析接收数据包出错!");
									    this.InvokeUpdateOperateLog(string.Format("更新 [{0}] 业务数据出错!", jgsy.JGSY_NAME));

									    File.Delete(tmpPath);
									    Directory.Delete(tmpPath.Substring(0, tmpPath.LastIndexOf("\\")), true);

									    jgsy.DEP_CODE = "error"; 
									    continue;
								    }

								    // All commands for one package run in a single transaction, so
								    // a package is applied fully or not at all.
								    bool isCommitted = DBHelperOleDb.ExecuteSqlTran(listCommand);
								    if (isCommitted) DataTransfer.SetFKState(jgsy.JGSY_CODE);

								    this.InvokeUpdateOperateLog(string.Format("更新办理数据包{0}!", isCommitted ? "成功" : "失败"));
								    if (!isCommitted)
								    {
									    jgsy.DEP_CODE = "error"; 
								    }
								    this.InvokeUpdateOperateLog(string.Format(" [{0}] 业务数据更新结束!", jgsy.JGSY_NAME));
							    }
							    catch (Exception er)
							    {
								    LogAccess.LogAppException(string.Format("更新 [{0}] 业务数据出错!", jgsy.JGSY_NAME) + er.Message);
								    this.InvokeUpdateOperateLog(string.Format("更新 [{0}] 业务数据出错!", jgsy.JGSY_NAME));
								    jgsy.DEP_CODE = "error";
							    }

							    // Deleting the parent removes the zip, the unpacked subfolder and
							    // anything left by earlier entries.
							    File.Delete(tmpPath);
							    Directory.Delete(tmpPath.Substring(0, tmpPath.LastIndexOf("\\")), true);
						    }
					    }
				    }
			    }
		    }
		    catch (Exception ex)
		    {
			    LogAccess.LogAppException("更新业务数据出错!" + ex.Message);
			    this.InvokeUpdateOperateLog("更新业务数据出错!");
			    if (current != null)
			    {
				    current.DEP_CODE = "error";
			    }
		    }
	    }
		/// <summary>
		/// 更新核编单的业务数据
		/// </summary>
		private void UpdateHBDBusinessData()
		{
			// Mirrors UpdateBusinessData for the bzhz packages, but entries have two fields and
			// the unzip sits inside the per-entry try. Here the outer catch only logs and does not
			// mark a unit.
			try
			{
				this.InvokeUpdateOperateLog("正在更新核编单数据...");
				foreach (JGSYTree jgsy in listJgsyCommon)
				{
					this.InvokeUpdateOperateLog(string.Format("正在检查是否有 [{0}] 更新数据...", jgsy.JGSY_NAME));
					// Clearing DEP_CODE first gives every unit reached in this pass a clean state.
					// The business pass relies on this and only adds "error".
					jgsy.DEP_CODE = "";

					string webServiceResult = DataTransfer.sendBzhzData(jgsy.JGSY_CODE);

					if (webServiceResult.Equals("error"))
					{
						this.InvokeUpdateOperateLog("Web服务访问错误,请检查配置和网络连接!");
						jgsy.DEP_CODE = "error";
						// Units after this break keep whatever DEP_CODE the list was loaded with.
						break;
					}
					if (webServiceResult.Equals(""))
					{
						this.InvokeUpdateOperateLog(string.Format("无 [{0}] 更新业务数据!", jgsy.JGSY_NAME));
						this.InvokeUpdateOperateLog("");
					}
					else
					{
						if (!dataString.Contains(jgsy.JGSY_CODE))
						{
							dataString.Add(jgsy.JGSY_CODE);
						}
						this.InvokeUpdateOperateLog("正在下载业务数据包...");
						string[] tmpApplyDataList = webServiceResult.Split(';');
						for (int i = 0; i < tmpApplyDataList.Length; i++)
						{
							string fileName = tmpApplyDataList[i].Split(',')[0];
							string tybh = tmpApplyDataList[i].Split(',')[1];

							// The FTP path is bs_data/bzhz/<first six characters of
							// JGSY_CODE>/<JGSY_CODE>/<fileName>/<fileName>.zip, and it is saved
							// locally as dump\<fileName>.zip.
							string url = string.Format("{0}/{1}/{2}/{3}/{4}/{5}.zip", "bs_data", "bzhz", jgsy.JGSY_CODE.Substring(0, 6), jgsy.JGSY_CODE, fileName, fileName);

							Mimeza.OrgCertificate.Tools.Ftp ftp = Mimeza.OrgCertificate.BLL.FTPService.GetFtpInstance();
							string tmpPath = applyDataTmpPath + "\\" + fileName + ".zip";//下载到本地临时文件名，此参数为下载的本地临时文件名
							
							if (!Directory.Exists(tmpPath.Substring(0, tmpPath.LastIndexOf("\\"))))
							{
								Directory.CreateDirectory(tmpPath.Substring(0, tmpPath.LastIndexOf("\\")));
							}
							bool br = ftp.DownLoadFile(url, tmpPath);

							if (!br)
							{
								this.InvokeUpdateOperateLog("未在服务器上找到更新的数据包,执行结束!");
								jgsy.DEP_CODE = "error";
								continue;
							}
							else
							{
								try
								{
									this.InvokeUpdateOperateLog("正在解压业务数据包...");
									Directory.CreateDirectory(tmpPath.Substring(0, tmpPath.LastIndexOf(".")));
									SharpZipLibHelper helper = new SharpZipLibHelper();
									helper.UnZipDirectory(tmpPath, tmpPath.Substring(0, tmpPath.LastIndexOf(".")), "");
									IList<SqlParamPair> listCommand = new List<SqlParamPair>();
									this.InvokeUpdateOperateLog("正在更新业务数据...");
									// UpdateHBDData fills listCommand from the unpacked folder;
									// false skips execution and marks the unit failed.
									bool success = new OrgCertificate.CommonCtrl.UpdateBusiness().UpdateHBDData(tmpPath.Substring(0, tmpPath.LastIndexOf(".")), fileName, ref listCommand);

									if (!success)
									{
										this.InvokeUpdateOperateLog("解析接收数据包出错!");
										this.InvokeUpdateOperateLog(string.Format("更新 [{0}] 业务数据出错!", jgsy.JGSY_NAME));

										File.Delete(tmpPath);
										Directory.Delete(tmpPath.Substring(0, tmpPath.LastIndexOf("\\")), true);

										jgsy.DEP_CODE = "error";
										continue;
									}

									bool isCommitted = DBHelperOleDb.ExecuteSqlTran(listCommand);
									if (isCommitted)
									{
										DataTransfer.SetFKState(jgsy.JGSY_CODE);
									}
									this.InvokeUpdateOperateLog(string.Format("更新办理数据包{0}!", isCommitted ? "成功" : "失败"));
									if (!isCommitted)
									{
										jgsy.DEP_CODE = "error";
									}
									this.InvokeUpdateOperateLog(string.Format(" [{0}] 业务数据更新结束!", jgsy.JGSY_NAME));

								}
								catch (Exception er)
								{
									LogAccess.LogAppException(string.Format("更新 [{0}] 业务数据出错!", jgsy.JGSY_NAME) + er.Message);
									this.InvokeUpdateOperateLog(string.Format("更新 [{0}] 业务数据出错!", jgsy.JGSY_NAME));
									jgsy.DEP_CODE = "error";
								}

								// Runs after both success and a caught exception, so each entry
								// that was downloaded leaves no files behind.
								File.Delete(tmpPath);
								Directory.Delete(tmpPath.Substring(0, tmpPath.LastIndexOf("\\")), true);
							}
							
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Reached for errors outside the per-entry try, such as a malformed entry or a
				// short JGSY_CODE; the remaining units of this pass are skipped.
				LogAccess.LogAppException("更新业务数据出错!" + ex.Message);
				this.InvokeUpdateOperateLog("更新业务数据出错!");
			}
		}
	    #endregion
    }

}

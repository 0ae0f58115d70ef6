/*
 * Lets the user pick a zipped data package, checks that it holds a usable DATA\zyjgbzsmz.mdb, and
 * then replaces the live database and the attachment folder with its contents. Picking a file
 * extracts it next to the executable only to validate it. Starting the import extracts it again
 * under the dump folder and hands the DATA and PIC paths to a BackgroundWorker. On the worker,
 * StartImportData backs up the live database, CreateImportSql swaps in the new one (the backup is
 * restored if that fails), the pictures are recopied and the first stored user name is saved as
 * the remembered login. Worker code reaches the controls only through the Invoke* methods, and
 * initialResult carries the outcome to bgWorker_RunWorkerCompleted, which closes the form on
 * success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate
{
	public class frmImportInitData : XtraForm
	{
		/// <summary>
		/// Matches the signature of btnCloseForm_Click so InvokeCloseForm can marshal that handler
		/// to the UI thread.
		/// </summary>
		private delegate void DeleCloseForm(object sender, EventArgs e);

		private const string STRING_FORMAT = "{0}{1}";

		private const string NAVIGATION_XML_FILE_NAME = "\\Navigation.xml";

		private const string SELECT_NODE_PATH = "Navigations/SystemManageNavigations/Navigation";

		private const string TABLE_IMPORT_MSG = "正在进行<{0}>表数据导入....";

		private const string IMPORT_DATA_ERROR_AND_DATA_INIT_FAILED_MSG = "数据表<{0}>导入过程出现错误,数据初始化失败!";

		private IContainer components = null;

		private LabelControl labelControl1;

		private SimpleButton btnStartImportData;

		private SimpleButton btnCloseForm;

		private ProgressBarControl progressBar;

		private LabelControl lblImportProgress;

		private ButtonEdit btnSelectDBFile;

		/// <summary>
		/// Written by the worker in DoWork and read in bgWorker_RunWorkerCompleted, which runs only
		/// after DoWork has returned.
		/// </summary>
		private bool initialResult = false;

		private Dictionary<string, IList<SqlParamPair>> dictImportDataSql = new Dictionary<string, IList<SqlParamPair>>();

		private frmLogin frmlogin;

		/// <summary>
		/// Set from the first JG_SYDW_USER row. When the table is empty it keeps its earlier value,
		/// null at first, and is saved either way.
		/// </summary>
		private string newUserName;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The start button is left enabled here, so until a pick has been validated,
		/// btnStartImportData_Click only checks that some path was chosen.
		/// </summary>
		private void InitializeComponent()
		{
			SerializableAppearanceObject serializableAppearanceObject = new SerializableAppearanceObject();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmImportInitData));
			this.labelControl1 = new LabelControl();
			this.btnStartImportData = new SimpleButton();
			this.btnCloseForm = new SimpleButton();
			this.progressBar = new ProgressBarControl();
			this.lblImportProgress = new LabelControl();
			this.btnSelectDBFile = new ButtonEdit();
			((ISupportInitialize)this.progressBar.Properties).BeginInit();
			((ISupportInitialize)this.btnSelectDBFile.Properties).BeginInit();
			base.SuspendLayout();
			this.labelControl1.Location = new Point(12, 16);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new Size(112, 14);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "请选择导入的数据包:";
			this.btnStartImportData.Location = new Point(93, 72);
			this.btnStartImportData.Name = "btnStartImportData";
			this.btnStartImportData.Size = new Size(77, 23);
			this.btnStartImportData.TabIndex = 3;
			this.btnStartImportData.Text = "开始导入";
			this.btnStartImportData.Click += new EventHandler(this.btnStartImportData_Click);
			this.btnCloseForm.Location = new Point(204, 72);
			this.btnCloseForm.Name = "btnCloseForm";
			this.btnCloseForm.Size = new Size(77, 23);
			this.btnCloseForm.TabIndex = 4;
			this.btnCloseForm.Text = "关闭窗口";
			this.btnCloseForm.Click += new EventHandler(this.btnCloseForm_Click);
			this.progressBar.Location = new Point(9, 138);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(352, 18);
			this.progressBar.TabIndex = 5;
			this.lblImportProgress.Location = new Point(12, 108);
			this.lblImportProgress.Name = "lblImportProgress";
			this.lblImportProgress.Size = new Size(96, 14);
			this.lblImportProgress.TabIndex = 6;
			this.lblImportProgress.Text = "导入初始化数据...";
			this.btnSelectDBFile.EditValue = "";
			this.btnSelectDBFile.Location = new Point(11, 41);
			this.btnSelectDBFile.Name = "btnSelectDBFile";
			this.btnSelectDBFile.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Glyph, "选择", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject, "", null, null, true)
			});
			this.btnSelectDBFile.Properties.ReadOnly = true;
			this.btnSelectDBFile.Size = new Size(350, 21);
			this.btnSelectDBFile.TabIndex = 7;
			this.btnSelectDBFile.Click += new EventHandler(this.btnSelectDBFile_Click);
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(374, 177);
			base.Controls.Add(this.btnSelectDBFile);
			base.Controls.Add(this.lblImportProgress);
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.btnCloseForm);
			base.Controls.Add(this.btnStartImportData);
			base.Controls.Add(this.labelControl1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmImportInitData";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "导入初始化数据包";
			this.FormClosing += new FormClosingEventHandler(this.frmImportInitData_FormClosing);
			((ISupportInitialize)this.progressBar.Properties).EndInit();
			((ISupportInitialize)this.btnSelectDBFile.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The login form is kept so that a permitted close can rerun its load handler.
		/// </summary>
		public frmImportInitData(frmLogin login)
		{
			this.InitializeComponent();
			this.frmlogin = login;
		}

		/// <summary>
		/// Validates a chosen package by extracting it to a folder named after the file in the
		/// application directory, checking for DATA\zyjgbzsmz.mdb, asking IsNewDataAccess about it
		/// and then deleting that folder. Any exception, a missing file or a false answer disables
		/// the start button.
		/// </summary>
		private void btnSelectDBFile_Click(object sender, EventArgs e)
		{
			bool isValid = true;
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "所有文件(*.*)|*.*|Microsoft Office Access数据库(*.mdb;*.accdb)|*.mdb;*.accdb";
			// FilterIndex is 1-based, so the all-files entry is preselected.
			openFileDialog.FilterIndex = 1;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.btnSelectDBFile.Text = openFileDialog.FileName;
				string sourceFileName = openFileDialog.FileName;
				Mimeza.OrgCertificate.Tools.SharpZipLibHelper sharpZipLibHelper = new Mimeza.OrgCertificate.Tools.SharpZipLibHelper();
				string fileName = Path.GetFileName(sourceFileName);
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(sourceFileName);
				string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
				try
				{
					sharpZipLibHelper.UnZipDirectory(sourceFileName, baseDirectory + "//" + fileNameWithoutExtension, "");
					string packageDbFile = baseDirectory + "//" + fileNameWithoutExtension + "//DATA//zyjgbzsmz.mdb";
					if (File.Exists(packageDbFile))
					{
						if (!ImportInitDataService.IsNewDataAccess(packageDbFile))
						{
							isValid = false;
						}
					}
					else
					{
						isValid = false;
					}
					Directory.Delete(baseDirectory + "//" + fileNameWithoutExtension, true);
				}
				catch (Exception)
				{
					isValid = false;
				}
				if (!isValid)
				{
					this.btnStartImportData.Enabled = false;
					MessageBoxShow.Error("初始化数据包不正确,请重新选择!");
				}
				else
				{
					this.btnStartImportData.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Asks for confirmation, extracts the package again and runs the import on a
		/// BackgroundWorker so the window keeps repainting while the progress bar moves from 0 to
		/// 100 through the fixed steps set in StartImportData.
		/// </summary>
		private void btnStartImportData_Click(object sender, EventArgs e)
		{
			if (this.btnSelectDBFile.Text.Trim().Equals(""))
			{
				MessageBoxShow.Error("请先选择数据文件!");
			}
			else if (MessageBoxShow.Confirm("导入新数据会彻底覆盖原数据,确定要进行导入吗?") == DialogResult.OK)
			{
				this.progressBar.Properties.Maximum = 100;
				this.progressBar.Position = 0;
				string newPath = this.UnzipData();
				string newDBPath = "";
				string picPath = "";
				// UnzipData returns the literal "error" as its failure marker, so that string has
				// to stay in step with it.
				if (newPath == "error")
				{
					MessageBoxShow.Error("初始化数据包不正确,请重新选择!");
					LogAccess.Log("初始化数据包不正确,请重新选择...");
				}
				else
				{
					//文件夹数组
					string[] directories = Directory.GetDirectories(newPath);
					// Only top-level DATA and PIC folders are looked for. If DATA is absent,
					// newDBPath stays empty, File.Copy in CreateImportSql throws, and
					// StartImportData restores the backup.
					for (int i = 0; i < directories.Length; i++)
					{
						string directory = directories[i];
						if (Path.GetFileName(directory).Equals("DATA"))
						{
							// The database is DATA\zyjgbzsmz.mdb, the file the package was checked for
							// when it was chosen; other files in DATA are not used.
							newDBPath = directory + "//zyjgbzsmz.mdb";
						}
						else if (Path.GetFileName(directory).Equals("PIC"))
						{
							picPath = directory;
						}
					}
					IList<Control> listCtrl = new List<Control>();
					listCtrl.Add(this.btnSelectDBFile);
					listCtrl.Add(this.btnStartImportData);
					listCtrl.Add(this.btnCloseForm);
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.DoWork += delegate (object sender1, DoWorkEventArgs e1)
					{
						// Disabling btnCloseForm here also makes FormClosing refuse to close the
						// window until the finally block enables it again.
						this.InvokeSetControlEnable(listCtrl, false);
						// The controls are enabled again even when the import throws (for example
						// when the live database cannot be copied), so the window can be closed.
						try
						{
							this.initialResult = this.StartImportData(newDBPath, picPath);
							if (this.initialResult)
							{
								// The extracted copy is removed only after a successful import;
								// after a failure it stays under dump until UnzipData clears a
								// folder of the same name.
								Directory.Delete(newPath, true);
							}
						}
						finally
						{
							this.InvokeSetControlEnable(listCtrl, true);
						}
					};
					backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
					backgroundWorker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Extracts the chosen package into dump\&lt;name without extension&gt; in the application
		/// directory and returns that path, or "error" when extraction throws. For C:\pkg\init.zip
		/// the result is &lt;base&gt;dump//init. Leftovers of the same name are deleted first so
		/// old files cannot mix with the new ones.
		/// </summary>
		private string UnzipData()
		{
			LogAccess.Log("开始解压初始化数据...");
			string result = string.Empty;
			string fileName = this.btnSelectDBFile.Text;
			string filePath = Path.GetFileName(fileName) + ".zip";
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
			string dumpPath = AppDomain.CurrentDomain.BaseDirectory + "dump";
			if (!Directory.Exists(dumpPath))
			{
				Directory.CreateDirectory(dumpPath);
			}
			if (File.Exists(dumpPath + "//" + filePath))
			{
				File.Delete(dumpPath + "//" + filePath);
			}
			if (Directory.Exists(dumpPath + "//" + fileNameWithoutExtension))
			{
				Directory.Delete(dumpPath + "//" + fileNameWithoutExtension, true);
			}
			Mimeza.OrgCertificate.Tools.SharpZipLibHelper sharpZipLibHelper = new Mimeza.OrgCertificate.Tools.SharpZipLibHelper();
			try
			{
				sharpZipLibHelper.UnZipDirectory(fileName, dumpPath + "//" + fileNameWithoutExtension, "");
				result = dumpPath + "//" + fileNameWithoutExtension;
			}
			catch (Exception ex)
			{
				result = "error";
				LogAccess.Log("解压初始化数据出现异常" + ex.ToString());
			}
			LogAccess.Log("初始化数据解压成功...");
			return result;
		}

		/// <summary>
		/// Runs on the thread that called RunWorkerAsync, the UI thread here, so the Invoke* calls
		/// take their direct branch. On success the form closes once the message is answered with
		/// OK; on failure it stays open with the progress reset to 0.
		/// </summary>
		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.initialResult)
			{
				if (MessageBoxShow.Info(Constant.DATA_INIT_SUCCESS_MSG) == DialogResult.OK)
				{
					this.InvokeCloseForm();
				}
			}
			else
			{
				this.InvokeUpdateImportProgress(Constant.DATA_INIT_FAILED_MSG, 0);
			}
		}

		/// <summary>
		/// The backup must exist before CreateImportSql deletes the live database, because it is
		/// the only source for the restore on failure.
		/// </summary>
		private bool StartImportData(string initDBPath, string picPath)
		{
			this.InvokeUpdateImportProgress(Constant.CURRENT_OLD_DATA_BACKUP_MSG, 5);
			LogAccess.Log("正在备份原有数据库...");
			// currentDbPath is the live database and backupDbPath its backup, both at the root of the drive letter
			// Global.Ukeypf, with file names read from app settings.
			string currentDbPath = string.Format(STRING_FORMAT, Global.Ukeypf + ":\\", ConfigurationManager.AppSettings[Constant.CURRENT_DB_NAME]);
			string backupDbPath = string.Format(STRING_FORMAT, Global.Ukeypf + ":\\", ConfigurationManager.AppSettings[Constant.BACKUP_DB_NAME]);
			FileInfo fileInfo = new FileInfo(backupDbPath);
			// A read-only backup is made writable first, since File.Delete throws on read-only
			// files; on a missing file File.Delete does nothing.
			if (fileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1)
			{
				fileInfo.Attributes = FileAttributes.Normal;
			}
			File.Delete(backupDbPath);
			this.InvokeUpdateImportProgress(Constant.CURRENT_READ_IMPORT_DATA_MSG, 15);
			// File.Copy without overwrite needs the target gone, hence the delete above.
			File.Copy(currentDbPath, backupDbPath);
			this.InvokeUpdateImportProgress("正在执行数据库校检...", 30);
			if (!this.CreateImportSql(initDBPath, currentDbPath))
			{
				if (File.Exists(currentDbPath))
				{
					File.Delete(currentDbPath);
				}
				File.Copy(backupDbPath, currentDbPath);
				return false;
			}
			try
			{
				this.InvokeUpdateImportProgress("正在导入附件信息...", 80);
				string picFolder = Global.Ukeypf + ":\\OPDATA\\PIC";
				// The folder is emptied by deleting and recreating it; an absent one is created.
				if (Directory.Exists(picFolder))
				{
					Directory.Delete(picFolder, true);
				}
				Directory.CreateDirectory(picFolder);
				// An empty picPath means the package had no PIC folder, which leaves the
				// attachment folder empty.
				if (picPath != "")
				{
					string[] files = Directory.GetFiles(picPath);
					string fileName = "";
					for (int i = 0; i < files.Length; i++)
					{
						string file = files[i];
						fileName = Path.GetFileName(file);
						File.Copy(file, picFolder + "\\" + fileName, true);
					}
				}
			}
			catch (Exception ex)
			{
				// Attachment copy failures are only logged, and the import still counts as
				// successful.
				LogAccess.Log("附件数据导入失败：" + ex.ToString());
			}
			this.InvokeUpdateImportProgress("正在获取用户登录名称...", 90);
			LogAccess.Log("正在获取用户登录名称...");
			string sql = "SELECT t.JS_USER_NAME,t.JS_USER_PASSWORD FROM JG_SYDW_USER AS t ";
			// Only the first row's user name is used; with several rows, the choice depends on the
			// order in which the query returns them.
			System.Data.DataTable dataTable = DBHelperOleDb.Query(sql).Tables[0];
			if (dataTable.Rows.Count > 0)
			{
				this.newUserName = dataTable.Rows[0]["JS_USER_NAME"].ToString();
			}
			LogAccess.Log("正在设置用户登录名称...");
			AppConfig.SetValue(Constant.REMEMBERED_USER_NAME, this.newUserName);
			AppConfig.SetValue(Constant.IS_REMEMBER_USER_NAME, Constant.TRUE);
			LogAccess.Log("初始化数据成功...");
			this.InvokeUpdateImportProgress(Constant.DATA_INIT_SUCCESS_MSG, 100);
			return true;
		}

		private void SetNavigationAttribute()
		{
			sys_configureService configureService = new sys_configureService();
			Mimeza.OrgCertificate.Model.sys_configure configByType = configureService.GetConfigByType(Constant.SYSTYPE);
			if (configByType.SCONF_FLAG.Equals(Constant.ZERO_STRING))
			{
				XmlDocument xmlDocument = new XmlDocument();
				string navigationFile = Global.AppPath + NAVIGATION_XML_FILE_NAME;
				xmlDocument.Load(navigationFile);
				XmlNodeList xmlNodeList = xmlDocument.SelectNodes(SELECT_NODE_PATH);
				XmlNode xmlNode = xmlNodeList.Item(2);
				xmlNode.Attributes[Constant.VISIBLE].Value = Constant.FALSE;
				xmlDocument.Save(navigationFile);
			}
		}

		/// <summary>
		/// Replaces the live database with the package copy, then calls UpdateWJLJ with the same
		/// PIC folder that StartImportData fills. The inner catch warns the user and rethrows, so
		/// every failure ends in the outer catch, which logs it and returns false so that
		/// StartImportData restores the backup.
		/// </summary>
		private bool CreateImportSql(string newDBPath, string currDBPath)
		{
			bool result;
			try
			{
				try
				{
					File.Delete(currDBPath);
					this.InvokeUpdateImportProgress("正在执行数据备份...", 60);
					File.Copy(newDBPath , currDBPath);
					this.InvokeUpdateImportProgress("正在执行数据库更新...", 75);
					LogAccess.Log("正在执行数据库更新...");
					FileInfo fileInfo = new FileInfo(currDBPath);
					// Applies the same ReadOnly check used for the backup to the fresh copy before
					// UpdateWJLJ runs.
					if (fileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1)
					{
						fileInfo.Attributes = FileAttributes.Normal;
					}
					ZJ_WJYSService zJ_WJYSService = new ZJ_WJYSService();
					zJ_WJYSService.UpdateWJLJ(Global.Ukeypf + ":\\OPDATA\\PIC");
					LogAccess.Log("正在更新附件路径...");
				}
				catch (Exception innerEx)
				{
					MessageBoxShow.Warning("当前数据库文件被占用，请稍后");
					LogAccess.Log("更新附件路径出现异常" + innerEx.ToString());
					throw;
				}
				result = true;
			}
			catch (Exception ex)
			{
				// May run on the worker thread; the control is re-enabled through Invoke.
				this.InvokeSetControlEnable(new List<Control> { this.btnCloseForm }, true);
				LogAccess.Log("数据初始化失败：" + ex.ToString());
				LogAccess.LogAppException(Constant.DATA_INIT_FAIL_MSG + ex.Message);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Invoke blocks the worker until the handler has run on the UI thread; the two-element
		/// array passes null for both sender and e.
		/// </summary>
		public void InvokeCloseForm()
		{
			if (base.InvokeRequired)
			{
				DeleCloseForm method = new DeleCloseForm(this.btnCloseForm_Click);
				base.Invoke(method, new object[2]);
			}
			else
			{
				this.btnCloseForm_Click(null, null);
			}
		}

		/// <summary>
		/// Checks InvokeRequired so it can be called from the worker and from the UI thread alike;
		/// Invoke waits until the label and bar have been updated.
		/// </summary>
		public void InvokeUpdateImportProgress(string logTxt, int position)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new DelegateUpdateProgress(this.UpdateImportProgress), new object[]
				{
					logTxt,
					position
				});
			}
			else
			{
				this.UpdateImportProgress(logTxt, position);
			}
		}

		public void UpdateImportProgress(string logTxt, int position)
		{
			this.lblImportProgress.Text = logTxt;
			this.progressBar.Position = position;
		}

		public void InvokeSetControlEnable(IList<Control> listCtrl, bool enable)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new DelegateSetCtrlEnable(this.SetControlEnable), new object[]
				{
					listCtrl,
					enable
				});
			}
			else
			{
				this.SetControlEnable(listCtrl, enable);
			}
		}

		public void SetControlEnable(IList<Control> listCtrl, bool enable)
		{
			foreach (Control ctrl in listCtrl)
			{
				ctrl.Enabled = enable;
			}
		}

		private void btnCloseForm_Click(object sender, EventArgs e)
		{
			// frmLogin_Load runs from FormClosing when Close succeeds.
			base.Close();
			base.Dispose();
		}

		/// <summary>
		/// btnCloseForm is disabled only while an import's DoWork runs, so the close is cancelled
		/// during an import. Otherwise the login form's load handler is rerun with null arguments.
		/// </summary>
		private void frmImportInitData_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!this.btnCloseForm.Enabled)
			{
				e.Cancel = true;
				MessageBoxShow.Info(Constant.INIT_DATA_AND_CANOT_CLOSE_FRM_MSG);
			}
			else frmlogin.frmLogin_Load(null, null);
		}
	}
}

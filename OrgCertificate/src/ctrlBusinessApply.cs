/*
 * Lets the user pick units in a tree and, for each picked unit, builds a set of XML files from
 * local database tables, zips them in a working folder and moves the unit's pending business rows
 * to the next state. InitData binds the tree to the units returned for the current user name. It
 * then uses a BackgroundWorker to look up each unit's state and set its state image, and only
 * units that end up with the unchecked image can be toggled by clicking. The apply button starts a
 * second worker: GetApplyJgsyCommon gathers the checked records into listJgsyCommon,
 * StartApplyData walks them, and the completion handler reads applyState and the DEP_CODE error
 * markers to report counts. All XML builders share the xmlDoc field, so each file must be started,
 * filled and saved before the next one is started. Log lines and button states reach the UI thread
 * through Invoke wrappers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Xml;
using System.IO;
using Mimeza.OrgCertificate.Tools;
using System.Data.OleDb;
using System.Data;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.BLL;
using DevExpress.XtraPrinting;
using OrgCertificate.CommonCtrl;

namespace OrgCertificate
{
    public partial class ctrlBusinessApply : ModuleControlBase
    {
        /// <summary>
        /// Recomputed on every read as the application path plus \dump. InitData creates this
        /// folder, and each unit's working folder and zip are placed inside it.
        /// </summary>
        private string applyDataTmpPath
        {
            get
            {
                return Global.AppPath + @"\dump";
            }
        }
        /// <summary>
        /// Single document shared by every XML builder. InitXML and InitXMLYWSB replace it, and the
        /// Insert methods and the Save calls act on whatever it holds at that moment.
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// Rebuilt by GetApplyJgsyCommon on each apply. StartApplyData reads it, and the completion
        /// handler uses it for the success and failure counts.
        /// </summary>
        private List<JGSYTree> listJgsyCommon;
        /// <summary>
        /// The foreach in StartApplyData declares a local with the same name, which hides this
        /// field inside that loop.
        /// </summary>
        private Mimeza.OrgCertificate.Model.JGSYTree jgsyTree = Mimeza.OrgCertificate.BLL.Global.JgsyTree;
        /// <summary>
        /// Result code of the last apply run. It is set to 1 when a run starts and to -4 when no
        /// unit is checked, and bgWorker_RunWorkerCompleted picks its message from it.
        /// </summary>
        private int applyState { get; set; }
        private OrgCertificate.CommonCtrl.SystemConfigChange cofig = new OrgCertificate.CommonCtrl.SystemConfigChange();
        /// <summary>
        /// The wait dialog is created before the controls are built. InitData later sets its text,
        /// and the completion handler of the status worker closes it.
        /// </summary>
        public ctrlBusinessApply()
        {
            //窗体提示
            WaitingScreen.CreateWaitDialog();

            InitializeComponent();
        }
        
        public override void InitData()
        {
            WaitingScreen.SetWaitDialogDescription("正在查询单位的申报状态...");
            // The log is cleared each time the module data is loaded, not only by the clear
            // button.
            txtApplyLog.Text = string.Empty;
            //创建文件夹，用于保存用户数据XML包
            if (!Directory.Exists(applyDataTmpPath))
            {
                Directory.CreateDirectory(applyDataTmpPath);
            }

            JGSYTreeService jgsyTreeService = new JGSYTreeService();
            List<JGSYTree> lstJgsyTree = jgsyTreeService.GetExportJgsyTree(Global.User.JS_USER_NAME);
            // The designer gives the tree no columns, so one is added here and then bound to
            // JGSY_NAME once the data source and key fields are set.
            treeListJgsyCommon.Columns.Add();
            treeListJgsyCommon.Columns[0].Visible = true;
            treeListJgsyCommon.DataSource = lstJgsyTree;
            treeListJgsyCommon.KeyFieldName = "JGSY_CODE";
            treeListJgsyCommon.ParentFieldName = "JGSY_PARENT_CODE";
            treeListJgsyCommon.Columns[0].FieldName = "JGSY_NAME";
            treeListJgsyCommon.ExpandAll();
            // Check boxes stay off. Selection is shown only through the state images from
            // TreeListImageState, which the mouse handler switches.
            treeListJgsyCommon.OptionsView.ShowCheckBoxes = false;
            treeListJgsyCommon.StateImageList = TreeListImageState.GetImageList();

            treeListJgsyCommon.Columns[0].OptionsColumn.AllowEdit = false;
            // Until the worker replaces them, top-level nodes show the Loading image and every
            // deeper node shows the NotInformationButton image.
            foreach (TreeListNode subNode in treeListJgsyCommon.Nodes)
            {
                subNode.StateImageIndex = (int)TreeNodeCheckImage.Loading;
                BindApplyStateChild(subNode, true);
            }

            //启动一个线程检查机构业务上报状态
            BackgroundWorker bgWorker = new BackgroundWorker();
            // Runs off the UI thread. Each image change goes through Invoke, while the service
            // calls block only the worker.
            bgWorker.DoWork += new DoWorkEventHandler((sender1, e1) =>
            {
                // Both buttons stay disabled while states are fetched. The mouse handler also
                // ignores clicks while btnApply is disabled, so no unit can be checked before its
                // state is known.
                InvokeSetControlEnable(false);
                foreach (TreeListNode subNode in treeListJgsyCommon.Nodes)
                {
                    string jgsy_code = subNode.GetValue("JGSY_CODE").ToString();

                    bool isApply = jgsyTreeService.GetApplyState(jgsy_code);
                    // A true state gives the unchecked image, which the mouse handler lets the
                    // user toggle. A false state gives the question mark, which it ignores, so
                    // such a unit cannot be picked.
                    if (isApply)
                    {
                        // Invoke blocks the worker until the image has been set on the UI thread.
                        Invoke(new MethodInvoker(delegate { subNode.StateImageIndex = (int)TreeNodeCheckImage.UnCheckedBranch; }));
                    }
                    else
                    {
                        Invoke(new MethodInvoker(delegate { subNode.StateImageIndex = (int)TreeNodeCheckImage.QuestionMark; }));
                    }
                    // Descendants are looked up after their top-level node, depth first, before
                    // the next top-level node is queried.
                    BindApplyStateChild(subNode, false);
                }
            });
            // The controls are enabled and the wait dialog closed when the worker ends, also when a
            // state cannot be fetched; that error is shown.
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((sender1, e1) =>
            {
                InvokeSetControlEnable(true);
                WaitingScreen.CloseWaitDialog();
                if (e1.Error != null)
                {
                    MessageBoxShow.Error("查询单位的申报状态失败!" + e1.Error.Message);
                }
            });

            // InitData returns at once. The tree stays usable for display while the worker fills
            // in the states.
            bgWorker.RunWorkerAsync();

        }

        /// <summary>
        /// When isLoading is true, every descendant gets the loading image without any query. When
        /// it is false, each descendant's state is looked up and its image is set from the result
        /// on the UI thread.
        /// Recursion covers the full depth.
        /// </summary>
        private void BindApplyStateChild(TreeListNode treeNode, bool isLoading)
        {
            foreach (TreeListNode subNode in treeNode.Nodes)
            {
                if (isLoading)
                {
                    subNode.StateImageIndex = (int)TreeNodeCheckImage.NotInformationButton;
                }
                else
                {
                    string jgsy_code = subNode.GetValue("JGSY_CODE").ToString();

                    // A new service instance is created for each descendant looked up.
                    JGSYTreeService jgsyTreeService = new JGSYTreeService();
                    bool isApply = jgsyTreeService.GetApplyState(jgsy_code);
                    if (isApply)
                    {
                        Invoke(new MethodInvoker(delegate { subNode.StateImageIndex = (int)TreeNodeCheckImage.UnCheckedBranch; }));
                    }
                    else
                    {
                        Invoke(new MethodInvoker(delegate { subNode.StateImageIndex = (int)TreeNodeCheckImage.QuestionMark; }));
                    }
                }

                // The recursive call comes after the node's own image is set, so a parent is
                // always updated before its children.
                BindApplyStateChild(subNode, isLoading);
            }
        }

        /// <summary>
        /// This collects every node whose state image shows it as checked, at any depth, in tree
        /// order. The list holds the tree's own records, so StartApplyData clears each unit's
        /// earlier error marker before the unit is handled.
        /// </summary>
        private void GetApplyJgsyCommon()
        {
            // A fresh list on each run, so units picked in an earlier apply are not carried over.
            listJgsyCommon = new List<JGSYTree>();
            foreach (TreeListNode treeNode in treeListJgsyCommon.Nodes)
            {
                // Only CheckedBranch counts. The mouse handler only ever sets that checked image,
                // so a node showing CheckedLeaf is not collected.
                if (treeNode.StateImageIndex == (int)TreeNodeCheckImage.CheckedBranch)
                {
                    // GetDataRecordByNode returns the bound JGSYTree object, so the DEP_CODE
                    // changes in StartApplyData are made on the tree's own data.
                    listJgsyCommon.Add(treeListJgsyCommon.GetDataRecordByNode(treeNode) as JGSYTree);
                }

                if (treeNode.HasChildren)
                {
                    GetApplyJgsyCommon(treeNode);
                }
            }
        }

        /// <summary>
        /// Recursive helper that appends to the same listJgsyCommon field, so the parameterless
        /// overload must have created the list first.
        /// </summary>
        private void GetApplyJgsyCommon(TreeListNode treeNode)
        {
            foreach (TreeListNode subNode in treeNode.Nodes)
            {
                if (subNode.StateImageIndex == (int)TreeNodeCheckImage.CheckedBranch)
                {
                    listJgsyCommon.Add(treeListJgsyCommon.GetDataRecordByNode(subNode) as JGSYTree);
                }

                if (subNode.HasChildren)
                {
                    GetApplyJgsyCommon(subNode);
                }
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Set before the worker starts, so the completion handler reports counts unless the
            // worker changes it to -4.
            applyState = 1;            
            WaitingScreen.SetWaitDialogDescription("开始申报数据...");
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler((object bgSender, DoWorkEventArgs bgE) =>
            {
                InvokeSetControlEnable(false);
                GetApplyJgsyCommon();
                // With nothing checked, applyState -4 makes the completion handler show a prompt
                // instead of counts.
                if (listJgsyCommon.Count == 0)
                {
                    applyState = -4; //未选择业务申报机构
                    InvokeSetControlEnable(true);
                    return;
                }
                else
                {
                    // StartApplyData catches its own exceptions, so the buttons are re-enabled
                    // after it even when a unit throws.
                    StartApplyData();
                    InvokeSetControlEnable(true);
                }
            });
            // The shared handler runs after DoWork returns, on the thread that started the worker,
            // and closes the wait dialog.
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.RunWorkerAsync();
        }
        
        /// <summary>
        /// For each collected unit, the method refuses the unit when HasUnfinishedApply is true.
        /// Otherwise it reads the unit's BNS_STATE '1' business row, writes the configured XML
        /// files and business.xml into a working folder, and zips that folder. It then sets the
        /// business rows to state 2 through UpdateState and deletes the folder and the zip. A
        /// failure is recorded by setting DEP_CODE to "error" on the unit's record.
        /// </summary>
        private void StartApplyData()
        {
            // One exception stops the whole loop. The unit being handled and the units not yet
            // reached are then marked as failed.
            int applyIndex = 0;
            try
            {
                foreach (JGSYTree jgsyTree in listJgsyCommon)
                {
                    // IndexOf gives the position that the catch block uses to mark this unit and
                    // every later one.
                    applyIndex = listJgsyCommon.IndexOf(jgsyTree);
                    jgsyTree.DEP_CODE = "";
                    //顶级机构JGSY_TYPE
                    string jgsy_code = jgsyTree.JGSY_CODE;
                    string jgsy_type = jgsyTree.JGSY_TYPE;

                    // A refused unit gets no working folder and no database change.
                    if (HasUnfinishedApply(jgsy_code) == true)
                    {
                        InvokeUpdateOperateLog(string.Format(" 【{0}】 因上次申报业务未结束不能再进行业务申报，请先进行业务更新!", jgsyTree.JGSY_NAME));
                        jgsyTree.DEP_CODE = "error";
                    }
                    else
                    {
                        InvokeUpdateOperateLog(string.Format("开始 【{0}】 业务申报...", jgsyTree.JGSY_NAME));

                        //创建用于上报业务数据的子目录
                        string selectBusinessSql = "SELECT * FROM business WHERE JGSY_CODE='" + EscapeSql(jgsyTree.JGSY_CODE) + "' AND BNS_STATE='1'";
                        // Only the first BNS_STATE '1' row supplies the id. With no such row
                        // businessId stays empty, and the names below end in "-sbsjb-".
                        DataTable dtBusiness = DBHelperOleDb.Query(selectBusinessSql).Tables[0];
                        string businessId = "";
                        if (dtBusiness != null && dtBusiness.Rows.Count > 0)
                        {
                            businessId = dtBusiness.Rows[0]["BNS_ID"].ToString();
                        }

                        // Example: code A01 with business id 7 gives A01-sbsjb-7, so the folder is
                        // dump\A01-sbsjb-7 and the zip is dump\A01-sbsjb-7.zip.
                        string fileName = string.Format("{0}-sbsjb-{1}", jgsy_code, businessId);
                        string folderPath = applyDataTmpPath + @"\" + fileName;
                        // A leftover folder from an earlier run is removed first, so stale XML
                        // files are not zipped with the new ones.
                        if (Directory.Exists(folderPath))
                        {
                            Directory.Delete(folderPath, true);
                        }
                        Directory.CreateDirectory(folderPath);

                        //创建xml数据
                        InvokeUpdateOperateLog("正在生成业务申报数据包...");
                        // A false result here marks the unit as failed and skips it.
                        if (!CreateXMLZipPackage(jgsy_code, jgsy_type, folderPath, businessId))
                        {
                            InvokeUpdateOperateLog("生成业务申报数据包出现异常!");
                            InvokeUpdateOperateLog(string.Format("【{0}】 业务申报结束!", jgsyTree.JGSY_NAME));
                            jgsyTree.DEP_CODE = "error";
                            continue;
                        }
                        else
                        {
                            InvokeUpdateOperateLog("生成业务申报数据包成功!");
                            string configPath = "business.xml";
                            string configRoot = "business";
                            // InitXMLYWSB replaces the shared xmlDoc, so the business.xml
                            // document has to be built and saved before anything else calls an
                            // XML builder. It is saved before the folder is zipped, so the
                            // package holds it.
                            InitXMLYWSB(configRoot);
                            string tagName = "business_object";
                            string TAG_PATH = "/" + configRoot + @"/" + tagName;
                            // business.xml is written only when the business query found rows.
                            // Otherwise the package holds only the files from CreateXMLZipPackage.
                            if (dtBusiness != null)
                            {
                                if (dtBusiness.Rows.Count > 0)
                                {
                                    InsertDataToXML(TAG_PATH, tagName, dtBusiness);
                                    xmlDoc.Save(folderPath + @"\" + configPath);
                                }
                            }
                            // The zip sits next to the folder and carries its name plus .zip.
                            string zipFileName = folderPath + ".zip";
                            SharpZipLibHelper zipClass = new SharpZipLibHelper();
                            zipClass.Compress(folderPath, zipFileName, true);
                            //上传业务上报数据包

                            InvokeUpdateOperateLog("正在上传业务申报数据包...");
                            bool isSuccess = true;
                            if (!isSuccess)
                            {
                                InvokeUpdateOperateLog("上传业务申报数据包失败，业务申报失败!");
                                InvokeUpdateOperateLog(string.Format("【{0}】 业务申报结束...", jgsyTree.JGSY_NAME));
                                jgsyTree.DEP_CODE = "error";
                            }
                            else
                            {
                                InvokeUpdateOperateLog("申报数据包已成功上传服务器...");
                                //调用WebService
                                InvokeUpdateOperateLog("正在调用WebService接口解析数据包...");

                                string isSuccess1 = "succese";
                                if (isSuccess1.Equals("succese"))
                                {
                                    InvokeUpdateOperateLog("WebService解析数据包成功...");

                                    // Moves the unit's business rows from BNS_STATE '1' to '2'.
                                    UpdateState(5, jgsyTree.JGSY_CODE);

                                    InvokeUpdateOperateLog(string.Format("【{0}】 业务申报结束!", jgsyTree.JGSY_NAME));
                                }
                                else
                                {
                                    InvokeUpdateOperateLog("WebService解析数据包失败，业务申报失败!");
                                    InvokeUpdateOperateLog(string.Format("【{0}】 业务申报结束...", jgsyTree.JGSY_NAME));
                                    jgsyTree.DEP_CODE = "error";
                                }
                            }

                            // The folder and zip are removed for every unit that reaches this
                            // point. A unit skipped earlier by a package failure keeps its folder,
                            // which the next run deletes before creating it again.
                            Directory.Delete(folderPath, true);
                            File.Delete(folderPath + ".zip");
                        }
                    }
                }
                InvokeUpdateOperateLog("所有机构业务数据申报结束!");
            }
            catch (Exception excp)
            {
                // After an exception no later unit is attempted; the loop has already been left.
                InvokeUpdateOperateLog("申报过程出现异常..." + excp.Message);
                // Example: with 5 units and an exception on the third (applyIndex 2), the units at
                // indexes 2, 3 and 4 are marked, and the first two keep their result.
                for (int i = applyIndex; i < listJgsyCommon.Count; i++)
                {
                    listJgsyCommon[i].DEP_CODE = "error";
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, so a'b becomes
        /// a''b. A null stays null, and both concatenation and string.Format turn it into an empty
        /// string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the service's existence check for the unit code unchanged. StartApplyData
        /// refuses the unit when it is true.
        /// </summary>
        private bool HasUnfinishedApply(string jgsyCode)
        {
            BUSINESSService businessService = new BUSINESSService();
            bool isExists = businessService.ExistsByJgsyCodeCheckUpdata(jgsyCode);
            return isExists;
        }

        /// <summary>
        /// XML生成到folderPath内，返回是否生成成功
        /// </summary>
        /// <returns></returns>
        private bool CreateXMLZipPackage(string jgsy_code,string jgsy_type, string folderPath, string ywsb_id)
        {
            // Writes one XML file into folderPath for each configuration entry with SCONF_FLAG
            // "2", named after the entry's SCONF_TYPE in lower case. It does not zip;
            // StartApplyData does that. Any exception is logged and turned into false, which can
            // leave a partly written folder behind.
            try
            {
                sys_configureService configureService = new sys_configureService();
                List<sys_configure> configureList = configureService.GetApplyConfigure().FindAll(o => o.SCONF_FLAG == "2");
                foreach (sys_configure item in configureList)
                {
                    string sql = "";
                    // Two types get a nested file built from a fixed list of tables chosen by unit
                    // type. Every other type runs its own configured query.
                    if (item.SCONF_TYPE.Trim() == "jgsy_jbqk_dsh")
                    {
                        string creatxml = item.SCONF_TYPE.ToLower() + ".xml";
                        string gongwyconfigRoot = item.SCONF_TYPE.ToLower();
                        // Replaces xmlDoc. The file is built in it and saved at the end of this
                        // branch, before the next entry replaces it again.
                        InitXMLYWSB(gongwyconfigRoot);
                        // Example: type jgsy_jbqk_dsh gives root jgsy_jbqk_dsh, wrapper
                        // jgsy_jbqk_dsh_objects and path /jgsy_jbqk_dsh/jgsy_jbqk_dsh_objects,
                        // whose first segment names the node the wrapper attaches to.
                        string selectdata_XmlTAG_PATH = item.SCONF_TYPE.ToLower() + "_objects";
                        string gongwyTAG_PATH = @"/" + gongwyconfigRoot + @"/" + selectdata_XmlTAG_PATH;
                        string tableNames = "";
                        string type = jgsy_type;
                        // The unit type decides which tables are pulled into the file. For a type
                        // not listed here, the list stays empty and the file holds no table.
                        switch (type)
                        {
                            case Constant.JGLX_ZGBM:
                                {
                                    tableNames = "jgsy_common_dsh,lxfs_dsh,local_dsh";
                                    break;
                                }
                            case Constant.JGLX_ZGBMNSJG:
                            case Constant.JGLX_XSJGNSJG:
                                {
                                    tableNames = "jgsy_common_dsh,lxfs_dsh,lo_next_dsh";
                                    break;
                                }
                            case Constant.JGLX_JXZH:
                                {
                                    tableNames = "jgsy_common_dsh,lxfs_dsh,jdxz_dsh";
                                    break;
                                }
                            case Constant.JGLX_JXZHNSJG:
                                {
                                    tableNames = "jgsy_common_dsh,lxfs_dsh,jdxz_next_dsh";
                                    break;
                                }
                            case Constant.JGLX_SYDW:
                                {
                                    tableNames = "jgsy_common_dsh,lxfs_dsh,sy_dsh";
                                    break;
                                }
                            case Constant.JGLX_SYDWNSJG:
                                {
                                    tableNames = "jgsy_common_dsh,lxfs_dsh,sy_nsjg_dsh";
                                    break;
                                }
                            case Constant.JGLX_XSJG:
                                {
                                    tableNames = "jgsy_common_dsh,lxfs_dsh,xsjg_dsh";
                                    break;
                                }
                        }
                        InsertDataToXMLHasChild(gongwyTAG_PATH, selectdata_XmlTAG_PATH, tableNames, jgsy_code);

                        // Saved even when no table was listed or no row was found, so this file is
                        // in every package that gets this far.
                        xmlDoc.Save(folderPath + @"\" + creatxml);
                    }
                    else if (item.SCONF_TYPE.Trim() == "jgsy_tz_dsh")
                    {
                        string creatxml = item.SCONF_TYPE.ToLower() + ".xml";
                        string gongwyconfigRoot = item.SCONF_TYPE.ToLower();
                        InitXMLYWSB(gongwyconfigRoot);
                        string selectdata_XmlTAG_PATH = item.SCONF_TYPE.ToLower() + "_objects";
                        string gongwyTAG_PATH = @"/" + gongwyconfigRoot + @"/" + selectdata_XmlTAG_PATH;
                        string tableNames = "";

                        string type = jgsy_type;
                        // Only four unit types have tables here. For any other type the file is
                        // saved with just its root element.
                        switch (type)
                        {
                            case Constant.JGLX_ZGBM:
                            case Constant.JGLX_XSJG:
                                {
                                    tableNames = "local_bd_dsh,bmldzs_bd_dsh";
                                    break;
                                }
                            case Constant.JGLX_JXZH:
                                {
                                    tableNames = "jdxz_bd_dsh,bmldzs_bd_dsh";
                                    break;
                                }
                            case Constant.JGLX_SYDW:
                                {
                                    tableNames = "sy_bd_dsh,bmldzs_bd_dsh";
                                    break;
                                }
                        }

                        InsertDataToXMLHasChild(gongwyTAG_PATH, selectdata_XmlTAG_PATH, tableNames, jgsy_code);

                        xmlDoc.Save(folderPath + @"\" + creatxml);
                    }
                    else
                    {
                        string creatxml = item.SCONF_TYPE.ToLower() + ".xml";
                        string gongwyconfigRoot = item.SCONF_TYPE.ToLower();
                        InitXMLYWSB(gongwyconfigRoot);
                        // Here the row element takes the type plus _object, singular, unlike the
                        // _objects wrapper of the two fixed branches.
                        string selectdata_XmlTAG_PATH = item.SCONF_TYPE.ToLower() + "_object";
                        string gongwyTAG_PATH = @"/" + gongwyconfigRoot + @"/" + selectdata_XmlTAG_PATH;
                        // SCONF_VALUE is a format string whose {0} receives the escaped unit code.
                        // Other placeholders or stray braces make string.Format throw, and that
                        // fails the whole package.
                        sql = string.Format(item.SCONF_VALUE, EscapeSql(jgsy_code));
                        DataSet ds = DBHelperOleDb.Query(sql);
                        if (ds != null)
                        {
                            // Unlike the two fixed branches, a query that returns no rows writes
                            // no file at all.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                InsertDataToXML(gongwyTAG_PATH, selectdata_XmlTAG_PATH, ds.Tables[0]);
                                xmlDoc.Save(folderPath + @"\" + creatxml);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {                
                // Only the message is logged here. StartApplyData then writes its own failure line
                // for the unit.
                LogAccess.LogAppException("创建业务上报数据XML时报错:" + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 公务员照片另存为JPEG格式
        /// </summary>
        /// <param name="jgsy_code"></param>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        private bool CreateGongwyImage(string jgsy_code, string folderPath)
        {
            // Finds the GONGWY_DSH entry among the flag "2" settings and selects its ids for the
            // unit. It then writes each stored photo into a photo subfolder, in a file named after
            // GONGWY_ID. Exceptions are rethrown to the caller, not turned into false.
            sys_configureService configureService = new sys_configureService();
            List<sys_configure> configureList = configureService.GetApplyConfigure().FindAll(o => o.SCONF_FLAG == "2");
            foreach (sys_configure item in configureList)
            {
                if (item.SCONF_TYPE == "GONGWY_DSH")
                {
                    try
                    {
                        // The query text is the entry type, a space, and the configured value with
                        // the escaped unit code in {0}. The rows it returns are read through their
                        // DSH_ID column.
                        string gongwyStr = item.SCONF_TYPE + " " + string.Format(item.SCONF_VALUE, EscapeSql(jgsy_code));
                        gongwy_photo_dshService photoService = new gongwy_photo_dshService();
                        DataTable gongwyidtable = DBHelperOleDb.Query(gongwyStr).Tables[0];
                        string gongwyId = "";
                        if (gongwyidtable.Rows.Count > 0)
                        {
                            foreach (DataRow dr in gongwyidtable.Rows)
                            {
                                gongwyId += "'" + EscapeSql(dr["DSH_ID"].ToString()) + "'" + ",";
                            }
                            // Example: ids a and b build 'a','b', and cutting at the last comma
                            // gives 'a','b' for the IN list.
                            gongwyId = gongwyId.Substring(0, gongwyId.LastIndexOf(','));
                        }
                        // With no ids the photo query is skipped, since an empty IN list is not
                        // valid SQL.
                        if (gongwyId != "")
                        {
                            string tbName = "SELECT * FROM gongwy_photo_dsh where GONGWY_ID in (" + gongwyId + ")";
                            DataTable gongwyphoto = DBHelperOleDb.Query(tbName).Tables[0];
                            if (gongwyphoto.Rows.Count > 0)
                            {
                                // The photo folder is created only when at least one photo row
                                // exists.
                                string photoFolder = folderPath + "//photo";
                                Directory.CreateDirectory(photoFolder);
                                foreach (DataRow dr in gongwyphoto.Rows)
                                {
                                    //耗时较长，占用内存可能较大
                                    byte[] itemphoto = dr["GONGWY_PHOTO_FILE"] as byte[];
                                    // Null or empty blobs are skipped. Any other bytes must decode
                                    // as an image, or Image.FromStream throws and the exception
                                    // leaves the method.
                                    if (itemphoto != null && itemphoto.Length > 0)
                                    {
                                        System.IO.MemoryStream ms = new MemoryStream(itemphoto);
                                        Image img = Image.FromStream(ms);
                                        img.Save(string.Format("{0}/{1}.JPG", photoFolder, dr["GONGWY_ID"].ToString()));
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {                        
                        throw ex;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a fresh xmlDoc from tag definitions in list order. The CLASS_LEVEL "1" entry
        /// becomes the document element, and every other entry is appended under the node named by
        /// its TAG_PATH minus the leading slash and last segment. A parent must come before its
        /// children in the list, and XmlDocument allows only one document element, so a second
        /// level-1 entry throws.
        /// </summary>
        private bool InitXML(List<DATA_TAG_DEFINE> listXmlConfig)
        {
            //建立XML文档对象
            xmlDoc = new XmlDocument();
            //建立XML声明对象
            XmlDeclaration xmldecl;
            //加入XML声明段落
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "GBK", null);
            // Save writes the file in the encoding named in this declaration, GBK.
            xmlDoc.AppendChild(xmldecl);



            for (int i = 0; i < listXmlConfig.Count; i++)
            {
                //加入一个根元素
                XmlElement xmlelem = xmlDoc.CreateElement(listXmlConfig[i].TAG_NAME);
                if (listXmlConfig[i].CLASS_LEVEL == "1")
                {
                    xmlDoc.AppendChild(xmlelem);
                }
                else
                {
                    // Example: TAG_PATH /root/child has its last slash at index 5, so Substring(1,
                    // 4) is root and the element goes under the document element.
                    XmlNode root = xmlDoc.SelectSingleNode(listXmlConfig[i].TAG_PATH.Substring(1, listXmlConfig[i].TAG_PATH.LastIndexOf("/") - 1));
                    root.AppendChild(xmlelem);
                }
            }
            return true;
        }

        /// <summary>
        /// Same declaration as InitXML but with a single root element named tagName, and it always
        /// returns true. Every XML file this class saves starts from this call.
        /// </summary>
        private bool InitXMLYWSB(string tagName)
        {
            //建立XML文档对象
            xmlDoc = new XmlDocument();
            //建立XML声明对象
            XmlDeclaration xmldecl;
            //加入XML声明段落
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "GBK", null);
            xmlDoc.AppendChild(xmldecl);

            //加入一个根元素
            XmlElement xmlelem = xmlDoc.CreateElement(tagName);
            xmlDoc.AppendChild(xmlelem);

            return true;
        }

        /// <summary>
        /// Appends one TAG_NAME element per row under the parent of TAG_PATH. Each holds one
        /// property element per column, with the column name in field_name and the value as text,
        /// and DBNull gives empty text. Unlike the string overload, slashes in values are kept.
        /// </summary>
        private void InsertDataToXML(DATA_TAG_DEFINE tag, DataTable dt)
        {
            XmlNode root = xmlDoc.SelectSingleNode(tag.TAG_PATH.Substring(1, tag.TAG_PATH.LastIndexOf("/") - 1));
            foreach (DataRow dr in dt.Rows)
            {
                XmlElement xmlelem = xmlDoc.CreateElement(tag.TAG_NAME);
                foreach (DataColumn dc in dt.Columns)
                {
                    //添加节点明细
                    XmlElement childElement = xmlDoc.CreateElement("property");
                    XmlAttribute childAttr = xmlDoc.CreateAttribute("field_name");
                    childAttr.Value = dc.ColumnName;
                    childElement.Attributes.Append(childAttr);
                    if (dr[dc].ToString().Length > 0)
                        childElement.InnerText = dr[dc].ToString();
                    else
                        childElement.InnerText = "";

                    xmlelem.AppendChild(childElement);
                }

                root.AppendChild(xmlelem);
            }
        }

        /// <summary>
        /// Builds one TAG_NAME wrapper that holds, for each listed table, one element per row named
        /// after the table, with a property element per column. The wrapper is appended to the root
        /// inside the table loop. Appending a node that is already in the tree moves it, so it
        /// appears once, and with no tables it is never attached.
        /// </summary>
        private void InsertDataToXMLHasChild(string TAG_PATH, string TAG_NAME, string CreateXml, string jgsy_code)
        {
            XmlNode root = xmlDoc.SelectSingleNode(TAG_PATH.Substring(1, TAG_PATH.LastIndexOf("/") - 1));  //查找<TAG_PATH>
            XmlElement xmlelem = xmlDoc.CreateElement(TAG_NAME);

            // The comma-separated names are used directly as table names in the SQL, so they must
            // not contain spaces around the commas. An empty list (a unit type without tables for
            // the file) gives no query.
            string[] tablename = CreateXml.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < tablename.Length; i++)
            {
                // Every listed table must have a jgsy_code column. The unit code is escaped into
                // the literal.
                string sql = "select * from  " + tablename[i] + " where jgsy_code='" + EscapeSql(jgsy_code) + "'";
                DataTable dt = DBHelperOleDb.Query(sql).Tables[0];
               
                foreach (DataRow dr in dt.Rows)
                {
                    XmlElement xmlelemDetail = xmlDoc.CreateElement(tablename[i]);
                    xmlelem.AppendChild(xmlelemDetail);

                    foreach (DataColumn dc in dt.Columns)
                    {
                        //添加节点明细
                        XmlElement childElement = xmlDoc.CreateElement("property");
                        XmlAttribute childAttr = xmlDoc.CreateAttribute("field_name");
                        childAttr.Value = dc.ColumnName;
                        childElement.Attributes.Append(childAttr);
                        // Any slash in a value becomes a dash, so a/b/c becomes a-b-c. Empty and
                        // DBNull values give empty text.
                        if (dr[dc].ToString().Length > 0)
                            if (dr[dc].ToString().Contains("/"))
                            {
                                childElement.InnerText = dr[dc].ToString().Replace('/', '-');
                            }
                            else
                            {
                                childElement.InnerText = dr[dc].ToString();
                            }
                        else
                            childElement.InnerText = "";

                        xmlelemDetail.AppendChild(childElement);
                    }
                }

                root.AppendChild(xmlelem);
            }
        }

        /// <summary>
        /// Same row layout as the DATA_TAG_DEFINE overload, but TAG_PATH and TAG_NAME are passed
        /// directly and slashes become dashes as in InsertDataToXMLHasChild. Rows attach to the
        /// node named by TAG_PATH minus its first character and last segment.
        /// </summary>
        private void InsertDataToXML(string TAG_PATH, string TAG_NAME, DataTable dt)
        {
            XmlNode root = xmlDoc.SelectSingleNode(TAG_PATH.Substring(1, TAG_PATH.LastIndexOf("/") - 1));
            foreach (DataRow dr in dt.Rows)
            {
                XmlElement xmlelem = xmlDoc.CreateElement(TAG_NAME);
                foreach (DataColumn dc in dt.Columns)
                {
                    //添加节点明细
                    XmlElement childElement = xmlDoc.CreateElement("property");
                    XmlAttribute childAttr = xmlDoc.CreateAttribute("field_name");
                    childAttr.Value = dc.ColumnName;
                    childElement.Attributes.Append(childAttr);
                    if (dr[dc].ToString().Length > 0)
                        if (dr[dc].ToString().Contains("/"))
                        {
                            childElement.InnerText = dr[dc].ToString().Replace('/', '-');
                        }
                        else
                        {
                            childElement.InnerText = dr[dc].ToString();
                        }
                    else
                        childElement.InnerText = "";

                    xmlelem.AppendChild(childElement);
                }

                root.AppendChild(xmlelem);
            }
        }

        /// <summary>
        /// Shows the result of an apply run according to applyState. For 1, the failures are the
        /// collected units whose DEP_CODE is "error". For example, 5 units with 2 marked give 3
        /// successes and 2 failures.
        /// </summary>
        void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WaitingScreen.CloseWaitDialog();

            switch (applyState)
            {
                case -1:
                    MessageBoxShow.Error("FTP连接失败,请检查FTP连接参数或网络配置!");
                    break;
                case -2:
                    MessageBoxShow.Error("WebService连接失败,请检查WebService设置!");
                    break;
                case -3:
                    MessageBoxShow.Error("检测到当前软件不是最新版本,请先进行软件升级再进行申报数据!");
                    break;
                case -4:
                    MessageBoxShow.Info("请选择业务申报的机构单位!"); 
                    break;
                case 1:
                    List<JGSYTree> lstErrorJgsyTree = listJgsyCommon.FindAll(o => o.DEP_CODE == "error");
                    if (lstErrorJgsyTree.Count > 0)
                    {
                        MessageBoxShow.Info(string.Format("{0}个单位业务申报成功!\r\n" + "{1}个单位业务申报失败!", listJgsyCommon.Count - lstErrorJgsyTree.Count, lstErrorJgsyTree.Count ));
                    }
                    else
                    {
                        MessageBoxShow.Info( string.Format("{0}个单位业务申报成功!",listJgsyCommon.Count));
                    }
                    break;                
            }
        }

        /// <summary>
        /// A left click on a node's state image toggles selection, but only while btnApply is
        /// enabled. Either checked image becomes UnCheckedBranch and either unchecked image becomes
        /// CheckedBranch. Loading, question-mark and other images are left as they are, so those
        /// units cannot be selected.
        /// </summary>
        private void treeListJgsyCommon_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hitInfo = treeListJgsyCommon.CalcHitInfo(new Point(e.X, e.Y));
                if (hitInfo.HitInfoType == HitInfoType.StateImage && btnApply.Enabled)
                {
                    TreeListNode curNode = hitInfo.Node;

                    switch ((TreeNodeCheckImage)curNode.StateImageIndex)
                    {
                        case TreeNodeCheckImage.CheckedBranch:
                        case TreeNodeCheckImage.CheckedLeaf:
                            hitInfo.Node.StateImageIndex = (int)TreeNodeCheckImage.UnCheckedBranch;
                            break;
                        case TreeNodeCheckImage.UnCheckedBranch:
                        case TreeNodeCheckImage.UnCheckedLeaf:
                            hitInfo.Node.StateImageIndex = (int)TreeNodeCheckImage.CheckedBranch;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Callable from the worker. Off the UI thread it blocks in Invoke until the line has been
        /// appended.
        /// </summary>
        private void InvokeUpdateOperateLog(string logTxt)
        {
            if (InvokeRequired)
            {
                DelegateUpdateLog deleUpdateLog = new DelegateUpdateLog(UpdateOperateLog);
                Invoke(deleUpdateLog, new object[] { logTxt });
            }
            else
            {
                UpdateOperateLog(logTxt);
            }
        }
        /// <summary>
        /// Appends a line stamped with the local time, reassigning the whole text each call. It
        /// then moves the caret to the end and scrolls, so the newest line stays visible.
        /// </summary>
        private void UpdateOperateLog(string logTxt)
        {
            txtApplyLog.Text += string.Format("{0}: {1}\r\n", DateTime.Now.ToString(), logTxt);
            this.txtApplyLog.SelectionStart = txtApplyLog.Text.Length;
            this.txtApplyLog.ScrollToCaret();
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            txtApplyLog.Text = string.Empty;
        }

        /// <summary>
        /// Signature used by InvokeSetNodeDisEnable to marshal SetNodeDisEnable onto the UI thread.
        /// </summary>
        private delegate void deleSetNodeDisEnable(JGSYTree jgsyTree);

        /// <summary>
        /// Enables or disables both buttons together, marshalling to the UI thread when called from
        /// a worker. btnApply.Enabled also decides whether the tree accepts mouse toggling.
        /// </summary>
        public void InvokeSetControlEnable(bool isEnable)
        {
            List<Control> listCtrl = new List<Control>();
            listCtrl.Add(btnApply);
            listCtrl.Add(btnClearLog);
            if (InvokeRequired)
            {
                DelegateSetCtrlEnable deleSetCtrlEnable = new DelegateSetCtrlEnable(SetControlEnable);
                Invoke(deleSetCtrlEnable, new object[] { listCtrl, isEnable });
            }
            else
            {
                SetControlEnable(listCtrl, isEnable);
            }
        }

        public void SetControlEnable(List<Control> listCtrl, bool isEnable)
        {
            foreach (Control ctrl in listCtrl)
            {
                ctrl.Enabled = isEnable;
            }
        }

        /// <summary>
        /// Runs SetNodeDisEnable on the UI thread when needed and blocks until it finishes.
        /// </summary>
        public void InvokeSetNodeDisEnable(JGSYTree jgsyTree)
        {
            if (InvokeRequired)
            {
                Delegate deleSetNode = new deleSetNodeDisEnable(SetNodeDisEnable);
                Invoke(deleSetNode, new object[] { jgsyTree });
            }
            else
            {
                SetNodeDisEnable(jgsyTree);
            }
        }
        /// <summary>
        /// Looks up the node by its JGSY_CODE key and swaps either checked image for DisChecked,
        /// which the mouse handler does not toggle. Other images stay unchanged.
        /// </summary>
        public void SetNodeDisEnable(JGSYTree jgsyTree)
        {
            TreeListNode treeNode = treeListJgsyCommon.FindNodeByKeyID(jgsyTree.JGSY_CODE);

            if (treeNode.StateImageIndex == (int)TreeNodeCheckImage.CheckedBranch)
            {
                treeNode.StateImageIndex = (int)TreeNodeCheckImage.DisChecked;
            }

            if (treeNode.StateImageIndex == (int)TreeNodeCheckImage.CheckedLeaf)
            {
                treeNode.StateImageIndex = (int)TreeNodeCheckImage.DisChecked;
            }
        }

        /// <summary>
        /// Sets BNS_STATE from '1' to '2' for the unit's business rows. It returns true when at
        /// least one row changed and false when none had state '1'.
        /// </summary>
        public bool UpdateState(int flag, string jscode)
        {
            string strSql = "UPDATE business SET BNS_STATE='2' WHERE JGSY_CODE='" + EscapeSql(jscode) + "' AND BNS_STATE='1'";
            return DBHelperOleDb.ExecuteSql(strSql) > 0;
        }
    }
}

/*
 * Hosts the data-change screen for one organization and loads a business module into whichever tab
 * is selected. InitData runs in one of two modes. Given ModuleArgs, it shows the organization
 * picker and hides the tabs until btnOK loads the chosen organization through InitPage. Given a
 * DSHParameter, it takes the organization and business id from the caller, hides the picker and
 * loads the first tab at once. Each tab switch replaces currTabYWPageModule through
 * Manager.TabPageYWManager.ShowModule and passes the shared jgsytree, bns_id and IsCalEdit in a
 * new DSHParameter, so those fields must be set before a tab is shown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using OrgCertificate.BusinessDataMange;
using OrgCertificate.CommonCtrl;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.BusinessDataMange
{
    /// <summary>
    /// 业务管理页面：数据变更
    /// </summary>
    public partial class ctrBusinessDataManageMain : ModuleControlBase
    {
        //机构――总体情况――主要职责――内设机构――台账――在职人员――编外人员――特殊情况说明――业务单
        JGSYTreeService jgsytreeService = new JGSYTreeService();
        JGSY_COMMONService jgsy_service = new JGSY_COMMONService();
        /// <summary>
        /// The module now shown in a tab page. It is passed by ref to ShowModule, which fills it,
        /// and InitData is then called on whatever it holds.
        /// </summary>
        private ModuleControlBase currTabYWPageModule = null;
        CommonCtrl.SystemConfigChange systxt = new CommonCtrl.SystemConfigChange();
        /// <summary>
        /// 机构编号
        /// </summary>
        string jgsycode = "";
        /// <summary>
        /// Business record id handed to every tab module. It comes from the DSHParameter caller and
        /// is cleared in ModuleArgs mode; InitPage also blanks it when BUSINESSService reports no
        /// such record.
        /// </summary>
        string bns_id = "";
        /// <summary>
        /// Holds ModuleArgs.Parameters[0]. The value 人员变更 makes InitPage open the 在职人员 page instead
        /// of 总体情况; DSHParameter mode clears it.
        /// </summary>
        string changeinfo = "";
        /// <summary>
        /// Passed unchanged into every DSHParameter; nothing in this class sets it to false.
        /// </summary>
        private bool IsCalEdit = true;
        public ctrBusinessDataManageMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Organization whose data the tabs show. It is set by btnOK_Click from the picked code or
        /// by InitData from a DSHParameter, and it is read on every tab load.
        /// </summary>
        public Mimeza.OrgCertificate.Model.JGSYTree jgsytree;

        public override void InitData(object obj)
        {
            try
            {
                // Object.ToString gives the full type name unless it is overridden, so this branch
                // takes a ModuleArgs argument. Any other object goes to the DSHParameter cast
                // below.
                if (obj.ToString() == "OrgCertificate.ModuleArgs")
                {
                    // In picker mode the tabs stay hidden until an organization is chosen and
                    // confirmed. Both buttons are re-enabled here, undoing the disable left by an
                    // earlier btnOK_Click.
                    tabBLLDataMg.Visible = false;
                    txtJGINFO.Text = "";
                    btnGetJGSY.Visible = true;
                    btnOK.Visible = true;
                    btnGetJGSY.Enabled = true;
                    btnOK.Enabled = true;

                    changeinfo = ((ModuleArgs)obj).Parameters[0].ToString();

                    // 人员变更 leaves only the 在职人员 and 减少人员 pages visible. Any other value shows
                    // every page and titles the screen 机构变更.
                    if (changeinfo == "人员变更")
                    {
                        tabZYZZ.PageVisible = false;
                        tabZTQK.PageVisible = false;
                        tabNSJG.PageVisible = false;
                        tabTZ.PageVisible = false;
                        tabBWRYGL.PageVisible = false;
                        tabYWD.PageVisible = false;
                        tabTSQKSM.PageVisible = false;

                        tabRYGL.PageVisible = true;
                        tabJSRY.PageVisible = true;

                        lblTitle.Text = "当前位置:业务管理>>人员变更";
                    }
                    else
                    {
                        tabZTQK.PageVisible = true;
                        tabZYZZ.PageVisible = true;
                        tabNSJG.PageVisible = true;
                        tabTZ.PageVisible = true;
                        tabBWRYGL.PageVisible = true;
                        tabYWD.PageVisible = true;
                        tabTSQKSM.PageVisible = true;
                        
                        tabRYGL.PageVisible = true;
                        tabJSRY.PageVisible = true;
                        lblTitle.Text = "当前位置:业务管理>>机构变更";
                    }
                    // Picker mode has no business record, so tab modules are loaded without one.
                    bns_id = "";
                    panelControl2.Visible = true;

                }
                else
                {
                    changeinfo = "";
                    // In caller-supplied mode the organization and business id arrive with the
                    // argument, so the picker panel and its buttons are hidden.
                    DSHParameter par = (DSHParameter)obj;
                    jgsytree = par.JGSYTREE;
                    bns_id = par.ID;
                    tabBLLDataMg.Visible = true;
                    tabZTQK.PageVisible = true;
                    tabZYZZ.PageVisible = true;
                    tabNSJG.PageVisible = true;
                    tabTZ.PageVisible = true;
                    tabBWRYGL.PageVisible = true;
                    tabBWRYGL.PageVisible = true;
                    tabTSQKSM.PageVisible = true;
                    tabRYGL.PageVisible = true;
                    tabJSRY.PageVisible = true;

                    
                    // Tag keeps the organization code and Text keeps its name, the same pair that
                    // btnOK_Click reads from the picker.
                    txtJGINFO.Tag = jgsytree.JGSY_CODE;
                    txtJGINFO.Text = jgsytree.JGSY_NAME;
                    // The first page is loaded before the title is built. GetGeoName turns
                    // DEP_CODE into the region name placed between the fixed prefix and the
                    // organization name.
                    InitYWPage(jgsytree);
                    lblTitle.Text = "当前机构:河北省>>" + systxt.GetGeoName(jgsytree.DEP_CODE)
                        + ">>" + jgsytree.JGSY_NAME;
                    panelControl2.Visible = false;

                    btnGetJGSY.Visible = false;
                    btnOK.Visible = false;
                }
                
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 人员变更初始化
        /// </summary>
        public void InitPage()
        {
            // Exists is checked first, so a bns_id with no stored record reaches the modules as an
            // empty string.
            if (!new BUSINESSService().Exists(bns_id)) bns_id = "";
            if (changeinfo == "人员变更")
            {
                // In the designer's page order (总体情况, 主要职责, 台账, 内设机构, 在职人员, ...), index 4 is 在职人员,
                // one of the two pages left visible in personnel-change mode.
                tabBLLDataMg.SelectedTabPageIndex = 4;
                Manager.TabPageYWManager.ShowModule(tabRYGL, "BLDataList", ref currTabYWPageModule);
                currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabRYGL", false, bns_id, IsCalEdit));
            }
            else
            {
                tabBLLDataMg.SelectedTabPageIndex = 0;
                Manager.TabPageYWManager.ShowModule(tabZTQK, "BLDataList", ref currTabYWPageModule);
                currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabZTQK", false, bns_id, IsCalEdit));
            }
            
        }
        /// <summary>
        /// Selects page 0 and loads BLDataList into 总体情况 for the given tree; InitData calls it in
        /// DSHParameter mode, where there is no picker step.
        /// </summary>
        public void InitYWPage(Mimeza.OrgCertificate.Model.JGSYTree jgsyTree)
        {
            tabBLLDataMg.SelectedTabPageIndex = 0;
            Manager.TabPageYWManager.ShowModule(tabZTQK, "BLDataList", ref currTabYWPageModule);
            currTabYWPageModule.InitData(new DSHParameter(jgsyTree, false, false, "tabZTQK", false, bns_id, IsCalEdit));
         
        }

        /// <summary>
        /// Cases match the new page's Text caption, so a caption renamed in the designer makes that
        /// page load nothing. 台账 loads TZ_BLDataList and 业务单 loads BusinessCard; the others load
        /// BLDataList. Each key in the DSHParameter is the page name, except for 业务单, whose key is
        /// BusinessCard.
        /// </summary>
        private void tabBLLDataMg_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // With no previous page this is the first selection, so the control only selects
                // page 0 and loads no module.
                if (e != null && e.PrevPage != null)
                {
                    switch (tabBLLDataMg.SelectedTabPage.Text)
                    {
                        case "总体情况":
                            // The current module is cleared so that ShowModule supplies the module
                            // for the new tab instead of reusing the previous one.
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabZTQK, "BLDataList", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabZTQK", false, bns_id, IsCalEdit));
                            break;
                        case "主要职责":
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabZYZZ, "BLDataList", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabZYZZ", false, bns_id, IsCalEdit));
                            break;
                        case "内设机构":
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabNSJG, "BLDataList", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabNSJG", false, bns_id, IsCalEdit));
                            break;
                        case "台账":
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabTZ, "TZ_BLDataList", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabTZ", false, bns_id, IsCalEdit));
                            break;
                        case "在职人员":
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabRYGL, "BLDataList", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabRYGL", false, bns_id, IsCalEdit));
                            break;
                        case "减少人员":
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabJSRY, "BLDataList", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabJSRY", false, bns_id, IsCalEdit));
                            break;
                        case "编外人员":
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabBWRYGL, "BLDataList", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabBWRYGL", false, bns_id, IsCalEdit));
                            break;
                        case "特殊情况说明":
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabTSQKSM, "BLDataList", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "tabTSQKSM", false, bns_id, IsCalEdit));
                            break;
                        case "业务单":
                            currTabYWPageModule = null;
                            Manager.TabPageYWManager.ShowModule(tabYWD, "BusinessCard", ref currTabYWPageModule);
                            currTabYWPageModule.InitData(new DSHParameter(jgsytree, false, false, "BusinessCard", false, bns_id, IsCalEdit));
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    tabBLLDataMg.SelectedTabPageIndex = 0;
                }
            }
            catch
            {
                // A failure in ShowModule or in a module's InitData produces this one generic
                // message; the finally block restores the cursor either way.
                MessageBoxShow.Error("初始化信息过程中出现异常");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #region 获取业务数据变更中零部门同级单位信息
        private void btnGetJGSY_Click(object sender, EventArgs e)
        {
            // The Tag holds four comma-separated parts that become the dialog's arguments in
            // order, with % appended to the second; the fourth part is the name txtJGINFO, the box
            // that btnOK_Click later reads.
            string[] strTag = btnGetJGSY.Tag.ToString().Split(',');

            OrgCertificate.DataManage.frmBZZSMappingDict frm = new DataManage.frmBZZSMappingDict("", strTag[0], strTag[1] + "%", strTag[2], strTag[3],88);
            frm.ShowDialog(this);
        }

        #endregion
        private void btnOK_Click(object sender, EventArgs e)
        {

            // Both the name in Text and the code in Tag must be present before the organization is
            // loaded.
            if (txtJGINFO.Text != "" && txtJGINFO.Tag != "")
            {
                tabBLLDataMg.Visible = true;
                jgsycode = txtJGINFO.Tag.ToString();

                // Loads the full organization record for the picked code; InitPage then opens the
                // first page that suits changeinfo.
                jgsytree = jgsytreeService.GetModel(jgsycode);
                InitPage();
                // Disabling the picker fixes the organization for this screen; only a new InitData
                // call with ModuleArgs enables it again.
                btnGetJGSY.Enabled = false;
                btnOK.Enabled = false;
            }
            else
            {
                MessageBoxShow.Info("请先选择机构！");
            }

        }
    }
}

/*
 * Tests the change screen ctrBusinessDataManageMain, reached through frmMain's 机构变更 and 人员变更
 * entries or hosted alone and started with InitData for a pending business. Fixture seeds A and B
 * with current data, gives B a pending business B1, logs in and runs frmInitLoading. Open selects
 * a navigation entry and returns the screen; Pick answers the unit dialog from a timer while the
 * 选择 click is still running; Shown and Values read the DataTable bound to a tab's grid. The tests
 * check the title, the visible and selected tabs, and which rows each tab shows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using Mimeza.OrgCertificate.BLL;
using OrgCertificate.BusinessDataMange;
using OrgCertificate.DataManage;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 机构变更 / 人员变更（ctrBusinessDataManageMain）：卫生局 A（04）、疾控中心 B（12），各有现有信息，B 有待审核业务 B1
    /// </summary>
    public class BusinessDataManageTests
    {
        private const string A = "130100000001", B = "130100000002";

        private static void Fixture()
        {
            Global.Ukeypf = TestDatabase.Create() + "/X";
            // pa1 (STATES '1') and pa2 (STATES '2') split into the 在职人员 and 减少人员 tabs; B's sy row
            // is its current data, while SY_DSH and sy_bd_dsh hold B1's pending data; the
            // DICT_CODE_LIB row names region 130100.
            foreach (string sql in new[] {
                "insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE) values ('" + A + "','','石家庄市卫生局','04','130100')",
                "insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE) values ('" + B + "','" + A + "','石家庄市疾控中心','12','130100')",
                "insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','admin','123','" + A + "')",
                "insert into DICT_CODE_LIB (CODE_TYPE_NO,CODE_VALUE,CODE_CHIN_NAME) values ('GB2260','130100','石家庄市')",
                "insert into [local] (JGSY_CODE,L_NAME) values ('" + A + "','卫生局现有')",
                "insert into LOCAL_BD (BD_ID,JGSY_CODE,SHIJIAN,L_A_OG2) values ('a1','" + A + "','2020-01-01',2)",
                "insert into t_ry_jbxx (ID,JGSY_CODE,STATES,XH) values ('pa1','" + A + "','1',1)",
                "insert into t_ry_jbxx (ID,JGSY_CODE,STATES,XH) values ('pa2','" + A + "','2',2)",
                "insert into sy (JGSY_CODE,MC) values ('" + B + "','疾控现有')",
                "insert into business (BNS_ID,JGSY_CODE,BNS_TYPE,BNS_STATE) values ('B1','" + B + "','1','1')",
                "insert into SY_DSH (JGSY_CODE,BNS_ID,MC) values ('" + B + "','B1','疾控待审')",
                "insert into sy_bd_dsh (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,BZRS) values ('b1','" + B + "','B1','2021-01-01',3)" })
            {
                TestDatabase.Exec(sql);
            }
            Global.User = new JG_SYDW_USERService().Login("admin", "123");
            // frmInitLoading must close with OK before any screen opens; Ui.Reset is called after
            // it.
            Assert.Equal(DialogResult.OK, new frmInitLoading().ShowDialog());
            Ui.Reset();
        }

        /// <summary>frmMain 中选中 业务办理 > entry，返回内容区中的变更页面</summary>
        private static ctrBusinessDataManageMain Open(frmMain main, string entry)
        {
            // Shown without Application.Run, so each test step runs directly on the test's thread.
            main.Show();
            TreeView navigation = Ui.Find<TreeView>(main, "treeNavigation");
            navigation.SelectedNode = navigation.Nodes["业务办理"].Nodes[entry];
            return main.Controls.Find("ctrBusinessDataManageMain", true).OfType<ctrBusinessDataManageMain>().Single();
        }

        /// <summary>点 选择，在弹出的机构信息中选 unitName，点 确定</summary>
        private static void Pick(ctrBusinessDataManageMain screen, string unitName)
        {
            // The timer fires on the UI thread while the 选择 click is still running, finds the
            // first visible frmBZZSMappingDict and stops itself, so the dialog is answered once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                frmBZZSMappingDict dict = Application.OpenForms.OfType<frmBZZSMappingDict>().FirstOrDefault(f => f.Visible);
                if (dict == null) return;
                timer.Stop();
                Assert.Equal("机构信息", dict.Text);
                ListBox list = Ui.Find<ListBox>(dict, "lstJgsy");
                list.SelectedIndex = list.FindStringExact(unitName);
                Ui.Find<SimpleButton>(dict, "btnOK").PerformClick();
            };
            timer.Start();
            Ui.Find<SimpleButton>(screen, "btnGetJGSY").PerformClick();
            // The click returns only after the dialog has been answered; the timer is no longer
            // needed.
            timer.Dispose();
        }

        /// <summary>页签中的列表显示的数据</summary>
        private static DataTable Shown(XtraTabPage page)
        {
            // Each tab holds exactly one ModuleControlBase with exactly one GridControl; Single
            // throws if either count differs.
            return (DataTable)page.Controls.OfType<ModuleControlBase>().Single().Controls.OfType<GridControl>().Single().DataSource;
        }

        /// <summary>页签中的列表各行该列的值（空值为 null）</summary>
        private static object[] Values(XtraTabPage page, string column)
        {
            // DBNull cells become null, so the arrays compare directly with expected nulls.
            return Shown(page).Rows.Cast<DataRow>().Select(r => r.IsNull(column) ? null : r[column]).ToArray();
        }

        private static XtraTabPage Page(ctrBusinessDataManageMain screen, string name)
        {
            return Ui.Field<XtraTabPage>(screen, name);
        }

        [Fact]
        public void ChangeUnit_from_main_window_asks_for_a_unit_then_shows_the_picked_units_current_data_in_each_tab()
        {
            Fixture();
            var main = new frmMain();
            try
            {
                ctrBusinessDataManageMain screen = Open(main, "机构变更");
                var tabs = Ui.Field<XtraTabControl>(screen, "tabBLLDataMg");
                Assert.Equal("当前位置:业务管理>>机构变更", screen.lblTitle.Text);
                // The tabs stay hidden until a unit is chosen and 确定 is pressed.
                Assert.False(tabs.Visible);

                Ui.Find<SimpleButton>(screen, "btnOK").PerformClick();
                Assert.True(Ui.WaitFor(() => Ui.Messages.Count == 1));
                // Pressing 确定 with no unit gives exactly one message, 请先选择机构！.
                Assert.Equal("请先选择机构！", Ui.Messages[0]);

                Pick(screen, "石家庄市卫生局");
                TextEdit unit = Ui.Find<TextEdit>(screen, "txtJGINFO");
                Assert.Equal("石家庄市卫生局", unit.Text);
                // The text shows the unit's name; Tag holds its code.
                Assert.Equal(A, unit.Tag);

                Ui.Find<SimpleButton>(screen, "btnOK").PerformClick();
                Assert.True(tabs.Visible);
                Assert.Same(Page(screen, "tabZTQK"), tabs.SelectedTabPage);
                Assert.Equal(new object[] { "卫生局现有" }, Values(Page(screen, "tabZTQK"), "L_NAME"));

                tabs.SelectedTabPage = Page(screen, "tabTZ");
                DataTable tz = Shown(Page(screen, "tabTZ"));
                // The ledger shows a 当前总数 row first, then the LOCAL_BD row, whose L_A_OG2 of 2
                // reads back as a long.
                Assert.Equal(new[] { "当前总数", null }, tz.Rows.Cast<DataRow>().Select(r => r["L_TOPICWORDS"] as string));
                Assert.Equal(2L, tz.Rows[1]["L_A_OG2"]);

                tabs.SelectedTabPage = Page(screen, "tabRYGL");
                // Only pa1, with STATES '1', is listed as current staff.
                Assert.Equal(new object[] { "pa1" }, Values(Page(screen, "tabRYGL"), "ID"));

                tabs.SelectedTabPage = Page(screen, "tabYWD");
                // A has no business, so the business tab shows no rows.
                Assert.Empty(Shown(Page(screen, "tabYWD")).Rows);

                ModuleControlBase first = Page(screen, "tabZTQK").Controls.OfType<ModuleControlBase>().Single();
                tabs.SelectedTabPage = Page(screen, "tabZTQK");
                // Going back to the first tab reuses the same module control instead of building a
                // new one.
                Assert.Same(first, Page(screen, "tabZTQK").Controls.OfType<ModuleControlBase>().Single());
                Assert.Empty(Ui.Messages.Skip(1));
            }
            finally { main.Close(); }
        }

        [Fact]
        public void StaffChange_keeps_only_the_staff_tabs_and_opens_on_current_staff()
        {
            Fixture();
            var main = new frmMain();
            try
            {
                ctrBusinessDataManageMain screen = Open(main, "人员变更");
                var tabs = Ui.Field<XtraTabControl>(screen, "tabBLLDataMg");
                Assert.Equal("当前位置:业务管理>>人员变更", screen.lblTitle.Text);
                // Of all the pages, only the two staff tabs remain visible.
                Assert.Equal(new[] { "在职人员", "减少人员" }, tabs.TabPages.Where(p => p.PageVisible).Select(p => p.Text));

                Pick(screen, "石家庄市卫生局");
                Ui.Find<SimpleButton>(screen, "btnOK").PerformClick();
                // After 确定 this entry opens on the current-staff tab, with its module control
                // visible.
                Assert.Same(Page(screen, "tabRYGL"), tabs.SelectedTabPage);
                Assert.True(Page(screen, "tabRYGL").Visible);
                Assert.True(Page(screen, "tabRYGL").Controls.OfType<ModuleControlBase>().Single().Visible);
                Assert.Equal(new object[] { "pa1" }, Values(Page(screen, "tabRYGL"), "ID"));
                tabs.SelectedTabPage = Page(screen, "tabJSRY");
                Assert.Equal(new object[] { "pa2" }, Values(Page(screen, "tabJSRY"), "ID"));
            }
            finally { main.Close(); }
        }

        [Fact]
        public void Entered_with_a_business_shows_the_unit_with_its_region_and_the_businesss_pending_data()
        {
            Fixture();
            var form = new Form();
            var screen = new ctrBusinessDataManageMain { Dock = DockStyle.Fill };
            form.Controls.Add(screen);
            form.Show();
            try
            {
                // Hosted in a plain Form and started for B with business B1.
                screen.InitData(new DSHParameter(new JGSYTreeService().GetModel(B), false, false, "tabZTQK", false, "B1", true));
                var tabs = Ui.Field<XtraTabControl>(screen, "tabBLLDataMg");
                // The title shows the unit's region path, with 石家庄市 coming from the DICT_CODE_LIB
                // row, instead of the navigation path.
                Assert.Equal("当前机构:河北省>>石家庄市>>石家庄市疾控中心", screen.lblTitle.Text);
                Assert.False(Ui.Find<SimpleButton>(screen, "btnGetJGSY").Visible);
                // The tab shows B1's pending SY_DSH row, not B's current sy row.
                Assert.Equal(new object[] { "疾控待审" }, Values(Page(screen, "tabZTQK"), "MC"));

                tabs.SelectedTabPage = Page(screen, "tabTZ");
                DataTable tz = Shown(Page(screen, "tabTZ"));
                // Both rows carry the 3 from the single sy_bd_dsh row; the grid for pending data
                // has no 操作 column.
                Assert.Equal(new object[] { 3L, 3L }, Values(Page(screen, "tabTZ"), "BZRS"));
                var grid = Page(screen, "tabTZ").Controls.OfType<ModuleControlBase>().Single().Controls.OfType<GridControl>().Single();
                Assert.DoesNotContain("操作", ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).Columns.Select(c => c.FieldName));

                tabs.SelectedTabPage = Page(screen, "tabYWD");
                Assert.Equal(new object[] { B }, Values(Page(screen, "tabYWD"), "JGSY_CODE"));
                Assert.Empty(Ui.Messages);
            }
            finally { form.Close(); }
        }
    }
}

/*
 * Drives the 业务申报 screen inside frmMain against a freshly created database and checks what a run
 * packs, logs, reports and writes back. Database seeds four units, a logged-in admin of A, the
 * sys_configure rows that name the packed tables, and the business rows; WithScreen opens the
 * screen from the navigation tree, waits for the state-loading dialog to close, then runs the test
 * body on the UI thread. Apply presses 开始申报 and copies the dump folder's zips and XML while the
 * log is still growing, because a successful run leaves that folder empty. Each test ends by
 * asserting on message boxes, log lines, package contents and BNS_STATE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using ICSharpCode.SharpZipLib.Zip;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Tools;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 业务申报 (ctrlBusinessApply) opened from frmMain's navigation.
    /// </summary>
    public class BusinessApplyTests
    {
        /// <summary>
        /// A is the parent of B, C and D; the tests find tree nodes by these codes as key IDs and
        /// package folders by code plus BNS_ID.
        /// </summary>
        private const string A = "130100000001", B = "130100000002", C = "130100000003", D = "130100000004";

        /// <summary>A (04) with B (12), C (06), D (12) under it; business '1' for A, B, D; D also has an unfinished '2'.</summary>
        private static void Database()
        {
            // The dump folder starts empty: a unit whose package failed (here or in 业务更新) leaves its folder there.
            if (Directory.Exists(Path.Combine(Global.AppPath, "dump"))) Directory.Delete(Path.Combine(Global.AppPath, "dump"), true);
            string folder = TestDatabase.Create();
            Global.Ukeypf = folder + "/X";
            // Each string carries its own inner quotes, so the insert reads four values; B's entry
            // becomes '130100000002','130100000001','石家庄市疾控中心','12'.
            string[] units = { A + "','','石家庄市卫生局','04", B + "','" + A + "','石家庄市疾控中心','12", C + "','" + A + "','石家庄市卫生监督所','06", D + "','" + A + "','石家庄市血站','12" };
            foreach (string unit in units)
                TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('" + unit + "')");
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','admin','123','" + A + "')");
            // Rows flagged '2' name the tables a unit's package holds; the zips carry one XML file
            // for each, beside business.xml.
            TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('jgsy_jbqk_dsh','','2')");
            TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('jgsy_tz_dsh','','2')");
            // The doubled quotes store single quotes around {0}, where the unit code is put; only
            // A's zip gets t_ry_jbxx_dsh.xml, as only A has a row in that table.
            TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('T_RY_JBXX_DSH','select ID,SFZH from t_ry_jbxx_dsh where jgsy_code=''{0}''','2')");
            TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('ExeVersion','1.0','1')");
            // Each row gets BNS_TYPE '1' from the closing "','1')", so "D1','…','2" inserts
            // ('D1','130100000004','2','1'); D1 at state 2 is the unfinished business that blocks
            // D.
            foreach (string row in new[] { "A1','" + A + "','1", "B1','" + B + "','1", "D1','" + D + "','2", "D2','" + D + "','1" })
                TestDatabase.Exec("insert into business (BNS_ID,JGSY_CODE,BNS_STATE,BNS_TYPE) values ('" + row + "','1')");
            TestDatabase.Exec("insert into jgsy_common_dsh (JGSY_CODE,JGSY_NAME,BNS_ID) values ('" + A + "','石家庄市卫生局','A1')");
            TestDatabase.Exec("insert into lxfs_dsh (DSH_ID,JGSY_CODE,CHANGE_CONTENT) values ('L1','" + A + "','电话/传真')");
            TestDatabase.Exec("insert into local_dsh (JGSY_CODE,L_NAME) values ('" + A + "','卫生局')");
            TestDatabase.Exec("insert into local_bd_dsh (BD_ID,JGSY_CODE,MC) values ('BD1','" + A + "','设立')");
            TestDatabase.Exec("insert into sy_dsh (JGSY_CODE,MC) values ('" + B + "','疾控中心')");
            TestDatabase.Exec("insert into t_ry_jbxx_dsh (ID,BNS_ID,JGSY_CODE,SFZH) values ('R1','A1','" + A + "','130100199001010011')");
            // The screen works for the user logged in here, admin of A.
            Global.User = new JG_SYDW_USERService().Login("admin", "123");
        }

        /// <summary>Opens 业务办理 > 业务申报 in frmMain and runs the test once the unit states are shown.</summary>
        private static void WithScreen(Action<ctrlBusinessApply, TreeList> test)
        {
            Ui.Reset();
            var main = new frmMain();
            // The body is queued with BeginInvoke from Shown, so it runs on the UI thread inside
            // the loop Application.Run starts; closing main in finally ends that loop even when an
            // assertion throws.
            main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
            {
                try
                {
                    TreeView navigation = Ui.Find<TreeView>(main, "treeNavigation");
                    navigation.SelectedNode = navigation.Nodes["业务办理"].Nodes["业务申报"];
                    var control = main.Controls.Find("ctrlBusinessApply", true).OfType<ctrlBusinessApply>().Single();
                    // The screen shows a 请稍候 form while it fetches unit states; the states are
                    // only read once no such form is open.
                    Assert.True(Ui.WaitFor(() => !Application.OpenForms.Cast<Form>().Any(f => f.Text == "请稍候")));
                    Application.DoEvents();
                    test(control, Ui.Find<TreeList>(control, "treeListJgsyCommon"));
                }
                finally { main.Close(); }
            }));
            Application.Run(main);
        }

        /// <summary>The state image of the node showing that unit.</summary>
        private static int State(TreeList tree, string code)
        {
            // The tests read 1 for a unit with a business to submit, 10 for C, which has none, and
            // 0 once a unit is ticked.
            return tree.FindNodeByKeyID(code).StateImageIndex;
        }

        /// <summary>Presses the left mouse button on the state image left of the unit's name.</summary>
        private static void ClickState(TreeList tree, string name)
        {
            // The TreeList's first child control is cast to a TreeView, whose nodes are searched
            // by text and hit-tested.
            var view = (TreeView)tree.Controls[0];
            TreeNode node = Flatten(view.Nodes).Single(n => n.Text == name);
            // Eight pixels left of the label lands on the state image and the y is the label's
            // middle; with bounds left 40, top 20, height 16 the press is at (32, 28).
            var args = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.Left - 8, node.Bounds.Top + node.Bounds.Height / 2, 0);
            // OnMouseDown is protected, so it is invoked by reflection to raise MouseDown on the
            // view as a real press would.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { args });
        }

        private static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            // Pre-order walk: each node comes before all of its descendants.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
        }

        /// <summary>
        /// Clicks 开始申报 and waits for the completion message. Files are read while the worker waits for the log:
        /// at "正在上传" the zip's entries and the folder's XML, at "WebService解析数据包成功" the folder's file names.
        /// </summary>
        private static Dictionary<string, string> Apply(ctrlBusinessApply control)
        {
            var seen = new Dictionary<string, string>();
            MemoEdit log = Ui.Find<MemoEdit>(control, "txtApplyLog");
            string dump = Path.Combine(Global.AppPath, "dump");
            // Runs on every log change but reads only when the log ends with one of the two steps;
            // at the upload step both the zip and the folder's XML are present.
            EventHandler read = (s, e) =>
            {
                foreach (string dir in Directory.GetDirectories(dump))
                {
                    string name = Path.GetFileName(dir);
                    if (log.Text.EndsWith("正在上传业务申报数据包...\r\n"))
                    {
                        using (var zip = new ZipFile(dir + ".zip"))
                            seen[name + ".zip"] = string.Join(",", zip.Cast<ZipEntry>().Select(z => z.Name).OrderBy(z => z));
                        foreach (string file in Directory.GetFiles(dir))
                            seen[name + "/" + Path.GetFileName(file)] = File.ReadAllText(file, System.Text.Encoding.GetEncoding("GBK"));
                    }
                    if (log.Text.EndsWith("WebService解析数据包成功...\r\n"))
                        seen[name] = string.Join(",", Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f));
                }
            };
            log.TextChanged += read;
            Ui.Messages.Clear();
            Ui.Find<SimpleButton>(control, "btnApply").PerformClick();
            // Waits longer for the completion message box than for the button, which comes back
            // enabled once the run has finished.
            Assert.True(Ui.WaitFor(() => Ui.Messages.Count > 0, 60));
            Assert.True(Ui.WaitFor(() => Ui.Find<SimpleButton>(control, "btnApply").Enabled, 5));
            // Detached only after the run ends, so a later Apply on the same screen cannot write
            // into this dictionary.
            log.TextChanged -= read;
            return seen;
        }

        /// <summary>Element names below the file's list element, and the text of a field of the first one.</summary>
        private static string Xml(string text, string field)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            XmlNode list = doc.DocumentElement.FirstChild;
            XmlNode value = list.SelectSingleNode("*/property[@field_name='" + field + "']");
            // For A's jgsy_jbqk_dsh.xml and field JGSY_NAME this gives
            // "jgsy_jbqk_dsh/jgsy_jbqk_dsh_objects:jgsy_common_dsh,lxfs_dsh,local_dsh=石家庄市卫生局"; a
            // missing field leaves nothing after "=".
            return doc.DocumentElement.Name + "/" + list.Name + ":" + string.Join(",", list.ChildNodes.Cast<XmlNode>().Select(n => n.Name)) + "=" + value?.InnerText;
        }

        private static string Rows(string sql)
        {
            DataTable dt = DBHelperOleDb.Query(sql).Tables[0];
            // Cells are joined by commas and rows by semicolons, so two rows read "A1,2;B1,2".
            return string.Join(";", dt.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void Apply_packs_zips_and_submits_the_ticked_units()
        {
            Database();
            Dictionary<string, string> seen = null;
            string log = null;
            WithScreen((control, tree) =>
            {
                // C has no business and shows 10; A, B and D each have one to submit and show 1.
                Assert.Equal(new[] { 1, 1, 10, 1 }, new[] { A, B, C, D }.Select(code => State(tree, code)));
                ClickState(tree, "石家庄市卫生局");
                ClickState(tree, "石家庄市疾控中心");
                // Ticking A and B turns them to 0; D stays unticked and is not submitted.
                Assert.Equal(new[] { 0, 0 }, new[] { State(tree, A), State(tree, B) });
                seen = Apply(control);
                log = Ui.Find<MemoEdit>(control, "txtApplyLog").Text;
            });

            Assert.Equal(new[] { "2个单位业务申报成功!" }, Ui.Messages);
            foreach (string step in new[] { "开始 【石家庄市卫生局】 业务申报...", "正在生成业务申报数据包...", "生成业务申报数据包成功!",
                "申报数据包已成功上传服务器...", "【石家庄市疾控中心】 业务申报结束!", "所有机构业务数据申报结束!" })
                Assert.Contains(step, log);
            // Package folders are named code-sbsjb-BNS_ID.
            string a = A + "-sbsjb-A1", b = B + "-sbsjb-B1";
            Assert.Equal("business.xml,jgsy_jbqk_dsh.xml,jgsy_tz_dsh.xml,t_ry_jbxx_dsh.xml", seen[a + ".zip"]);
            Assert.Equal("business.xml,jgsy_jbqk_dsh.xml,jgsy_tz_dsh.xml", seen[b + ".zip"]);
            Assert.Equal("business.xml,jgsy_jbqk_dsh.xml,jgsy_tz_dsh.xml,t_ry_jbxx_dsh.xml", seen[a]);
            Assert.Equal("jgsy_jbqk_dsh/jgsy_jbqk_dsh_objects:jgsy_common_dsh,lxfs_dsh,local_dsh=石家庄市卫生局", Xml(seen[a + "/jgsy_jbqk_dsh.xml"], "JGSY_NAME"));
            Assert.Equal("jgsy_jbqk_dsh/jgsy_jbqk_dsh_objects:sy_dsh=疾控中心", Xml(seen[b + "/jgsy_jbqk_dsh.xml"], "MC"));
            // The stored "电话/传真" is packed as "电话-传真", with the slash turned into a hyphen.
            Assert.Contains("<property field_name=\"CHANGE_CONTENT\">电话-传真</property>", seen[a + "/jgsy_jbqk_dsh.xml"]);
            Assert.Equal("jgsy_tz_dsh/jgsy_tz_dsh_objects:local_bd_dsh=设立", Xml(seen[a + "/jgsy_tz_dsh.xml"], "MC"));
            var rows = new XmlDocument();
            rows.LoadXml(seen[a + "/t_ry_jbxx_dsh.xml"]);
            Assert.Equal("<t_ry_jbxx_dsh><t_ry_jbxx_dsh_object><property field_name=\"ID\">R1</property><property field_name=\"SFZH\">130100199001010011</property></t_ry_jbxx_dsh_object></t_ry_jbxx_dsh>", rows.DocumentElement.OuterXml);

            // Only the submitted A1 and B1 move from 1 to 2; D's rows keep their states.
            Assert.Equal("A1,2;B1,2;D1,2;D2,1", Rows("select BNS_ID,BNS_STATE from business order by BNS_ID"));
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(Global.AppPath, "dump")));
        }

        [Fact]
        public void Apply_asks_for_a_unit_and_refuses_one_whose_earlier_business_is_unfinished()
        {
            Database();
            var messages = new List<string>();
            Dictionary<string, string> seen = null;
            string log = null;
            WithScreen((control, tree) =>
            {
                // Nothing is ticked yet, which gives the first message, 请选择业务申报的机构单位!.
                Apply(control);
                messages.AddRange(Ui.Messages);
                ClickState(tree, "石家庄市卫生监督所");
                ClickState(tree, "石家庄市卫生局");
                ClickState(tree, "石家庄市卫生局");
                // C, which has no business, is not ticked by a click, and a second click on A puts
                // it back to 1.
                Assert.Equal(new[] { 10, 1 }, new[] { State(tree, C), State(tree, A) });
                ClickState(tree, "石家庄市卫生局");
                ClickState(tree, "石家庄市血站");
                seen = Apply(control);
                messages.AddRange(Ui.Messages);
                log = Ui.Find<MemoEdit>(control, "txtApplyLog").Text;
                // Once the earlier business is finished, the refused unit is submitted alone.
                TestDatabase.Exec("update business set BNS_STATE='3' where BNS_ID='D1'");
                ClickState(tree, "石家庄市卫生局");
                Apply(control);
            });

            // The last run's message is only in Ui.Messages, since it was not copied into
            // messages.
            Assert.Equal(new[] { "请选择业务申报的机构单位!", "1个单位业务申报成功!\r\n1个单位业务申报失败!", "1个单位业务申报成功!" }, messages.Concat(Ui.Messages));
            Assert.Contains(" 【石家庄市血站】 因上次申报业务未结束不能再进行业务申报，请先进行业务更新!", log);
            Assert.DoesNotContain("开始 【石家庄市血站】", log);
            // Keys without a dot are folder names, so only A's package reached the parse step; D
            // was refused before any package was made.
            Assert.Equal(new[] { A + "-sbsjb-A1" }, seen.Keys.Where(k => !k.Contains(".")));
            // D2 ends at 2 from the last run, D1 keeps the 3 set by the test, and B1 stays at 1
            // because B was never ticked.
            Assert.Equal("A1,2;B1,1;D1,3;D2,2", Rows("select BNS_ID,BNS_STATE from business order by BNS_ID"));
        }

        [Fact]
        public void A_state_that_cannot_be_fetched_is_shown_and_the_screen_is_usable()
        {
            Database();
            // Without the business table the state query fails.
            TestDatabase.Exec("drop table business");
            // WithScreen waits for the wait dialog to close.
            WithScreen((control, tree) => Assert.True(Ui.Find<SimpleButton>(control, "btnApply").Enabled));
            // The failure is reported in exactly one message box, and the test still finds the
            // apply button enabled.
            Assert.StartsWith("查询单位的申报状态失败!", Ui.Messages.Single());
        }

        [Fact]
        public void Apply_packs_a_unit_type_without_ledger_tables_and_counts_a_unit_failed_whose_package_cannot_be_made()
        {
            Database();
            const string E = "130100000005";
            // A unit of type 07, not used by any other unit in the fixture.
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('" + E + "','" + A + "','石家庄市卫生局办公室','07')");
            TestDatabase.Exec("insert into business (BNS_ID,JGSY_CODE,BNS_STATE,BNS_TYPE) values ('E1','" + E + "','1','1')");
            var messages = new List<string>();
            Dictionary<string, string> seen = null;
            WithScreen((control, tree) =>
            {
                ClickState(tree, "石家庄市卫生局办公室");
                seen = Apply(control);
                messages.AddRange(Ui.Messages);
                // A configured table the database lacks: no unit's package can be made.
                TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('xyz_dsh','select * from xyz_dsh where jgsy_code=''{0}''','2')");
                ClickState(tree, "石家庄市卫生局办公室");
                ClickState(tree, "石家庄市疾控中心");
                Apply(control);
            });

            // The second run counts one failure and no success, because the configured xyz_dsh
            // table does not exist.
            Assert.Equal(new[] { "1个单位业务申报成功!", "0个单位业务申报成功!\r\n1个单位业务申报失败!" }, messages.Concat(Ui.Messages));
            Assert.Equal("business.xml,jgsy_jbqk_dsh.xml,jgsy_tz_dsh.xml", seen[E + "-sbsjb-E1.zip"]);
            // E1 moved to 2 in the first run; B1 stays at 1, as the failed run writes no state.
            Assert.Equal("A1,1;B1,1;D1,2;D2,1;E1,2", Rows("select BNS_ID,BNS_STATE from business order by BNS_ID"));
        }
    }
}

/*
 * Runs the business-update control and the DataUpdate form end to end against the Servers stub,
 * using a fresh database that Database() seeds. Each test calls Database first, because it sets
 * Global.Ukeypf, drive and Global.User, and FailingPackages adds units to its tables. The test
 * then registers packages on the stub, clicks through the UI helpers and checks the completion
 * message, the log text and the resulting rows, which Rows flattens into strings. Update clears
 * Ui.Messages before each click, so after several clicks Ui.Messages holds only the last run's
 * messages.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Tools;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 业务更新 (ctrlBusinessUpdate) and 数据更新 (DataUpdate) against the FTP server and stubs/DataServer.
    /// </summary>
    public class BusinessUpdateTests
    {
        /// <summary>
        /// C1 is C with "-100001" appended, so a LIKE C + "%" query matches C and C1 together, and
        /// also the c2 unit that FailingPackages adds.
        /// </summary>
        private const string A = "130100000001", B = "130100000002", C = "130100000003", C1 = C + "-100001";
        /// <summary>
        /// Set by Database. Attachment files from packages are expected under drive\OPDATA\PIC and
        /// drive\OPDATA\FUJIAN.
        /// </summary>
        private string drive;

        /// <summary>Two units of user admin, the apply configuration, local business of both units.</summary>
        private void Database()
        {
            string folder = TestDatabase.Create();
            // Ukeypf is folder + "/X" and drive is folder\X:, so Ukeypf + ":\OPDATA\PIC", the CCLJ
            // value the first test expects, names the same folder as drive\OPDATA\PIC.
            Global.Ukeypf = folder + "/X";
            drive = Path.Combine(folder, "X:");
            Directory.CreateDirectory(Path.Combine(drive, "OPDATA", "PIC"));
            Directory.CreateDirectory(Path.Combine(drive, "OPDATA", "FUJIAN"));
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE) values ('" + A + "','','石家庄市卫生局','04','130100')");
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE) values ('" + B + "','" + A + "','石家庄市疾控中心','12','130100')");
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','admin','123','" + A + "')");
            // The doubled quotes are SQL escapes, so the stored value reads jgsy_code='{0}', a
            // template that takes a unit code. Flag 2 marks both of these rows as the apply
            // configuration.
            TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('t_ry_jbxx_dsh','select * from t_ry_jbxx_dsh where jgsy_code=''{0}''','2')");
            TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('business','select * from business where jgsy_code=''{0}''','2')");
            TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('ExeVersion','1.0','1')");
            // P1 of A and L2 of B start at state 2. After the first test P1 is at 3, copied from
            // package P1, and L2 is still at 2.
            TestDatabase.Exec("insert into business (BNS_ID,JGSY_CODE,BNS_STATE,BNS_TYPE) values ('P1','" + A + "','2','1')");
            TestDatabase.Exec("insert into business (BNS_ID,JGSY_CODE,BNS_STATE,BNS_TYPE) values ('L2','" + B + "','2','1')");
            // R6 points at P6, and R1 and W1 point at B's local L2. After the update only R1 and
            // W1 remain, both moved to P2.
            TestDatabase.Exec("insert into t_ry_jbxx_dsh (ID,BNS_ID,JGSY_CODE) values ('R6','P6','" + A + "')");
            TestDatabase.Exec("insert into t_ry_jbxx_dsh (ID,BNS_ID,JGSY_CODE) values ('R1','L2','" + B + "')");
            TestDatabase.Exec("insert into t_bwry_jbxx_dsh (ID,BNS_ID,JGSY_CODE) values ('W1','L2','" + B + "')");
            // C (06) with its sub-unit C1 (07), a person in each and its unfinished business L3: revoked by package PC.
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE,JGSY_STATES) values ('" + C + "','" + A + "','石家庄市卫生监督所','06','130100','1')");
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE,JGSY_STATES) values ('" + C1 + "','" + C + "','监督所办公室','07','130100','1')");
            TestDatabase.Exec("insert into t_ry_jbxx (ID,JGSY_CODE,STATES,ZBZT) values ('RC','" + C + "','1','1')");
            TestDatabase.Exec("insert into t_ry_jbxx (ID,JGSY_CODE,STATES,ZBZT) values ('RC1','" + C1 + "','1','1')");
            TestDatabase.Exec("insert into business (BNS_ID,JGSY_CODE,BNS_STATE,BNS_TYPE) values ('L3','" + C + "','2','1')");
            TestDatabase.Exec("insert into t_ry_jbxx_dsh (ID,BNS_ID,JGSY_CODE) values ('R3','L3','" + C + "')");
            // The update runs as this user, admin of unit A.
            Global.User = new JG_SYDW_USERService().Login("admin", "123");
        }

        /// <summary>
        /// Builds a package table entry: the table name, then one string of semicolon-separated
        /// column=value pairs per row.
        /// </summary>
        private static string[] Business(string id, string code, string state)
        {
            return new[] { "business", "BNS_ID=" + id + ";JGSY_CODE=" + code + ";BNS_STATE=" + state + ";BNS_TYPE=1" };
        }

        /// <summary>
        /// The track id is "T" + id. P0 is registered with a track, yet the first test expects no
        /// TP0, because P0 has no local business.
        /// </summary>
        private static string[] Track(string id)
        {
            return new[] { "business_track", "bnst_id=T" + id + ";BUSINESSID=" + id + ";BNS_STATE=2" };
        }

        /// <summary>核编单 H1 for A; 业务单 P0 (type 1, not local), P1 (type 1), P6 (type 6) for A, P2 (type 2) for B and PC (BLR -1, 撤销机构) for C.</summary>
        private static void Packages(Servers servers)
        {
            // The quote in JGSY_NAME is read back unchanged at the first assertion on
            // business_bzhz, which shows that a quote in the text survives the import.
            servers.Package("bzhz", A, "H1", "tybh=T1", new[] { new[] { "business_bzhz", "BNS_ID=H1;JGSY_CODE=" + A + ";BNS_STATE=2;JGSY_NAME:string=卫生局'医政科" }, Track("H1") });
            servers.Package("smz", A, "P0", "blr=0;type=1", new[] { Business("P0", A, "3"), Track("P0") });
            servers.Package("smz", A, "P1", "blr=0;type=1", new[] { Business("P1", A, "3"), Track("P1") });
            servers.Package("smz", A, "P6", "blr=0;type=6", new[] { Business("P6", A, "6"), Track("P6") });
            // PC carries blr=-1 and no track row, so the business_track assertion lists no TPC.
            servers.Package("smz", C, "PC", "blr=-1;type=2", new[] { Business("PC", C, "3") });
            // P2 replaces B's pending rows. R1 and W1 are rebound from L2 to P2 and copied into
            // t_ry_jbxx and t_bwry_jbxx, and D1 and D2 land in local_bd_dsh and local_bd. CCLJ
            // values photo and fj are expected to become the PIC and FUJIAN drive folders.
            servers.Package("smz", B, "P2", "blr=0;type=2", new[]
            {
                Business("P2", B, "3"), Track("P2"),
                new[] { "t_ry_jbxx_dsh", "ID=R1;bns_id=P2;JGSY_CODE=" + B + ";SFZH=130100199001010011" },
                new[] { "t_bwry_jbxx_dsh", "ID=W1;bns_id=P2;JGSY_CODE=" + B + ";SFZH=130100199001010022" },
                new[] { "local_bd_dsh", "BD_ID=D1;dsh_id=S1;bns_id=P2;JGSY_CODE=" + B + ";MC:string=甲'一", "BD_ID=D2;dsh_id=S2;bns_id=P2;JGSY_CODE=" + B + ";MC=乙" },
                new[] { "zj_wjys", "YSBH_PK=Z1;WJMC=a.jpg;CCLJ=photo", "YSBH_PK=Z2;WJMC=b.doc;CCLJ=fj" },
            }, src =>
            {
                // The callback writes into the package source folder before it is packed. The test
                // later expects a.jpg under PIC and b.doc under FUJIAN.
                Directory.CreateDirectory(Path.Combine(src, "file"));
                File.WriteAllText(Path.Combine(src, "file", "a.jpg"), "a");
                File.WriteAllText(Path.Combine(src, "file", "b.doc"), "b");
            });
        }

        /// <summary>
        /// Joins columns with "," and rows with ";", e.g. "L2,2;L3,6". An empty result gives "".
        /// </summary>
        private static string Rows(string sql)
        {
            DataTable dt = DBHelperOleDb.Query(sql).Tables[0];
            var rows = new System.Collections.Generic.List<string>();
            foreach (DataRow row in dt.Rows) rows.Add(string.Join(",", row.ItemArray));
            return string.Join(";", rows);
        }

        /// <summary>Clicks 更新业务数据 and waits for the completion message; returns the log.</summary>
        private static string Update(ctrlBusinessUpdate control)
        {
            Ui.Messages.Clear();
            Ui.Find<SimpleButton>(control, "btnUpdateBusinessData").PerformClick();
            // The run counts as finished when a message appears. The assertion fails if none
            // appears within the limit of 60.
            Assert.True(Ui.WaitFor(() => Ui.Messages.Count > 0, 60));
            // Not asserted: this only waits for the button to be re-enabled before the log is
            // read.
            Ui.WaitFor(() => Ui.Find<SimpleButton>(control, "btnUpdateBusinessData").Enabled, 5);
            return Ui.Find<MemoEdit>(control, "txtUpdateLog").Text;
        }

        /// <summary>
        /// Hosts the control on a new form and shows it modally through Ui, with the test body
        /// running inside the dialog. The finally closes the form, so a failing assertion still
        /// ends the dialog.
        /// </summary>
        private static void WithControl(Action<ctrlBusinessUpdate> test)
        {
            var form = new Form();
            var control = new ctrlBusinessUpdate();
            form.Controls.Add(control);
            Ui.Reset();
            Ui.ShowDialog(form, () => { try { test(control); } finally { form.Close(); } });
        }

        [Fact]
        public void BusinessUpdate_applies_the_packages_confirms_receipt_and_then_finds_nothing()
        {
            Database();
            using (var servers = new Servers())
            {
                Packages(servers);
                string log = null, again = null;
                string[] first = null;
                WithControl(control =>
                {
                    log = Update(control);
                    // Copied here because the second Update clears Ui.Messages.
                    first = Ui.Messages.ToArray();
                    again = Update(control);
                });

                // Takes the first message of the first run and the only message of the second run.
                // Three units succeed: A, B and C.
                Assert.Equal(new[] { "3个单位全部业务更新成功!", "没有检测到要更新的数据！" }, new[] { first[0], Ui.Messages[0] });
                foreach (string step in new[] { "测试FTP连接成功...", "测试WebService连接成功...", "正在更新核编单数据...", "正在下载业务数据包...",
                    "正在解压业务数据包...", "更新办理数据包成功!", "正在更新业务单数据...", "所有机构业务数据更新结束!" })
                    Assert.Contains(step, log);
                // On the second run every package has already been received, so nothing is found
                // for B.
                Assert.Contains("无 [石家庄市疾控中心] 更新业务数据!", again);

                Assert.Equal("H1,2,卫生局'医政科,TH1,H1", Rows("select b.BNS_ID,b.BNS_STATE,b.JGSY_NAME,t.bnst_id,t.BUSINESSID from business_bzhz b, business_track t where t.BUSINESSID=b.BNS_ID"));
                Assert.Equal("L2,2;L3,6;P1,3;P2,3;P6,6", Rows("select BNS_ID,BNS_STATE from business order by BNS_ID"));
                Assert.Equal("TH1;TP1;TP2;TP6", Rows("select bnst_id from business_track order by bnst_id"));
                Assert.Equal("R1,P2", Rows("select ID,BNS_ID from t_ry_jbxx_dsh order by ID"));
                Assert.Equal("W1,P2", Rows("select ID,BNS_ID from t_bwry_jbxx_dsh order by ID"));
                Assert.Equal("R1,130100199001010011", Rows("select ID,SFZH from t_ry_jbxx where ID='R1'"));
                Assert.Equal(C + ",0;" + C1 + ",0", Rows("select JGSY_CODE,JGSY_STATES from jgsy_common where JGSY_CODE like '" + C + "%' order by JGSY_CODE"));
                Assert.Equal("RC,3,11,1;RC1,3,11,1", Rows("select ID,STATES,ZBZT,JSSJ is not null from t_ry_jbxx where ID like 'RC%' order by ID"));
                Assert.Equal("W1,130100199001010022", Rows("select ID,SFZH from t_bwry_jbxx"));
                Assert.Equal("D1,P2;D2,P2", Rows("select BD_ID,BNS_ID from local_bd_dsh order by BD_ID"));
                Assert.Equal("D1,甲'一;D2,乙", Rows("select BD_ID,MC from local_bd order by BD_ID"));
                Assert.Equal("Z1," + Global.Ukeypf + ":\\OPDATA\\PIC;Z2," + Global.Ukeypf + ":\\OPDATA\\FUJIAN", Rows("select YSBH_PK,CCLJ from zj_wjys order by YSBH_PK"));
                Assert.True(File.Exists(Path.Combine(drive, "OPDATA", "PIC", "a.jpg")) && File.Exists(Path.Combine(drive, "OPDATA", "FUJIAN", "b.doc")));
                // One "received" marker per registered package: H1, P0, P1, P6, PC and P2 make 6.
                // P0 counts too, although it has no local business.
                Assert.Equal(6, Directory.GetFiles(servers.Folder, "received", SearchOption.AllDirectories).Length);
            }
        }

        /// <summary>A: an unreadable 核编单 package, then a good 业务单; B (type 6) and C (type 1): rows the database refuses;
        /// C1 (type 1): broken XML; C2, the last unit: an unreadable 业务单; each unit counts as failed.</summary>
        private static void FailingPackages(Servers servers)
        {
            // c2 is a third unit under C. Because it is inserted after the others, it is the last
            // unit processed.
            string c2 = C + "-100002";
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE,JGSY_STATES) values ('" + c2 + "','" + C + "','监督所科室','07','130100','1')");
            // Package returns the package folder. Overwriting L5.zip there makes the download
            // unreadable.
            File.WriteAllText(Path.Combine(servers.Package("smz", c2, "L5", "blr=0;type=2", new[] { Business("L5", c2, "3") }), "L5.zip"), "not a zip");
            TestDatabase.Exec("insert into business (BNS_ID,JGSY_CODE,BNS_STATE,BNS_TYPE) values ('L4','" + C1 + "','2','1')");
            // A's 核编单 is unreadable but its 业务单 P1 still applies: the test expects P1 at state 3
            // while A counts as failed.
            string h1 = servers.Package("bzhz", A, "H1", "tybh=T1", new[] { Track("H1") });
            File.WriteAllText(Path.Combine(h1, "H1.zip"), "not a zip");
            servers.Package("smz", A, "P1", "blr=0;type=1", new[] { Business("P1", A, "3") });
            // NO_SUCH matches no column, so the database refuses both this row and L3's.
            servers.Package("smz", B, "P6", "blr=0;type=6", new[] { new[] { "business", "BNS_ID=P6;NO_SUCH=1" } });
            servers.Package("smz", C, "L3", "blr=0;type=1", new[] { new[] { "business", "BNS_ID=L3;NO_SUCH=1" } });
            // The callback replaces business.xml with unclosed XML after the good rows are
            // written.
            servers.Package("smz", C1, "L4", "blr=0;type=1", new[] { Business("L4", C1, "3") }, src => File.WriteAllText(Path.Combine(src, "business.xml"), "<businesss><business>"));
        }

        [Fact]
        public void BusinessUpdate_counts_a_unit_failed_when_a_package_fails_in_either_pass()
        {
            Database();
            using (var servers = new Servers())
            {
                FailingPackages(servers);
                WithControl(control => Update(control));
                // All five units fail: A, B, C, C1 and c2. L3 and L4 stay at state 2.
                Assert.Equal("0个单位业务更新成功!\r\n5个单位业务更新失败!", Ui.Messages[0]);
                Assert.Equal("L2,2;L3,2;L4,2;P1,3", Rows("select BNS_ID,BNS_STATE from business order by BNS_ID"));
            }
        }

        [Fact]
        public void BusinessUpdate_reports_a_stopped_ftp_or_web_service_and_skips_a_package_that_climbs_out_of_dump()
        {
            Database();
            using (var servers = new Servers())
            {
                // Renaming the package id to "..\P9" makes it climb out of the dump folder. The
                // run must skip it, write no P9.zip into AppPath and leave B with only L2.
                servers.Rename(servers.Package("smz", B, "P9", "blr=0;type=2", new[] { Business("P9", B, "3") }), "..\\P9");
                string log = null;
                var messages = new System.Collections.Generic.List<string>();
                WithControl(control =>
                {
                    // The first click runs with FTP stopped and the second with the web service
                    // stopped. Each yields one message, collected before the next click clears
                    // them.
                    servers.StopFtp();
                    Update(control);
                    messages.AddRange(Ui.Messages);
                    servers.StartFtp();
                    servers.StopData();
                    Update(control);
                    messages.AddRange(Ui.Messages);
                    servers.StartData();
                    // The log is read after the third click but still holds the earlier runs'
                    // failure lines, so the memo keeps its text across clicks.
                    log = Update(control);
                });

                Assert.Equal(new[] { "FTP连接失败,请检查FTP连接参数或网络配置!", "WebService连接失败,请检查WebService设置!" }, messages);
                Assert.Contains("测试FTP连接失败,请检查系统配置!", log);
                Assert.Contains("测试WebService连接失败,请检查系统配置!", log);
                Assert.Contains("数据包编号 [..\\P9] 无效,已跳过!", log);
                // B, the only unit with a package, fails because its one package is skipped.
                Assert.Equal("0个单位业务更新成功!\r\n1个单位业务更新失败!", Ui.Messages[0]);
                Assert.False(File.Exists(Path.Combine(Global.AppPath, "P9.zip")));
                Assert.Equal("L2", Rows("select BNS_ID from business where JGSY_CODE='" + B + "'"));
            }
        }

        [Fact]
        public void DataUpdate_runs_both_passes_and_shows_its_summary()
        {
            Database();
            using (var servers = new Servers())
            {
                Packages(servers);
                string log = DataUpdate();

                Assert.Contains("正在更新核编单数据...", log);
                Assert.Contains("更新办理数据包成功!", log);
                Assert.Contains("3个单位全部业务更新成功!", log);
                Assert.Equal("L2,2;L3,6;P1,3;P2,3;P6,6", Rows("select BNS_ID,BNS_STATE from business order by BNS_ID"));
                Assert.Equal("D1,甲'一;D2,乙", Rows("select BD_ID,MC from local_bd order by BD_ID"));
            }
        }

        [Fact]
        public void DataUpdate_counts_a_unit_failed_when_a_package_fails_in_either_pass()
        {
            Database();
            using (var servers = new Servers())
            {
                FailingPackages(servers);
                // Here the summary lines run together without "\r\n", unlike the message checked
                // in the matching control test.
                Assert.Contains("0个单位业务更新成功!5个单位业务更新失败!", DataUpdate());
            }
        }

        /// <summary>Runs 数据更新 (DataUpdate with both passes) until it closes itself with OK; returns its log.</summary>
        private static string DataUpdate()
        {
            // Passes 1.0 and the UpdateServiceUrl setting from the test's application
            // configuration.
            var form = new SystemManage.DataUpdate(true, false, 1.0, System.Configuration.ConfigurationManager.AppSettings["UpdateServiceUrl"]);
            // The memo is taken before the run so its text can still be read after the form has
            // closed.
            var memo = Ui.Field<MemoEdit>(form, "txtUpdateLog");
            Ui.Reset();
            Assert.Equal(DialogResult.OK, Servers.Run(form));
            return memo.Text;
        }
    }
}

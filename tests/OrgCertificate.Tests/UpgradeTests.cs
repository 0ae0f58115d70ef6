/*
 * Tests the online upgrade. Login checks upgrade_info.ini over FTP and asks the user; frmUpgrade
 * then downloads a package, unpacks it, stores softVision and starts DzbzzUpgrade.exe with the
 * argument 3. The date-range SQL helper is tested here too. Database seeds one unit, the user
 * admin and ExeVersion 1.1. Upgrade writes the ini into the Servers folder and, for each
 * "version=file" line, compiles a small DzbzzUpgrade.exe that writes its arguments to the marker
 * file, zipped under that file name. frmUpgrade runs on its own STA thread because it ends with
 * Application.Run returning.
 */
using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Tools;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 在线升级: login's upgrade check (CheckVersionInfo over FTP), frmUpgrade → DataUpdate (GetDownLoadUrl, HTTP download,
    /// unpack, softVision, DzbzzUpgrade.exe 3); DTPickerQueryCMD.
    /// </summary>
    public class UpgradeTests
    {
        private static void Database()
        {
            string folder = TestDatabase.Create();
            Global.Ukeypf = folder + "/X";
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE) values ('130100000001','','石家庄市卫生局','04','130100')");
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','admin','123','130100000001')");
            TestDatabase.Exec("insert into sys_configure (SCONF_TYPE,SCONF_VALUE,SCONF_FLAG) values ('ExeVersion','1.1','1')");
        }

        /// <summary>upgrade_info.ini with the given lines; for each "v=file" a zip holding a DzbzzUpgrade.exe that writes its arguments to marker.</summary>
        private static void Upgrade(Servers servers, string marker, params string[] lines)
        {
            string dir = Path.Combine(servers.Folder, "upgrade_package");
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "upgrade_info.ini"), lines);
            foreach (string line in lines)
            {
                // A line without '=' gets no zip file, which is how the test at 700 produces an
                // ini whose only entry has no package name.
                if (!line.Contains("=")) continue;
                string src = Path.Combine(Path.GetTempPath(), "OrgCertificate.Upgrade." + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(src);
                CompilerResults result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                    new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(src, "DzbzzUpgrade.exe") },
                    "class P { static void Main(string[] a) { System.IO.File.WriteAllText(@\"" + marker + "\", string.Join(\" \", a)); } }");
                Assert.Empty(result.Errors);
                // The compiled executable sits at the root of the zip.
                new SharpZipLibHelper().Compress(src, Path.Combine(dir, line.Split('=')[1]), true);
                Directory.Delete(src, true);
            }
        }

        private static DialogResult Login()
        {
            var login = new frmLogin();
            return Ui.ShowDialog(login, () =>
            {
                Ui.Find<TextBox>(login, "txtUserName").Text = "admin";
                Ui.Find<TextBox>(login, "txtPassword").Text = "123";
                Ui.Find<Button>(login, "btnLogin").PerformClick();
            });
        }

        [Fact]
        public void Login_offers_the_upgrade_and_frmUpgrade_downloads_unpacks_stores_the_version_and_starts_DzbzzUpgrade()
        {
            Database();
            string marker = Path.Combine(Path.GetTempPath(), "OrgCertificate.Upgrade." + Guid.NewGuid().ToString("N") + ".txt");
            using (var servers = new Servers())
            {
                // The ini lists 1.0, 1.2 and 1.3, but the zip for 1.3 is removed. With softVision
                // at 1.1, the run ends at 1.2.
                Upgrade(servers, marker, "1.0=upgrade_1.0.zip", "1.2=upgrade_1.2.zip", "1.3=upgrade_1.3.zip");
                File.Delete(Path.Combine(servers.Folder, "upgrade_package", "upgrade_1.3.zip"));
                AppConfig.SetValue("softVision", "1.1");
                Ui.Reset(DialogResult.OK);
                // The question box is answered OK, and the login then returns No.
                Assert.Equal(DialogResult.No, Login());
                Assert.Equal(new[] { "检测到新版本的电子编制证，是否现在升级？" }, Ui.Messages);

                // As Main goes on after the login answers No; DataUpdate ends the program once DzbzzUpgrade.exe is started, so
                // Application.Run returns. Run on a thread of its own, so that a hang ends the wait, not the test run.
                var run = new System.Threading.Thread(() => Application.Run(new frmUpgrade())) { IsBackground = true };
                run.SetApartmentState(System.Threading.ApartmentState.STA);
                run.Start();
                Assert.True(run.Join(TimeSpan.FromSeconds(60)), "Application.Run(new frmUpgrade()) did not return");
                // The marker is written by a separate process, so it can appear after
                // Application.Run has returned. Waiting for the text "3" covers a file that exists
                // but is not yet written.
                Assert.True(Ui.WaitFor(() => File.Exists(marker), 20));
                Assert.True(Ui.WaitFor(() => File.ReadAllText(marker) == "3", 5));
                var config = new System.Xml.XmlDocument();
                // The config file is read from disk because ConfigurationManager caches
                // appSettings and would not show the value written during the run.
                config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                Assert.Equal("1.2", config.SelectSingleNode("/configuration/appSettings/add[@key='softVision']/@value").Value);
                // The downloaded package is kept in the DzbzzUpgrade folder beside the assembly.
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DzbzzUpgrade", "upgrade_1.2.zip")));
            }
        }

        [Fact]
        public void CheckIsEnableUpgrade_returns_1_0_minus1_minus2_and_login_goes_on_without_a_newer_version()
        {
            Database();
            string marker = Path.Combine(Path.GetTempPath(), "unused.txt");
            using (var servers = new Servers())
            {
                Upgrade(servers, marker, "1.2=upgrade_1.2.zip");
                // With only 1.2 listed the method returns 1, and with only 1.0 listed it returns
                // 0; in that case login closes with OK and shows no message.
                Assert.Equal(1, CheckVersionInfo.CheckIsEnableUpgrade());
                Upgrade(servers, marker, "1.0=upgrade_1.0.zip");
                Assert.Equal(0, CheckVersionInfo.CheckIsEnableUpgrade());
                Ui.Reset(DialogResult.OK);
                Assert.Equal(DialogResult.OK, Login());
                Assert.Empty(Ui.Messages);
                // An entry with no '=' gives -1, and with the FTP server stopped the method
                // returns -2.
                Upgrade(servers, marker, "1.2");
                Assert.Equal(-1, CheckVersionInfo.CheckIsEnableUpgrade());
                servers.StopFtp();
                Assert.Equal(-2, CheckVersionInfo.CheckIsEnableUpgrade());
            }
        }

        [Fact]
        public void DataUpdate_with_the_web_service_stopped_logs_it_and_closes()
        {
            Database();
            using (var servers = new Servers())
            {
                servers.StopData();
                // The memo is fetched before Run, since the form may already be disposed when Run
                // returns. With the data service stopped, the form still closes itself with OK and
                // writes the connection failure to its log.
                var form = new SystemManage.DataUpdate(false, true, 1.1, ConfigurationManager.AppSettings["UpdateServiceUrl"]);
                var memo = Ui.Field<MemoEdit>(form, "txtUpdateLog");
                Assert.Equal(DialogResult.OK, Servers.Run(form));
                Assert.Contains("测试WebService连接失败,请检查网络连接!", memo.Text);
            }
        }

        [Fact]
        public void A_broken_upgrade_package_ends_frmUpgrade_without_installing_it()
        {
            Database();
            string marker = Path.Combine(Path.GetTempPath(), "OrgCertificate.Upgrade." + Guid.NewGuid().ToString("N") + ".txt");
            using (var servers = new Servers())
            {
                Upgrade(servers, marker, "1.2=upgrade_1.2.zip");
                // The zip is replaced with plain text. frmUpgrade still returns, but softVision
                // stays 1.1 and DzbzzUpgrade never runs, so no marker appears.
                File.WriteAllText(Path.Combine(servers.Folder, "upgrade_package", "upgrade_1.2.zip"), "not a zip");
                AppConfig.SetValue("softVision", "1.1");
                var run = new System.Threading.Thread(() => Application.Run(new frmUpgrade())) { IsBackground = true };
                run.SetApartmentState(System.Threading.ApartmentState.STA);
                run.Start();
                Assert.True(run.Join(TimeSpan.FromSeconds(60)), "Application.Run(new frmUpgrade()) did not return");
                Assert.Equal("1.1", AppConfig.GetValue("softVision"));
                Assert.False(File.Exists(marker));
            }
        }

        [Fact]
        public void JoinQueryCmdStr_joins_both_dates_either_date_alone_and_refuses_a_start_after_the_end()
        {
            DateEdit from = new DateEdit(), to = new DateEdit(), none = new DateEdit();
            from.EditValue = new DateTime(2024, 1, 1);
            to.EditValue = new DateTime(2024, 1, 31);
            // A date-only end is widened to the last second of its day, for example 2024-01-31
            // becomes 2024-01-31 23:59:59.
            DateTime end = new DateTime(2024, 1, 31, 23, 59, 59);
            Ui.Reset();

            // Both dates give "between", a start alone gives ">", and an end alone gives "<=" with
            // two spaces before it. The dates are inserted by ToString in the current culture, the
            // same way string.Format does it here.
            Assert.Equal(string.Format("and LRSJ between # {0} # and # {1} #", from.EditValue, end), DTPickerQueryCMD.JoinQueryCmdStr(from, to, "LRSJ"));
            Assert.Equal("and LRSJ > #" + from.EditValue + " #", DTPickerQueryCMD.JoinQueryCmdStr(from, none, "LRSJ"));
            Assert.Equal("and LRSJ  <= #" + end + " #", DTPickerQueryCMD.JoinQueryCmdStr(none, to, "LRSJ"));
            Assert.Equal("", DTPickerQueryCMD.JoinQueryCmdStr(none, none, "LRSJ"));
            // Valid or empty ranges show no message. Only the two reversed calls below do: they
            // return "" and each adds one message, from the DateEdit overload and the DateTime
            // overload alike.
            Assert.Empty(Ui.Messages);
            Assert.Equal("", DTPickerQueryCMD.JoinQueryCmdStr(to, from, "LRSJ"));
            Assert.Equal(string.Format("and LRSJ between # {0} # and # {1} #", from.EditValue, end), DTPickerQueryCMD.JoinQueryCmdStr((DateTime)from.EditValue, end, "LRSJ"));
            Assert.Equal("", DTPickerQueryCMD.JoinQueryCmdStr(end, (DateTime)from.EditValue, "LRSJ"));
            Assert.Equal(new[] { "起始不能时间大于终止时间！", "起始不能时间大于终止时间！" }, Ui.Messages);
        }
    }
}

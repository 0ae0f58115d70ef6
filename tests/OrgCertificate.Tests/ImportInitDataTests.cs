/*
 * Runs the import of an initial data package through the real windows. Package zips a folder laid
 * out as DATA and PIC entries. When and Choose answer windows and the open-file dialog from
 * timers, because each click that opens one blocks until it closes. Scalar reads a database file
 * directly. The first test imports from the login window and checks the replaced database, the
 * backup of the old one, the copied pictures and the user shown afterwards; the others check
 * refused inputs and a failed backup.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Tools;
using Mono.Data.Sqlite;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 导入初始化数据包 (frmImportInitData), opened from the login window as a user does.
    /// </summary>
    public class ImportInitDataTests
    {
        const string DialogForm = "System.Windows.Forms.CommonDialog+DialogForm";

        /// <summary>Runs act once, from the message loop, on the first shown form of that type.</summary>
        static void When(string typeName, Action<Form> act)
        {
            // A 50 ms timer lets act run inside whatever modal loop is active when the form
            // appears.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == typeName && f.Visible);
                if (form == null) return;
                // The timer is disposed before act runs, because act may open another modal window
                // whose loop would tick again and repeat it.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Clicks 选择 and picks the file in the open-file dialog.</summary>
        static void Choose(frmImportInitData import, string file)
        {
            // The handler is registered before the click, which blocks until the dialog is
            // answered.
            When(DialogForm, f =>
            {
                var dialog = Ui.Field<CommonDialog>(f, "owner");
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
            });
            // The file picker is the button embedded in the ButtonEdit, not the editor itself.
            Ui.Field<ButtonEdit>(import, "btnSelectDBFile").Controls.OfType<Button>().Single().PerformClick();
        }

        /// <summary>The zip dir + ".zip" holding the given files (path in the zip → source file, or null for an empty file).</summary>
        static string Package(string dir, params Tuple<string, string>[] files)
        {
            foreach (var f in files)
            {
                string target = Path.Combine(dir, f.Item1);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // A null source writes an empty file. That is enough for pictures and the lock
                // file, and it gives an unusable database in the refusal test.
                if (f.Item2 == null) File.WriteAllText(target, ""); else File.Copy(f.Item2, target);
            }
            // The folder is zipped into dir.zip and then removed, so only the package remains.
            new SharpZipLibHelper().Compress(dir, dir + ".zip", true);
            Directory.Delete(dir, true);
            return dir + ".zip";
        }

        static object Scalar(string file, string sql)
        {
            // A separate connection lets the backup file be read without the program's database
            // helper.
            using (var c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void A_package_replaces_the_database_copies_its_pictures_and_the_login_shows_its_user()
        {
            // The package's database is built first, with pkguser and a picture record whose path
            // points at D:, so the import must rewrite that path.
            string pkgFolder = TestDatabase.Create();
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','pkguser','1','130100000001')");
            TestDatabase.Exec("insert into ZJ_WJYS (YSBH_PK,WJMC,CCLJ) values ('1','a.jpg','D:\\OPDATA\\PIC')");
            string zip = Package(pkgFolder + "/init", Tuple.Create("DATA/zyjgbzsmz.mdb", pkgFolder + "/X:/zyjgbzsmz.mdb"),
                Tuple.Create("DATA/zyjgbzsmz.ldb", (string)null), Tuple.Create("PIC/a.jpg", (string)null), Tuple.Create("PIC/b.jpg", (string)null));
            // A second database becomes the live one, holding olduser and an old picture that the
            // import must replace.
            string folder = TestDatabase.Create();
            Global.Ukeypf = folder + "/X";
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','olduser','1','130100000001')");
            string pic = folder + "/X:/OPDATA/PIC";
            Directory.CreateDirectory(pic);
            File.WriteAllText(pic + "/old.jpg", "");
            Ui.Reset();

            string userName = null;
            bool startEnabled = false, stayedOpen = false;
            var login = new frmLogin();
            Ui.ShowDialog(login, () =>
            {
                When(typeof(frmImportInitData).FullName, f =>
                {
                    var import = (frmImportInitData)f;
                    // 关闭 is refused while btnCloseForm is disabled, as it is during an import (checked apart from the import, whose end closes the window).
                    var close = Ui.Field<SimpleButton>(import, "btnCloseForm");
                    // With the close button disabled, Close must be refused with the first
                    // expected message, leaving the window open.
                    close.Enabled = false;
                    import.Close();
                    stayedOpen = import.Visible && !import.IsDisposed;
                    close.Enabled = true;
                    Choose(import, zip);
                    var start = Ui.Field<SimpleButton>(import, "btnStartImportData");
                    // Start must be enabled once a valid package is chosen.
                    startEnabled = start.Enabled;
                    start.PerformClick();
                });
                Ui.Find<Button>(login, "btnImportInitData").PerformClick();
                // This is read after the import window has closed, so it shows the user of the
                // imported database.
                userName = Ui.Find<TextBox>(login, "txtUserName").Text;
                login.Close();
            });

            Assert.True(stayedOpen);
            Assert.True(startEnabled);
            Assert.Equal(new[] { "正在初始化数据,不能关闭窗口!", "导入新数据会彻底覆盖原数据,确定要进行导入吗?", "数据初始化成功!" }, Ui.Messages);
            Assert.Equal("pkguser", userName);
            Assert.Equal("pkguser", DBHelperOleDb.Query("select JS_USER_NAME from JG_SYDW_USER").Tables[0].Rows.Cast<System.Data.DataRow>().Single()[0]);
            // The package's picture path now points at the key drive's OPDATA\PIC folder.
            Assert.Equal(Global.Ukeypf + ":\\OPDATA\\PIC", DBHelperOleDb.Query("select CCLJ from ZJ_WJYS").Tables[0].Rows[0][0]);
            // The old live database was kept as zyjgbzsmz_bak.mdb.
            Assert.Equal("olduser", Scalar(folder + "/X:/zyjgbzsmz_bak.mdb", "select JS_USER_NAME from JG_SYDW_USER"));
            // old.jpg is gone, so the picture folder is replaced rather than merged.
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, Directory.GetFiles(pic).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void Start_without_a_file_and_packages_without_a_usable_database_are_refused()
        {
            string folder = TestDatabase.Create();
            Global.Ukeypf = folder + "/X";
            // One package lacks the DATA folder; the other has an empty database file with no
            // tables.
            string noData = Package(folder + "/nodata", Tuple.Create("PIC/a.jpg", (string)null));
            string noTables = Package(folder + "/notables", Tuple.Create("DATA/zyjgbzsmz.mdb", (string)null));
            Ui.Reset();

            bool enabled = true;
            var import = new frmImportInitData(new frmLogin());
            Ui.ShowDialog(import, () =>
            {
                var start = Ui.Field<SimpleButton>(import, "btnStartImportData");
                // Clicking start before any file is chosen gives the first message.
                start.PerformClick();
                Choose(import, noData);
                Choose(import, noTables);
                // Start stays disabled after both rejected packages.
                enabled = start.Enabled;
                import.Close();
            });

            Assert.Equal(new[] { "请先选择数据文件!", "初始化数据包不正确,请重新选择!", "初始化数据包不正确,请重新选择!" }, Ui.Messages);
            Assert.False(enabled);
        }

        [Fact]
        public void An_import_that_cannot_back_up_the_live_database_fails_and_the_window_closes()
        {
            string pkgFolder = TestDatabase.Create();
            string zip = Package(pkgFolder + "/init", Tuple.Create("DATA/zyjgbzsmz.mdb", pkgFolder + "/X:/zyjgbzsmz.mdb"));
            Global.Ukeypf = pkgFolder + "/Y";              // a key drive without the live database
            Ui.Reset();

            string progress = null;
            bool closed = false;
            var import = new frmImportInitData(new frmLogin());
            Ui.ShowDialog(import, () =>
            {
                Choose(import, zip);
                Ui.Field<SimpleButton>(import, "btnStartImportData").PerformClick();
                // After the confirmation, the label is polled until it reports failure.
                Ui.WaitFor(() => Ui.Field<LabelControl>(import, "lblImportProgress").Text == "数据初始化失败!", 60);
                progress = Ui.Field<LabelControl>(import, "lblImportProgress").Text;
                import.Close();
                closed = import.IsDisposed || !import.Visible;
                // If the window did not close, the close button is re-enabled so ShowDialog
                // returns and the test fails on its assertion instead of hanging.
                if (!closed)
                {
                    Ui.Field<SimpleButton>(import, "btnCloseForm").Enabled = true;
                    import.Close();
                }
            });

            Assert.Equal("数据初始化失败!", progress);
            Assert.True(closed);
            // Only the confirmation was shown: no success message and no refusal to close.
            Assert.Equal(new[] { "导入新数据会彻底覆盖原数据,确定要进行导入吗?" }, Ui.Messages);
        }
    }
}

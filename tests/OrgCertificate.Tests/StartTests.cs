/*
 * Tests the startup path after the key check: login, loading the unit tree, then the main window.
 * The database has two root units with different DEP_CODE and a child unit under admin's unit. The
 * login rejects an empty password and a wrong one before it accepts the right one. Checking
 * "remember" makes a later login form show the user name already filled in.
 */
using System.Windows.Forms;
using Mimeza.OrgCertificate.BLL;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// The start behind the key check, as Main goes on once a key is found: login, loading, main window.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Login_refuses_empty_and_wrong_passwords_then_loading_and_main_window_open()
        {
            string folder = TestDatabase.Create();
            Global.Ukeypf = folder + "/X";
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE) values ('130100000001','','石家庄市卫生局','04','130100')");
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE) values ('130100000002','130100000001','石家庄市疾控中心','12','130100')");
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE) values ('130200000001','','唐山市卫生局','04','130200')");
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','admin','123','130100000001')");
            Ui.Reset();

            var login = new frmLogin();
            // All three clicks run in one callback once the form is shown. The first has no
            // password, the second uses "321", and only the third, with "123", closes the dialog
            // with OK.
            DialogResult result = Ui.ShowDialog(login, () =>
            {
                var button = Ui.Find<Button>(login, "btnLogin");
                var password = Ui.Find<TextBox>(login, "txtPassword");
                Ui.Find<TextBox>(login, "txtUserName").Text = "admin";
                button.PerformClick();
                password.Text = "321";
                button.PerformClick();
                Ui.Find<CheckBox>(login, "chkRemember").Checked = true;
                password.Text = "123";
                button.PerformClick();
            });

            Assert.Equal(new[] { "请输入密码！", "用户名或密码错误！" }, Ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("admin", Global.User.JS_USER_NAME);

            Assert.Equal(DialogResult.OK, new frmInitLoading().ShowDialog());
            // The loaded list holds admin's unit and its child unit, not the root unit of the
            // other DEP_CODE. The tree root is admin's unit.
            Assert.Equal(new[] { "130100000001", "130100000002" }, Global.ListJgsyTree.ConvertAll(o => o.JGSY_CODE));
            Assert.Equal("130100000001", Global.JgsyTree.JGSY_CODE);

            var main = new frmMain();
            main.Show();
            // The main window's title ends with the name of the root unit.
            Assert.Equal("电子编制证 - 石家庄市卫生局", main.Text);
            main.Close();

            var again = new frmLogin();
            again.Show();
            // The name is filled in because chkRemember was checked before the successful login.
            Assert.Equal("admin", Ui.Find<TextBox>(again, "txtUserName").Text);
            again.Close();
        }
    }
}

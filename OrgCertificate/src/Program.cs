/*
 * Starts the certificate client by running a chain of startup gates in order, any of which can end
 * the program before a window opens. The gates are visual setup, a single-instance check, finding
 * the USB key, an expiry check on the key and initialising it. It then picks a database path and
 * runs the login dialog. The login result decides whether the main window or the upgrade window
 * runs. Any exception during startup is logged, the key is logged out, and the process is
 * terminated.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                ChineseLocalizer chineseLocalizer = new ChineseLocalizer();
                DevExpress.Skins.SkinManager.EnableFormSkins();
                DevExpress.UserSkins.BonusSkins.Register();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2007 Blue");

                // The process name is compared in lower case. A count above one means another copy
                // is already running alongside this one.
                Process[] processes = Process.GetProcesses();

                if (processes.Count(o =>o.ProcessName.ToLower().Equals("orgcertificate"))>1)
                {
                    MessageBoxShow.Info("已经有一个电子编制证程序在运行,本次启动将退出!");
                    Application.Exit();
                    // Environment.Exit ends the process at once, so the startup steps below do not
                    // run.
                    Environment.Exit(0);
                }

                EliteE eliteE = new EliteE();

                string driveName = eliteE.QueryDriveName();

                // An empty drive name means no key was found. The global key path is cleared
                // before quitting.
                if (driveName.Equals(string.Empty))
                {
                    Global.Ukeypf = "";
                    MessageBoxShow.Info("请插入Key！");
                    return;
                }

                Global.Ukeypf = driveName;

                //******************************查询Key失效时间**************************
                SenseUKeyImplementIUKey senseUKeyImplementIUKey = new SenseUKeyImplementIUKey();

                string strTip = "";
                string strExpireTime = "";

                LogAccess.Log("开始查看key是否过期");

                // Today's date is passed as a yyyy-MM-dd string. The tip and the expiry time come
                // back through the ref parameters.
                bool isExpire = senseUKeyImplementIUKey.QueryIsExpire(DateTime.Now.ToString("yyyy-MM-dd"), ref strTip, ref strExpireTime);

                if (isExpire)
                {
                    MessageBoxShow.Info(strTip);//弹出消息框，提示电子编制证已经过期
                    TimeAlong frm1 = new TimeAlong();
                    frm1.ShowDialog();
                    // Whatever the dialog returns, an expired key ends startup here.
                    if (frm1.DialogResult.ToString() != "OK")
                    {
                        return;//退出程序
                    }
                    return;
                }

                if (strExpireTime != "")
                {
                    DateTime dt1 = DateTime.Parse(strExpireTime);//key的失效时间

                    TimeSpan ts = dt1.Subtract(DateTime.Now);//求两个时间的差，就是时间的间隔
                    // TimeSpan.Days truncates, so 7.9 days remaining gives 7 and the warning is
                    // shown.
                    if (ts.Days <= 7)
                    {
                        MessageBoxShow.Info("电子编制证还剩【" + ts.Days + "】天过期！\r\n" + "请及时联系管理员进行延期。");
                    }

                }

                // Any nonzero return code is treated as failure.
                if (eliteE.InitUniKey() != 0)
                {
                    MessageBoxShow.Info("Ukey初始化失败！");
                    return;
                }


                #region 获取Key存储的路径

                string exePath = AppDomain.CurrentDomain.BaseDirectory.ToString();
                //判断是不是根路径下
                DirectoryInfo theFolder = Directory.CreateDirectory(exePath);
                string new_path = exePath;

                // This is true when the executable sits at a drive root; for example, a base
                // directory of "E:\" equals its root name.
                if (theFolder.Root.Name == new_path)
                {
                    DBHelperOleDb.DBPath = exePath + "%path%\\";
                }
                else
                {
                    // Otherwise the database is read from the key's drive; for example, a drive
                    // name "F" gives "F:\".
                    DBHelperOleDb.DBPath = driveName + @":\";
                }

                #endregion



                frmLogin frmLogin = new frmLogin();
                DialogResult frmLoginResult = frmLogin.ShowDialog();
                frmLogin.Dispose();

                // Any result other than OK or No falls through, and Main returns without running a
                // form.
                if (frmLoginResult == DialogResult.OK)
                {
                    frmInitLoading frm = new frmInitLoading();
                    DialogResult result = frm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        Application.Run(new frmMain());
                    }
                }
                else if (frmLoginResult == DialogResult.No)
                {
                    frmUpgrade frmUpgrade = new frmUpgrade();
                    Application.Run(frmUpgrade);
                }

            }
            catch (Exception ex)
            {
                MessageBoxShow.Info("电子编制证程序启动错误!");
                LogAccess.Log("电子编制证程序启动Main函数错误:" + ex.Message);

                EliteE eliteE = new EliteE();
                // A non-empty string from ExitUkey is treated as a logout failure.
                if (eliteE.ExitUkey() != "")
                {
                    MessageBox.Show("登出Ukey失败！");
                }
                Application.Exit();
                Environment.Exit(0);
            }


        }
    }
}

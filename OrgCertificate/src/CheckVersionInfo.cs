/*
 * Builds date-range filter fragments for queries and checks an FTP server for program upgrades.
 * DTPickerQueryCMD turns two dates, or two date pickers, into an "and ..." condition on a named
 * field, and shows a warning and returns an empty string when the start is after the end.
 * CheckVersionInfo reads the installed version from the "ExeVersion" configuration row. It
 * prepares a local folder, downloads upgrade_info.ini into it, and reports which listed versions
 * are not older than the installed one. The folder path is kept in the static LocalSavePath, so
 * CreateUpgradeDirectory must run before the file name is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mimeza.OrgCertificate.BLL;
using System.Configuration;

namespace OrgCertificate
{
    public class DTPickerQueryCMD {


        /// <summary>
        /// Both dates are formatted with the current culture's DateTime.ToString and wrapped in #
        /// delimiters. The leading "and " lets the result be appended after an existing condition.
        /// </summary>
        public static string JoinQueryCmdStr(DateTime dateTimeFrom, DateTime dateTimeTo, string fieldName)
        {
 
            // Equal dates pass, giving a between-range of a single instant.
            if (dateTimeFrom > dateTimeTo) {

                MessageBoxShow.Warning("起始不能时间大于终止时间！");
                return "";
            }
            else
            {

                StringBuilder builderQueryCmd = new StringBuilder();
                builderQueryCmd.Append("and ");
                builderQueryCmd.AppendFormat("{0} between # {1} # and # {2} #", fieldName, dateTimeFrom, dateTimeTo);
            
            return builderQueryCmd.ToString();
            }

        }

        /// <summary>
        /// Each picker counts as empty when its EditValue is null or renders as an empty string.
        /// </summary>
        public static string JoinQueryCmdStr(DevExpress.XtraEditors.DateEdit dateEditFrom, DevExpress.XtraEditors.DateEdit dateEditTo, string fieldName)
        {
            DateTime dateTimeFrom = new DateTime();
            // An empty end picker leaves this as the upper bound, so a start-only filter can never
            // fail the order check.
            DateTime dateTimeTo = DateTime.MaxValue;

            if (dateEditFrom.EditValue != null && dateEditFrom.EditValue.ToString() != "")
            {
                dateTimeFrom = Convert.ToDateTime(dateEditFrom.EditValue);
            }
            if (dateEditTo.EditValue != null && dateEditTo.EditValue.ToString() != "")
            {
                dateTimeTo = Convert.ToDateTime(dateEditTo.EditValue);
                // Together with the next line this moves the end to the last second of the picked
                // day, so a day D at midnight becomes D 23:59:59 and the whole day is included.
                dateTimeTo = dateTimeTo.AddDays(1);
                dateTimeTo = dateTimeTo.AddSeconds(-1);
            }

            // An empty start picker leaves the start at DateTime.MinValue and an empty end picker
            // the end at DateTime.MaxValue, so a single date never triggers the warning.
            if (dateTimeFrom > dateTimeTo)
            {

                MessageBoxShow.Warning("起始不能时间大于终止时间！");
                return "";
            }
            else
            {

                StringBuilder builderQueryCmd = new StringBuilder();

                //录入日期组合条件
                if (dateEditFrom.EditValue != null && dateEditFrom.EditValue.ToString() != "")
                {
                    // When both pickers are set, the condition uses between with the adjusted end.
                    if (dateEditTo.EditValue != null && dateEditTo.EditValue.ToString() != "")
                    {
                        builderQueryCmd.AppendFormat("and {0} between # {1} # and # {2} #", fieldName, dateTimeFrom, dateTimeTo);
                    }
                    else
                    {
                        // A start-only filter uses a strict greater-than, so a value exactly at
                        // the start instant is excluded, unlike the between form.
                        builderQueryCmd.Append("and " + fieldName + " > #" + dateTimeFrom + " #");
                    }
                }
                // An end-only filter uses less-than-or-equal against the adjusted end. When both
                // pickers are empty, neither branch runs and the method returns an empty string.
                if (dateEditTo.EditValue != null && dateEditTo.EditValue.ToString() != "" && (dateEditFrom.EditValue == null || dateEditFrom.EditValue.ToString() == ""))
                {
                    builderQueryCmd.Append("and " + fieldName + "  <= #" + dateTimeTo + " #");
                }

                return builderQueryCmd.ToString();
            }

        }

    }

    #region 版本信息类
    /// <summary>
    /// 版本信息
    /// </summary>
    public class CheckVersionInfo
    {
        #region Property
        /// <summary>
        /// 当前系统版本信息
        /// </summary>
        public static String CurrentVersion { get; set; }
        /// <summary>
        /// 存储路径
        /// </summary>
        public static String LocalSavePath { get; set; }
        /// <summary>
        /// 软件运行方式
        /// </summary>
        private static String SoftwareRunType { get; set; }
        #endregion

        #region 获得当前版本
        /// <summary>
        /// 获得当前版本
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentVersion()
        {
            // Sets the shared CurrentVersion as a side effect, which callers can read later
            // without asking again.
            sys_configureService configureService = new sys_configureService();
            Mimeza.OrgCertificate.Model.sys_configure configureInfo = configureService.GetConfigByType("ExeVersion");
            CurrentVersion = configureInfo.SCONF_VALUE;
            return CurrentVersion;
        }
        #endregion

        #region 判断是不是提示升级
        /// <summary>
        /// 检查软件更新
        /// </summary>
        /// <returns>判断是不是提示升级</returns>
        public static Int32 CheckIsEnableUpgrade()
        {
            List<String> updateVersionList;
            // The version descriptions are discarded, so only the status code reaches the caller.
            return CheckUpgradeInfo(out updateVersionList);
        }

        /// <summary>
        /// 检查软件更新
        /// </summary>
        /// <returns>判断是不是提示升级 -1失败 0没有更新 1有更新 -2连接失败</returns>
        public static Int32 CheckUpgradeInfo(out List<String> listUpdateVersion)
        {
            listUpdateVersion = new List<string>();
            try
            {
                Mimeza.OrgCertificate.Tools.Ftp ftpUpdate = Mimeza.OrgCertificate.BLL.FTPService.GetFtpInstance();
                // A failed connection returns -2 before any local folder is touched.
                if (!ftpUpdate.TestConnect()) return -2;

                //连接成功后创建供进行更新的目录
                CreateUpgradeDirectory();
                // Called only to refresh the static CurrentVersion, and its return value is
                // ignored.
                GetCurrentVersion();

                sys_configureService configureService = new sys_configureService();
                Mimeza.OrgCertificate.Model.sys_configure configureInfo = configureService.GetConfigByType("ExeVersion");
                string currentVersion = configureInfo.SCONF_VALUE;

                //获取升级配置文件
                string FileName = LocalSavePath + @"\upgrade_info.ini";
                // LocalSavePath was set by CreateUpgradeDirectory just above. When SoftwareRunType
                // is neither "1" nor "2", it keeps whatever value it held before.
                if (ftpUpdate.DownLoadFile("upgrade_package/upgrade_info.ini", FileName))
                {
                    List<Mimeza.OrgCertificate.Model.VersionInfo> versionList = new List<Mimeza.OrgCertificate.Model.VersionInfo>();
                    System.IO.StreamReader sr = new System.IO.StreamReader(FileName);
                    String line = String.Empty;
                    // Each line is read as "id=app". Reading stops at the first empty line or at
                    // the end of the file.
                    while (!String.IsNullOrEmpty(line = sr.ReadLine()))
                    {
                        versionList.Add(new Mimeza.OrgCertificate.Model.VersionInfo(line.Split('=')[0], line.Split('=')[1]));
                    }
                    sr.Close();

                    if (versionList.Count == 0) return 0;//没有需要升级的版本

                    //去除服务器中所有小于当前版本的配置                         
                    for (Int32 i = versionList.Count - 1; i >= 0; i--)
                    {
                        //把所有比自己小的删除
                        if (Double.Parse(versionList[i].Id) < Double.Parse(currentVersion)) versionList.RemoveAt(i);
                    }

                    if (versionList.Count == 0) return 0;//没有需要升级的版本

                    //对剩下的配置文件进行遍历，获取需要更新的..
                    for (Int32 i = 0; i < versionList.Count; i++)
                    {
                        // Descriptions keep the file's order, for example "1.4版本升级包(app)" for an
                        // entry "1.4=app".
                        listUpdateVersion.Add(String.Format("{0}版本升级包({1})", versionList[i].Id, versionList[i].UpgradeApp));
                    }

                    return 1;//更新
                }
                else return -1;//检查失败
            }
            catch (Exception ex)
            {
                // Any exception, including a malformed line or a non-numeric version, is logged
                // and reported as -1.
                Mimeza.OrgCertificate.Tools.LogAccess.LogAppException("检查软件更新错误!"+ex.Message);
                return -1;
            }

        }
        #endregion

        #region 得到下载位置
        /// <summary>
        /// 创建目录，用于暂存文件
        /// </summary>
        protected static void CreateUpgradeDirectory()
        {
            //判断配置文件，是生成什么样的目录文件夹
            SoftwareRunType = System.Configuration.ConfigurationManager.AppSettings["SoftwareRunType"].ToString();
            // Mode "1" uses the root of the first logical drive and mode "2" uses the application
            // base directory. In both modes an existing folder is deleted recursively first, so
            // each check starts with an empty folder.
            if (SoftwareRunType.Equals("1"))
            {
                string[] logicalDrives = System.Environment.GetLogicalDrives();
                if (logicalDrives.Length > 0)
                {
                    LocalSavePath = logicalDrives[0] + "DzbzzUpgrade";
                    if (System.IO.Directory.Exists(LocalSavePath))
                    {
                        System.IO.Directory.Delete(LocalSavePath, true);
                    }
                    System.IO.Directory.CreateDirectory(LocalSavePath);
                }
            }
            else if (SoftwareRunType.Equals("2"))
            {
                LocalSavePath = System.AppDomain.CurrentDomain.BaseDirectory + "DzbzzUpgrade";
                if (System.IO.Directory.Exists(LocalSavePath))
                {
                    System.IO.Directory.Delete(LocalSavePath, true);
                }
                System.IO.Directory.CreateDirectory(LocalSavePath);
            }
        }
        #endregion
    }
    #endregion
}

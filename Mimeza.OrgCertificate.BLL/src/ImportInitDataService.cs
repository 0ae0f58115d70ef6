/*
 * Checks whether a database inside an import package can serve this program. It opens a connection
 * with the configured OrgCertificate provider and connection string, pointed at the package's
 * folder, and queries each table the program reads. Any failure of any step returns false, and
 * success returns true.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 导入初始化数据包
    /// </summary>
    public class ImportInitDataService
    {
        /// <summary>
        /// 程序读取的表：登录、加载机构与字典、系统配置、附件
        /// </summary>
        private static readonly string[] Tables = { "JG_SYDW_USER", "jgsy_common", "sys_configure", "DICT_CODE_LIB", "DICT_BZZSMAPPING", "DICTTREE_LIB", "ZJ_WJYS" };

        /// <summary>
        /// 数据包中的数据库能否为本程序所用：按程序的连接串（其所在文件夹）打开，且含程序读取的表
        /// </summary>
        public static bool IsNewDataAccess(string mdbPath)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["OrgCertificate"];
            try
            {
                using (DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
                {
                    // The package's folder plus a separator fills the {0} slot of the configured
                    // string, so only the folder is taken from mdbPath and the file name it
                    // contains is not used.
                    connection.ConnectionString = string.Format(settings.ConnectionString, Path.GetDirectoryName(mdbPath) + Path.DirectorySeparatorChar);
                    connection.Open();
                    foreach (string table in Tables)
                    {
                        DbCommand cmd = connection.CreateCommand();
                        // The count is executed only to prove the table exists and can be read;
                        // its result is discarded.
                        cmd.CommandText = "select count(1) from [" + table + "]";
                        cmd.ExecuteScalar();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Every exception maps to false, including the NullReferenceException from a
                // missing connection string entry, so callers cannot tell the causes apart.
                return false;
            }
        }
    }
}

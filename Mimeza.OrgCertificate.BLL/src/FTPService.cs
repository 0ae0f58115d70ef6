/*
 * Builds an Ftp client from four appSettings entries, FtpHost, FtpPort, FtpUser and FtpPassword,
 * creating a new instance on each call.
 */
using System.Configuration;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// FTP服务：地址、端口、用户、密码取自程序配置
    /// </summary>
    public static class FTPService
    {
        /// <summary>
        /// 按配置创建FTP访问对象
        /// </summary>
        public static Ftp GetFtpInstance()
        {
            // int.Parse throws if FtpPort is absent or not a whole number.
            return new Ftp(ConfigurationManager.AppSettings["FtpHost"], int.Parse(ConfigurationManager.AppSettings["FtpPort"]),
                ConfigurationManager.AppSettings["FtpUser"], ConfigurationManager.AppSettings["FtpPassword"]);
        }
    }
}
